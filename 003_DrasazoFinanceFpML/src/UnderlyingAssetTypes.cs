/*
 * Defines underlying-asset shapes used inside FpML products: rate index, simple
 * credit-default-swap, FRA and interest-rate-swap descriptions built mainly from Interval terms,
 * plus the underlyer wrappers that hold one asset or a basket. Each type registers its children in
 * InitElements after base setup, and alternatives are grouped in an FpMLChoice. UnderlyingAssets
 * is a typed list over UnderlyingAsset items. ChoiceUnderlyingAsset gathers the fifteen concrete
 * asset kinds a single underlyer can hold.
 */
using System;

namespace Drasazo.Finance.FpML
{
	public class RateIndex : UnderlyingAsset
	{
		public FloatingRateIndex floatingRateIndex=new FloatingRateIndex();
		/// <summary>
		/// term and paymentFrequency are Intervals, so comparisons on them use Interval's
		/// normalized == and ToShorter.
		/// </summary>
		public Interval term=new Interval("term");
		public Interval paymentFrequency=new Interval("paymentFrequency");
		public DayCountFraction dayCountFraction=new DayCountFraction();
		public override void InitElements()
		{
			base.InitElements();
			elements.Add(floatingRateIndex,1);
			elements.Add(term,1);
			elements.Add(paymentFrequency,0);
			elements.Add(dayCountFraction,0);
		}
	}

	public class SimpleCreditDefaultSwap : UnderlyingAsset
	{
		/// <summary>
		/// Holds an inline referenceEntity or a creditEntityReference as alternatives, registered
		/// as the first child.
		/// </summary>
		protected FpMLChoice choiceReference=new FpMLChoice("choiceReference");
		public LegalEntity referenceEntity=new LegalEntity("referenceEntity");
		public Reference creditEntityReference=new Reference("creditEntityReference");
		public Interval term=new Interval("term");
		public Interval paymentFrequency=new Interval("paymentFrequency");
		public override void InitElements()
		{
			base.InitElements();
			choiceReference.Add(referenceEntity);
			choiceReference.Add(creditEntityReference);
			elements.Add(choiceReference,1);
			elements.Add(term,1);
			elements.Add(paymentFrequency,0);
		}
	}

	public class SimpleFra : UnderlyingAsset
	{
		/// <summary>
		/// Start and end terms are separate Intervals; nothing here checks their relative order.
		/// </summary>
		public Interval startTerm=new Interval("startTerm");
		public Interval endTerm=new Interval("endTerm");
		public DayCountFraction dayCountFraction=new DayCountFraction();
		public override void InitElements()
		{
			base.InitElements();
			elements.Add(startTerm,1);
			elements.Add(endTerm,1);
			elements.Add(dayCountFraction,0);
		}
	}

	public class SimpleIrSwap : UnderlyingAsset
	{
		public Interval term=new Interval("term");
		public Interval paymentFrequency=new Interval("paymentFrequency");
		public DayCountFraction dayCountFraction=new DayCountFraction();
		public override void InitElements()
		{
			base.InitElements();
			elements.Add(term,1);
			elements.Add(paymentFrequency,0);
			elements.Add(dayCountFraction,0);
		}
	}

	public class SingleUnderlyer : FpMLElement
	{
		/// <summary>
		/// The asset itself sits in ChoiceUnderlyingAsset; openUnits, dividendPayout and
		/// couponPayment are registered after it.
		/// </summary>
		public ChoiceUnderlyingAsset choiceUnderlyingAsset=new ChoiceUnderlyingAsset();
		public FpMLDecimal openUnits=new FpMLDecimal("openUnits");
		public DividendPayout dividendPayout=new DividendPayout();
		public PendingPayment couponPayment=new PendingPayment("couponPayment");
		public override void InitElements()
		{
			base.InitElements();
			elements.Add(choiceUnderlyingAsset,1);
			elements.Add(openUnits,0);
			elements.Add(dividendPayout,0);
			elements.Add(couponPayment,0);
		}
	}

	public class Underlyer : FpMLElement
	{
		/// <summary>
		/// Holds a single underlyer or a basket as alternatives, registered as the one child.
		/// </summary>
		protected FpMLChoice choiceUnderlyer=new FpMLChoice("choiceUnderlyer");
		public SingleUnderlyer singleUnderlyer=new SingleUnderlyer();
		public Basket basket=new Basket();
		public override void InitElements()
		{
			base.InitElements();
			choiceUnderlyer.Add(singleUnderlyer);
			choiceUnderlyer.Add(basket);
			elements.Add(choiceUnderlyer,1);
		}
	}

	public class UnderlyingAssets : FpMLList
	{
		public UnderlyingAssets():base("underlyingAssets")
		{
		}
		/// <summary>
		/// Casts the stored item, so reading a slot that holds another type throws
		/// InvalidCastException; the setter writes into List directly.
		/// </summary>
		public UnderlyingAsset this[int index]
		{
			get
			{
				return (UnderlyingAsset)this.List[index];
			}
			set
			{
				this.List[index] = value;
			}
		}

		/// <summary>
		/// Only Add goes through the FpMLList base method; IndexOf, Insert, Remove and Contains act
		/// on List directly.
		/// </summary>
		public int Add(UnderlyingAsset value)
		{
			return base.Add(value);
		}

		public int IndexOf(UnderlyingAsset value)
		{
			return List.IndexOf(value);
		}

		public void Insert(int index, UnderlyingAsset value)
		{
			List.Insert(index, value);
		}

		public void Remove(UnderlyingAsset value)
		{
			List.Remove(value);
		}

		public bool Contains(UnderlyingAsset value)
		{
			return List.Contains(value);
		}
	}

	public class ChoiceUnderlyingAsset : FpMLChoice
	{
		public Bond bond=new Bond();
		public Cash cash=new Cash();
		public Deposit deposit=new Deposit();
		public Equity equity=new Equity();
		public EquityAsset equityAsset=new EquityAsset();
		public ExchangeTradedContract exchangeTradedContract=new ExchangeTradedContract();
		public ExchangeTradedFund exchangeTradedFund=new ExchangeTradedFund();
		public Future future=new Future();
		public FxRateAsset fxRateAsset=new FxRateAsset();
		public Index index=new Index();
		public MutualFund mutualFund=new MutualFund();
		public RateIndex rateIndex=new RateIndex();
		public SimpleCreditDefaultSwap simpleCreditDefaultSwap=new SimpleCreditDefaultSwap();
		public SimpleFra simpleFra=new SimpleFra();
		public SimpleIrSwap simpleIrSwap=new SimpleIrSwap();
		public ChoiceUnderlyingAsset():base("choiceUnderlyingAsset"){}
		public ChoiceUnderlyingAsset(string name):base(name){}
		/// <summary>
		/// Every alternative exists from construction as a field, and they are added to the choice
		/// in this fixed order, bond first and simpleIrSwap last.
		/// </summary>
		public override void InitElements()
		{
			base.InitElements();
			this.Add(bond);
			this.Add(cash);
			this.Add(deposit);
			this.Add(equity);
			this.Add(equityAsset);
			this.Add(exchangeTradedContract);
			this.Add(exchangeTradedFund);
			this.Add(future);
			this.Add(fxRateAsset);
			this.Add(index);
			this.Add(mutualFund);
			this.Add(rateIndex);
			this.Add(simpleCreditDefaultSwap);
			this.Add(simpleFra);
			this.Add(simpleIrSwap);
		}
	}
}
