/*
 * Adds optional business-day spacing and a count of valuation dates to the single valuation date;
 * these are registered after the inherited businessDays child.
 */
using System.Xml.Schema;

using Drasazo.Finance;

namespace Drasazo.Finance.FpML{
public class MultipleValuationDates : SingleValuationDate {

	public FpMLInt		businessDaysThereafter = new FpMLInt("businessDaysThereafter");
	public FpMLInt		numberValuationDates = new FpMLInt("numberValuationDates");

	// Methods
	public override void InitElements()
	{
		base.InitElements();

		elements.Add(businessDaysThereafter,0);
		elements.Add(numberValuationDates,0);
	}

}
}  // End of namespace
