namespace Drasazo.Finance.FpML
{
	/// <summary>
	/// 
	/// </summary>
	public class SplitSettlement : FpMLElement
	{
		/// <summary>
		/// 
		/// </summary>
		public Money splitSettlementAmount = new Money("splitSettlementAmount");
		/// <summary>
		/// 
		/// </summary>
		public Routing beneficiaryBank = new Routing("beneficiaryBank");
		/// <summary>
		/// 
		/// </summary>
		public Routing beneficiary = new Routing("beneficiary");
		/// <summary>
		/// 
		/// </summary>
		public SplitSettlement () : base ()
		{
		}
		/// <summary>
		/// 
		/// </summary>
		/// <param name="name"></param>
		public SplitSettlement (string name) : base (name)
		{
		}
		/// <summary>
		/// 
		/// </summary>
		public override void InitElements()
		{
			base.InitElements();
			// The amount and the beneficiary are required, and the beneficiary bank is optional.
			elements.Add(splitSettlementAmount, 1);
			elements.Add(beneficiaryBank);
			elements.Add(beneficiary, 1);
		}
	} // SplitSettlement
} // Drasazo.Finance.FpML
