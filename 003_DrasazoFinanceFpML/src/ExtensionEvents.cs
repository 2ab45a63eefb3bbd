/*
 * Typed list of extension events that accepts items either already built or parsed from XML nodes.
 * The indexer casts stored items back to ExtensionEvent.
 */
using System;
using System.Xml;
using System.Security;

namespace Drasazo.Finance.FpML
{
	public class ExtensionEvents:FpMLList
	{
		public ExtensionEvents():base("extensionEvent")
		{}
		
		public ExtensionEvents(string name):base(name)
		{}

		public ExtensionEvent this[int index]
		{
			get{return (ExtensionEvent)List[index];}
			set{List[index] = value;}
		}

		/// <summary>
		/// Returns the new item's index. When the node fails to parse it returns -1 and adds
		/// nothing, and only a successful parse marks the list as having data.
		/// </summary>
		public override int Add(XmlNode xn)
		{
			ExtensionEvent item = new ExtensionEvent();
			if(item.ParseXml(xn))
			{
				hasData = true;
				return base.Add(item);
			}
			return -1;
		}

		public int Add(ExtensionEvent value){hasData = true;return base.Add(value);}
		public int IndexOf(ExtensionEvent value){return List.IndexOf(value);}
		public void Insert(int index, ExtensionEvent value){List.Insert(index, value);}
		public void Remove(ExtensionEvent value){List.Remove(value);}
		public bool Contains(ExtensionEvent value){return List.Contains(value);}


		public override bool ParseXml(XmlNode xn)
		{
			return base.ParseXml (xn);
		}

	}
}
