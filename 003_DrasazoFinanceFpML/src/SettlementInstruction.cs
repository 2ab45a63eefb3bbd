/*
 * Lays out a settlement instruction: method, correspondent, intermediary, beneficiary bank,
 * beneficiary and split settlements. Routing is reused for three roles, told apart only by the tag
 * name each instance gets.
 */
namespace Drasazo.Finance.FpML
{
	/// <summary>
	/// 
	/// </summary>
	public class SettlementInstruction : FpMLElement
	{
		/// <summary>
		/// 
		/// </summary>
		public SettlementMethod settlementMethod = new SettlementMethod();
		/// <summary>
		/// 
		/// </summary>
		public Routing correspondentInformation = new Routing("correspondentInformation");
		/// <summary>
		/// 
		/// </summary>
		public IntermediaryInformation intermediaryInformation = new IntermediaryInformation();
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
		public SplitSettlements splitSettlements = new SplitSettlements();
		/// <summary>
		/// 
		/// </summary>
		public SettlementInstruction ( ) : base ()
		{
		}
		/// <summary>
		/// 
		/// </summary>
		public override void InitElements()
		{
			base.InitElements();
			// Children are registered in this fixed order; settlementMethod is a scheme-based
			// element.
			elements.Add(settlementMethod);
			// Correspondent and beneficiary bank are unflagged Routing instances.
			elements.Add(correspondentInformation);
			elements.Add(intermediaryInformation);
			elements.Add(beneficiaryBank);
			// Beneficiary is the only child marked 1.
			elements.Add(beneficiary, 1);
			// Split settlements come last.
			elements.Add(splitSettlements);
		}
	} // SettlementInstruction
} // Drasazo.Finance.FpML
