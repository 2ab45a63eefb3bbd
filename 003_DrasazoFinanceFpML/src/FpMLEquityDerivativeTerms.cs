/*
 * Models equity-derivative terms as a tree of FpMLElement subclasses. Each class creates its child
 * elements as field initializers and passes each one its tag name. Its InitElements override then
 * calls the base version and registers those children in a fixed order with elements.Add, usually
 * with a 0 or 1 flag. Children that exclude each other go into a protected FpMLChoice first, and
 * the choice is registered as a single entry. In this file only EquitySchedule overrides Validate:
 * it checks rule eqd-24 and reports the result through ValidateResult before it runs the base
 * Validate.
 */
namespace Drasazo.Finance.FpML
{
    /// <summary>
    /// Groups seven boolean disruption flags with a determining-party reference. failureToDeliver
    /// is the only one registered with flag 0; the rest, including the reference, use 1.
    /// </summary>
    public class AdditionalDisruptionEvents : FpMLElement
    {
        public FpMLBool changeInLaw = new FpMLBool("changeInLaw");
        public FpMLBool failureToDeliver = new FpMLBool("failureToDeliver");
        public FpMLBool insolvencyFiling = new FpMLBool("insolvencyFiling");
        public FpMLBool hedgingDisruption = new FpMLBool("hedgingDisruption");
        public FpMLBool lossOfStockBorrow = new FpMLBool("lossOfStockBorrow");
        public FpMLBool increasedCostOfStockBorrow = new FpMLBool("increasedCostOfStockBorrow");
        public FpMLBool increasedCostOfHedging = new FpMLBool("increasedCostOfHedging");
        public Reference determiningPartyReference = new Reference("determiningPartyReference");
        
            
        /// <summary>
        /// Calling base.InitElements first puts whatever the parent registers ahead of these
        /// children. The order of the Add calls below sets the order of the entries in elements.
        /// </summary>
        public override void InitElements()
        {
            base.InitElements();
            elements.Add(changeInLaw,1);
            // Registered with 0 while its siblings use 1. Changing either argument changes how the
            // base class treats this child.
            elements.Add(failureToDeliver,0);
            elements.Add(insolvencyFiling,1);
            elements.Add(hedgingDisruption,1);
            elements.Add(lossOfStockBorrow,1);
            elements.Add(increasedCostOfStockBorrow,1);
            elements.Add(increasedCostOfHedging,1);
            elements.Add(determiningPartyReference,1);
        }

    }

    /// <summary>
    /// Averaging feature: the in/out enum is registered with flag 1, and the strike factor and both
    /// averaging periods with 0. The two periods share the EquityAveragingPeriod type and differ
    /// only in their tag names.
    /// </summary>
    public class Asian : FpMLElement
    {
        public FpMLEnum averagingInOut = new FpMLEnum("averagingInOut",typeof(AveragingInOutEnum));
        public FpMLDecimal strikeFactor = new FpMLDecimal("strikeFactor");
        public EquityAveragingPeriod averagingPeriodIn = new EquityAveragingPeriod("averagingPeriodIn");
        public EquityAveragingPeriod averagingPeriodOut = new EquityAveragingPeriod("averagingPeriodOut");

        public override void InitElements()
        {
            base.InitElements();
            elements.Add(averagingInOut,1);
            elements.Add(strikeFactor,0);
            elements.Add(averagingPeriodIn,0);
            elements.Add(averagingPeriodOut,0);
        }
    }

    /// <summary>
    /// Two TriggerEvent children of the same type, told apart only by the names barrierCap and
    /// barrierFloor; both are registered with flag 0.
    /// </summary>
    public class Barrier : FpMLElement
    {
        public TriggerEvent barrierCap = new TriggerEvent("barrierCap");
        public TriggerEvent barrierFloor = new TriggerEvent("barrierFloor");

        public override void InitElements()
        {
            base.InitElements();
            elements.Add(barrierCap,0);
            elements.Add(barrierFloor,0);
        }
    }

