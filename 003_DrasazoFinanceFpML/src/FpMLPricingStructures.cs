/*
 * Defines the element classes for market pricing data: curves, valuations, quoted asset sets,
 * markets and parametric adjustments. Each class creates its child elements as fields and, in its
 * InitElements override, first calls the base override and then registers its own attributes and
 * children, so inherited parts come before its own. Mutually exclusive children are first gathered
 * in an FpMLChoice, which is then registered as a single child. The list classes wrap the
 * inherited List with typed indexers and helpers.
 */
using System;

namespace Drasazo.Finance.FpML
{
	/// <summary>
	/// Summary description for AssetReference.
	/// </summary>
	public class AssetReference:FpMLElement
	{
		public AssetReference() {}
		public AssetReference(string name):base(name){}
		public override void InitElements()
		{
			base.InitElements();
			// FpMLAttributes.Add(string,int) gives href a minOccurs of 1; attributes live in a
			// hashtable keyed by tag name, so a second href would be ignored and attribute order
			// is not kept.
			this.attributes.Add("href",1);
		}
	}

	/// <summary>
	/// Summary description for CompoundingFrequency.
	/// </summary>
	public class CompoundingFrequency:FpMLSchemeElement
	{
		public CompoundingFrequency():base("compoundingFrequencyScheme"){}
		public override void InitElements()
		{
			base.InitElements();
			// The attribute's tag is the scheme name and its default text is the canonical version
			// URI of the newest loaded scheme with that short name.
			FpMLSchemeAttribute fpmlAttr = new FpMLSchemeAttribute("compoundingFrequencyScheme");
			// Add(FpMLAttribute) resets minOccurs to 0 and keys the attribute by its tag name.
			attributes.Add(fpmlAttr);
		}		
	}

	/// <summary>
	/// Shared base of CreditCurve and FxCurve, which inherit its id attribute and its name and
	/// currency children.
	/// </summary>
	public class PricingStructure:FpMLElement
	{
		public FpMLString name = new FpMLString("name");
		public Currency currency = new Currency();

		public PricingStructure(){}
		public override void InitElements()
		{
			base.InitElements();
			// Add(string) returns 0 and leaves the table unchanged when id is already present, so
			// the first entry is kept.
			this.attributes.Add("id");
			this.elements.Add(name,0);
			this.elements.Add(currency,0);
		}
	}

	/// <summary>
	/// Summary description for CreditCurve.
	/// </summary>
	public class CreditCurve:PricingStructure
	{
		public FpMLChoice choiceEntity = new FpMLChoice("choiceEntity");
		public LegalEntity referenceEntity = new LegalEntity("referenceEntity");
		public Reference creditEntityReference = new Reference("creditEntityReference");
		public CreditEvents creditEvents = new CreditEvents();
		public CreditSeniority seniority = new CreditSeniority("seniority");
		public FpMLBool secured = new FpMLBool("secured");
		public Obligations obligations = new Obligations();
		public DeliverableObligations deliverableObligations = new DeliverableObligations();

		public CreditCurve(){}

		public override void InitElements()
		{
			// After this call a CreditCurve already holds id, name and currency, and the
			// credit-specific children below follow them.
			base.InitElements();
			// Both alternatives go into the choice before the choice itself is registered with 1.
			choiceEntity.Add(referenceEntity);
			choiceEntity.Add(creditEntityReference);
			this.elements.Add(choiceEntity,1);
			this.elements.Add(creditEvents,0);
			this.elements.Add(seniority,1);
			this.elements.Add(secured,1);
			this.elements.Add(obligations,0);
			this.elements.Add(deliverableObligations,0);
		}
	}
	
	/// <summary>
	/// Summary description for PricingStructureValuation.
	/// </summary>
	public class PricingStructureValuation:Valuation
	{
		public IdentifiedDate baseDate = new IdentifiedDate("baseDate");
		public IdentifiedDate spotDate = new IdentifiedDate("spotDate");
		public IdentifiedDate inputDataDate = new IdentifiedDate("inputDataDate");
		public IdentifiedDate endDate = new IdentifiedDate("endDate");
		public FpMLDateTime buildDateTime = new FpMLDateTime("buildDateTime");

