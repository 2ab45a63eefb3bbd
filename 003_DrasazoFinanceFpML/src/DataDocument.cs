/*
 * Builds a document's top level: a validation element, then a choice between trades-or-portfolios
 * and events, then the parties list.
 */
using System.Xml;

namespace Drasazo.Finance.FpML
{
	/// <summary>
	/// Summary description for DataDocument.
	/// </summary>
	public class DataDocument : Document
	{
		protected FpMLChoice choiceTrade = new FpMLChoice("choiceTrade");
		protected FpMLChoice choiceDocumentType = new FpMLChoice("choiceDocumentType");
        
		public Validation validation = new Validation();

		public Trades trades = new Trades("trade");

		public Portfolios portfolios = new Portfolios("portfolio");

		public Parties parties = new Parties();

		public Events events = new Events();

		public DataDocument()
		{
		}

		public override void InitElements()
		{
			base.InitElements();
			elements.Add(validation);

			// The inner choice of trades or portfolios is itself one option of the outer choice,
			// so a document takes either that branch or events.
			choiceTrade.Add(trades, 0);
			choiceTrade.Add(portfolios, 0);
			choiceDocumentType.Add(choiceTrade);
			choiceDocumentType.Add(events);
			elements.Add(choiceDocumentType, 1);

			elements.Add(parties, 0);
			
		}


		public override bool ParseXml(XmlNode xn)
		{
			return base.ParseXml(xn);
		}
	}
}
