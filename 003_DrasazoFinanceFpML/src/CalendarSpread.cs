/*
 * Models a calendar spread as one required second expiration date, registered after any inherited
 * children.
 */
using System.Xml.Schema;

using Drasazo.Finance;

namespace Drasazo.Finance.FpML{
public class CalendarSpread : FpMLElement {

	public AdjustableOrRelativeDate	expirationDateTwo = new AdjustableOrRelativeDate("expirationDateTwo");

	// Methods
	public override void InitElements()
	{
		base.InitElements();

		elements.Add(expirationDateTwo,1);
	}

}
}  // End of namespace
