/*
 * Defines the common parts of an equity option product: the two party references, option type,
 * underlyer and exercise, plus an optional effective date, notional and features. Validate checks
 * rule eqd-22, which requires the buyer and the seller to differ. Subclasses extend InitElements
 * and Validate and call these base versions, so these children and this rule apply to each derived
 * option.
 */
using System.Xml.Schema;

using Drasazo.Finance;

namespace Drasazo.Finance.FpML{
	public class EquityDerivativeBase : Product{

		public Reference		buyerPartyReference = new Reference("buyerPartyReference");
		public Reference		sellerPartyReference = new Reference("sellerPartyReference");
		public FpMLEnum			optionType = new FpMLEnum("optionType",typeof(OptionTypeEnum));
		public FpMLDate			equityEffectiveDate = new FpMLDate("equityEffectiveDate");
		public Underlyer		underlyer = new Underlyer();
		public Money			notional = new Money("notional");
		public EquityExercise	equityExercise = new EquityExercise();
		public FxFeature		fxFeature = new FxFeature();
		public StrategyFeature	strategyFeature = new StrategyFeature();


		// Methods
		public override void InitElements(){
			base.InitElements();
			
			elements.Add(buyerPartyReference,1);
			elements.Add(sellerPartyReference,1);
			elements.Add(optionType,1);
			elements.Add(equityEffectiveDate,0);
			elements.Add(underlyer,1);
			elements.Add(notional,0);
			elements.Add(equityExercise,1);
			elements.Add(fxFeature,0);
			elements.Add(strategyFeature,0);
		}

		/// <summary>
		/// Always returns true, so the currency condition in the eqd-19 and eqd-20 checks never
		/// stops them from running.
		/// </summary>
		public bool IsSameCurrency(){
			return true;
		}
		public override bool Validate()
		{
			if (!hasData) return true;

			bool isValid= true;
			bool result=true;
			string msg="";
			string rule="";

			//eqd-22
			rule = "eqd-22";
			// Passes when the two href attributes differ; identical hrefs put the same party on
			// both sides and fail.
			if ((FpMLBase)buyerPartyReference.GetAttribute("href")!=(FpMLBase)sellerPartyReference.GetAttribute("href")){
				result=true;
				msg = "buyerPartyReference/@href is not equal to sellerPartyReference/@href ";
			}
			else{
				result=false;
				msg = "buyerPartyReference/@href is equal to sellerPartyReference/@href ";
			}
			ValidateResult(rule,result,msg);
			isValid &= result;
			msg="";

			return isValid & base.Validate();
		}
	}
}  // End of namespace
