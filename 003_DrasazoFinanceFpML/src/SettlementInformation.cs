/*
 * Describes settlement as a choice between a standard settlement style enum and a full settlement
 * instruction, with ParseXml passed straight to the base.
 */
using System.Xml;

namespace Drasazo.Finance.FpML
{
	/// <summary>
	/// 
	/// </summary>
	public class SettlementInformation : FpMLElement
	{
		/// <summary>
		/// 
		/// </summary>
		protected FpMLChoice choiceSettlement = new FpMLChoice("choiceSettlement");
		/// <summary>
		/// 
		/// </summary>
		public FpMLEnum standardSettlementStyle = new FpMLEnum("standardSettlementStyle", typeof(StandardSettlementStyleEnum));
		/// <summary>
		/// 
		/// </summary>
		public SettlementInstruction settlementInstruction = new SettlementInstruction();
		/// <summary>
		/// 
		/// </summary>
		public SettlementInformation ( ) : base ()
		{
		}
		/// <summary>
		/// 
		/// </summary>
		public override void InitElements()
		{
			base.InitElements();
			// Style goes first and the instruction second in the choice.
			choiceSettlement.Add(standardSettlementStyle);
			choiceSettlement.Add(settlementInstruction);
			// Only the choice is registered, without the 1 flag, so its two members are not
			// registered separately.
			elements.Add(choiceSettlement);
		}
		/// <summary>
		/// 
		/// </summary>
		/// <param name="xn"></param>
		/// <returns></returns>
		public override bool ParseXml(XmlNode xn)
		{
			// The override adds no behavior; parsing is entirely the base's.
			return(base.ParseXml(xn));
		}
	} // SettlementInformation
} // Drasazo.Finance.FpML
