/*
 * Declares the FpML message, event, valuation and list node classes for trade events and
 * valuations, each as a tree of typed child nodes. Every class creates its children in field
 * initializers, which C# runs before any constructor body (base ones included). Its InitElements
 * override then appends those children to the inherited elements or attributes collections, so the
 * order of the Add calls fixes the order of the children. The integer given with each child is the
 * value FpMLList.Add receives as minO, here always 1 or 0, and FpMLChoice and FpMLGroup instances
 * are filled first and then added as one child. FpMLList handles repeated children: it works out a
 * child type, builds blank children by reflection, and renders its items either as HTML table rows
 * or through the base layout.
 */
using System;
using System.Collections; 
using System.Xml;
using System.ComponentModel;

namespace Drasazo.Finance.FpML
{
    /// <summary>
    /// Holds the size of a partial termination as one choice with two branches: a notional pair of
    /// Money values, or a pair of option-count decimals. Termination uses it under the tag
    /// "partial".
    /// </summary>
    public class PartialTerminationAmount : FpMLElement
    {
        /// <summary>
        /// Container added to elements; the two groups below become its branches in InitElements.
        /// </summary>
        public FpMLChoice choiceAmount = new FpMLChoice("choiceAmount");
        public FpMLGroup groupNotional = new FpMLGroup("groupNotional");
        public FpMLGroup groupOption = new FpMLGroup("groupOption");
        public Money decreaseInNotionalAmount = new Money("decreaseInNotionalAmount");
        public Money outstandingNotionalAmount = new Money("outstandingNotionalAmount");
        public FpMLDecimal decreaseInNumberOfOptions = new FpMLDecimal("decreaseInNumberOfOptions");
        public FpMLDecimal outstandingNumberOfOptions = new FpMLDecimal("outstandingNumberOfOptions");
        public PartialTerminationAmount()
        {
        }

        public PartialTerminationAmount(string name): base(name) 
        {
        }

        public override void InitElements() 
        {
            base.InitElements();
            // Each group is filled before it is handed to the choice, and the choice is filled
            // before it goes into elements; both members of each group are marked 1.
            groupNotional.Add(decreaseInNotionalAmount,1);
            groupNotional.Add(outstandingNotionalAmount,1);
            choiceAmount.Add(groupNotional);
            groupOption.Add(decreaseInNumberOfOptions,1);
            groupOption.Add(outstandingNumberOfOptions,1);
            choiceAmount.Add(groupOption);
            // Only the choice itself is a direct child, marked 1; the four amount fields reach
            // elements solely through it.
            elements.Add(choiceAmount,1);  
        }
    }

    /// <summary>
    /// Adds nothing to CreditEvent: its InitElements only calls the base, so it differs from
    /// CreditEvent just by type and by the name passed in.
    /// </summary>
    public class RepudiationMoratoriumEvent: CreditEvent  
    {
        public RepudiationMoratoriumEvent(string name): base(name)
        {
        }       
        
        public override void InitElements()
        {
            base.InitElements();
        }
    }
    
    /// <summary>
    /// Request message carrying a block trade identifier, its allocations and the parties, all
    /// three marked 1 and appended after whatever RequestMessage adds.
    /// </summary>
    public class RequestAllocation: RequestMessage
    {
        public BlockTradeIdentifier blockTradeIdentifier = new BlockTradeIdentifier();
        public Allocations allocations = new Allocations();
        public Parties parties = new Parties();
        public RequestAllocation()
        {
        }
        
        public override void InitElements()
        {
            base.InitElements();
            elements.Add(blockTradeIdentifier,1);
            elements.Add(allocations,1);
            elements.Add(parties,1);
        }
    }
    
    /// <summary>
    /// Same layout as TradeAmendmentRequest: an Amendment then Parties, both marked 1, after the
    /// RequestMessage children.
    /// </summary>
    public class RequestAmendmentConfirmation: RequestMessage
    {
        public Amendment amendment = new Amendment();
        public Parties parties = new Parties();
        public RequestAmendmentConfirmation()
        {
        }
        
        public override void InitElements()
        {
            base.InitElements();
            elements.Add(amendment,1);
            elements.Add(parties,1);
        }
    }

    /// <summary>
    /// Novation under its own type name, with no extra children or overrides;
    /// RequestNovationConfirmation creates one with the tag "novation".
    /// </summary>
    public class RequestConfirmationNovationAgreement: Novation
    {       
        public RequestConfirmationNovationAgreement()
        {
        }
        
        public RequestConfirmationNovationAgreement(string name): base(name)
        {
        }
    }

    /// <summary>
    /// Increase followed by Parties, both marked 1; this is the same layout as TradeIncreaseRequest
    /// and TradeIncreaseResponse.
    /// </summary>
    public class RequestIncreaseConfirmation: RequestMessage
    {
        public Increase increase = new Increase();
        public Parties parties = new Parties();
        public RequestIncreaseConfirmation()
        {
        }

        public override void InitElements() 
        {
            base.InitElements();
            elements.Add(increase,1);
            elements.Add(parties,1);
        }
    }
    
    public class RequestNovationConfirmation: RequestMessage
    {
        /// <summary>
        /// Built with the explicit name "novation", so the child carries that tag rather than
        /// whatever the parameterless constructor would give.
        /// </summary>
        public RequestConfirmationNovationAgreement novation = new RequestConfirmationNovationAgreement("novation");
        public Parties parties = new Parties();
        public RequestNovationConfirmation()
        {
        }

