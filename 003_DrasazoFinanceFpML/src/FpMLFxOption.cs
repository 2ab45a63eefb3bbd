/*
 * Defines FpML element classes for FX legs, FX swaps, option payouts, premiums, strike prices,
 * side rates and term deposits. Each class creates its child elements as fields at declaration. In
 * InitElements it first lets the base class register its entries, then appends its own to elements
 * in order, passing an integer flag of 1 or 0 with each. Alternatives are built by filling an
 * FpMLChoice, sometimes with an FpMLGroup inside it, and then registering the filled choice as a
 * single entry. Money is the shared amount type: other classes embed it, FxOptionPayout extends
 * it, and it supplies a conversion to Decimal and its own HTML rendering.
 */
using System;
using Drasazo.Finance;

namespace Drasazo.Finance.FpML
{
	/// <summary>
	/// Summary description for FxLeg.
	/// </summary>
	public class FxLeg : Product
	{
		// exchangedCurrency1
		public Payment				exchangedCurrency1 = new Payment("exchangedCurrency1");
		// exchangedCurrency2
		public Payment				exchangedCurrency2 = new Payment("exchangedCurrency2");
		// valueDate
			protected FpMLChoice	choiceValueDate   = new FpMLChoice("choiceValueDate");
			public FpMLDate			valueDate         = new FpMLDate  ("valueDate");
				protected FpMLGroup groupValueDate    = new FpMLGroup("groupValueDate");
			public FpMLDate			currency1ValueDate= new FpMLDate  ("currency1ValueDate");
			public FpMLDate			currency2ValueDate= new FpMLDate  ("currency2ValueDate");
		// exchangeRate
		public ExchangeRate			exchangeRate	  = new ExchangeRate();
		// nonDelivarableForward
		public FxCashSettlement		nonDeliverableForward = new FxCashSettlement("nonDeliverableForward");
		// confirmationSendPartyReference
		public Reference			confirmationSenderPartyReference = new Reference("confirmationSenderPartyReference");

		public FxLeg()
		{
		}
		/// <summary>
		/// The name is handed to Product; the parameterless constructor leaves naming to Product's
		/// default constructor.
		/// </summary>
		public FxLeg(string name) : base(name)
		{
		}
		public override void InitElements()
		{
			// Product's entries are registered first, so every entry added below follows them.
			base.InitElements();
			elements.Add(exchangedCurrency1				,1);
			elements.Add(exchangedCurrency2				,1);
			// The choice gets two alternatives: valueDate on its own, and the group that holds
			// currency1ValueDate and currency2ValueDate together. The group is filled before it
			// joins the choice, and the filled choice then takes one slot in elements, flagged 1.
			choiceValueDate.Add(valueDate);
			groupValueDate.Add(currency1ValueDate);
			groupValueDate.Add(currency2ValueDate);
			choiceValueDate.Add(groupValueDate);
			elements.Add(choiceValueDate				,1);
			elements.Add(exchangeRate					,1);
			elements.Add(nonDeliverableForward			,0);
			elements.Add(confirmationSenderPartyReference,0);
		}
	}
	/// <summary>
	/// Summary description for Money.
	/// </summary>
	public class Money : FpMLElement
	{		
		/// <summary>
		/// The currency is created without a tag name, unlike amount, which is named explicitly.
		/// </summary>
		public	Currency		currency	= new Currency();
		public	FpMLDecimal		amount		= new FpMLDecimal("amount");

		public Money()
		{
		}
		public Money(string name)  : base(name)
		{
		}
		/// <summary>
		/// Only the amount survives the conversion and the currency is dropped; this relies on
		/// FpMLDecimal converting to Decimal, and a null Money throws NullReferenceException when
		/// m.amount is read.
		/// </summary>
		public static implicit operator Decimal(Money m)
		{
			return m.amount;
		}
		public override void InitElements()
		{
			base.InitElements();
			// The id attribute is registered before the two child entries, and FxOptionPayout
			// inherits it through base.InitElements.
			attributes.Add("id");

			elements.Add(currency,1);
			elements.Add(amount,  1);
		}
		/// <summary>
		/// Money contributes no nested child markup; its currency and amount are shown only through
		/// htmlValueString and htmlEditString below.
		/// </summary>
		public override string htmlChildren(bool isEdit,bool isTable)
		{
			return "";
		}