		public PricingStructureValuation(){}
		public PricingStructureValuation(string name):base(name){}

		public override void InitElements()
		{
			base.InitElements();
			// baseDate is the only date in this override registered with 1; the other dates and
			// buildDateTime use 0.
			this.elements.Add(baseDate,1);
			this.elements.Add(spotDate,0);
			this.elements.Add(inputDataDate,0);
			this.elements.Add(endDate,0);
			this.elements.Add(buildDateTime,0);
		}
	}

	/// <summary>
	/// Summary description for CreditCurveValuation.
	/// </summary>
	public class CreditCurveValuation:PricingStructureValuation
	{
		public QuotedAssetSet inputs = new QuotedAssetSet("inputs");
		/// <summary>
		/// DefaultProbabilityCurve is itself a PricingStructureValuation, so this nested child
		/// carries its own baseDate and other date children.
		/// </summary>
		public DefaultProbabilityCurve defaultProbabilityCurve = new DefaultProbabilityCurve();
		public FpMLChoice choiceRecoveryRate = new FpMLChoice("choiceRecoveryRate");
		public FpMLDecimal recoveryRate = new FpMLDecimal("recoveryRate");
		public TermCurve recoveryRateCurve = new TermCurve("recoveryRateCurve");
		public CreditCurveValuation(){}

		public override void InitElements()
		{
			base.InitElements();
			this.elements.Add(inputs,0);
			this.elements.Add(defaultProbabilityCurve,0);
			this.choiceRecoveryRate.Add(recoveryRate);
			this.choiceRecoveryRate.Add(recoveryRateCurve);
			// Unlike the other children here, the choice is registered through the one-argument
			// Add.
			this.elements.Add(this.choiceRecoveryRate);
		}
	}

	/// <summary>
	/// Summary description for DefaultProbabilityCurve.
	/// </summary>
	public class DefaultProbabilityCurve:PricingStructureValuation
	{
		public Reference baseYieldCurve = new Reference("baseYieldCurve");
		public TermCurve defaultProbabilities = new TermCurve("defaultProbabilities");
		public DefaultProbabilityCurve(){}

		public override void InitElements()
		{
			base.InitElements();
			// baseYieldCurve is registered with 1 and defaultProbabilities with 0, after the
			// inherited date children.
			this.elements.Add(baseYieldCurve,1);
			this.elements.Add(defaultProbabilities,0);
		}
	}

	/// <summary>
	/// Summary description for ForwardRateCurve.
	/// </summary>
	public class ForwardRateCurve:FpMLElement
	{
		public AssetReference assetReference = new AssetReference();
		public TermCurve rateCurve = new TermCurve("rateCurve");
		public ForwardRateCurve(){}
		public ForwardRateCurve(string name):base(name){}

		public override void InitElements()
		{
			base.InitElements();
			this.elements.Add(assetReference,0);
			// rateCurve is registered with 1, assetReference with 0.
			this.elements.Add(rateCurve,1);
		}
	}

	/// <summary>
	/// Summary description for FxCurve.
	/// </summary>
	public class FxCurve:PricingStructure
	{
		public QuotedCurrencyPair quotedCurrencyPair = new QuotedCurrencyPair();
		public FxCurve(){}

		public override void InitElements()
		{
			base.InitElements();
			// quotedCurrencyPair follows the inherited id, name and currency and is registered
			// with 1.
			this.elements.Add(quotedCurrencyPair,1);
		}
	}

	/// <summary>
	/// Summary description for FxCurveValuation.
	/// </summary>
	public class FxCurveValuation:PricingStructureValuation
	{
		public PricingInputReference settlementCurrencyYieldCurve   = new PricingInputReference("settlementCurrencyYieldCurve");
		public PricingInputReference forecastCurrencyYieldCurve  = new PricingInputReference("forecastCurrencyYieldCurve");
		public FxRateSet spotRate = new FxRateSet("spotRate");
		public TermCurve fxForwardCurve = new TermCurve("fxForwardCurve");
		public TermCurve fxForwardPointsCurve = new TermCurve("fxForwardPointsCurve");

