/*
 * Registers party trade identifiers, trades and a valuation set, all without a flag argument.
 * ParseXml forwards to the base parser and adds no handling of its own.
 */
using System.Xml;

namespace Drasazo.Finance.FpML
{
	/// <summary>
	/// Summary description for TradeValuationItem.
	/// </summary>
	public class TradeValuationItem:FpMLElement
	{
		public PartyTradeIdentifiers partyTradeIdentifiers=new PartyTradeIdentifiers();
		public Trades trades=new Trades();
		public ValuationSet valuationSet=new ValuationSet();
		
		public TradeValuationItem()
		{
		}

		public override bool ParseXml(XmlNode xn)
		{
			return base.ParseXml (xn);
		}

		public override void InitElements()
		{
			base.InitElements();
			elements.Add(partyTradeIdentifiers);
			elements.Add(trades);
			elements.Add(valuationSet);
		}
	}
}