        public override void InitElements() 
        {
            base.InitElements();
            elements.Add(novation,1);
            elements.Add(parties,1);
        }
    }

    /// <summary>
    /// Wraps a Termination and Parties, both marked 1, after the RequestMessage children.
    /// </summary>
    public class RequestTerminationConfirmation: RequestMessage
    {
        public Termination termination = new Termination();
        public Parties parties = new Parties();
        public RequestTerminationConfirmation()
        {
        }

        public override void InitElements() 
        {
            base.InitElements();
            elements.Add(termination,1);
            elements.Add(parties,1);
        }
    }

    /// <summary>
    /// Describes an attached resource; only resourceId and mimeType are marked 1, and every other
    /// child is marked 0.
    /// </summary>
    public class Resource: FpMLElement
    {
        public ResourceId resourceId = new ResourceId();
        public Language language = new Language();
        public FpMLDecimal sizeInBytes = new FpMLDecimal("sizeInBytes");
        public ResourceLength length = new ResourceLength("length");
        public MimeType mimeType = new MimeType();
        public FpMLString name = new FpMLString("name");
        public FpMLString comments = new FpMLString("comments");
        public FpMLString url = new FpMLString("url");
        public Resource()
        {
        }

        public Resource(string name): base(name)
        {
        }

        public override void InitElements() 
        {
            base.InitElements();
            // The Add order here is the child order: identifier, language, size, length, mime
            // type, then the three strings.
            elements.Add(resourceId,1);
            elements.Add(language,0);
            elements.Add(sizeInBytes,0);
            elements.Add(length,0);
            elements.Add(mimeType,1);
            elements.Add(name,0);
            elements.Add(comments,0);
            elements.Add(url,0);
        }
    }

    /// <summary>
    /// Scheme-coded identifier. The scheme name given to the base constructor is also added in
    /// InitElements as an FpMLSchemeAttribute of the same name, the pattern repeated by
    /// ScheduledDateType, ValuationSetDetail and DerivativeCalculationMethod.
    /// </summary>
    public class ResourceId: FpMLSchemeElement
    {
        public ResourceId(): base("resourceIdScheme")
        {
        }

        public override void InitElements() 
        {
            base.InitElements();
            FpMLSchemeAttribute s = new FpMLSchemeAttribute("resourceIdScheme");
            attributes.Add(s);
        }
  
    }

    /// <summary>
    /// Length of a resource as a unit typed by LengthUnitEnum plus a decimal value, both marked 1.
    /// </summary>
    public class ResourceLength: FpMLElement
    {
        public FpMLEnum lengthUnit = new FpMLEnum("lengthUnit",typeof(LengthUnitEnum));
        public FpMLDecimal lengthValue = new FpMLDecimal("lengthValue");

        public ResourceLength()
        {
        }

        public ResourceLength(string name): base(name)
        {
        }

        public override void InitElements() 
        {
            base.InitElements();
            elements.Add(lengthUnit,1);
            elements.Add(lengthValue,1);
        }
    }

    /// <summary>
    /// CreditEvent with one extra Money child, partialExerciseAmount, marked 0 and appended after
    /// the base children.
    /// </summary>
    public class RestructuringEvent:CreditEvent 
    {
        public Money partialExerciseAmount = new Money("partialExerciseAmount");    
        
        public RestructuringEvent(string name): base(name)
        {
        }       
        
        public override void InitElements()
        {
            base.InitElements();
            elements.Add(partialExerciseAmount,0);
        }
    }
    
    /// <summary>
    /// Another Novation subtype with no additions; only its type name differs.
    /// </summary>
    public class StatusNotificationNovationAgreement: Novation 
    {
        public StatusNotificationNovationAgreement()
        {
        }
        
        public StatusNotificationNovationAgreement(string name): base(name)
        {
        }
    }
    
    /// <summary>
    /// Termination event: which trade (a full Trade or a reference to it), two dates, whether the
    /// termination is full or partial, and an optional payment.
    /// </summary>
    public class Termination: Event
    {   
        public FpMLChoice choiceTrade = new FpMLChoice("choiceTrade");
        public Trade trade = new Trade();
        public PartyTradeIdentifier tradeReference = new PartyTradeIdentifier("tradeReference");
        public FpMLDate terminationTradeDate = new FpMLDate("terminationTradeDate");
        public FpMLDate terminationEffectiveDate = new FpMLDate("terminationEffectiveDate");
        public FpMLChoice choiceType = new FpMLChoice("choiceType");
        public Empty full = new Empty("full");
        public PartialTerminationAmount partial = new PartialTerminationAmount("partial");
        public Payment payment = new Payment();
        public Termination()
        {
        }

        public override void InitElements() 
        {
            base.InitElements();
            // choiceTrade gets the full Trade and the PartyTradeIdentifier as its two branches
            // before it is added once, marked 1.
            choiceTrade.Add(trade);
            choiceTrade.Add(tradeReference);
            elements.Add(choiceTrade,1);
            elements.Add(terminationTradeDate,1);
            elements.Add(terminationEffectiveDate,1);
            // choiceType holds the Empty "full" marker and the PartialTerminationAmount "partial";
            // the choice itself is marked 1, and payment after it is marked 0.
            choiceType.Add(full);
            choiceType.Add(partial);
            elements.Add(choiceType,1);
            elements.Add(payment,0);
        }
    }
    
    /// <summary>
    /// Notification form of a termination: Termination then Parties, both marked 1.
    /// </summary>
    public class TerminationConfirmed: NotificationMessage
    {
        public Termination termination = new Termination();
        public Parties parties = new Parties();
        public TerminationConfirmed()
        {
        }