		public FxCurveValuation(){}

		public override void InitElements()
		{
			base.InitElements();
			// The two yield curves use the same PricingInputReference type and differ only in tag
			// name.
			this.elements.Add(settlementCurrencyYieldCurve,0);
			this.elements.Add(forecastCurrencyYieldCurve,0);
			this.elements.Add(spotRate,0);
			this.elements.Add(fxForwardCurve,0);
			this.elements.Add(fxForwardPointsCurve,0);
		}

	}

	/// <summary>
	/// Summary description for QuotedAssetSet.
	/// </summary>
	public class QuotedAssetSet:FpMLElement
	{
		public InstrumentSet instrumentSet = new InstrumentSet();
		/// <summary>
		/// QuotedAssetSet is reused under different tags, as inputs in CreditCurveValuation,
		/// benchmarkQuotes in Market and spotRate through FxRateSet.
		/// </summary>
		public BasicAssetValuations assetQuotes = new BasicAssetValuations("assetQuote");
		public QuotedAssetSet(){}
		public QuotedAssetSet(string name):base(name){}
		public override void InitElements()
		{
			base.InitElements();
			this.elements.Add(instrumentSet,0);
			this.elements.Add(assetQuotes,0);
		}
	}

	/// <summary>
	/// Summary description for FxRateSet.
	/// </summary>
	public class FxRateSet:QuotedAssetSet
	{
		public FxRateSet(){}
		public FxRateSet(string name):base(name){}

		public override void InitElements()
		{
			base.InitElements();
			// Adds the none placeholder attribute, which FpMLAttributes.ToXml skips, so it adds
			// nothing to the XML.
			this.attributes.Add("none");
		}
	}

	/// <summary>
	/// Summary description for GenericDimension.
	/// </summary>
	public class GenericDimension:FpMLElement
	{
		public GenericDimension(){}
		public GenericDimension(string name):base(name){}
		public override void InitElements()
		{
			base.InitElements();
			// name gets minOccurs 1; href goes through Add(string), which leaves minOccurs at
			// FpMLAttribute's own value.
			this.attributes.Add("name",1);
			this.attributes.Add("href");
		}
	}

	/// <summary>
	/// Summary description for InstrumentSet.
	/// </summary>
	public class InstrumentSet:FpMLElement
	{
		public InstrumentSets instrumentSets = new InstrumentSets("instrument");
		public InstrumentSet(){}
		public override void InitElements()
		{
			base.InitElements();
			// Entries of this collection use the tag instrument.
			this.elements.Add(instrumentSets);
		}
	}

	/// <summary>
	/// Summary description for InterpolationMethod.
	/// </summary>
	public class InterpolationMethod:FpMLSchemeElement
	{
		public InterpolationMethod():base("interpolationMethodScheme"){}
		public override void InitElements()
		{
			base.InitElements();
			// Same pattern as CompoundingFrequency, with the interpolation method scheme.
			FpMLSchemeAttribute fpmlAttr = new FpMLSchemeAttribute("interpolationMethodScheme");
			attributes.Add(fpmlAttr);
		}
	}

	/// <summary>
	/// Summary description for Market.
	/// </summary>
	public class Market:FpMLElement
	{
		public FpMLString name = new FpMLString("name");
		public QuotedAssetSet benchmarkQuotes = new QuotedAssetSet("benchmarkQuotes");
		public PricingStructures pricingStructures = new PricingStructures();
		public PricingStructureValuations pricingStructureValuations = new PricingStructureValuations();
		public PricingMethods benchmarkPricingMethods = new PricingMethods("benchmarkPricingMethod");

		public override void InitElements()
		{
			base.InitElements();
			// id plus five children, all registered with 0.
			this.attributes.Add("id");
			this.elements.Add(name,0);
			this.elements.Add(benchmarkQuotes,0);
			this.elements.Add(pricingStructures,0);
			this.elements.Add(pricingStructureValuations,0);
			this.elements.Add(benchmarkPricingMethods,0);
		}
	}

