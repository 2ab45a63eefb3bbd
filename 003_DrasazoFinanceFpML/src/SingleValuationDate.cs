/*
 * A valuation date given as an optional count of business days; MultipleValuationDates extends it.
 */
using System.Xml.Schema;

using Drasazo.Finance;

namespace Drasazo.Finance.FpML{
public class SingleValuationDate : FpMLElement {
	
	public FpMLNonNegativeInt	businessDays = new FpMLNonNegativeInt("businessDays");


	// Methods
	public override void InitElements()
	{
		base.InitElements();

		elements.Add(businessDays,0);
	}

};
}  // End of namespace
