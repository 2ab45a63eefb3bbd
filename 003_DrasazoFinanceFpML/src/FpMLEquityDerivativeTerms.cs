namespace Drasazo.Finance.FpML
{
    /// <summary>
    /// Every flag is required except failureToDeliver, and the determining party reference is
    /// required too.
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
        
            
        public override void InitElements()
        {
            base.InitElements();
            elements.Add((FpMLElementBase)changeInLaw,1);
            elements.Add((FpMLElementBase)failureToDeliver,0);
            elements.Add((FpMLElementBase)insolvencyFiling,1);
            elements.Add((FpMLElementBase)hedgingDisruption,1);
            elements.Add((FpMLElementBase)lossOfStockBorrow,1);
            elements.Add((FpMLElementBase)increasedCostOfStockBorrow,1);
            elements.Add((FpMLElementBase)increasedCostOfHedging,1);
            elements.Add((FpMLElementBase)determiningPartyReference,1);
        }

    }

    /// <summary>
    /// Only the averaging direction is required; the strike factor and both averaging periods are
    /// optional.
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
            elements.Add((FpMLElementBase)averagingInOut,1);
            elements.Add((FpMLElementBase)strikeFactor,0);
            elements.Add((FpMLElementBase)averagingPeriodIn,0);
            elements.Add((FpMLElementBase)averagingPeriodOut,0);
        }
    }

    /// <summary>
    /// A cap and a floor may each be present or absent.
    /// </summary>
    public class Barrier : FpMLElement
    {
        public TriggerEvent barrierCap = new TriggerEvent("barrierCap");
        public TriggerEvent barrierFloor = new TriggerEvent("barrierFloor");

        public override void InitElements()
        {
            base.InitElements();
            elements.Add((FpMLElementBase)barrierCap,0);
            elements.Add((FpMLElementBase)barrierFloor,0);
        }
    }

    /// <summary>
    /// All three children are optional, so an empty composite is accepted by the content rules.
    /// </summary>
    public class Composite : FpMLElement
    {
        public FpMLString determinationMethod = new FpMLString("determinationMethod");
        public RelativeDateOffset relativeDate = new RelativeDateOffset("relativeDate");
        public FxSpotRateSource fxSpotRateSource = new FxSpotRateSource();

        public override void InitElements()
        {
            base.InitElements();
            elements.Add((FpMLElementBase)determinationMethod,0);
            elements.Add((FpMLElementBase)relativeDate,0);
            elements.Add((FpMLElementBase)fxSpotRateSource,0);
        }
    }

    /// <summary>
    /// The description and instrument ids are required; currency, exchanges and clearance systems
    /// are optional.
    /// </summary>
    public class Equity : FpMLElement
    {
        public FpMLString description = new FpMLString("description");
        public InstrumentIds instrumentIds = new InstrumentIds();
        public Currency currency = new Currency();
        public ExchangeIds exchangeIds = new ExchangeIds();
        /// <summary>
        /// Reuses the exchange id list type under the element name "relatedExchangeId".
        /// </summary>
        public ExchangeIds relatedExchangeIds = new ExchangeIds("relatedExchangeId");
        public ClearanceSystems clearanceSystems = new ClearanceSystems();

        public override void InitElements()
        {
            base.InitElements();
            elements.Add((FpMLElementBase)description,1);
            elements.Add((FpMLElementBase)instrumentIds,1);
            elements.Add((FpMLElementBase)currency,0);
            elements.Add((FpMLElementBase)exchangeIds,0);
            elements.Add((FpMLElementBase)relatedExchangeIds,0);
            elements.Add((FpMLElementBase)clearanceSystems,0);
        }
    }

    /// <summary>
    /// Any mix of schedules, explicit averaging date-times and a market disruption may be given,
    /// and none are required.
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
            elements.Add((FpMLElementBase)schedules,0);
            elements.Add((FpMLElementBase)averagingDateTimes,0);
            elements.Add((FpMLElementBase)marketDisruption,0);
        }
    }

    /// <summary>
    /// All three share-event consequences are required whenever this element is present.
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
            elements.Add((FpMLElementBase)shareForShare,1);
            elements.Add((FpMLElementBase)shareForOther,1);
            elements.Add((FpMLElementBase)shareForCombined,1);
        }
    }

    /// <summary>
    /// The start date, end date, frequency and frequency type are required; the week number and day
    /// of week are optional.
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
            elements.Add((FpMLElementBase)startDate,1);
            elements.Add((FpMLElementBase)endDate,1);
            elements.Add((FpMLElementBase)frequency,1);
            elements.Add((FpMLElementBase)frequencyType,1);
            elements.Add((FpMLElementBase)weekNumber,0);
            elements.Add((FpMLElementBase)dayOfWeek,0);
        }
 
        /// <summary>
        /// Applies rule eqd-24, which requires startDate to be no later than endDate, then folds in
        /// the base validation.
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
			// Equal dates pass, so a single-day schedule such as start and end both on one day is
			// valid.
			if (startDate <= endDate ) {
				res = true;
				reason = "startDate <= endDate ";
			} else { 
				res = false;
				reason = "startDate > endDate ";
			}
			// The result is reported whether it passes or fails, so subscribers receive an event
			// either way.
			ValidateResult(rule,res,reason);
			step &= res;
            reason = "";
            // A non-short-circuit & is used, so base.Validate still runs and reports its rules
            // even when eqd-24 has failed.
            return (step) & base.Validate();
        }

    }

    /// <summary>
    /// The valuation date is given either as a single date or as a set of dates through the choice,
    /// and the choice is optional.
    /// </summary>
    public class EquityValuation : FpMLElement
    {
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
            // Choice members are added before the choice itself is registered as a child.
            choiceDate.Add((FpMLElementBase)valuationDate);
            choiceDate.Add((FpMLElementBase)valuationDates);
            elements.Add((FpMLElementBase)choiceDate,0);
            elements.Add((FpMLElementBase)valuationTimeType,0);
            elements.Add((FpMLElementBase)valuationTime,0);
            elements.Add((FpMLElementBase)futuresPriceValuation,0);
            elements.Add((FpMLElementBase)optionsPriceValuation ,0);
        }
    }

    /// <summary>
    /// Exactly one of an adjustable date or a relative date sequence is expected, since the choice
    /// is required.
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
            choiceDate.Add((FpMLElementBase)adjustableDate);
            choiceDate.Add((FpMLElementBase)relativeDateSequence);
            elements.Add((FpMLElementBase)choiceDate,1);
        }
    }

    /// <summary>
    /// Either the additional disruption events or a failureToDeliver flag must appear, through the
    /// required choice; all other children are optional.
    /// </summary>
    public class ExtraordinaryEvents : FpMLElement
    {
        public EquityCorporateEvents mergerEvents = new EquityCorporateEvents("mergerEvents");
        public FpMLBool tenderOffer = new FpMLBool("tenderOffer");
        public EquityCorporateEvents tenderOfferEvents = new EquityCorporateEvents("tenderOfferEvents");
        public FpMLBool compositionOfCombinedConsideration = new FpMLBool("compositionOfCombinedConsideration");
        public IndexAdjustmentEvents indexAdjustmentEvents = new IndexAdjustmentEvents();
        protected FpMLChoice choiceEvent = new FpMLChoice("choiceEvent");
        public AdditionalDisruptionEvents additionalDisruptionEvents = new AdditionalDisruptionEvents();
        /// <summary>
        /// This is a separate instance from the failureToDeliver flag inside
        /// AdditionalDisruptionEvents.
        /// </summary>
        public FpMLBool failureToDeliver = new FpMLBool("failureToDeliver");
        public Representations representations = new Representations();
        public FpMLEnum nationalisationOrInsolvency = new FpMLEnum("nationalisationOrInsolvency",typeof(NationalisationOrInsolvencyOrDelistingEventEnum));
        public FpMLEnum delisting = new FpMLEnum("delisting",typeof(NationalisationOrInsolvencyOrDelistingEventEnum));

        public override void InitElements()
        {
            base.InitElements();
            elements.Add((FpMLElementBase)mergerEvents,0);
            elements.Add((FpMLElementBase)tenderOffer,0);
            elements.Add((FpMLElementBase)tenderOfferEvents,0);
            elements.Add((FpMLElementBase)compositionOfCombinedConsideration,0);
            elements.Add((FpMLElementBase)indexAdjustmentEvents,0);
            choiceEvent.Add((FpMLElementBase)additionalDisruptionEvents);
            choiceEvent.Add((FpMLElementBase)failureToDeliver);
            elements.Add((FpMLElementBase)choiceEvent,1);
            elements.Add((FpMLElementBase)representations,0);
            elements.Add((FpMLElementBase)nationalisationOrInsolvency,0);
            elements.Add((FpMLElementBase)delisting,0);
        }
    }

    /// <summary>
    /// The payer and receiver are required, plus either a level percentage or an amount.
    /// </summary>
    public class FeaturePayment : FpMLElement
    {
        public Reference payerPartyReference = new Reference("payerPartyReference");
        public Reference receiverPartyReference = new Reference("receiverPartyReference");
        protected FpMLChoice choiceAmount = new FpMLChoice("choiceAmount");
        public FpMLDecimal levelPercentage = new FpMLDecimal("levelPercentage");
        public FpMLDecimal amount = new FpMLDecimal("amount");
        public FpMLEnum time = new FpMLEnum("time",typeof(TimeTypeEnum));
        public Currency currency = new Currency();
        public AdjustableOrRelativeDate featurePaymentDate = new AdjustableOrRelativeDate("featurePaymentDate");

        public override void InitElements()
        {
            base.InitElements();
            elements.Add((FpMLElementBase)payerPartyReference ,1);
            elements.Add((FpMLElementBase)receiverPartyReference,1);
            choiceAmount.Add((FpMLElementBase)levelPercentage);
            choiceAmount.Add((FpMLElementBase)amount);
            elements.Add((FpMLElementBase)choiceAmount,1);
            elements.Add((FpMLElementBase)time,0);
            elements.Add((FpMLElementBase)currency,0);
            elements.Add((FpMLElementBase)featurePaymentDate,0);
        }
    }

    /// <summary>
    /// The reference currency and the composite-or-quanto choice are added with no explicit
    /// required flag.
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
            elements.Add((FpMLElementBase)referenceCurrency);
            choiceFeature.Add((FpMLElementBase)composite);
            choiceFeature.Add((FpMLElementBase)quanto);
            elements.Add((FpMLElementBase)choiceFeature);
        }
    }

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
            elements.Add((FpMLElementBase)indexModification,1);
            elements.Add((FpMLElementBase)indexCancellation,1);
            elements.Add((FpMLElementBase)indexDisruption,1);
        }
    }

    public class Knock : FpMLElement
    {
        public TriggerEvent knockIn = new TriggerEvent("knockIn");
        public TriggerEvent knockOut = new TriggerEvent("knockOut");

        public override void InitElements()
        {
            base.InitElements();
            elements.Add((FpMLElementBase)knockIn,0);
            elements.Add((FpMLElementBase)knockOut,0);
        }
    }

    public class MakeWholeProvisions : FpMLElement
    {
        public FpMLDate makeWholeDate = new FpMLDate("makeWholeDate");
        public FpMLDecimal recallSpread = new FpMLDecimal("recallSpread");

        public override void InitElements()
        {
            base.InitElements();
            elements.Add((FpMLElementBase)makeWholeDate,1);
            elements.Add((FpMLElementBase)recallSpread,1);
        }
    }

    /// <summary>
    /// Content is limited to 20 characters of inner text and may carry a marketDisruptionScheme
    /// attribute.
    /// </summary>
    public class MarketDisruption : FpMLElement
    {
        public override void InitElements()
        {
            base.InitElements();
            innerTextMaxLength = 20;
            attributes.Add("marketDisruptionScheme");
        }
    }

    /// <summary>
    /// Each of the four features is optional, so any combination can appear.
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
            elements.Add((FpMLElementBase)asian,0);
            elements.Add((FpMLElementBase)barrier,0);
            elements.Add((FpMLElementBase)knock,0);
            elements.Add((FpMLElementBase)passThrough,0);
        }
    }

    /// <summary>
    /// The pass-through items list is required whenever this element is present.
    /// </summary>
    public class PassThrough : FpMLElement
    {
        public PassThroughItems passThroughItems = new PassThroughItems();
        public override void InitElements()
        {
            base.InitElements();
            elements.Add((FpMLElementBase)passThroughItems,1);
        }
    }


}
