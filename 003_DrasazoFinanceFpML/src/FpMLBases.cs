using System.Collections;

namespace Drasazo.Finance.FpML
{
	/// <summary>
	/// Summary description for FpMLBases.
	/// </summary>
	public class FpMLBases : ArrayList
	{
		/// <summary>
		/// Appends every item of another list in order; duplicates are kept.
		/// </summary>
		public void AddChildren(FpMLBases l)
		{
			foreach(FpMLBase b in l)
				this.Add(b);
		}
	}
}
