using System;

namespace Drasazo.Finance.FpML
{
	public class FpMLInt : FpMLValue
	{
		public FpMLInt(string name):base(name){}

		public static implicit operator int(FpMLInt i )
		{
			return System.Convert.ToInt32(i.innerText);
		}

		public static FpMLInt operator *(FpMLInt fv,int i)
		{
			// Returns a new value with the same tag and leaves the original unchanged.
			FpMLInt newFV = new FpMLInt(fv.tagName);
			int v= System.Convert.ToInt32(fv.innerText)*i;
			newFV.innerText=v.ToString();
			return newFV;
		}
	}

	/// <summary>
	/// Summary description for FpMLPositiveInt.
	/// </summary>
	
	public class FpMLPositiveInt: FpMLInt
	{
		public FpMLPositiveInt(string name):base(name){}
	}

	/// <summary>
	/// Summary description for FpMLNonNegativeInt.
	/// </summary>
	public class FpMLNonNegativeInt: FpMLInt
	{
		public FpMLNonNegativeInt(string name):base(name){}
	}
}
