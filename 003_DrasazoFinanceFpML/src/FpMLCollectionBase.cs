/*
 * Holds a list of FpML items in a public ArrayList and exposes it through IList, so callers can
 * count, enumerate, index and add items. ParseXml passes each child node of the parsed XML to the
 * virtual Add(XmlNode), where a derived type can turn nodes into items, and returns hasData. The
 * default tag name is the base default with one trailing "s" removed, so a plural collection type
 * maps to the singular tag of its items.
 */
using System;
using System.Collections;
using System.Xml;

using Drasazo.Finance.FpML;


namespace Drasazo.Finance.FpML {
	public class FpMLCollectionBase : FpMLElementBase, IList {
		public ArrayList List = new ArrayList();
		
		public FpMLCollectionBase() : base() {}
		public FpMLCollectionBase(string name) : base(name) {}

		/// <summary>
		/// Two nulls are equal and null against non-null is not; otherwise the result needs equal
		/// innerText and attributes that compare equal. The items in List play no part in the
		/// comparison.
		/// </summary>
		public static bool operator == (FpMLCollectionBase b1, FpMLCollectionBase b2) {
			if ((object)b1 == null || (object)b2 == null) return (object)b1 == (object)b2;
			bool a=b1.innerText == b2.innerText;
			bool b=b1.attributes == b2.attributes;
			return (a&&b);
		}
		public static bool operator != (FpMLCollectionBase b1, FpMLCollectionBase b2) {
			if ((object)b1 == null || (object)b2 == null) return (object)b1 != (object)b2;
			bool a=b1.innerText != b2.innerText;
			bool b=b1.attributes != b2.attributes;
			return (a||b);
		}
		/// <summary>
		/// E.g. a base default of "trades" becomes "trade"; a name whose last letter is not "s" is
		/// returned unchanged.
		/// </summary>
		protected override string DefaultTagName() {
			string s = base.DefaultTagName();
			if (s.Substring(s.Length-1,1)=="s")
				s = s.Substring(0,s.Length-1); 
			return s;
		}


		// IList
		public bool IsSynchronized {
			get { return false; }
		}
		public int Count{
			get { return List.Count; }
		}
		public void CopyTo(Array array, int index) {
		}
		public object SyncRoot {
			get { return null; }
		}
		public System.Collections.IEnumerator GetEnumerator() {
			return List.GetEnumerator();
		}
		public bool IsReadOnly {
			get { return false; }
		}
		public object this[int  index] {
			get { return List[index]; }
			set {}
		}
		/// <summary>
		/// Returns the first item whose tagName equals name, or null when none match; each item is
		/// cast to FpMLBase by the foreach, so any other item type throws.
		/// </summary>
		public object this[string name] {
			get {
				foreach (FpMLBase e in this) {
					if (e.tagName == name) return e;
				}
				return null;
			}
			set {}
		}
		public void RemoveAt(int index) {
		}
		public void Insert(int index, object value) {
			List.Insert(index, value);
		}
		public void Remove(object value) {
		}
		public bool Contains(object value) {
			return false;
		}
		public void Clear() {
		}
		public int IndexOf(object value) {
			return 0;
		}
		public int Add(object value){
			// The cast means a value that is not an FpMLBase throws InvalidCastException; the
			// return is the new item's index from ArrayList.Add.
			return List.Add((FpMLBase)value);
		}

		public virtual int Add(XmlNode xn) {
		    return 0;
		}


		public bool IsFixedSize {
			get { return false; }
		}


		/// <summary>
		/// Every child node, text and comment nodes included, goes to Add(XmlNode); the returned
		/// hasData is not set here, so it reflects what Add(XmlNode) or earlier code set.
		/// </summary>
		public override bool ParseXml(XmlNode xn) {
			foreach (XmlNode x in xn.ChildNodes) {
				Add(x);
			}
			return hasData;
		}
		public override string ToXml() {
				return "<" + tagName + ">FpMLCollectionBase not implemented.</" + tagName + ">";
		}
		/// <summary>
		/// Hides FpMLBase.GetAttribute with the same lookup but no try/catch; a missing attribute
		/// yields an empty string.
		/// </summary>
		static new public string GetAttribute(XmlNode xn, string attr) {
			string s = "";
			if (xn.Attributes[attr] != null)
				s = xn.Attributes[attr].Value;
			return s;
		}
	}

}