    /// <summary>
    /// Holds a determination method, a relative date offset and an FX spot rate source, all
    /// registered with flag 0.
    /// </summary>
    public class Composite : FpMLElement
    {
        public FpMLString determinationMethod = new FpMLString("determinationMethod");
        public RelativeDateOffset relativeDate = new RelativeDateOffset("relativeDate");
        /// <summary>
        /// Unlike its siblings, FxSpotRateSource is built with its parameterless constructor, so
        /// its tag name comes from that class and not from this file.
        /// </summary>
        public FxSpotRateSource fxSpotRateSource = new FxSpotRateSource();

        public override void InitElements()
        {
            base.InitElements();
            elements.Add(determinationMethod,0);
            elements.Add(relativeDate,0);
            elements.Add(fxSpotRateSource,0);
        }
    }

    /// <summary>
    /// Describes an underlying equity. The description and instrument identifiers use flag 1; the
    /// currency, exchange and clearance entries use 0.
    /// </summary>
    public class Equity : FpMLElement
    {
        public FpMLString description = new FpMLString("description");
        public InstrumentIds instrumentIds = new InstrumentIds();
        public Currency currency = new Currency();
        public ExchangeIds exchangeIds = new ExchangeIds();
        /// <summary>
        /// Reuses the ExchangeIds type under the tag name relatedExchangeId, so the two exchange
        /// lists stay separate entries with different names.
        /// </summary>
        public ExchangeIds relatedExchangeIds = new ExchangeIds("relatedExchangeId");
        public ClearanceSystems clearanceSystems = new ClearanceSystems();

        public override void InitElements()
        {
            base.InitElements();
            elements.Add(description,1);
            elements.Add(instrumentIds,1);
            elements.Add(currency,0);
            elements.Add(exchangeIds,0);
            elements.Add(relatedExchangeIds,0);
            elements.Add(clearanceSystems,0);
        }
    }

    /// <summary>
    /// An averaging period can hold schedules, explicit averaging date-times and a market
    /// disruption entry, each registered with flag 0. The named constructor is what lets Asian
    /// create the in and out variants under different tags.
    /// </summary>
    public class EquityAveragingPeriod : FpMLElement
    {
        public EquitySchedules schedules = new EquitySchedules("schedule");
        public DateTimeList averagingDateTimes = new DateTimeList("averagingDateTimes");
        public MarketDisruption marketDisruption = new MarketDisruption();
        public EquityAveragingPeriod(){}
        public EquityAveragingPeriod(string name) : base(name){}

        public override void InitElements()
        {
            base.InitElements();
            elements.Add(schedules,0);
            elements.Add(averagingDateTimes,0);
            elements.Add(marketDisruption,0);
        }
    }

    /// <summary>
    /// Three share-event consequences, each typed by ShareExtraordinaryEventEnum and registered
    /// with flag 1. ExtraordinaryEvents uses this class twice, once as mergerEvents and once as
    /// tenderOfferEvents.
    /// </summary>
    public class EquityCorporateEvents : FpMLElement
    {
        public FpMLEnum shareForShare = new FpMLEnum("shareForShare",typeof(ShareExtraordinaryEventEnum));
        public FpMLEnum shareForOther = new FpMLEnum("shareForOther", typeof(ShareExtraordinaryEventEnum));
        public FpMLEnum shareForCombined = new FpMLEnum("shareForCombined", typeof(ShareExtraordinaryEventEnum));

        public EquityCorporateEvents(){}
        public EquityCorporateEvents(string name) : base(name){}
        
        public override void InitElements()
        {
            base.InitElements();
            elements.Add(shareForShare,1);
            elements.Add(shareForOther,1);
            elements.Add(shareForCombined,1);
        }
    }

    /// <summary>
    /// A periodic schedule from startDate to endDate with a frequency and a frequency type, all at
    /// flag 1, plus a week number and a day of week at flag 0.
    /// </summary>
    public class EquitySchedule : FpMLElement
    {
        public FpMLDate startDate = new FpMLDate("startDate");
        public FpMLDate endDate = new FpMLDate("endDate");
        public FpMLDecimal frequency = new FpMLDecimal("frequency");
        public FpMLEnum frequencyType = new FpMLEnum("frequencyType",typeof(FrequencyTypeEnum));
        public FpMLDecimal weekNumber = new FpMLDecimal("weekNumber");
        public FpMLEnum dayOfWeek = new FpMLEnum("dayOfWeek",typeof(WeeklyRollConventionEnum));