        public override void InitElements() 
        {
            base.InitElements();
            elements.Add(termination,1);
            elements.Add(parties,1);
        }
    }
    
    /// <summary>
    /// Notification carrying the amended Trade and Parties, both marked 1.
    /// </summary>
    public class TradeAmended: NotificationMessage
    {
        public Trade trade = new Trade();
        public Parties parties = new Parties();
        public TradeAmended()
        {
        }

        public override void InitElements() 
        {
            base.InitElements();
            elements.Add(trade,1);
            elements.Add(parties,1);
        }
    }
    
    /// <summary>
    /// Pairs the trade before amendment, given either as a Trade named "originalTrade" or by
    /// identifier, with the amended Trade.
    /// </summary>
    public class TradeAmendment: FpMLElement
    {       
        public FpMLChoice choiceTrade = new FpMLChoice("choiceTrade");
        public Trade originalTrade = new Trade("originalTrade");
        public PartyTradeIdentifier originalTradeIdentifier = new PartyTradeIdentifier("originalTradeIdentifier");
        public Trade amendedTrade = new Trade("amendedTrade");
        public TradeAmendment()
        {
        }
        
        public TradeAmendment(string name): base(name)
        {
        }

        public override void InitElements()
        {
            base.InitElements();
            choiceTrade.Add(originalTrade);
            choiceTrade.Add(originalTradeIdentifier);
            // Unlike the other choices in this file, the original-trade choice is marked 0, while
            // amendedTrade is marked 1.
            elements.Add(choiceTrade,0);
            elements.Add(amendedTrade,1);
        }
    }
    
    /// <summary>
    /// TradeAmendmentRequest, RequestAmendmentConfirmation and TradeAmendmentResponse all carry an
    /// Amendment followed by Parties; only the message base class differs.
    /// </summary>
    public class TradeAmendmentRequest: RequestMessage
    {
        public Amendment amendment = new Amendment();
        public Parties parties = new Parties();
        public TradeAmendmentRequest()
        {
        }

        public override void InitElements() 
        {
            base.InitElements();
            elements.Add(amendment,1);
            elements.Add(parties,1);
        }
    }
    
    public class TradeAmendmentResponse: ResponseMessage
    {
        public Amendment amendment = new Amendment();
        public Parties parties = new Parties();
        public TradeAmendmentResponse()
        {
        }
        
        public override void InitElements() 
        {
            base.InitElements();
            elements.Add(amendment,1);
            elements.Add(parties,1);
        }
    }
    
    /// <summary>
    /// A cancellation is identified by TradeIdentifiers rather than a full Trade; both children are
    /// marked 1.
    /// </summary>
    public class TradeCancelled: NotificationMessage
    {
        public TradeIdentifiers tradeIdentifiers = new TradeIdentifiers();
        public Parties parties = new Parties();
        public TradeCancelled()
        {
        }
        
        public override void InitElements() 
        {
            base.InitElements();
            elements.Add(tradeIdentifiers,1);
            elements.Add(parties,1);
        }
    }
    
    /// <summary>
    /// Notification carrying a newly created Trade and Parties, both marked 1.
    /// </summary>
    public class TradeCreated: NotificationMessage
    {
        public Trade trade = new Trade();
        public Parties parties = new Parties();
        public TradeCreated()
        {
        }

        public override void InitElements() 
        {
            base.InitElements();
            elements.Add(trade,1);
            elements.Add(parties,1);
        }
    }
    
    /// <summary>
    /// Request and response forms of an increase share one layout: Increase then Parties, both
    /// marked 1, after the message base children.
    /// </summary>
    public class TradeIncreaseRequest: RequestMessage
    {
        public Increase increase = new Increase();
        public Parties parties = new Parties();
        public TradeIncreaseRequest()
        {
        }
        
        public override void InitElements()
        {
            base.InitElements();
            elements.Add(increase,1);
            elements.Add(parties,1);
        }
    }
    
    public class TradeIncreaseResponse: ResponseMessage
    {
        public Increase increase = new Increase();
        public Parties parties = new Parties();
        public TradeIncreaseResponse()
        {
        }
        
        public override void InitElements() 
        {
            base.InitElements();
            elements.Add(increase,1);
            elements.Add(parties,1);
        }
    }
    
    /// <summary>
    /// Notification of a novation; its novation child uses the TradeNovatedNovationAgreement
    /// subtype named "novation".
    /// </summary>
    public class TradeNovated: NotificationMessage
    {
        public TradeNovatedNovationAgreement novation = new TradeNovatedNovationAgreement("novation");
        public Parties parties = new Parties();
        public TradeNovated()
        {
        }

        public override void InitElements() 
        {
            base.InitElements();
            elements.Add(novation,1);
            elements.Add(parties,1);
        }
    }

    /// <summary>
    /// Novation subtype whose InitElements override only calls the base, so it adds no children.
    /// </summary>
    public class TradeNovatedNovationAgreement: Novation
    {   
        public TradeNovatedNovationAgreement()
        {
        }
        
        public TradeNovatedNovationAgreement(string name): base(name)
        {
        }

        public override void InitElements()
        {
            base.InitElements();
        }
    }

    /// <summary>
    /// Request form of a termination; TradeTerminationResponse below has the same
    /// Termination-then-Parties layout on a ResponseMessage base.
    /// </summary>
    public class TradeTerminationRequest: RequestMessage
    {
        public Termination termination = new Termination();
        public Parties parties = new Parties();
        public TradeTerminationRequest()
        {
        }

