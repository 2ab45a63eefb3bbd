/*
 * Wraps a list of currencies, added without an occurrence flag.
 */
using System.Xml.Schema;

using Drasazo.Finance;

namespace Drasazo.Finance.FpML{
public class SpecifiedCurrency : FpMLElement {
	
	public Currencies 	currencies = new Currencies();

	// Methods
	public override void InitElements()
	{
		base.InitElements();

		elements.Add(currencies);
	}

}
}  // End of namespace
