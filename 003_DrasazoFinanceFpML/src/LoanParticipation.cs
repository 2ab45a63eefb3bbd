/*
 * Extends the partial-cash-settlement characteristic with an optional qualifying participation
 * seller. It keeps both base constructors, so it can be created with or without a tag name.
 */
using System.Xml.Schema;

using Drasazo.Finance;

namespace Drasazo.Finance.FpML{
public class LoanParticipation : PCDeliverableObligationCharac {

	public FpMLString	qualifyingParticipationSeller = new FpMLString("qualifyingParticipationSeller");

	// Methods
	public override void InitElements()
	{
		base.InitElements();
		elements.Add(qualifyingParticipationSeller,0);
	}
	public LoanParticipation() : base() {}
	public LoanParticipation(string name) : base(name) {}

}
}  // End of namespace