        public override void InitElements() 
        {
            base.InitElements();
            elements.Add(termination,1);
            elements.Add(parties,1);
        }
    }

    public class TradeTerminationResponse: ResponseMessage
    {
        public Termination termination = new Termination();
        public Parties parties = new Parties();
        public TradeTerminationResponse()
        {
        }

        public override void InitElements() 
        {
            base.InitElements();
            elements.Add(termination,1);
            elements.Add(parties,1);
        }
    }

    /// <summary>
    /// Base valuation node: two attributes added by name ("id" and "definitionRef"), an
    /// objectReference marked 1 and a valuationScenarioReference marked 0.
    /// </summary>
    public class Valuation: FpMLElement
    {   
        public Reference objectReference = new Reference("objectReference");
        public Reference valuationScenarioReference = new Reference("valuationScenarioReference");
        public Valuation()
        {
        }
        
        public Valuation(string name): base(name)
        {
        }

        public override void InitElements() 
        {
            base.InitElements();
            // Attributes are added here as plain names, unlike the scheme classes, which add
            // FpMLSchemeAttribute objects.
            attributes.Add("id");
            attributes.Add("definitionRef");
            elements.Add(objectReference,1);
            elements.Add(valuationScenarioReference,0);
        }
    }
    
    /// <summary>
    /// Valuation extended with quotes and fxRates, both marked 0; because base.InitElements runs
    /// first, they come after objectReference and valuationScenarioReference.
    /// </summary>
    public class AssetValuation:Valuation
    {
        public Quotations quotes = new Quotations("quote");
        public FxRates fxRates = new FxRates();
        public AssetValuation()
        {
        }

        public AssetValuation(string name): base(name)
        {
        }

        public override void InitElements() 
        {
            base.InitElements();
            elements.Add(quotes,0);
            elements.Add(fxRates,0);
        }
    }
    
    /// <summary>
    /// Scenario defined from another one: a name, a reference to the base scenario marked 1, an
    /// optional date and market reference, and pricing-parameter shifts.
    /// </summary>
    public class DerivedValuationScenario:FpMLElement
    {
    
        public override void InitElements() 
        {
            base.InitElements();
            attributes.Add("id");
            elements.Add(name,0);
            elements.Add(baseValuationScenario,1);
            elements.Add(valuationDate,0);
            elements.Add(marketReference,0);
            elements.Add(shifts,0);
        }

        /// <summary>
        /// These initializers sit after InitElements in the text, but C# runs all field
        /// initializers before any constructor, so the fields are already set whenever InitElements
        /// is called.
        /// </summary>
        public FpMLString name = new FpMLString("name");
        public Reference baseValuationScenario = new Reference("baseValuationScenario");
        public IdentifiedDate valuationDate = new IdentifiedDate("valuationDate");
        public Reference marketReference = new Reference("marketReference");
        public PricingParameterShifts shifts = new PricingParameterShifts("shift");
        public DerivedValuationScenario()
        {
        }
    }

    /// <summary>
    /// Position node: an "id" attribute, reportingRoles and trade marked 1, then the constituent
    /// marker, scheduled dates and valuations marked 0.
    /// </summary>
    public class Position:FpMLElement
    {
        public ReportingRoles reportingRoles = new ReportingRoles();
        public Trade trade = new Trade();
        public Empty genericPositionConstituent = new Empty("genericPositionConstituent");    
        public ScheduledDates scheduledDates = new ScheduledDates();
        public Valuations valuations = new Valuations();
        
        public override void InitElements()
        {
            base.InitElements();
            attributes.Add("id");
            elements.Add(reportingRoles,1);
            elements.Add(trade,1);
            elements.Add(genericPositionConstituent,0);
            elements.Add(scheduledDates,0);
            elements.Add(valuations,0);
        }
        
        public Position()
        {
        }
    }

    /// <summary>
    /// Holds a Trade and a PartyTradeIdentifiers built with an empty name; both go through the
    /// single-argument Add, which takes no minO value.
    /// </summary>
    public class PositionConstituent:FpMLElement
    {
        public Trade trade = new Trade();
        public PartyTradeIdentifiers tradeReference = new PartyTradeIdentifiers("");
        public override void InitElements()
        {
            base.InitElements();
            elements.Add(trade);
            elements.Add(tradeReference);
        }
        
        public PositionConstituent()
        {
        }
    }
    
    /// <summary>
    /// Names an input to be swapped, with a reference to the original and a reference to the
    /// replacement, both marked 1; only the named constructor exists.
    /// </summary>
    public class PricingInputReplacement:FpMLElement
    {   
        public Reference originalInputReference = new Reference("originalInputReference");
        public Reference replacementInputReference = new Reference("replacementInputReference");
        public PricingInputReplacement(string name): base(name)
        {
        }
        public override void InitElements()
        {
            base.InitElements();
            elements.Add(originalInputReference,1);
            elements.Add(replacementInputReference,1);
        }
    }