        public EquitySchedule(){}
        public EquitySchedule(string name) : base(name){}
        
        public override void InitElements()
        {
            base.InitElements();
            elements.Add(startDate,1);
            elements.Add(endDate,1);
            elements.Add(frequency,1);
            elements.Add(frequencyType,1);
            elements.Add(weekNumber,0);
            elements.Add(dayOfWeek,0);
        }
 
        /// <summary>
        /// Applies rule eqd-24 and then the base validation. An element that has no data returns
        /// true at once and reports no rule at all.
        /// </summary>
        public override bool Validate()
        {
            if (!hasData) {
                return true;
            }
            bool step = true;
            bool res = true;
            string reason = "";
            string rule = "";
            rule = "eqd-24";
			// Relies on a <= operator defined between FpMLDate values. Equal dates pass, so a
			// schedule that starts and ends on the same day meets eqd-24; it fails only when the
			// start is strictly after the end.
			if (startDate <= endDate ) {
				res = true;
				reason = "startDate <= endDate ";
			} else { 
				res = false;
				reason = "startDate > endDate ";
			}
			// The outcome is reported whether the rule passes or fails, and carries the reason
			// text chosen in the branch above.
			ValidateResult(rule,res,reason);
			step &= res;
            reason = "";
            // The non-short-circuit & means base.Validate still runs, and reports its own rules,
            // even after eqd-24 has failed.
            return (step) & base.Validate();
        }

    }

    /// <summary>
    /// Valuation terms: a single valuation date or a set of dates as alternatives, then the time
    /// type, the valuation time and two price-valuation flags, all at flag 0. It also declares an
    /// id attribute.
    /// </summary>
    public class EquityValuation : FpMLElement
    {
        /// <summary>
        /// Holds valuationDate and valuationDates as alternatives. Only the choice, not the two
        /// fields, is registered in elements.
        /// </summary>
        protected FpMLChoice choiceDate = new FpMLChoice("choiceDate");
        public EquityValuationDate valuationDate = new EquityValuationDate("valuationDate");
        public AdjustableRelativeOrPeriodicDates valuationDates = new AdjustableRelativeOrPeriodicDates("valuationDates");
        public FpMLEnum valuationTimeType = new FpMLEnum("valuationTimeType",typeof(TimeTypeEnum));
        public BusinessCenterTime valuationTime = new BusinessCenterTime("valuationTime");
        public FpMLBool futuresPriceValuation = new FpMLBool("futuresPriceValuation");
        public FpMLBool optionsPriceValuation = new FpMLBool("optionsPriceValuation");

        public EquityValuation(){}
        public EquityValuation(string name) : base(name){}

        public override void InitElements()
        {
            base.InitElements();
            attributes.Add("id");
            choiceDate.Add(valuationDate);
            choiceDate.Add(valuationDates);
            elements.Add(choiceDate,0);
            elements.Add(valuationTimeType,0);
            elements.Add(valuationTime,0);
            elements.Add(futuresPriceValuation,0);
            elements.Add(optionsPriceValuation ,0);
        }
    }

    /// <summary>
    /// Chooses between an adjustable date and a relative date sequence. Unlike the choice in
    /// EquityValuation, this one is registered with flag 1.
    /// </summary>
    public class EquityValuationDate : FpMLElement
    {
        protected FpMLChoice choiceDate = new FpMLChoice("choiceDate");
        public AdjustableDate adjustableDate = new AdjustableDate();
        public RelativeDateSequence relativeDateSequence = new RelativeDateSequence();

        public EquityValuationDate(){}
        public EquityValuationDate(string name) : base(name){}