		public override string htmlValueString
		{
			get
			{
				// Joins the two rendered parts with one space; for example, "USD" and "1000.00"
				// give "USD 1000.00".
				string s="";
				s+=currency.htmlValueString+" "+amount.htmlValueString;
				return s;
			}
		}
		public override string htmlEditString()
		{
			// Joins the parts the same way as htmlValueString, but uses each part's edit markup.
			string s="";
			s+=currency.htmlEditString()+" "+amount.htmlEditString();
			return s;
		}
	}

	/// <summary>
	/// Summary description for FxOptionPayout.
	/// </summary>
	public class FxOptionPayout : Money
	{
		// payoutStyle
		public	FpMLEnum			payoutStyle			= new FpMLEnum("payoutStyle",typeof(PayoutEnum));
		// getting the Settlement info
		public	SettlementInformation settlementInformation = new SettlementInformation();

		public FxOptionPayout()
		{
		}
		public FxOptionPayout(string name) : base(name)
		{
		}
		public override void InitElements()
		{
			// Money registers id, currency and amount first, so payoutStyle and
			// settlementInformation follow them. Money's HTML overrides still render only currency
			// and amount for a payout.
			base.InitElements();

			elements.Add(payoutStyle,1);
			elements.Add(settlementInformation,0);
		}
	}
	/// <summary>
	/// Summary description for FxOptionPremium.
	/// </summary>
	public class FxOptionPremium : FpMLElement
	{
		/// <summary>
		/// InitElements sits above the fields it registers, but C# runs field initializers before
		/// any constructor body, base constructors included, so every field already exists here.
		/// </summary>
		public override void InitElements()
		{
			base.InitElements();
			// The payer, receiver, premium amount and settlement date are flagged 1;
			// settlementInformation and premiumQuote are flagged 0.
			elements.Add(payerPartyReference		,1);
			elements.Add(receiverPartyReference		,1);
			elements.Add(premiumAmount				,1);
			elements.Add(premiumSettlementDate		,1);
			elements.Add(settlementInformation		,0);
			elements.Add(premiumQuote				,0);
		}
		public	Reference				payerPartyReference	  = new Reference("payerPartyReference");
		public	Reference				receiverPartyReference= new Reference("receiverPartyReference");
		public	Money					premiumAmount		  = new Money("premiumAmount");
		public	FpMLDate				premiumSettlementDate = new FpMLDate  ("premiumSettlementDate");
		public	SettlementInformation	settlementInformation = new SettlementInformation();
		public	PremiumQuote			premiumQuote		  = new PremiumQuote();

		public FxOptionPremium()
		{
		}
	}
	/// <summary>
	/// Summary description for FxStrikePrice.
	/// </summary>
	public class FxStrikePrice : FpMLElement
	{
		public  FpMLDecimal		rate = new FpMLDecimal("rate");
		public  FpMLEnum		strikeQuoteBasis = new FpMLEnum("strikeQuoteBasis",typeof(StrikeQuoteBasisEnum));

		public FxStrikePrice()
		{
		}
		public FxStrikePrice(string name) : base(name)
		{
		}
		public override void InitElements()
		{
			base.InitElements();
			elements.Add(rate					,1);
			elements.Add(strikeQuoteBasis		,1);
		}
	}

	/// <summary>
	/// Summary description for FxSwap.
	/// </summary>
	public class FxSwap : Product
	{
		public override void InitElements()
		{
			base.InitElements();
			// The whole list of legs fills one slot. FxLegs is named "fxSingleLeg", the singular
			// tag, in the same way that FormulaComponents uses "formulaComponent".
			elements.Add(fxSingleLegs,1);
		}
		// FxSingleLeg
		public	FxLegs	fxSingleLegs = new FxLegs("fxSingleLeg");


		public FxSwap()
		{
		}

	}
	/// <summary>
	/// Summary description for ObservedRate.
	/// </summary>
	public class ObservedRate : FpMLElement
	{
		public	FpMLDate	observationDate	   = new FpMLDate("observationDate");
		public	FpMLDecimal	observatedRate	   = new FpMLDecimal("observatedRate");
		public override void InitElements()
		{
			base.InitElements();
			// Both entries are flagged 1, with the date before the rate.
			elements.Add(observationDate,1);
			elements.Add(observatedRate ,1);
		}
		public ObservedRate()
		{
		}
	}