    /// <summary>
    /// A quoted value with its measure, units, side, currency, timing, site, times, cash flow type
    /// and sensitivities; the site choice is the only child marked 1.
    /// </summary>
    public class Quotation : FpMLElement
    {
        public FpMLDecimal value = new FpMLDecimal("value");
        public AssetMeasureType measureType = new AssetMeasureType("measureType");
        public PriceQuoteUnits quoteUnits = new PriceQuoteUnits("quoteUnits");
        public FpMLEnum side = new FpMLEnum("side",typeof(QuotationSideEnum));
        public Currency currency = new Currency();
        public QuoteTiming timing = new QuoteTiming("timing");
        /// <summary>
        /// Protected, unlike the other fields, so outside code reaches the site through
        /// businessCenter or exchangeId directly.
        /// </summary>
        protected FpMLChoice choiceSite = new FpMLChoice("choiceSite");
        public BusinessCenter businessCenter = new BusinessCenter();
        public ExchangeId exchangeId = new ExchangeId();
        public FpMLDateTime time = new FpMLDateTime("time");
        public FpMLDateTime expiryTime = new FpMLDateTime("expiryTime");
        public CashFlowType cashFlowType = new CashFlowType();
        public SensitivitySet sensitivitySet = new SensitivitySet();
        public Quotation(string name): base(name)
        {
        }

        /// <summary>
        /// This override makes no base.InitElements call, so only the children listed here are
        /// registered.
        /// </summary>
        public override void InitElements() 
        {
            elements.Add(value,0);
            elements.Add(measureType,0);
            elements.Add(quoteUnits,0);
            elements.Add(side,0);
            elements.Add(currency,0);
            elements.Add(timing,0);
            choiceSite.Add(businessCenter);
            choiceSite.Add(exchangeId);
            elements.Add(choiceSite,1);
            elements.Add(time,0);
            elements.Add(expiryTime,0);
            elements.Add(cashFlowType,0);
            elements.Add(sensitivitySet,0);
        }
    }

    /// <summary>
    /// Reporting roles as party references: baseParty is marked 1, and the three provider roles are
    /// marked 0.
    /// </summary>
    public class ReportingRoles:FpMLElement
    {
        public Reference baseParty = new Reference("baseParty");
        public Reference activityProvider = new Reference("activityProvider");
        public Reference positionProvider = new Reference("positionProvider");
        public Reference valuationProvider = new Reference("valuationProvider");
        public ReportingRoles()
        {
        }
        
        public override void InitElements()
        {
            base.InitElements();
            elements.Add(baseParty,1);
            elements.Add(activityProvider,0);
            elements.Add(positionProvider,0);
            elements.Add(valuationProvider,0);
        }
    }

    /// <summary>
    /// A schedule entry with adjusted and unadjusted dates, a type marked 1, an optional asset
    /// reference, and a choice marked 1 between an inline AssetValuation and a reference to one.
    /// </summary>
    public class ScheduledDate: FpMLElement
    {
        public FpMLDate adjustedDate = new FpMLDate("adjustedDate");
        public FpMLDate unadjustedDate = new FpMLDate("unadjustedDate");
        public ScheduledDateType type = new ScheduledDateType("type");
        public Reference assetReference = new Reference("assetReference");
        public FpMLChoice choiceAssociatedValue = new FpMLChoice("choiceAssociatedValue");
        public AssetValuation associatedValue = new AssetValuation("associatedValue");
        public Reference associatedValueReference = new Reference("associatedValueReference");
        public ScheduledDate(string name): base(name)
        {
        }

        public override void InitElements() 
        {
            elements.Add(adjustedDate,0);
            elements.Add(unadjustedDate,0);
            elements.Add(type,1);
            elements.Add(assetReference,0);
            choiceAssociatedValue.Add(associatedValue);
            choiceAssociatedValue.Add(associatedValueReference);
            elements.Add(choiceAssociatedValue,1);
        }
    }
 
    /// <summary>
    /// Repeating container. It stores children in the List inherited from FpMLElements and knows
    /// the type of one child, so it can create blank ones. It renders either as an HTML table (one
    /// row per child plus an empty entry row) or through the base layout.
    /// </summary>
    public class FpMLList : FpMLElements
    {
        /// <summary>
        /// Type that GetBlankChild instantiates; when it is null, blank children fall back to a
        /// plain FpMLElementBase.
        /// </summary>
        protected Type childType;
        protected string childTagName;
        /// <summary>
        /// Tag names this list answers to in IsTagMatched; every constructor seeds it with the
        /// current tagName.
        /// </summary>
        protected ArrayList tagList = new ArrayList();
        /// <summary>
        /// Starts as vertical; only the Table value switches the header, footer and children to
        /// table markup.
        /// </summary>
        protected ListViewTypeEnum viewType = ListViewTypeEnum.vertical;

        /// <summary>
        /// Derives the child type from this object's full class name by dropping one trailing "s":
        /// Drasazo.Finance.FpML.ScheduledDates becomes Drasazo.Finance.FpML.ScheduledDate.
        /// Type.GetType returns null when no type of that name is found, which leaves childType
        /// null.
        /// </summary>
        public FpMLList()
        {
            string cn = TypeDescriptor.GetClassName(this);
            if (cn.Substring(cn.Length-1,1)=="s")
            {
                cn = cn.Substring(0,cn.Length-1);
            }
            childType = Type.GetType(cn);
            // tagName here is whatever the parameterless base constructor left, and it is recorded
            // as an accepted tag.
            tagList.Add(tagName);
        }
        
        /// <summary>
        /// Takes the child type explicitly, skipping the class-name lookup.
        /// </summary>
        public FpMLList(Type type)
        {
            childType = type;
            tagList.Add(tagName);
        }
        
        /// <summary>
        /// Same class-name derivation as the parameterless constructor, but tagName comes from the
        /// name passed to the base.
        /// </summary>
        public FpMLList(string name):base(name) 
        {
            string cn = TypeDescriptor.GetClassName(this);
            if (cn.Substring(cn.Length-1,1)=="s")
            {
                cn = cn.Substring(0,cn.Length-1);
            }
            childType = Type.GetType(cn);
            tagList.Add(tagName);
        }

