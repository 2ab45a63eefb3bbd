/*
 * Date and date-time values keep both their XML text and a parsed DateTime. Setting v or parsing
 * XML fills the stored DateTime, while the comparison operators convert the text afresh through
 * the implicit operator. A text that will not parse is reported under rule dp-DateTimeFormat and
 * read as 1 January 1900. FpMLTime writes from the stored DateTime, and FpMLDateTimes is a typed
 * list of date-time values.
 */
using System;
using System.Xml;

namespace Drasazo.Finance.FpML
{
	/// <summary>
	/// Summary description for FpMLDate.
	/// </summary>
	public class FpMLDate: FpMLValue
	{
		protected System.DateTime m_v;

		public FpMLDate(string name):base(name)
		{
			this.innerTextMaxLength = 10;
			this.innerTextType=InnerTextTypeEnum.date;
		}

		public static implicit operator System.DateTime(FpMLDate d)
		{
			try{
				return System.Xml.XmlConvert.ToDateTime(d.innerText);
			}
			catch
			{
				FpMLDocument.rules.ValidateResult(d,"dp-DateTimeFormat",false,"DateTime Error: "+d.innerText);
				// Once the failure is recorded, the caller gets this fixed date rather than an
				// exception.
				return System.DateTime.Parse("1900/1/1");
			}
		}

		public static bool operator >(FpMLDate d1,FpMLDate d2)
		{
			// Both sides are converted from their text, so a bad date on either side compares as
			// 1900-01-01.
			return (System.DateTime)d1>(System.DateTime)d2;
		}

		public static bool operator <(FpMLDate d1,FpMLDate d2)
		{
			return (System.DateTime)d1<(System.DateTime)d2;
		}

		public static bool operator >=(FpMLDate d1,FpMLDate d2)
		{
			return (System.DateTime)d1>=(System.DateTime)d2;
		}

		public static bool operator <=(FpMLDate d1,FpMLDate d2)
		{
			return (System.DateTime)d1<=(System.DateTime)d2;
		}

		public override int GetHashCode()
		{
			return v.GetHashCode();
		}


		public DateTime v
		{
			// Setting v rewrites innerText in the XML date or date-time format.
			get{return m_v;}set{m_v = value;innerText=innerTextType==InnerTextTypeEnum.datetime ? XmlConvert.ToString(value,XmlDateTimeSerializationMode.RoundtripKind) : XmlConvert.ToString(value,"yyyy-MM-dd");}
		}

		public override bool ParseXml(System.Xml.XmlNode xn)
		{
			base.ParseXml(xn);
			// The DateTime is parsed only when base.ParseXml reports data, so an empty element
			// keeps the previous m_v.
			if (hasData)
			{
				m_v = System.Xml.XmlConvert.ToDateTime(xn.InnerText);
			}
			return hasData;
		}


		/// <summary>
		/// Calculates a given time interval.
		/// </summary>
		/// <param name="i">An Interval structure.</param>
		/// <returns>DateTime interval from v(this) object's value.</returns>
		public DateTime AddInterval(Interval i)
		{
			DateTime newDT = new DateTime();
			// For example, period W with multiplier 2 adds 2 * 7 = 14 days to v, and an
			// unrecognised period returns v unchanged.
			switch(i.period)
			{
				case "D":
					newDT = this.v.AddDays((int)i.periodMultiplier);
					break;
				case "W":
					newDT = this.v.AddDays((int)i.periodMultiplier*7);
					break;
				case "M":
					newDT = this.v.AddMonths((int)i.periodMultiplier);
					break;
				case "Y":
					newDT = this.v.AddYears((int)i.periodMultiplier);
					break;
				default:
					newDT = this.v;
					break;

			}
			return newDT;
		}

	}

	public class FpMLTime: FpMLDate
	{
		public FpMLTime(string name):base(name){}

		public override string ToXml()
		{
			// Built from m_v rather than from innerText.
			return TimeToXml(tagName,m_v);
		}
	}

	/// <summary>
	/// Summary description for FpMLDateTime.
	/// </summary>
	public class FpMLDateTime: FpMLDate
	{
		public FpMLDateTime(string name):base(name)
		{
			// Wide enough for a date-time with seconds and a time zone offset, such as
			// 2020-01-13T09:00:00+01:00.
			this.innerTextMaxLength = 25;
			this.innerTextType=InnerTextTypeEnum.datetime;
		}


	}


	public class FpMLDateTimes : FpMLList
	{
		public FpMLDateTimes(string name):base(name){}

		public new FpMLDateTime this[int index] 
		{ 
			get { return (FpMLDateTime)List[index]; }
			set { List[index]=value; }
		}

		public int Add(FpMLDateTime value)
		{
			// Only Add marks the list as holding data; Insert and Remove leave hasData as it was.
			hasData=true;
			return base.Add(value);
		}

		public int IndexOf(FpMLDateTime value)
		{
			return List.IndexOf(value);
		}

		public void Insert(int index, FpMLDateTime value)
		{
			List.Insert(index, value);
		}

		public void Remove(FpMLDateTime value)
		{
			List.Remove(value);
		}

		public bool Contains(FpMLDateTime value)
		{
			return List.Contains(value);
		}
	}
}