	/// <summary>
	/// Summary description for MultiDimensionalPricingData.
	/// </summary>
	public class MultiDimensionalPricingData:FpMLElement
	{
		public AssetMeasureType measureType = new AssetMeasureType("measureType");
		public PriceQuoteUnits quoteUnits = new PriceQuoteUnits("quoteUnits");
		/// <summary>
		/// side accepts only names of QuotationSideEnum and is edited as a drop-down of those
		/// names.
		/// </summary>
		public FpMLEnum side = new FpMLEnum("side",typeof(QuotationSideEnum));
		public Currency currency = new Currency();
		public QuoteTiming timing = new QuoteTiming("timing");

		public FpMLChoice choiceSite = new FpMLChoice("choiceSite");
		public BusinessCenter businessCenter = new BusinessCenter();
		public ExchangeId exchangeId = new ExchangeId();
		
		public FpMLDateTime time = new FpMLDateTime("time");
		public FpMLDateTime expiryTime = new FpMLDateTime("expiryTime");
		public CashFlowType cashFlowType = new CashFlowType();
		public PricingStructurePoints point = new PricingStructurePoints("point");

		public MultiDimensionalPricingData(){}
		public MultiDimensionalPricingData(string name):base(name){}
		
		public override void InitElements()
		{
			base.InitElements();
			
			this.elements.Add(measureType,0);
			this.elements.Add(quoteUnits,0);
			this.elements.Add(side,0);
			this.elements.Add(currency,0);
			this.elements.Add(timing,0);
			this.choiceSite.Add(businessCenter);
			this.choiceSite.Add(exchangeId);
			// choiceSite and point are the only children of this class registered with 1.
			this.elements.Add(choiceSite,1);
			this.elements.Add(time,0);
			this.elements.Add(expiryTime,0);
			this.elements.Add(cashFlowType,0);
			this.elements.Add(point,1);
		}
	}

	/// <summary>
	/// Summary description for ParametricAdjustments.
	/// </summary>
	public class ParametricAdjustments:FpMLList
	{
		public ParametricAdjustments():base("parametricAdjustments"){}
		public ParametricAdjustments(string name):base(name){}
		public ParametricAdjustment this[int index]
		{
			// The getter casts from the inherited List, so an entry of another type throws
			// InvalidCastException when read.
			get{return (ParametricAdjustment)this.List[index];}
			set{this.List[index]=value;}
		}
		public int Add(ParametricAdjustment value)
		{
			// Add goes through FpMLList.Add; the remaining helpers call List directly.
			return base.Add(value);
		}
		public int IndexOf(ParametricAdjustment value)
		{
			return List.IndexOf(value);
		}
		public void Insert(int index, ParametricAdjustment value)
		{
			List.Insert(index,value);
		}
		public void Remove(ParametricAdjustment value)
		{
			List.Remove(value);
		}
		public bool Contains(ParametricAdjustment value)
		{
			return List.Contains(value);
		}
	}

	/// <summary>
	/// Summary description for ParametricAdjustment.
	/// </summary>
	public class ParametricAdjustment:FpMLElement
	{
		public FpMLString name = new FpMLString("name");
		public PriceQuoteUnits inputUnits = new PriceQuoteUnits("inputUnits");
		public ParametricAdjustmentPoints datapoint = new ParametricAdjustmentPoints("datapoint");
		public ParametricAdjustment(){}
		public override void InitElements()
		{
			base.InitElements();
			// name and datapoint are registered with 1, inputUnits with 0.
			this.elements.Add(name,1);
			this.elements.Add(inputUnits,0);
			this.elements.Add(datapoint,1);
		}
	}

	/// <summary>
	/// Summary description for ParameticAdjustmentPoints.
	/// </summary>
	public class ParametricAdjustmentPoints:FpMLList
	{
		public ParametricAdjustmentPoints(){}
		public ParametricAdjustmentPoints(string name):base(name){}
		/// <summary>
		/// Only a typed indexer is provided; entries are read back as ParametricAdjustmentPoint.
		/// </summary>
		public ParametricAdjustmentPoint this[int index]
		{
			get{return (ParametricAdjustmentPoint)this.List[index];}
			set{this.List[index]=value;}
		}
	}
}