        /// <summary>
        /// Resolves childType from the tag name rather than the class name, so it stays null unless
        /// the tag string is itself a resolvable type name.
        /// </summary>
        public FpMLList(string name, bool showTag):base(name,showTag) 
        {
            childType = Type.GetType(tagName);
            tagList.Add(tagName);
        }

        public FpMLList(string name,Type type):base(name)
        {
            childType = type;
            tagList.Add(tagName);
        }

        /// <summary>
        /// Marks the object as a list before base initialization runs, then records the resulting
        /// tagName as the name given to blank children.
        /// </summary>
        public override void InitElements()
        {
            m_isList = true;
            base.InitElements();
            childTagName = tagName;
        }

        /// <summary>
        /// Matches only tags recorded in tagList, using ArrayList.Contains, which compares strings
        /// by Equals and is therefore case-sensitive.
        /// </summary>
        public override bool IsTagMatched(string tag)
        {
            return tagList.Contains(tag);
        }
        
        /// <summary>
        /// Both Add overrides only forward to FpMLElements; subclasses such as ScheduledDates
        /// override the XmlNode form in turn.
        /// </summary>
        public override int Add(FpMLElementBase e,int minO)
        {
            return base.Add(e,minO);
        }
        
        public override int Add(System.Xml.XmlNode xn)
        {
            return base.Add(xn);
        }
	
        /// <summary>
        /// Creates a blank child through GetBlankChild, appends it with the single-argument Add,
        /// and returns it so the caller can fill it.
        /// </summary>
        public FpMLElementBase AddNewChild()
        {
            FpMLElementBase e = GetBlankChild();
            Add(e);
            return e;
        }

        /// <summary>
        /// First tries the childType constructor that takes the child tag name, and if that call
        /// throws, retries with the parameterless one. The instance is then cleared and inherits
        /// this list's htmlIsCell flag. For ScheduledDates the child type ScheduledDate has only a
        /// string constructor, so the first attempt succeeds with childTagName.
        /// </summary>
        public virtual FpMLElementBase GetBlankChild()
        {
            object[] a;
            if (childType!=null)
            {
                a=new object[]{childTagName};
                FpMLElementBase e = new FpMLElementBase();
                try
                {
                    e = (FpMLElementBase)System.Activator.CreateInstance(childType,a);
                }
                catch
                {
                    // Any exception from the first attempt lands here, including one raised inside
                    // the string constructor itself; a failure of this second call is not caught.
                    e = (FpMLElementBase)System.Activator.CreateInstance(childType);
                }
                e.ClearData();
                e.htmlIsCell = htmlIsCell;
                return e;
            }
            else
            {
                return new FpMLElementBase();
            }
        }

        /// <summary>
        /// In Table view it opens a row, a cell with the list label and a nested table, then writes
        /// one heading cell per attribute and per child element of a blank child whose tagName is
        /// non-empty, so the columns follow that child's layout. In any other view it opens a
        /// single row and cell with the indent.
        /// </summary>
        protected  override string htmlHeader
        {
            get
            {
                string s = "";
                if (viewType == ListViewTypeEnum.Table)
                {
                    s += "<tr tagName='"+tagName+"' idd=3><td align=center>"+htmlTagString+":<table><tr tagName='"+tagName+"' idd=4>";
                    // The cast needs GetBlankChild to return an FpMLElement; the headings come
                    // from a fresh blank child, not from any stored item.
                    FpMLElement e = (FpMLElement)GetBlankChild();
                    foreach(FpMLBase a in e.attributes)
                    {
                        if (a.tagName.Length>0)
                        s += "<td>" + a.htmlTagString + "</td>";
                    }
                    FpMLElements e1 = e.GetChildElements();
                    foreach(FpMLBase a in e1)
                    {
                        if (a.tagName.Length>0)
                        s += "<td>" + a.htmlTagString + "</td>";
                    }
                    s += "</tr>";
                }
                else
                {
                    s = "<tr><td>"+htmlIndent;
                }
                return s;
            }
        }
        
        /// <summary>
        /// Closes exactly what htmlHeader opened: the inner table, cell and row in Table view, or
        /// the cell and row otherwise.
        /// </summary>
        protected  override string htmlFooter
        {
            get
            {
                if (viewType==ListViewTypeEnum.Table)
                    return "</table></td></tr>";
                else
                    return "</td></tr>";
            }
        }
  
        /// <summary>
        /// In Table view each stored item becomes one row, with cells first for its attributes and
        /// then for its elements, skipping any with an empty tagName. A final row is rendered from
        /// a blank child, so n items give n+1 body rows. Headings come from attributes and
        /// GetChildElements, while rows enumerate attributes.Values and elements, so columns line
        /// up only when these yield the same members in the same order.
        /// </summary>
        public override string htmlChildren(bool isEdit, bool isTable)
        {
            if (viewType==ListViewTypeEnum.Table)
            {
                string s = "";
                // b never changes, so every cell is rendered with htmlIsCell set to true.
                bool b = true;
                // Each item must be an FpMLElement, because the foreach casts it to that type.
                foreach(FpMLElement c in List)
                {
                    s += "<tr tagName='"+tagName+"' idd=1>";
                    foreach(FpMLBase e in c.attributes.Values)
                    {
                        e.htmlIsCell = b;
                        if (e.tagName.Length>0)
                            s += "<td>" + e.ToHTML(true) + "</td>";
                    }

                    foreach(FpMLBase e in c.elements)
                    {
                        e.htmlIsCell = b;
                        if (e.tagName.Length>0)
                            s += "<td>" + e.ToHTML(true) + "</td>";
                    }
                    s += "</tr>";
                }

                // This trailing row is not stored in List; a new blank child is made on every
                // render.
                FpMLElementBase e1 = GetBlankChild();
                s += "<tr>";
                foreach(FpMLBase e in e1.attributes.Values)
                {
                    if (e.tagName.Length>0)
                        s += "<td>" + e.ToHTML(true) + "</td>";
                }

                foreach(FpMLBase e in e1.GetChildElements())
                {
                    if (e.tagName.Length>0)
                        s += "<td>" + e.ToHTML(true) + "</td>";
                }
                s += "</tr>";

                return s;
            }
            else
            {
                // Any view other than Table delegates to the inherited rendering.
                return base.htmlChildren(isEdit,isTable);
            }
        }

