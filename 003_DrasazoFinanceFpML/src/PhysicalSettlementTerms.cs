/*
 * Models physical settlement terms on top of the general settlement terms: a settlement period,
 * deliverable obligations and two optional flags. The period is its own element, holding a choice
 * between an unspecified period, a fixed number of business days and a maximum number of business
 * days.
 */
using System.Xml.Schema;

using Drasazo.Finance;

namespace Drasazo.Finance.FpML{
public class PhysicalSettlementPeriod : FpMLElement{

	public FpMLChoice		choicePeriod = new FpMLChoice("choicePeriod");
	public Empty			businessDaysNotSpecified = new Empty("businessDaysNotSpecified");
	public FpMLNonNegativeInt	businessDays = new FpMLNonNegativeInt("businessDays");
	public FpMLNonNegativeInt	maximumBusinessDays = new FpMLNonNegativeInt("maximumBusinessDays");

	public PhysicalSettlementPeriod():base("physicalSettlementPeriod"){}

	public override void InitElements(){
		base.InitElements();
		choicePeriod.Add(businessDaysNotSpecified);
		choicePeriod.Add(businessDays);
		choicePeriod.Add(maximumBusinessDays);
		// Added without an occurrence flag, unlike most registrations in these files.
		elements.Add(choicePeriod);
	}
};




public class PhysicalSettlementTerms : SettlementTerms {
	public		PhysicalSettlementPeriod	physicalSettlementPeriod = new PhysicalSettlementPeriod();
	public		DeliverableObligations		deliverableObligations = new DeliverableObligations();
	public		FpMLBool					escrow = new FpMLBool("escrow");
	public		FpMLBool					sixtyBusinessDaySettlementCap = new FpMLBool("sixtyBusinessDaySettlementCap");

	// Methods
	public override void InitElements()
	{
		base.InitElements();
		
		// Every child registered here is flagged optional.
		elements.Add(physicalSettlementPeriod,0);
		elements.Add(deliverableObligations,0);
		elements.Add(escrow,0);
		elements.Add(sixtyBusinessDaySettlementCap,0);
	}



};
}  // End of namespace
