/*
 * Extends Offset with a required business day convention, a required choice between a business
 * centers reference and an inline business centers list, and a required date relative to payment
 * dates.
 */
using System.Security;

namespace Drasazo.Finance.FpML
{
	public class FxFixingDate:Offset
	{
		public FpMLEnum businessDayConvention = new FpMLEnum("businessDayConvention", typeof(BusinessDayConventionEnum)); 
		protected FpMLChoice choiceBusinessCenters = new FpMLChoice("choiceBusinessCenters");
		public Reference businessCentersReference = new Reference("businessCentersReference");
		public BusinessCenters businessCenters = new BusinessCenters();
		public DateRelativeToPaymentDates dateRelativeToPaymentDates = new DateRelativeToPaymentDates();

		public FxFixingDate():base()
		{
		}

		public override void InitElements()
		{
			base.InitElements();
			elements.Add(businessDayConvention, 1);
			// The two alternatives are registered only through the choice, which is then added as
			// a single required element.
			choiceBusinessCenters.Add(businessCentersReference);
			choiceBusinessCenters.Add(businessCenters);
			elements.Add(choiceBusinessCenters, 1);
			elements.Add(dateRelativeToPaymentDates, 1);
		}
	}
}