        /// <summary>
        /// Tag visibility depends only on m_isElement; the isEdit argument is ignored.
        /// </summary>
        protected override bool isShowTag(bool isEdit)
        {
            return m_isElement;
        }
       
    }

    /// <summary>
    /// List of ScheduledDate children; the parameterless FpMLList constructor strips the trailing
    /// "s" from ScheduledDates, so blank children are ScheduledDate instances.
    /// </summary>
    public class ScheduledDates : FpMLList
    {
        /// <summary>
        /// Parses one XML node into a ScheduledDate named with this list's tagName. On success it
        /// sets hasData and returns what the single-argument Add returns; on failure it returns -1
        /// and adds nothing.
        /// </summary>
        public override int Add(System.Xml.XmlNode xn)
        {
            ScheduledDate e = new ScheduledDate(tagName);
            if (e.ParseXml(xn))
            {
                hasData = true;
                return Add(e);
            }
            return -1;
        }
        public ScheduledDates()
        {
        }
    }
    
    /// <summary>
    /// Scheme element named by the caller, using scheduledDateTypeScheme both as the base scheme
    /// and as the added scheme attribute.
    /// </summary>
    public class ScheduledDateType : FpMLSchemeElement
    {
        public ScheduledDateType(string name): base(name, "scheduledDateTypeScheme")
        {
        }
        
        public override void InitElements()
        {
            base.InitElements();
            FpMLSchemeAttribute s = new FpMLSchemeAttribute("scheduledDateTypeScheme");
            attributes.Add(s);
        }
    }
    
    /// <summary>
    /// Sensitivity value node with "name" and "definitionRef" attributes added by name, and no
    /// child elements.
    /// </summary>
    public class Sensitivity : FpMLElement
    {
        public Sensitivity(string name): base(name)
        {
        }

        public override void InitElements() 
        {
            base.InitElements();
            attributes.Add("name");
            attributes.Add("definitionRef");
        }
    }
    
    /// <summary>
    /// List whose XML parsing creates Sensitivity children named with the list's own tagName;
    /// SensitivitySet builds it with "sensitivity".
    /// </summary>
    public class Sensitivities : FpMLList
    {
        public Sensitivities()
        {
        }

        public Sensitivities(string name): base(name)
        {
        }

        /// <summary>
        /// Same parse-then-add contract as ScheduledDates.Add: it returns -1 and changes nothing
        /// when ParseXml reports failure.
        /// </summary>
        public override int Add(System.Xml.XmlNode xn)
        {
            Sensitivity e = new Sensitivity(tagName);
            if (e.ParseXml(xn))
            {
                hasData = true;
                return Add(e);
            }
            return -1;
        }
    }
    
    /// <summary>
    /// Named set of sensitivities with an "id" attribute; all three children are marked 0, and, as
    /// in Quotation, InitElements makes no base call.
    /// </summary>
    public class SensitivitySet : FpMLElement
    {
        public FpMLString name = new FpMLString("name");
        public Reference definitionReference = new Reference("definitionReference");
        public Sensitivities sensitivities = new Sensitivities("sensitivity");
        public SensitivitySet()
        {
        }

        public override void InitElements()
        {
            attributes.Add("id");
            elements.Add(name,0);
            elements.Add(definitionReference,0);
            elements.Add(sensitivities,0);
        }
    }
    
    /// <summary>
    /// A choice between an inline AssetValuation named "valuation" and a reference named
    /// "valuationReference"; Position adds it marked 0.
    /// </summary>
    public class Valuations : FpMLChoice
    {
        public AssetValuation valuation = new AssetValuation("valuation");
        public Reference valuationReference = new Reference("valuationReference");
        public Valuations(): base("valuations")
        {
        }

        /// <summary>
        /// Adds the two branches to the choice itself rather than to an elements collection.
        /// </summary>
        public override void InitElements()
        {
            Add(valuation);
            Add(valuationReference);
        }
    }

    /// <summary>
    /// Scenario definition: an "id" attribute, valuationDate marked 1, and an optional name, market
    /// reference, shifts and input replacements.
    /// </summary>
    public class ValuationScenario:FpMLElement
    {
        public FpMLString name = new FpMLString("name");
        public IdentifiedDate valuationDate = new IdentifiedDate("valuationDate");
        public Reference marketReference = new Reference("marketReference");
        public PricingParameterShifts shifts = new PricingParameterShifts("shift");
        public PricingInputReplacements replacements = new PricingInputReplacements("replacement");

        public override void InitElements()
        {
            base.InitElements();
            attributes.Add("id");
            elements.Add(name,0);
            elements.Add(valuationDate,1);
            elements.Add(marketReference,0);
            elements.Add(shifts,0);
            elements.Add(replacements,0);
        }
        
