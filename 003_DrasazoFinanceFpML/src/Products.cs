using System;

namespace Drasazo.Finance.FpML
{
	/// <summary>
	/// 
	/// </summary>
	public class Products : FpMLList
	{
		/// <summary>
		/// 
		/// </summary>
		public Products() : base("products")
		{		}
		/// <summary>
		/// 
		/// </summary>
		public Product this[int index]
		{
			// The cast throws when an element that is not a Product has been stored through the
			// base list.
			get { return((Product) List[index]); }
			set { List[index] = value; }
		}
		/// <summary>
		/// 
		/// </summary>
		/// <param name="value"></param>
		/// <returns></returns>
		public int Add(Product value)
		{
			// Unlike IdentifiedDates, this Add does not set hasData itself.
			return(base.Add(value));
		}
		/// <summary>
		/// 
		/// </summary>
		/// <param name="value"></param>
		/// <returns></returns>
		public int IndexOf(Product value)
		{
			return(List.IndexOf(value));
		}
		/// <summary>
		/// 
		/// </summary>
		/// <param name="index"></param>
		/// <param name="value"></param>
		public void Insert(int index, Product value)
		{
			List.Insert(index, value);
		}
		/// <summary>
		/// 
		/// </summary>
		/// <param name="value"></param>
		public void Remove(Product value)
		{
			List.Remove(value);
		}
		/// <summary>
		/// 
		/// </summary>
		/// <param name="value"></param>
		/// <returns></returns>
		public bool Contains(Product value)
		{
			return(List.Contains(value));
		}
	} // Products
} // Drasazo.Finance.FpML
