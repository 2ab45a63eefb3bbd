/*
 * Models one interest rate stream: payer and receiver references, calculation period, payment and
 * reset dates, amounts, stubs, principal exchanges, cashflows, settlement and a formula, which
 * Validate cross-checks. Validate records each rule's outcome as it goes and folds it into one
 * result with &=. It keeps ruleNo current so that an exception is reported against the rule being
 * checked. Rules ird-2 to ird-7 and ird-50 to ird-54 run only when isParametric finds the stream
 * described by its parameters. Those date rules use IsUnadjustedCalculationPeriodDate to test step
 * dates against the regular period series.
 */
using System;
using System.Security;

namespace Drasazo.Finance.FpML
{
	public class InterestRateStream:FpMLElement
	{
		public Reference payerPartyReference = new Reference("payerPartyReference");
		public Reference receiverPartyReference = new Reference("receiverPartyReference");
		public CalculationPeriodDates calculationPeriodDates = new CalculationPeriodDates();
		public PaymentDates paymentDates = new PaymentDates();
		public ResetDates resetDates = new ResetDates();
		public CalculationPeriodAmount calculationPeriodAmount = new CalculationPeriodAmount();
		public StubCalculationPeriodAmount stubCalculationPeriodAmount = new StubCalculationPeriodAmount();
		public PrincipalExchanges principalExchanges = new PrincipalExchanges();
		public Cashflows cashflows = new Cashflows();
		public SettlementProvision settlementProvision = new SettlementProvision();
		public Math formula = new Math("formula");

		/// <summary>
		/// Takes its tag name from the caller, and InterestRateStreams passes its own tag name for
		/// each item it parses.
		/// </summary>
		public InterestRateStream(string name):base(name)
		{
		}

		public override void InitElements()
		{
			base.InitElements();
			attributes.Add("id");
			elements.Add(payerPartyReference, 1);
			elements.Add(receiverPartyReference, 1);
			elements.Add(calculationPeriodDates, 1);
			elements.Add(paymentDates, 1);
			// Reset dates, stub amounts, principal exchanges, cashflows, settlement provision and
			// formula are optional, and the other children are required.
			elements.Add(resetDates, 0);
			elements.Add(calculationPeriodAmount, 1);
			elements.Add(stubCalculationPeriodAmount, 0);
			elements.Add(principalExchanges, 0);
			elements.Add(cashflows, 0);
			elements.Add(settlementProvision, 0);
			elements.Add(formula, 0);
		}

		/// <summary>
		/// True when the stream has no cashflows, or when the cashflows carry a
		/// cashflowsMatchParameters flag whose text converts to true. Convert.ToBoolean accepts
		/// true or false in any letter case and throws on other text. The catch turns that, like
		/// any other exception, into false.
		/// </summary>
		private bool isParametric() 
		{
			bool match = false;
			try 
			{
				match = !cashflows.hasData;
				// Single & evaluates both sides, so cashflowsMatchParameters is read even when the
				// first test already decides the result.
				if (!match & cashflows.cashflowsMatchParameters.hasData) 
				{
					match = Convert.ToBoolean(cashflows.cashflowsMatchParameters.innerText);
				}
			} 
			catch 
			{
				match = false;
			}
			return match;
		}

		/// <summary>
		/// Tells whether d lies on the regular calculation period series, which starts at
		/// regularPeriodStart, steps by calculationPeriodFrequency and stops after
		/// regularPeriodEnd. For example, a 6-month frequency with an end 18 months after the start
		/// gives the start, +6, +12 and +18 months, so a date 9 months in returns false.
		/// </summary>
		private bool IsUnadjustedCalculationPeriodDate(DateTime d) 
		{
			// When cashflows are present and not declared to match the parameters, any date is
			// accepted without walking the series.
			if(cashflows.hasData && !cashflows.cashflowsMatchParameters) return true;
			DateTime rd = calculationPeriodDates.regularPeriodStart;
			// A frequency that does not advance the date, such as a term or a zero multiplier,
			// gives no date after the start.
			if (Interval.AddInterval(rd, calculationPeriodDates.calculationPeriodFrequency) <= rd) return d == rd;
			// The guard above keeps this loop finite. The end bound is inclusive, so
			// regularPeriodEnd itself matches when it lands on the series.
			while (rd <= calculationPeriodDates.regularPeriodEnd) 
			{
				if(d == rd) return true;
				rd = Interval.AddInterval(rd, calculationPeriodDates.calculationPeriodFrequency);
			}
			return false;
		}