        public ValuationScenario()
        {
        }
    }
    
    /// <summary>
    /// Valuation container grouping scenarios, scenario references, base party, quotation
    /// characteristics, sensitivity definitions, a detail code and asset valuations, all marked 0,
    /// under an "id" attribute.
    /// </summary>
    public class ValuationSet : FpMLElement
    {
        public FpMLString name = new FpMLString("name");
        public ValuationScenarios valuationScenarios = new ValuationScenarios();
        public References valuationScenarioReferences = new References("valuationScenarioReference");
        public Reference baseParty = new Reference("baseParty");
        public QuotationCharacteristics quotationCharacteristics = new QuotationCharacteristics();
        public SensitivitySetDefinitions sensitivitySetDefinitions = new SensitivitySetDefinitions();
        public ValuationSetDetail detail = new ValuationSetDetail("detail");
        public AssetValuations assetValuations = new AssetValuations();
        /// <summary>
        /// Delegates unchanged to the base parser.
        /// </summary>
        public override bool ParseXml(System.Xml.XmlNode xn)
        {
            return base.ParseXml(xn);
        }

        public override void InitElements() 
        {
            base.InitElements();
            attributes.Add("id");
            elements.Add(name,0);
            elements.Add(valuationScenarios,0);
            elements.Add(valuationScenarioReferences,0);
            elements.Add(baseParty,0);
            elements.Add(quotationCharacteristics,0);
            elements.Add(sensitivitySetDefinitions,0);
            elements.Add(detail,0);
            elements.Add(assetValuations,0);
        }
        
        public ValuationSet()
        {
        }
    }
    
    /// <summary>
    /// Scheme element using valuationSetDetailScheme, with the matching scheme attribute added in
    /// InitElements.
    /// </summary>
    public class ValuationSetDetail : FpMLSchemeElement
    {
        public ValuationSetDetail(string name): base(name, "valuationSetDetailScheme")
        {
        }
        
        public override void InitElements()
        {
            base.InitElements();
            FpMLSchemeAttribute s = new FpMLSchemeAttribute("valuationSetDetailScheme");
            attributes.Add(s);
        }
    }

    /// <summary>
    /// One denominator factor: a weighted partial derivative raised to an integer power, both
    /// marked 1.
    /// </summary>
    public class DenominatorTerm:FpMLElement
    {
        public WeightedPartialDerivative weightedPartial = new WeightedPartialDerivative("weightedPartial");
        public FpMLInt power = new FpMLInt("power");
        public override void InitElements()
        {
            base.InitElements();
            elements.Add(weightedPartial,1);
            elements.Add(power,1);
        }
        
        public DenominatorTerm()
        {
        }  
    }
    
    /// <summary>
    /// Has a parameterless constructor that passes only the scheme name and a named one; both add
    /// the same scheme attribute in InitElements.
    /// </summary>
    public class DerivativeCalculationMethod : FpMLSchemeElement
    {
        public DerivativeCalculationMethod(): base("derivativeCalculationMethodScheme"){}
        public DerivativeCalculationMethod(string name): base(name,"derivativeCalculationMethodScheme"){}
        
        public override void InitElements()
        {
            base.InitElements();
            FpMLSchemeAttribute s = new FpMLSchemeAttribute("derivativeCalculationMethodScheme");
            attributes.Add(s);
        }   
    }

    /// <summary>
    /// Describes how a derivative is computed: an optional method, and a choice marked 1 among
    /// three branches.
    /// </summary>
    public class DerivativeCalculationProcedure:FpMLElement
    {
        public DerivativeCalculationMethod method = new DerivativeCalculationMethod("method");
        public FpMLChoice choiceParameter = new FpMLChoice("choiceParameter");
        public FpMLGroup groupFiniteDifference = new FpMLGroup("groupFiniteDifference");
        public FpMLDecimal perturbationAmount = new FpMLDecimal("perturbationAmount");
        public FpMLBool averaged = new FpMLBool("averaged");
        public PerturbationType perturbationType = new PerturbationType();
        public FpMLString derivativeFormula = new FpMLString("derivativeFormula");
        public Reference replacementMarketInput = new Reference("replacementMarketInput");

        public DerivativeCalculationProcedure()
        {
        }
        
        public DerivativeCalculationProcedure(string name): base(name)
        {
        }

        public override void InitElements()
        {
            base.InitElements();
            elements.Add(method,0);
            // The finite-difference parameters are grouped so that the choice treats perturbation
            // amount, averaging flag and perturbation type as a single branch; the group members
            // take no minO value.
            groupFiniteDifference.Add(perturbationAmount);
            groupFiniteDifference.Add(averaged);
            groupFiniteDifference.Add(perturbationType);
            choiceParameter.Add(groupFiniteDifference);
            choiceParameter.Add(derivativeFormula);
            choiceParameter.Add(replacementMarketInput);
            elements.Add(choiceParameter,1);
        }
    }

    /// <summary>
    /// Formula as a term over a denominator term, both marked 1; only the named constructor exists.
    /// </summary>
    public class DerivativeFormula:FpMLElement
    {
        public FormulaTerm term = new FormulaTerm("term");
        public DenominatorTerm denominatorTerm = new DenominatorTerm();
        public DerivativeFormula(string name) : base(name)
        {
        }      
        public override void InitElements() 
        {
            base.InitElements();
            elements.Add(term,1);
            elements.Add(denominatorTerm,1);
        }
    }

}
