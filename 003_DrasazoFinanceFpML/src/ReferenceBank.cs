namespace Drasazo.Finance.FpML
{
	/// <summary>
	/// 
	/// </summary>
	public class ReferenceBank : FpMLElement
	{
		/// <summary>
		/// 
		/// </summary>
		public ReferenceBankId referenceBankId = new ReferenceBankId();
		/// <summary>
		/// 
		/// </summary>
		public FpMLString referenceBankName = new FpMLString("referenceBankName");
		/// <summary>
		/// 
		/// </summary>
		public ReferenceBank () : base ()
		{
		}
		/// <summary>
		/// 
		/// </summary>
		public override void InitElements()
		{
			base.InitElements();
			// The bank id is required and the name is optional.
			elements.Add(referenceBankId, 1);
			elements.Add(referenceBankName);
		}
	} // ReferenceBank
} // Drasazo.Finance.FpML
