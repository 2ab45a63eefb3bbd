/*
 * Extends the notification-message registrations. The as-of date, data set name, quotation
 * characteristics, market and valuation scenarios are flagged 0. Positions and then parties
 * follow, both added without a flag, so positions are registered before parties.
 */
namespace Drasazo.Finance.FpML
{
	/// <summary>
	/// Summary description for PositionReport.
	/// </summary>
	public class PositionReport:NotificationMessage
	{
		public IdentifiedDate asOfDate=new IdentifiedDate("asOfDate");
		public FpMLString dataSetName=new FpMLString("dataSetName");
		public QuotationCharacteristics quotationCharacteristics=new QuotationCharacteristics();
		public Market market=new Market();
		public ValuationScenarios valuationScenarios=new ValuationScenarios();
		public Positions positions=new Positions();
		public Parties parties=new Parties();
		
		public PositionReport()
		{
		}

		public override void InitElements()
		{
			base.InitElements();
			elements.Add(asOfDate,0);
			elements.Add(dataSetName,0);
			elements.Add(quotationCharacteristics,0);
			elements.Add(market,0);
			elements.Add(valuationScenarios,0);
			elements.Add(positions);
			elements.Add(parties);
		}
	}
}