        public override void InitElements()
        {
            base.InitElements();
            attributes.Add("id");
            choiceDate.Add(adjustableDate);
            choiceDate.Add(relativeDateSequence);
            elements.Add(choiceDate,1);
        }
    }

    /// <summary>
    /// Bundles merger and tender-offer consequences and index adjustment events, then a flag-1
    /// choice between disruption events and a bare failure-to-deliver flag. Representations and the
    /// nationalisation and delisting consequences follow.
    /// </summary>
    public class ExtraordinaryEvents : FpMLElement
    {
        public EquityCorporateEvents mergerEvents = new EquityCorporateEvents("mergerEvents");
        public FpMLBool tenderOffer = new FpMLBool("tenderOffer");
        public EquityCorporateEvents tenderOfferEvents = new EquityCorporateEvents("tenderOfferEvents");
        public FpMLBool compositionOfCombinedConsideration = new FpMLBool("compositionOfCombinedConsideration");
        public IndexAdjustmentEvents indexAdjustmentEvents = new IndexAdjustmentEvents();
        /// <summary>
        /// Although it is declared between other fields, the choice is filled only in InitElements.
        /// Its alternatives are the two fields declared after it.
        /// </summary>
        protected FpMLChoice choiceEvent = new FpMLChoice("choiceEvent");
        public AdditionalDisruptionEvents additionalDisruptionEvents = new AdditionalDisruptionEvents();
        public FpMLBool failureToDeliver = new FpMLBool("failureToDeliver");
        public Representations representations = new Representations();
        public FpMLEnum nationalisationOrInsolvency = new FpMLEnum("nationalisationOrInsolvency",typeof(NationalisationOrInsolvencyOrDelistingEventEnum));
        public FpMLEnum delisting = new FpMLEnum("delisting",typeof(NationalisationOrInsolvencyOrDelistingEventEnum));

        public override void InitElements()
        {
            base.InitElements();
            elements.Add(mergerEvents,0);
            elements.Add(tenderOffer,0);
            elements.Add(tenderOfferEvents,0);
            elements.Add(compositionOfCombinedConsideration,0);
            elements.Add(indexAdjustmentEvents,0);
            // This failureToDeliver is a separate FpMLBool from the one inside
            // AdditionalDisruptionEvents, and it is offered as an alternative to the whole
            // disruption block.
            choiceEvent.Add(additionalDisruptionEvents);
            choiceEvent.Add(failureToDeliver);
            elements.Add(choiceEvent,1);
            elements.Add(representations,0);
            elements.Add(nationalisationOrInsolvency,0);
            elements.Add(delisting,0);
        }
    }

    /// <summary>
    /// A feature payment between payer and receiver references, with either a level percentage or
    /// an amount, then a time, a currency and a payment date at flag 0.
    /// </summary>
    public class FeaturePayment : FpMLElement
    {
        public Reference payerPartyReference = new Reference("payerPartyReference");
        public Reference receiverPartyReference = new Reference("receiverPartyReference");
        /// <summary>
        /// levelPercentage and amount are alternatives. Both fields exist on every instance, but
        /// only this choice entry is registered.
        /// </summary>
        protected FpMLChoice choiceAmount = new FpMLChoice("choiceAmount");
        public FpMLDecimal levelPercentage = new FpMLDecimal("levelPercentage");
        public FpMLDecimal amount = new FpMLDecimal("amount");
        public FpMLEnum time = new FpMLEnum("time",typeof(TimeTypeEnum));
        public Currency currency = new Currency();
        public AdjustableOrRelativeDate featurePaymentDate = new AdjustableOrRelativeDate("featurePaymentDate");

        public override void InitElements()
        {
            base.InitElements();
            elements.Add(payerPartyReference ,1);
            elements.Add(receiverPartyReference,1);
            choiceAmount.Add(levelPercentage);
            choiceAmount.Add(amount);
            elements.Add(choiceAmount,1);
            elements.Add(time,0);
            elements.Add(currency,0);
            elements.Add(featurePaymentDate,0);
        }
    }

