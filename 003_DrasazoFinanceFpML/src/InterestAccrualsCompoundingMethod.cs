namespace Drasazo.Finance.FpML
{
  /// <summary>
  /// 
  ///</summary>
	public class InterestAccrualsCompoundingMethod : InterestAccrualsMethod  
	{
  	/// <summary>
    /// 
    ///</summary>
		public FpMLEnum compoundingMethod = new FpMLEnum("compoundingMethod", typeof(CompoundingMethodEnum));

  	/// <summary>
    /// 
    ///</summary>
		public InterestAccrualsCompoundingMethod() : base()
		{}
  	/// <summary>
    /// 
    ///</summary>
    /// <param name="name"></param>
		public InterestAccrualsCompoundingMethod(string name) : base(name)
		{}
  	/// <summary>
    /// 
    ///</summary>
		public override void InitElements()
		{
			// The compounding method is marked required and comes after whatever children the base
			// accrual method adds.
			base.InitElements();
			elements.Add(compoundingMethod, 1);
		}
	} // InterestAccrualsCompoundingMethod
} // Drasazo.Finance.FpML
