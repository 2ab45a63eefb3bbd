/*
 * Carries an optional partialCashSettlement marker. It also offers a named constructor, so
 * subclasses such as loan participation can reuse it under their own tag.
 */
using System.Xml.Schema;

using Drasazo.Finance;

namespace Drasazo.Finance.FpML{
public class PCDeliverableObligationCharac : FpMLElement {

	public Empty	partialCashSettlement = new Empty("partialCashSettlement");

	// Methods
	public override void InitElements(){
		base.InitElements();
		elements.Add(partialCashSettlement,0);
	}
	public PCDeliverableObligationCharac() : base() {}
	public PCDeliverableObligationCharac(string name) : base(name) {}

};
}  // End of namespace