	/// <summary>
	/// Summary description for PremiumQuote.
	/// </summary>
	public class PremiumQuote : FpMLElement
	{
		public override void InitElements()
		{
			base.InitElements();
			elements.Add(premiumValue,1);
			elements.Add(premiumQuoteBasis,1);
		}
		// premiumValue
		public	FpMLDecimal	premiumValue = new FpMLDecimal("premiumValue");
		// premiumBasis
		public	FpMLEnum	premiumQuoteBasis = new FpMLEnum("premiumQuoteBasis",typeof(PremiumQuoteBasisEnum));

		public PremiumQuote()
		{
		}
	}
	/// <summary>
	/// Summary description for QuotedAs.
	/// </summary>
	public class QuotedAs : FpMLElement
	{
		public override void InitElements()
		{
			base.InitElements();
			// Both currencies are flagged 1 and the tenor is flagged 0. Each Currency here
			// receives its own tag name, unlike the unnamed currency in Money and SideRate.
			elements.Add(optionOnCurrency	,1);
			elements.Add(faceOnCurrency		,1);
			elements.Add(quotedTenor		,0);
		}
		public Currency		optionOnCurrency	=new Currency("optionOnCurrency");
		public Currency		faceOnCurrency	    =new Currency("faceOnCurrency");
		public Interval		quotedTenor			=new Interval("quotedTenor");
		public QuotedAs()
		{
		}
	}
	/// <summary>
	/// Summary description for SideRate.
	/// </summary>
	public class SideRate : FpMLElement
	{
		public	Currency	currency	 = new Currency();
		public	FpMLEnum	sideRateBasis= new FpMLEnum("sideRateBasis",typeof(SideRateBasisEnum));
		public	FpMLDecimal	rate		 = new FpMLDecimal("rate");	
		public	FpMLDecimal	spotRate	 = new FpMLDecimal("spotRate");	
		public	FpMLDecimal	forwardPoints= new FpMLDecimal("forwardPoints");	

		public SideRate()
		{
		}
		public SideRate(string name) : base(name)
		{
		}
		public override void InitElements()
		{
			base.InitElements();
			// Currency, basis and rate are flagged 1, then spotRate and forwardPoints are flagged
			// 0.
			elements.Add(currency		 ,1);
			elements.Add(sideRateBasis	 ,1);
			elements.Add(rate			 ,1);
			elements.Add(spotRate		 ,0);
			elements.Add(forwardPoints	 ,0);
		}
	}
	/// <summary>
	/// Summary description for SideRates.
	/// </summary>
	public class SideRates : FpMLElement
	{
		public override void InitElements()
		{
			base.InitElements();
			// The two side rates are both SideRate instances, told apart only by the names passed
			// to them; only baseCurrency is flagged 1.
			elements.Add(baseCurrency		,1);
			elements.Add(currency1SideRate	,0);
			elements.Add(currency2SideRate  ,0);
		}

		public Currency	baseCurrency	  = new Currency("baseCurrency");
		public SideRate	currency1SideRate = new SideRate("currency1SideRate");
		public SideRate	currency2SideRate = new SideRate("currency2SideRate");

		public SideRates()
		{
		}
	}
	/// <summary>
	/// Summary description for TermDeposit.
	/// </summary>
	public class TermDeposit : Product
	{
		public override void InitElements()
		{
			base.InitElements();
			// Registration order fixes the sequence: the two party references, the two dates,
			// dayCountFraction, principal and fixedRate are flagged 1, then interest and payments
			// are flagged 0.
			elements.Add(initialPayerReference,	1);
			elements.Add(initialReceiverReference,1);
			elements.Add(startDate,				1);
			elements.Add(maturityDate,			1);
			elements.Add(dayCountFraction,		1);
			elements.Add(principal,				1);
			elements.Add(fixedRate,				1);
			elements.Add(interest,				0);
			elements.Add(payments,				0);
		}
		public	Reference	initialPayerReference = new Reference("initialPayerReference");
		public	Reference	initialReceiverReference = new Reference("initialReceiverReference");
		public	FpMLDate	startDate = new FpMLDate("startDate");
		public	FpMLDate	maturityDate = new FpMLDate("maturityDate");
		public	DayCountFraction	dayCountFraction = new DayCountFraction();
		/// <summary>
		/// Principal and interest are both Money, distinguished only by their tag names.
		/// </summary>
		public	Money		principal = new Money("principal");
		public	FpMLDecimal	fixedRate = new FpMLDecimal("fixedRate");
		public	Money		interest = new Money("interest");
		public	Payments	payments = new Payments();
		public TermDeposit()
		{
		}
	}
}
