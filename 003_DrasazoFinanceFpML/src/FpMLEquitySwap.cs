/*
 * Declares the element classes for a deprecated equity swap leg: its dates, valuation prices and
 * payment dates, plus a return swap product and an equity swap supplement. Each class creates its
 * child elements as field initialisers. InitElements then registers them with a count of 1 for a
 * required child or 0 for an optional one. Every override here calls base.InitElements first, so
 * inherited children come before a class's own, and the order of the Add calls sets the child
 * order.
 */
using Drasazo.Finance;

namespace Drasazo.Finance.FpML
{
	#region FpML Helper Document

	/// <summary>
	/// The nine leg children follow the ReturnSwapLeg children, and every one is required except
	/// fxFeature.
	/// </summary>
	public class DeprecatedEquityLeg : ReturnSwapLeg
	{
		// effectiveDate
		public	AdjustableOrRelativeDate		effectiveDate			= new AdjustableOrRelativeDate("effectiveDate");
		// terminationDate
		public	AdjustableOrRelativeDate		terminationDate			= new AdjustableOrRelativeDate("terminationDate");
		// underlying
		public	Underlyer			  		underlyer		     		= new Underlyer();
		// valuation
		public	DeprecatedEquityLegValuation	valuation				= new DeprecatedEquityLegValuation("valuation");
		// notional
		public	ReturnSwapNotional			notional				= new ReturnSwapNotional("notional");
		// equityAmount
		public	ReturnSwapAmount			equityAmount			= new ReturnSwapAmount("equityAmount");
		// returnType
		public	Return						@return					= new Return();
		// notionalAdjustments
		public	FpMLEnum					notionalAdjustments		= new FpMLEnum("notionalAdjustments",typeof(NotionalAdjustmentEnum));
		// fxFeature
		public	FxFeature					fxFeature				= new FxFeature();


		/// <summary>
		/// This is the only constructor, so a leg must always be given its tag name.
		/// </summary>
		public DeprecatedEquityLeg(string name) : base(name)
		{
		}

		public override void InitElements()
		{
			base.InitElements();
			elements.Add(effectiveDate				,1);
			elements.Add(terminationDate			,1);
			elements.Add(underlyer			 		,1);
			elements.Add(valuation					,1);
			elements.Add(notional					,1);
			elements.Add(equityAmount				,1);
			elements.Add(@return					,1);
			elements.Add(notionalAdjustments		,1);
			// Because fxFeature is added last with a count of 0, the leg's children end with an
			// optional FX feature.
			elements.Add(fxFeature					,0);
		}
	}


	/// <summary>
	/// Initial, interim and final prices share one price type but carry distinct tag names, so they
	/// stay separate children.
	/// </summary>
	public class DeprecatedEquityLegValuation : FpMLElement
	{
		public	DeprecatedEquityLegValuationPrice	initialPrice			= new DeprecatedEquityLegValuationPrice("initialPrice");
		public	FpMLBool							equityNotionalReset		= new FpMLBool("equityNotionalReset");
		public	DeprecatedEquityLegValuationPrice	valuationPriceInterim	= new DeprecatedEquityLegValuationPrice("valuationPriceInterim");
		public	DeprecatedEquityLegValuationPrice	valuationPriceFinal		= new DeprecatedEquityLegValuationPrice("valuationPriceFinal");
		public	DeprecatedEquityPaymentDates 		equityPaymentDates		= new DeprecatedEquityPaymentDates("equityPaymentDates");


		public DeprecatedEquityLegValuation()
		{
		}
		public DeprecatedEquityLegValuation(string name) : base(name)
		{
		}
		public override void InitElements()
		{
			base.InitElements();
			elements.Add(initialPrice			,1);
			elements.Add(equityNotionalReset	,1);
			// The interim valuation price is the only optional child of the valuation.
			elements.Add(valuationPriceInterim	,0);
			elements.Add(valuationPriceFinal	,1);
			elements.Add(equityPaymentDates		,1);
		}
	}
	/// <summary>
	/// Price builds a commission, a net-price group and a determination choice from child objects
	/// created once per instance.
	/// </summary>
	public class Price : FpMLElement
	{
		/// <summary>
		/// Commission is built without a name argument, unlike the other children of Price.
		/// </summary>
		public	Commission	commission					=new Commission();
		/// price choice
		protected FpMLChoice choiceMethod				= new FpMLChoice("choiceMethod");
		/// determinationMethod choice method
		public   FpMLString determinationMethod			= new FpMLString("determinationMethod");
		/// amountRelativeTo
        public   Reference	amountRelativeTo			= new Reference("amountRelativeTo");
		/// netPrice choice method
		public   FpMLGroup	groupNetPrice				= new FpMLGroup("groupNetPrice");
		/// <summary>
		/// grossPrice and netPrice are the same type and differ only by tag name.
		/// </summary>
		public   ActualPrice grossPrice					= new ActualPrice("grossPrice");
		public   ActualPrice netPrice					= new ActualPrice("netPrice");
		public   FpMLDecimal accruedInterestPrice		= new FpMLDecimal("accruedInterestPrice");
		public   FxConversion fxConversion				= new FxConversion();


