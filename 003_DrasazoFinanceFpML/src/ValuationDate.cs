/*
 * A choice element named valuationDate that holds either a single valuation date or multiple
 * valuation dates.
 */
using System.Xml.Schema;

using Drasazo.Finance;

namespace Drasazo.Finance.FpML{
public class ValuationDate : FpMLChoice {

	public SingleValuationDate		singleValuationDate = new SingleValuationDate();
	public MultipleValuationDates	multipleValuationDates = new MultipleValuationDates();

	public ValuationDate():base("valuationDate"){}

	// Methods
	public override void InitElements()
	{
		base.InitElements();

		//choiceValuationDate
		this.Add(singleValuationDate);
		this.Add(multipleValuationDates);
	}

}
}  // End of namespace
