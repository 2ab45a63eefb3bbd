/*
 * Extends the short-form equity option with delta-crossing, brokerage-fee and broker-note
 * children, and adds rule eqd-25 to validation. InitElements registers the three new children
 * after the inherited ones. Validate checks eqd-25 and then hands over to the inherited checks.
 */
using System.Xml.Schema;

using Drasazo.Finance;

namespace Drasazo.Finance.FpML{
	public class BrokerEquityOption : EquityDerivativeShortFormBase{
	    public FpMLBool  deltaCrossed = new FpMLBool("deltaCrossed");
	    public Money     brokerageFee = new Money("brokerageFee");
	    public FpMLString   brokerNotes = new FpMLString("brokerNotes");

		public override void InitElements(){
			base.InitElements();
			elements.Add(deltaCrossed,1);
			elements.Add(brokerageFee,1);
			elements.Add(brokerNotes,1);
		}

		public override bool Validate()
		{
			// An element with no data passes without reporting any rule, and the inherited rules
			// are skipped as well.
			if (!hasData) return true;

			bool isValid = true;
			bool result = true;
			string msg="";
			string rule="";
			

			//eqd-25
			rule="eqd-25";
			// The rule applies only when all four values are present; otherwise it is reported as
			// passed.
			if ((numberOfOptions.hasData)
				&&optionEntitlement.hasData
				&&equityPremium.paymentAmount.hasData
				&&equityPremium.pricePerOption.hasData	   
			){
				// For example, 2.5 × 1,000 options × an entitlement of 10 must equal 25,000.
				if ((decimal)equityPremium.pricePerOption
					*((decimal)numberOfOptions)
					*((decimal)optionEntitlement)
					==(decimal)equityPremium.paymentAmount.amount){
					result=true;
					msg = "equityPremium/pricePerOption * numberOfOptions * optionEntitlement = equityPremium/paymentAmount/amount";
				}
				else{
					result=false;
					msg = "equityPremium/pricePerOption * numberOfOptions * optionEntitlement is not equal equityPremium/paymentAmount/amount";
				}
			}
			else{
				result=true;
				msg = "Either numberOfOptions, optionEntitlement, equityPremium/paymentAmount or equityPremium/pricePerOption has no data";
			}
			ValidateResult(rule,result,msg);
			isValid &= result;
			msg="";

			// The non-short-circuit & lets the inherited rules run and report even after eqd-25
			// fails.
			return isValid & base.Validate();
		}
};
}  // End of namespace
