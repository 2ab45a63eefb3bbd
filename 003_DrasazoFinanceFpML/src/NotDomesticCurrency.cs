/*
 * Wraps an optional currency, registered as this element's only own child.
 */
using System.Xml.Schema;

using Drasazo.Finance;

namespace Drasazo.Finance.FpML{
public class NotDomesticCurrency : FpMLElement {

	public Currency	currency = new Currency();

	// Methods
	public override void InitElements()
	{
		base.InitElements();

		elements.Add(currency,0);
	}

}
}  // End of namespace