		public override bool Validate() 
		{
			// An empty stream passes without evaluating or recording any rule.
			if (!hasData) 
			{
				return true;
			}
			string ruleNo = "";
			bool isValid = true;
			bool result = true;
			string message = "";
			try 
			{

				// ird-1 requires reset dates to be present exactly when the calculation is
				// floating. A floating calculation without reset dates fails, and so do reset
				// dates on a non-floating calculation.
				ruleNo = "ird-1";
				if (resetDates.hasData) 
				{
					if (calculationPeriodAmount.calculation.isFloating()) 
					{
						result = true;
						message = "Both resetDates and calculationPeriodAmount/calculation has data";
					} 
					else 
					{
						result = false;
						message = "resetDates has data but calculationPeriodAmount/calculation has not.";
					}
				} 
				else if (!calculationPeriodAmount.calculation.isFloating()) 
				{
					result = true;
					message = "Both resetDates and calculationPeriodAmount/calculation has no data";
				} 
				else 
				{
					result = false;
					message = "resetDates has no data but calculationPeriodAmount/calculation has data.";
				}
				FpMLDocument.rules.ValidateResult(this, ruleNo, result, message);
				isValid &= result;
				// The frequency and date-series rules apply only to a stream described by its
				// parameters, as decided by isParametric.
				if(isParametric()) 
				{
					ruleNo = "ird-2";
					// ird-2 asks whether paymentFrequency.isMultipleOf the calculation frequency
					// and records the result without a message.
					result = paymentDates.paymentFrequency.isMultipleOf(calculationPeriodDates.calculationPeriodFrequency);
					FpMLDocument.rules.ValidateResult(this, "ird-2", result);
					isValid &= result;
					ruleNo = "ird-3";
					if (paymentDates.firstPaymentDate.hasData) 
					{
						// The first payment date must fall on the series generated from the
						// effective date by the calculation frequency, ending at the last regular
						// period end date, or at the termination date when there is none.
						result = FixedIncome.InDateSeries(paymentDates.firstPaymentDate, 
							calculationPeriodDates.effectiveDate.unadjustedDate, 
							calculationPeriodDates.regularPeriodEnd, 
							calculationPeriodDates.calculationPeriodFrequency.period, 
							calculationPeriodDates.calculationPeriodFrequency.periodMultiplier);
					} 
					else 
					{
						result = true;
					}
					FpMLDocument.rules.ValidateResult(this, "ird-3", result);
					isValid &= result;
					ruleNo = "ird-4";
					if (paymentDates.lastRegularPaymentDate.hasData) 
					{
						// ird-4 tests lastRegularPaymentDate against the same series as ird-3, and
						// a missing date passes.
						result = FixedIncome.InDateSeries(paymentDates.lastRegularPaymentDate, 
							calculationPeriodDates.effectiveDate.unadjustedDate, 
							calculationPeriodDates.regularPeriodEnd, 
							calculationPeriodDates.calculationPeriodFrequency.period, 
							calculationPeriodDates.calculationPeriodFrequency.periodMultiplier);
					} 
					else 
					{
						result = true;
					}
					FpMLDocument.rules.ValidateResult(this, "ird-4", result, message);
					isValid &= result;
					message = "";
					ruleNo = "ird-5";
					if (resetDates.hasData) 
					{
						// ird-5 applies the same multiple test one level down, comparing the
						// calculation frequency against the reset frequency, and passes when there
						// are no reset dates.
						result = calculationPeriodDates.calculationPeriodFrequency.isMultipleOf(resetDates.resetFrequency);
					} 
					else 
					{
						result = true;
						message = "No resetDates";
					}
					FpMLDocument.rules.ValidateResult(this, "ird-5", result, message);
					isValid &= result;
					message = "";
					ruleNo = "ird-6";
					if (paymentDates.firstPaymentDate.hasData) 
					{
						// ird-6 requires the first payment date to be strictly after the
						// unadjusted effective date, so equal dates fail.
						result = paymentDates.firstPaymentDate > calculationPeriodDates.effectiveDate.unadjustedDate;
					} 
					else 
					{
						result = true;
					}
					FpMLDocument.rules.ValidateResult(this, "ird-6", result, message);
					message = "";
					isValid &= result;
					ruleNo = "ird-7";
					// ird-7: !(A ^ B) is true exactly when A equals B, so a compounding method
					// must be present exactly when the payment and calculation frequencies differ.
					// For example, 6-month payments on 3-month periods need one, and matching
					// frequencies must have none.
					result = !((calculationPeriodAmount.calculation.compoundingMethod.hasData) 
						^ (paymentDates.paymentFrequency != calculationPeriodDates.calculationPeriodFrequency));
					FpMLDocument.rules.ValidateResult(this, "ird-7", result, message);
					isValid &= result;
					message = "";
					// Validate all the dates against the CalculationPeriodDates
					ruleNo = "ird-50";
					result = true;
					// Rules ird-50 to ird-54 each walk one schedule's steps. They record a failure
					// for each off-series step date and nothing for passing steps, then fold only
					// the final pass or fail into isValid.
					foreach(Step s in calculationPeriodAmount.calculation.notionalSchedule.notionalStepSchedule.steps) 
					{
						if (!IsUnadjustedCalculationPeriodDate(s.stepDate)) 
						{
							result = false;
							message = "calculationPeriodAmount/calculation/notionalStepSchedule/step "+
								(string)s.stepDate+" is not a unadjustedCalculationPeriodDate";
							ValidateResult(ruleNo, result, message);
						}
					}
					isValid &= result;
					message = "";

					ruleNo = "ird-51";
					result = true;
					foreach (Step s in calculationPeriodAmount.calculation.fixedRateSchedule.steps) 
					{
						if (!IsUnadjustedCalculationPeriodDate(s.stepDate)) 
						{
							result = false;
							message = "calculationPeriodAmount/calculation/fixedRateSchedule/step "+
								(string)s.stepDate+" is not a unadjustedCalculationPeriodDate";
							ValidateResult(ruleNo, result, message);
						}
					}
					isValid &= result;
					message = "";

					ruleNo = "ird-52";
					result = true;
					// Cap and floor rates can hold several strike schedules, so every step of
					// every schedule is checked.
					foreach (StrikeSchedule schedule in calculationPeriodAmount.calculation.floatingRateCalculation.capRateSchedule)
					foreach (Step s in schedule.steps) 
					{
						if (!IsUnadjustedCalculationPeriodDate(s.stepDate)) 
						{
							result = false;
							message = "calculationPeriodAmount/calculation/floatingRateCalculation/capRateSchedule/step "+
								(string)s.stepDate+" is not a unadjustedCalculationPeriodDate";
							ValidateResult(ruleNo, result, message);
						}
					}
					isValid &= result;
					message = "";

					ruleNo = "ird-53";
					result = true;
					foreach (StrikeSchedule schedule in calculationPeriodAmount.calculation.floatingRateCalculation.floorRateSchedule)
					foreach (Step s in schedule.steps) 
					{
						if (!IsUnadjustedCalculationPeriodDate(s.stepDate)) 
						{
							result = false;
							message = "calculationPeriodAmount/calculation/floatingRateCalculation/floorRateSchedule "+
								(string)s.stepDate+" is not a unadjustedCalculationPeriodDate";
							ValidateResult(ruleNo, result, message);
						}
					}
					isValid &= result;
					message = "";

					ruleNo = "ird-54";
					result = true;
					foreach (Step s in calculationPeriodAmount.knownAmountSchedule.steps) 
					{
						if (!IsUnadjustedCalculationPeriodDate(s.stepDate)) 
						{
							result = false;
							message = "calculationPeriodAmount/knownAmountSchedule/step "+
								(string)s.stepDate+" is not a unadjustedCalculationPeriodDate";
							ValidateResult(ruleNo, result, message);
						}
					}
					isValid &= result;
					message = "";
				}
				// ird-8 and ird-9 run for every stream, parametric or not. For ird-8, once either
				// party reference has data the payer and receiver href attributes must differ, and
				// with neither present the rule passes.
				ruleNo = "ird-8";
				if (payerPartyReference.hasData | receiverPartyReference.hasData) 
				{
					result = payerPartyReference.GetAttribute("href") != receiverPartyReference.GetAttribute("href");
				} 
				else 
				{
					result = true;
					message = "No party reference";
				}
				FpMLDocument.rules.ValidateResult(this, "ird-8", result, message);
				isValid &= result;
				message = "";
				ruleNo = "ird-9";
				// ird-9 requires reset dates whenever a compounding method is present.
				if (calculationPeriodAmount.calculation.compoundingMethod.hasData & !resetDates.hasData) 
				{
					result = false;
				} 
				else 
				{
					result = true;
				}
				FpMLDocument.rules.ValidateResult(this, "ird-9", result, message);
				isValid &= result;
				message = "";
				ruleNo = "ird-23";
				// ird-23: an initial stub needs the stub's calculationPeriodDatesReference href to
				// equal the id of calculationPeriodDates, and then either firstPeriodStartDate or
				// firstRegularPeriodStartDate.
				if (stubCalculationPeriodAmount.initialStub.hasData) 
				{
					if (stubCalculationPeriodAmount.calculationPeriodDatesReference.GetAttribute("href").innerText == (string)(calculationPeriodDates.GetAttribute("id"))) 
					{
						if (calculationPeriodDates.firstPeriodStartDate.hasData) 
						{
							result = true;
							message = "firstPeriodStartDate has data";
						} 
						else if (calculationPeriodDates.firstRegularPeriodStartDate.hasData) 
						{
							result = true;
							message = "firstRegularPeriodStartDate has data";
						} 
						else 
						{
							result = false;
							message = "Both firstPeriodStartDate and firstRegularPeriodStartDate has no data";
						}
					} 
					else 
					{
						result = false;
						message = "calculationPeriodDatesReference has no data";
					}
				} 
				else 
				{
					result = true;
					message = "initialStub has no data.";
				}
				FpMLDocument.rules.ValidateResult(this, ruleNo, result, message);
				isValid &= result;
				message = "";
				ruleNo = "ird-24";
				// ird-24 mirrors ird-23 for a final stub, which needs lastRegularPeriodEndDate
				// instead.
				if (stubCalculationPeriodAmount.finalStub.hasData) 
				{
					if (stubCalculationPeriodAmount.calculationPeriodDatesReference.GetAttribute("href").innerText == (string)(calculationPeriodDates.GetAttribute("id"))) 
					{
						if (calculationPeriodDates.lastRegularPeriodEndDate.hasData) 
						{
							result = true;
							message = "lastRegularPeriodEndDate has data";
						} 
						else 
						{
							result = false;
							message = "lastRegularPeriodEndDate has no data";
						}
					} 
					else 
					{
						result = false;
						message = "calculationPeriodDatesReference has no data";
					}
				} 
				else 
				{
					result = true;
					message = "finalStub has no data.";
				}
				FpMLDocument.rules.ValidateResult(this, ruleNo, result, message);
				isValid &= result;
				message = "";
				ruleNo = "ird-55";
				// ird-55 and ird-56 check that an optional reference on paymentDates points at the
				// id of the matching sibling element, and an absent reference passes.
				if (paymentDates.calculationPeriodDatesReference.hasData) 
				{
					if (paymentDates.calculationPeriodDatesReference.GetAttribute("href").innerText == calculationPeriodDates.GetAttribute("id").innerText) 
					{
						result = true;
						message = "paymentdates/calculationPeriodDatesReference/@href = calculationPeriodDates/@id ("+
							(string)calculationPeriodDates.GetAttribute("id")+")";
					} 
					else 
					{
						result = false;
						message ="paymentdates/calculationPeriodDatesReference/@href ("+
							paymentDates.calculationPeriodDatesReference.GetAttribute("href").innerText+
							") is not equal to calculationPeriodDates/@id ("+(string)calculationPeriodDates.GetAttribute("id")+")";
					}
				} 
				else 
				{
					result = true;
					message = "paymentdates/calculationPeriodDatesReference has no data.";
				}
				ValidateResult(ruleNo, result, message);
				isValid &= result;
				message = "";
				ruleNo = "ird-56";
				if (paymentDates.resetDatesReference.hasData) 
				{
					if (paymentDates.resetDatesReference.GetAttribute("href").innerText == resetDates.GetAttribute("id").innerText) 
					{
						result = true;
						message = "paymentDates/resetDatesReference/@href = resetDates/@id ("+
							(string)resetDates.GetAttribute("id")+")";
					} 
					else 
					{
						result = false;
						message ="paymentDates/resetDatesReference/@href ("+
							paymentDates.resetDatesReference.GetAttribute("href").innerText+
							") is not equal to resetDates/@id ("+(string)resetDates.GetAttribute("id")+")";
					}
				} 
				else 
				{
					result = true;
					message = "paymentDates/resetDatesReference has no data.";
				}
				ValidateResult(ruleNo, result, message);
				isValid &= result;
				message = "";

			} 
			catch(Exception ex) 
			{
				// Each check assigns ruleNo before evaluating, so the failure is recorded under
				// the rule that threw.
				FpMLDocument.rules.ValidateResult(this, ruleNo, false, ex.Message);
				isValid = false;
			}
			// & does not short-circuit, so base validation runs and records its results even after
			// a failure or exception here.
			return isValid & base.Validate();
		}
	}
}
