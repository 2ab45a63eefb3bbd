/*
 * Represents an element whose text is limited to the names of a given .NET enum type, lists those
 * names as its value list and renders them as an HTML drop-down with the current value
 * preselected.
 */
using System;
using System.Collections;

using Drasazo.Finance.FpML;

namespace Drasazo.Finance.FpML
{
	/// <summary>
	/// Summary description for FpMLEnum.
	/// </summary>
	public class FpMLEnum: FpMLElement
	{
		public Type enumType;
	
		public FpMLEnum(String name,Type type):base(name)
		{
			// Registers a placeholder attribute named none, which FpMLAttributes.ToXml skips, so
			// no attribute is written.
			attributes.Add("none");
			enumType=type;
			innerTextMaxLength=200;
			m_isEnum=true;
		}
		
		public override ArrayList GetValueList()
		{
			ArrayList retVal = new ArrayList();
			string[] names = Enum.GetNames(enumType);
			foreach(string name in names)
			{
				retVal.Add(name);
			}
			return retVal;
		}

		public override string htmlEditString()
		{
			string retVal="";
			retVal+="<select name='" + tagName + "'><option value=''>Select...</option>\r\n";
			string[] names = Enum.GetNames(enumType);
			foreach(string name in names)
			{
				retVal+="<option";
				if(innerText==name)
				{
					retVal+=" selected";
				}
				retVal+=">"+name+"</option>\r\n";
			}
			retVal+="</select>";
			return retVal;
		}
	}
}
