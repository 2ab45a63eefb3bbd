using System;

namespace Drasazo.Finance.FpML
{
	public class FpMLInt : FpMLValue
	{
		public FpMLInt(string name):base(name){}

		public static implicit operator int(FpMLInt i )
		{
			// Converts through Int16, so text outside -32768 to 32767 throws OverflowException
			// even though the result is an int.
			return System.Convert.ToInt16(i.innerText);
		}

		public static FpMLInt operator *(FpMLInt fv,int i)
		{
			// Returns a new value with the same tag and leaves the original unchanged. The operand
			// must also fit in Int16; for example, "40000" throws before the multiplication
			// happens.
			FpMLInt newFV = new FpMLInt(fv.tagName);
			int v=0;
			v= System.Convert.ToInt16(fv.innerText)*i;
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
