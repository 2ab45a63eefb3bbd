/*
 * Adds the strike, spot price, option counts and premium to the equity option, and checks four
 * consistency rules between them. Validate runs eqd-17, eqd-18, eqd-19 and eqd-20 in that order
 * and reports each through ValidateResult. It ANDs their results together and then runs the
 * inherited eqd-22 check. Each rule is reported as passed when any value it needs is missing, so
 * only complete data can fail.
 */
using System.Xml.Schema;

using Drasazo.Finance;

namespace Drasazo.Finance.FpML{
	public class EquityDerivativeShortFormBase : EquityDerivativeBase{

		public EquityStrike				strike = new EquityStrike("strike");
		public FpMLDecimal				spotPrice = new FpMLDecimal("spotPrice");
		public FpMLDecimal				numberOfOptions = new FpMLDecimal("numberOfOptions");
		public FpMLDecimal				optionEntitlement = new FpMLDecimal("optionEntitlement");
		public EquityPremium			equityPremium = new EquityPremium();



		// Methods
		public override void InitElements(){
			base.InitElements();
			
			elements.Add(strike,1);
			elements.Add(spotPrice,0);
			elements.Add(numberOfOptions,1);
			elements.Add(optionEntitlement,1);
			elements.Add(equityPremium,1);
		}

		public override bool Validate()
		{
			// For an empty element nothing is reported, and the inherited rules are skipped too.
			if (!hasData) return true;

			bool isValid = true;
			bool result = true;
			string msg="";
			string rule="";
			
			
			//eqd-17
			rule="eqd-17";
			
			// Applies only when the chosen exercise is American and has a multiple-exercise block.
			// For example, maximumNumberOfOptions 5 times integralMultipleExercise 100 gives 500,
			// so a numberOfOptions of 500 or more passes and 499 fails.
			if ((equityExercise.choiceEquityExercise.choice.tagName=="equityAmericanExercise")
				&&(equityExercise.choiceEquityExercise.equityAmericanExercise.equityMultipleExercise.hasData)
				&&(numberOfOptions.hasData)
				){
				if ((decimal)equityExercise.choiceEquityExercise.equityAmericanExercise.equityMultipleExercise.maximumNumberOfOptions
					*((decimal)equityExercise.choiceEquityExercise.equityAmericanExercise.equityMultipleExercise.integralMultipleExercise)
					<=(decimal)numberOfOptions){
					result=true;
					msg = "maximumNumberOfOptions * integralMultipleExercise <= numberOfOptions";
				}
				else{
					result=false;
					msg = "maximumNumberOfOptions * integralMultipleExercise > numberOfOptions";
				}
			}
			else{
				result=true;
				msg = "either equityExercise/equityAmericanExercise/equityMultipleExercise or numberOfOptions has no data.";
			}
			ValidateResult(rule,result,msg);
			// Each rule is ANDed into isValid, so one failure makes the whole result false while
			// later rules still report.
			isValid &= result;
			msg="";
			
			
			//eqd-18
			rule="eqd-18";
			// Same check for Bermudan exercise, matched on the tag name equityBermudaExercise.
			if ((equityExercise.choiceEquityExercise.choice.tagName=="equityBermudaExercise")
				&&(equityExercise.choiceEquityExercise.equityBermudaExercise.equityMultipleExercise.hasData)
				&&(numberOfOptions.hasData)
				){
				if ((decimal)equityExercise.choiceEquityExercise.equityBermudaExercise.equityMultipleExercise.maximumNumberOfOptions
					*((decimal)equityExercise.choiceEquityExercise.equityBermudaExercise.equityMultipleExercise.integralMultipleExercise)
					<=(decimal)numberOfOptions){
					result=true;
					msg = "maximumNumberOfOptions * integralMultipleExercise <= numberOfOptions";
				}
				else{
					result=false;
					msg = "maximumNumberOfOptions * integralMultipleExercise > numberOfOptions";
				}
			}
			else{
				result=true;
				msg = "either equityExercise/equityBermudaExercise/equityMultipleExercise or numberOfOptions has no data.";
			}
			ValidateResult(rule,result,msg);
			isValid &= result;
			msg="";



			//eqd-19
			rule="eqd-19";
			// Checks the premium against the notional. A notional of 1,000,000 with a
			// percentageOfNotional of 0.02 needs a paymentAmount of exactly 20,000, and because
			// the comparison is exact decimal equality, any rounding difference fails.
			if (IsSameCurrency() && notional.hasData
				&&equityPremium.percentageOfNotional.hasData
				&&equityPremium.paymentAmount.hasData	
				){
				if ((decimal)equityPremium.paymentAmount.amount==(decimal)notional*(decimal)equityPremium.percentageOfNotional){
					result=true;
					msg = "equityPremium/paymentAmount/amount = notional * equityPremium/percentageOfNotional";
				}
				else{
					result=false;
					msg = "equityPremium/paymentAmount/amount <> notional * equityPremium/percentageOfNotional";
				}
			}
			else{
				result=true;
				msg = "Either notional, equityPremium/percentageOfNotional or equityPremium/paymentAmount has no data.";
			}
			ValidateResult(rule,result,msg);
			isValid &= result;
			msg="";
			
			
			
			

			//eqd-20
			rule="eqd-20";
			// The premium must equal price per option times number of options times entitlement,
			// compared with exact decimal equality. Rule eqd-25 in the broker subclass makes the
			// same comparison.
			if (IsSameCurrency()&& numberOfOptions.hasData
				&& equityPremium.paymentAmount.hasData
				&&optionEntitlement.hasData
				&&equityPremium.pricePerOption.hasData){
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

			// base.Validate adds eqd-22 and any rules further up the hierarchy; the & keeps it
			// running after a failure here.
			return isValid & base.Validate();
		}
	}
}  // End of namespace