		public Price()
		{
		}
		public Price(string name) : base(name)
		{
		}
		/// <summary>
		/// groupNetPrice is added with no count, while choiceMethod is required and comes after the
		/// group, so this is the child order checked.
		/// </summary>
		public override void InitElements()
		{
			base.InitElements();
			elements.Add(commission							,0);

			// A price is determined either by a method name or by a reference to another amount.
			choiceMethod.Add(determinationMethod);
			choiceMethod.Add(amountRelativeTo);

			// The group's members are added without a count, so each one takes the default
			// occurrence of that Add overload.
			groupNetPrice.Add(grossPrice);
			groupNetPrice.Add(netPrice);
			groupNetPrice.Add(accruedInterestPrice);
			groupNetPrice.Add(fxConversion);
			elements.Add(groupNetPrice);

			// choiceMethod is filled before it is registered, so the choice is complete when it
			// goes into elements.
			elements.Add(choiceMethod			,1);
		}
	}
	/// <summary>
	/// Inherits all Price children and adds one optional valuation element on top.
	/// </summary>
	public class DeprecatedEquityLegValuationPrice : Price
	{
		public EquityValuation equityValuation = new EquityValuation();

		public DeprecatedEquityLegValuationPrice()
		{
		}
		public DeprecatedEquityLegValuationPrice(string name) : base(name)
		{
		}
		/// <summary>
		/// equityValuation is optional and follows every Price child.
		/// </summary>
		public override void InitElements()
		{
			base.InitElements();
			elements.Add(equityValuation,0);
		}
	}
	///////////////////////////////////////////////////////////
	/// equityPaymentDates element
	///////////////////////////////////////////////////////////
	public class DeprecatedEquityPaymentDates : FpMLElement
	{
		///interim
		public	AdjustableOrRelativeDates	equityPaymentDatesInterim = new AdjustableOrRelativeDates("equityPaymentDatesInterim");
		///final
		public	AdjustableOrRelativeDate	equityPaymentDateFinal	  = new AdjustableOrRelativeDate("equityPaymentDateFinal");

		public DeprecatedEquityPaymentDates()
		{
		}
		public DeprecatedEquityPaymentDates(string name) : base(name)
		{
		}
		/// <summary>
		/// The interim payment dates are optional and only the final payment date is required.
		/// </summary>
		public override void InitElements()
		{
			base.InitElements();
			// The id attribute is registered before the child elements, so every equity payment
			// dates element can carry an id.
			attributes.Add("id");
			elements.Add(equityPaymentDatesInterim	,0);
			elements.Add(equityPaymentDateFinal		,1);
		}
	}
	/// <summary>
	/// Buyer and seller are held as references, which point to parties defined elsewhere rather
	/// than holding them inline.
	/// </summary>
	public class ReturnSwapBase : Product
	{
		// buyerPartyReference
		public Reference				buyerPartyReference		   = new Reference("buyerPartyReference");
		// sellerPartyReference
		public Reference				sellerPartyReference	   = new Reference("sellerPartyReference");
		// returnSwapLegs
		public ReturnSwapLegs  			returnSwapLegs			   = new ReturnSwapLegs();

		public ReturnSwapBase()
		{
		}
		public ReturnSwapBase(string name) : base(name)
		{
		}
		/// <summary>
		/// Both party references and the leg list are required for every return swap.
		/// </summary>
		public override void InitElements()
		{
			base.InitElements();
			elements.Add(buyerPartyReference,1);
			elements.Add(sellerPartyReference,1);
			elements.Add(returnSwapLegs,1);
		}
	}
	/// <summary>
	/// Only a parameterless constructor exists, so this product is never given a tag name through
	/// the base constructor.
	/// </summary>
	public class EquitySwapTransactionSupplement : ReturnSwapBase
	{
		/// <summary>
		/// The flag is an FpMLBool named mutualEarlyTermination, and it stays optional.
		/// </summary>
		public FpMLBool mutualEarlyTermination	   = new FpMLBool("mutualEarlyTermination");

		public EquitySwapTransactionSupplement()
		{
		}

		public override void InitElements()
		{
			base.InitElements();
			// Added after the base children, so mutualEarlyTermination always comes last and may
			// be absent.
			elements.Add(mutualEarlyTermination,0);
		}
	}
	#endregion
}