    /// <summary>
    /// Pairs a reference currency with a choice between a composite and a quanto feature.
    /// </summary>
    public class FxFeature : FpMLElement
    {
        public IdentifiedCurrency referenceCurrency = new IdentifiedCurrency("referenceCurrency");
        protected FpMLChoice choiceFeature = new FpMLChoice("choiceFeature");
        public Composite composite = new Composite();
        public Quanto quanto = new Quanto();
        
        public FxFeature(){}
        
        public override void InitElements()
        {
            base.InitElements();
            // These two Add calls use the one-argument overload, so the flag is whatever default
            // the base class gives that overload.
            elements.Add(referenceCurrency);
            choiceFeature.Add(composite);
            choiceFeature.Add(quanto);
            elements.Add(choiceFeature);
        }
    }

    /// <summary>
    /// Three index event consequences, all typed by IndexEventConsequenceEnum and registered with
    /// flag 1.
    /// </summary>
    public class IndexAdjustmentEvents : FpMLElement
    {
        public FpMLEnum indexModification= new FpMLEnum("indexModification",typeof(IndexEventConsequenceEnum));
        public FpMLEnum indexCancellation = new FpMLEnum("indexCancellation",typeof(IndexEventConsequenceEnum));
        public FpMLEnum indexDisruption = new FpMLEnum("indexDisruption",typeof(IndexEventConsequenceEnum));
        
        public IndexAdjustmentEvents(){}
        public IndexAdjustmentEvents(string name) : base(name){}

        public override void InitElements()
        {
            base.InitElements();
            elements.Add(indexModification,1);
            elements.Add(indexCancellation,1);
            elements.Add(indexDisruption,1);
        }
    }

    /// <summary>
    /// Same shape as Barrier, with knock-in and knock-out trigger events both registered with flag
    /// 0.
    /// </summary>
    public class Knock : FpMLElement
    {
        public TriggerEvent knockIn = new TriggerEvent("knockIn");
        public TriggerEvent knockOut = new TriggerEvent("knockOut");

        public override void InitElements()
        {
            base.InitElements();
            elements.Add(knockIn,0);
            elements.Add(knockOut,0);
        }
    }

    /// <summary>
    /// Make-whole terms: a date and a recall spread, both registered with flag 1.
    /// </summary>
    public class MakeWholeProvisions : FpMLElement
    {
        public FpMLDate makeWholeDate = new FpMLDate("makeWholeDate");
        public FpMLDecimal recallSpread = new FpMLDecimal("recallSpread");

        public override void InitElements()
        {
            base.InitElements();
            elements.Add(makeWholeDate,1);
            elements.Add(recallSpread,1);
        }
    }

    /// <summary>
    /// Registers no child elements. Its content is inner text, with a length limit, plus a
    /// marketDisruptionScheme attribute.
    /// </summary>
    public class MarketDisruption : FpMLElement
    {
        public override void InitElements()
        {
            base.InitElements();
            // The limit is set after base.InitElements, so this value of 20 wins over any limit
            // the base sets during that call.
            innerTextMaxLength = 20;
            attributes.Add("marketDisruptionScheme");
        }
    }

    /// <summary>
    /// Holds asian, barrier, knock and pass-through sections, each registered with flag 0.
    /// </summary>
    public class OptionFeatures : FpMLElement
    {
        public Asian asian = new Asian();
        public Barrier barrier = new Barrier();
        public Knock knock = new Knock();
        public PassThrough passThrough = new PassThrough();
        public OptionFeatures(){}
        public OptionFeatures(string name) : base(name){}

        public override void InitElements()
        {
            base.InitElements();
            elements.Add(asian,0);
            elements.Add(barrier,0);
            elements.Add(knock,0);
            elements.Add(passThrough,0);
        }
    }

    /// <summary>
    /// Wraps one PassThroughItems list, registered with flag 1.
    /// </summary>
    public class PassThrough : FpMLElement
    {
        public PassThroughItems passThroughItems = new PassThroughItems();
        public override void InitElements()
        {
            base.InitElements();
            elements.Add(passThroughItems,1);
        }
    }


}
