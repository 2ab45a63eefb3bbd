using System;

namespace Drasazo.Finance.FpML
{
	/// <summary>
	/// 
	/// </summary>
	public class IdentifiedDates : FpMLList
	{
		/// <summary>
		/// 
		/// </summary>
		public IdentifiedDates()
		{		}
		/// <summary>
		/// 
		/// </summary>
		/// <param name="name"></param>
		public IdentifiedDates(string name) : base(name)
		{		}
		/// <summary>
		/// 
		/// </summary>
		public IdentifiedDate this[int index]
		{
			// The cast throws if an element of another type was placed in the list through the
			// base list.
			get { return((IdentifiedDate) List[index]); }
			set { List[index] = value; }
		}
		/// <summary>
		/// 
		/// </summary>
		/// <param name="value"></param>
		/// <returns></returns>
		public int Add(IdentifiedDate value)
		{
			// hasData is set before the add, so the list reports data even when the base Add does
			// not store the value.
			hasData = true;
			return(base.Add(value));
		}
		/// <summary>
		/// 
		/// </summary>
		/// <param name="value"></param>
		/// <returns></returns>
		public int IndexOf(IdentifiedDate value)
		{
			return(List.IndexOf(value));
		}
		/// <summary>
		/// 
		/// </summary>
		/// <param name="index"></param>
		/// <param name="value"></param>
		public void Insert(int index, IdentifiedDate value)
		{
			// Insert, Remove and the indexer setter leave hasData unchanged, so removing every
			// date does not reset it.
			List.Insert(index, value);
		}
		/// <summary>
		/// 
		/// </summary>
		/// <param name="value"></param>
		public void Remove(IdentifiedDate value)
		{
			List.Remove(value);
		}
		/// <summary>
		/// 
		/// </summary>
		/// <param name="value"></param>
		/// <returns></returns>
		public bool Contains(IdentifiedDate value)
		{
			return(List.Contains(value));
		}
	} // IdentifiedDates
} // Drasazo.Finance.FpML
