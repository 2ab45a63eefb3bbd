/*
 * Registers an id attribute, then the choiceUnderlyingAsset child flagged 1, then six children
 * flagged 0: weight, dividend payout, price, notional, spread reference and coupon payment.
 * ParseXml adds nothing of its own and hands the node to the base parser. BasketConstituents.Add
 * uses its true or false result to decide whether a node becomes a list entry.
 */
using System.Xml;

namespace Drasazo.Finance.FpML
{
	/// <summary>
	/// Summary description for BasketConstituent.
	/// </summary>
	public class BasketConstituent:FpMLElement
	{
		public BasketConstituent(){}
		   
		public override void InitElements()
		{
			base.InitElements();
			attributes.Add("id");
			elements.Add(choiceUnderlyingAsset,1);
			elements.Add(constituentWeight,0);
			elements.Add(dividendPayout,0);
			elements.Add(underlyerPrice,0);
			elements.Add(underlyerNotional,0);
			elements.Add(underlyerSpread,0);
			elements.Add(couponPayment,0);
		}
		public ChoiceUnderlyingAsset choiceUnderlyingAsset = new ChoiceUnderlyingAsset();
		public ConstituentWeight constituentWeight = new ConstituentWeight();
		public DividendPayout dividendPayout = new DividendPayout();
		public Price underlyerPrice = new Price("underlyerPrice");
		public Money underlyerNotional = new Money("underlyerNotional");
		public Reference underlyerSpread = new Reference("underlyerSpread");
		public PendingPayment couponPayment = new PendingPayment("couponPayment");

		public override bool ParseXml(XmlNode xn)
		{
			return base.ParseXml (xn);
		}
	}
}
