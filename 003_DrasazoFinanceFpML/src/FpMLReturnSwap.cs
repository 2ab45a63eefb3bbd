/*
 * Defines FpML element classes for return swaps: the swap itself, its interest and return legs,
 * leg amounts, valuations, principal exchanges, additional payments, and the formula and math
 * content these can carry. Each InitElements calls its base version first and then appends its own
 * fields to elements in order, so derived classes such as InterestLeg, ReturnLeg and
 * ReturnSwapAmount place their entries after those of their base. Alternatives are filled into an
 * FpMLChoice before the choice is registered. Formula and FormulaComponent nest inside each other,
 * and FormulaComponents builds its items from XML through its Add override. Math is the only class
 * here that parses its own XML, turning each child element into a typed entry.
 */
using System;
using System.Xml;
using Drasazo.Finance;

namespace Drasazo.Finance.FpML
{
	#region FpML Helper Document
	/// <summary>
	/// Summary description for Formula.
	/// </summary>
	public class Formula : FpMLElement
	{
		public FpMLString			formulaDescription  = new FpMLString("formulaDescription");
		public Math					math			    = new Math();
		/// <summary>
		/// Building a Formula creates a FormulaComponents list whose constructor makes no
		/// FormulaComponent. Eager field creation therefore stops there, even though each
		/// FormulaComponent holds a Formula of its own.
		/// </summary>
		public FormulaComponents	formulaComponents	= new FormulaComponents();

		public Formula()
		{
		}
		public override void InitElements()
		{
			base.InitElements();
			// All three parts are flagged 0.
			elements.Add(formulaDescription	,0);
			elements.Add(math				,0);
			elements.Add(formulaComponents	,0);
		}
	}
	/// <summary>
	/// A typed list of FormulaComponent items; the parameterless constructor names it after the
	/// singular tag formulaComponent.
	/// </summary>
	public class FormulaComponents : FpMLList
	{
		public FormulaComponents() : base("formulaComponent")
		{
		}
		public FormulaComponents(string name) : base(name)
		{
		}
		public FormulaComponent this[int index]
		{
			// Both accessors go straight to the underlying List, so the index bounds are those of
			// List, and the getter casts the stored item back to FormulaComponent.
			get { return (FormulaComponent)List[index]; }
			set { List[index] = value; }
		}
		/// <summary>
		/// Builds a fresh component from the node. Only when its ParseXml reports data is it
		/// appended, hasData set and the new index returned, for example 0 for the first item in an
		/// empty list. Otherwise the method returns -1 and leaves both the list and hasData
		/// unchanged.
		/// </summary>
		public override int Add(XmlNode xn)
		{
			FormulaComponent formulaComponent = new FormulaComponent();
			if (formulaComponent.ParseXml(xn)) 
			{
				hasData=true;
				return base.Add(formulaComponent);
			}

			return -1;
		}
		/// <summary>
		/// Adds a FormulaComponent to the end of the list.
		/// </summary>
		/// <param name="value">The FormulaComponent to be added to the end of the list.</param>
		/// <returns>The index at which the value has been added.</returns>
		public int Add(FormulaComponent value)
		{
			// Marks the list as holding data for any value passed, before appending it.
			hasData = true;
			return base.Add(value);
		}
	}
	public class FormulaComponent : FpMLElement
	{
		/// <summary>
		/// Registers the name and href attributes, then componentDescription flagged 1 and a nested
		/// Formula flagged 0, which may itself hold further components.
		/// </summary>
		public override void InitElements()
		{
			base.InitElements();
			attributes.Add("name");
			attributes.Add("href");
			elements.Add(componentDescription,1);
			elements.Add(formula,0);
		}
		public FpMLString			componentDescription = new FpMLString("componentDescription");
		public Formula				formula				 = new Formula();
	}

	///////////////////////////////////////////////////////////
	/// interestAccrualsMethod element
	///////////////////////////////////////////////////////////
	public class InterestAccrualsMethod : FpMLElement
	{
		protected FpMLChoice choiceRateType		= new FpMLChoice("choiceRateType");
		public FloatingRateCalculation floatingRateCalculation= new FloatingRateCalculation();
		public FpMLDecimal fixedRate			= new FpMLDecimal("fixedRate");

		public InterestAccrualsMethod()
		{
		}
		public InterestAccrualsMethod(string name) : base(name)
		{
		}
		public override void InitElements()
		{
			base.InitElements();
			// floatingRateCalculation and fixedRate are the two alternatives of one choice, and
			// the choice is registered through the single-argument Add with no flag.
			choiceRateType.Add(floatingRateCalculation);
			choiceRateType.Add(fixedRate);
			elements.Add(choiceRateType);
		}
	}
	///////////////////////////////////////////////////////////
	/// interestCalculation element
	///////////////////////////////////////////////////////////
	public class InterestCalculation : InterestAccrualsMethod
	{
		public DayCountFraction		dayCountFraction		= new DayCountFraction();
		public override void InitElements()
		{
			// The base registers the rate-type choice first, so dayCountFraction comes after it.
			base.InitElements();
			elements.Add(dayCountFraction					,1);
		}

		public InterestCalculation()
		{
		}
	}
	public class InterestLeg : ReturnSwapLeg
	{
		// interestLegCalculationPeriodDates
		public InterestLegCalculationPeriodDates interestLegCalculationPeriodDates= new InterestLegCalculationPeriodDates();
		// notional
		public ReturnSwapNotional	notional				  = new ReturnSwapNotional("notional");
		// interestAmount
		public LegAmount		  	interestAmount			  = new LegAmount("interestAmount");
		// interestCalculation
		public InterestCalculation	interestCalculation		  = new InterestCalculation();
		// stubCalculationPeriod
		public StubCalculationPeriod stubCalculationPeriod	  = new StubCalculationPeriod();

		public override void InitElements()
		{
			// ReturnSwapLeg's payer, receiver and paymentFrequency entries come first; of the five
			// entries added here, only stubCalculationPeriod is flagged 0.
			base.InitElements();
			elements.Add(interestLegCalculationPeriodDates,1);
			elements.Add(notional						  ,1);
			elements.Add(interestAmount					  ,1);
			elements.Add(interestCalculation			  ,1);
			elements.Add(stubCalculationPeriod			  ,0);
		}


		public InterestLeg()
		{
		}
	}
	public class InterestLegCalculationPeriodDates : FpMLElement
	{
		public AdjustableOrRelativeDate effectiveDate= new AdjustableOrRelativeDate("effectiveDate");
		public AdjustableOrRelativeDate terminationDate= new AdjustableOrRelativeDate("terminationDate");

		public InterestLegResetDates interestLegResetDates= new InterestLegResetDates();
		public AdjustableOrRelativeDates interestLegPaymentDates= new AdjustableOrRelativeDates("interestLegPaymentDates");

		public InterestLegCalculationPeriodDates()
		{
		}
		public override void InitElements()
		{
			base.InitElements();
			// Unlike Money's id, this id attribute is registered with a second argument of 1.
			attributes.Add("id",1);
			elements.Add(effectiveDate,1);
			elements.Add(terminationDate,1);
			elements.Add(interestLegResetDates,1);
			elements.Add(interestLegPaymentDates,1);
		}
	}
	public class InterestLegResetDates : FpMLElement
	{
		public Reference			calculationPeriodDatesReference = new Reference("calculationPeriodDatesReference");

		protected FpMLChoice		choiceReset		 = new FpMLChoice("choiceReset");
		public FpMLEnum				resetRelativeTo	 = new FpMLEnum("resetRelativeTo",typeof(ResetRelativeToEnum));
		public ResetFrequency		resetFrequency	 = new ResetFrequency();

		public InterestLegResetDates()
		{
		}
		public override void InitElements()
		{
			base.InitElements();
			// The period-dates reference is always its own entry; resetRelativeTo and
			// resetFrequency are the two alternatives of choiceReset.
			elements.Add(calculationPeriodDatesReference,1);
			choiceReset.Add(resetRelativeTo);
			choiceReset.Add(resetFrequency);
			elements.Add(choiceReset);
		}
	}
	public class LegAmount : FpMLElement
	{
		public PaymentCurrency		paymentCurrency		= new PaymentCurrency();
		protected FpMLChoice		choiceLeg			= new FpMLChoice("choiceLeg");
		public ReferenceAmount	  	referenceAmount	    = new ReferenceAmount();
		public Formula				formula				= new Formula();
		public FpMLBase64Binary		encodedDescription	= new FpMLBase64Binary("encodedDescription");
		public Variance				variance			= new Variance();
		public AdjustableRelativeOrPeriodicDates calculationDates = new AdjustableRelativeOrPeriodicDates("calculationDates");
		
		public LegAmount()
		{
		}
		public LegAmount(string name) : base(name)
		{
		}
		public override void InitElements()
		{
			base.InitElements();
			// The order is paymentCurrency flagged 0, then one choice flagged 1 among
			// referenceAmount, formula, encodedDescription and variance, then calculationDates
			// flagged 0. ReturnSwapAmount appends its entries after these.
			elements.Add(paymentCurrency				,0);
			choiceLeg.Add(referenceAmount);
			choiceLeg.Add(formula			);
			choiceLeg.Add(encodedDescription);
			choiceLeg.Add(variance);
			elements.Add(choiceLeg						,1);
			elements.Add(calculationDates									,0);
		}
	}
	public class Math : FpMLElement
	{
		public Math()
		{
		}
		public Math(string name) : base(name)
		{
		}
		public override void InitElements()
		{
			base.InitElements();
			// Only one attribute, named none, is registered and no fixed child entries are added;
			// child entries are created during ParseXml instead.
			attributes.Add("none");
			// elements are mn, mi and mo
		}

		/// <summary>
		/// Fills the element from a single XML node and returns whether anything was read.
		/// </summary>
		public override bool ParseXml(XmlNode xn)
		{
			FpMLString			fpmlString;
			FpMLDecimal			fpmlDecimal;

			// A node with no child elements is bare text, stored as the element's own text.
			if (xn.SelectSingleNode("*")==null)
			{
				// This runs for any childless node, even an empty one: for <math/>, innerText
				// becomes "" and the method still returns true.
				innerText=xn.InnerText;
				hasData=true;
			}

			// Attributes are read from the same node after the text check, whichever branch ran.
			attributes.ParseXml(xn);

			foreach (XmlNode childNode in xn.ChildNodes)
			{
				// Text and comment nodes are no child elements; bare text is taken above.
				if (childNode.NodeType!=XmlNodeType.Element) continue;
				// Entries are appended in document order; for example,
				// <mn>2</mn><mo>+</mo><mi>x</mi> yields a decimal entry followed by two string
				// entries.
				switch (childNode.Name)
				{
					case "mn" :
						fpmlDecimal= new FpMLDecimal(childNode.Name);
						fpmlDecimal.ParseXml(childNode);
						elements.Add(fpmlDecimal);
						break;
					case "mi" :
					case "mo" :
						fpmlString = new FpMLString(childNode.Name);
						fpmlString.ParseXml(childNode);
						elements.Add(fpmlString);
						break;			
					default   :
						// An unknown tag is still kept as a string entry, and a parse error naming
						// it is reported against this element and the math node.
						fpmlString = new FpMLString(childNode.Name);
						fpmlString.ParseXml(childNode);
						elements.Add(fpmlString);
						FpMLDocument.rules.ParseError(this,xn,"No matching Math child tag:"+childNode.Name);
						break;
				}
				// This is set once per child element, so any child element at all makes elements
				// report data.
				elements.hasData=true;
			}

			// The OR-assignment keeps the true set by the childless branch; otherwise the result
			// is true only if attributes, children or stored text produced data.
			hasData |= attributes.hasData || elements.hasData || innerText.Length>0;
			return hasData;
		}
		public override string ToXml()
		{
			// Serialisation is left entirely to the base class.
			return base.ToXml();
		}
	}
	///<summary>
	/// amounntRelativeTo|(determinationMethod,principalAmount)
	///</summary>
	public class PrincipalExchangeAmount : FpMLElement
	{
		protected FpMLChoice	choiceAmount = new FpMLChoice("choiceAmount");
		public Reference		amountRelativeTo = new Reference("amountRelativeTo");
		public FpMLString		determinationMethod = new FpMLString("determinationMethod");
		public Money			principalAmount = new Money("principalAmount");
		public override void InitElements()
		{
			base.InitElements();
			// All three fields join the choice as separate alternatives, and the choice fills one
			// slot flagged 1.
			choiceAmount.Add(amountRelativeTo);
			choiceAmount.Add(determinationMethod);
			choiceAmount.Add(principalAmount);
			elements.Add(choiceAmount,1);
		}
	}
	public class PrincipalExchangeDescription : FpMLElement
	{
		public Reference				payerPartyReference			= new Reference("payerPartyReference");
		public Reference				receiverPartyReference		= new Reference("receiverPartyReference");
		public PrincipalExchangeAmount	principalExchangeAmount		= new PrincipalExchangeAmount();
		public AdjustableOrRelativeDate principalExchangeDate		= new AdjustableOrRelativeDate("principalExchangeDate");

		public override void InitElements()
		{
			base.InitElements();
			elements.Add(payerPartyReference	,1);
			elements.Add(receiverPartyReference	,1);
			elements.Add(principalExchangeAmount,1);
			elements.Add(principalExchangeDate	,1);
		}
		/// <summary>
		/// This is the only constructor and it takes a name, so C# provides no parameterless one
		/// and every instance must be created with a name.
		/// </summary>
		public PrincipalExchangeDescription(string name) : base(name)
		{
		}
	}
	public class PrincipalExchangeFeatures : FpMLElement
	{
		public PrincipalExchanges		principalExchanges			= new PrincipalExchanges();
		public PrincipalExchangeDescriptions	principalExchangeDescriptions	= new PrincipalExchangeDescriptions();

		public override void InitElements()
		{
			base.InitElements();
			// Both list fields are registered and flagged 1, exceptions first and descriptions
			// second.
			elements.Add(principalExchanges,1);
			elements.Add(principalExchangeDescriptions	,1);
		}
	}
	/// <summary>
	/// Summary description for Return.
	/// </summary>
	public class Return : FpMLElement
	{
		public	FpMLEnum				returnType			= new FpMLEnum("returnType",typeof(ReturnTypeEnum));
		public	DividendConditions		dividendConditions	= new DividendConditions();
	
		public Return()
		{
		}
		public override void InitElements()
		{
			base.InitElements();
			// returnType is flagged 1 and dividendConditions is flagged 0.
			elements.Add(returnType,1);
			elements.Add(dividendConditions,0);
		}
	}
	///////////////////////////////////////////////////////////
	/// returnLeg element
	///////////////////////////////////////////////////////////
	public class ReturnLeg : ReturnSwapLeg
	{
		// effectiveDate
		public AdjustableOrRelativeDate effectiveDate		  = new AdjustableOrRelativeDate("effectiveDate");
		// terminationDate
		public AdjustableOrRelativeDate terminationDate		  = new AdjustableOrRelativeDate("terminationDate");
		// underlying
		public Underlyer		  		underlyer		      = new Underlyer();
		// rateOfReturn
		public ReturnLegValuation		rateOfReturn		  = new ReturnLegValuation("rateOfReturn");
		// notional
		public ReturnSwapNotional		notional			  = new ReturnSwapNotional("notional");
		// amount
		public ReturnSwapAmount			amount				  = new ReturnSwapAmount("amount");
		// returnType
		public	Return					@return				  = new Return();
		// notionAdjustments
		public FpMLEnum					notionalAdjustments	  = new FpMLEnum("notionalAdjustments",typeof(NotionalAdjustmentEnum));
		// fxFeature
		public FxFeature				fxFeature			  = new FxFeature();



		public override void InitElements()
		{
			// ReturnSwapLeg's entries and legIdentifier attribute come first; of the entries added
			// here, only fxFeature is flagged 0.
			base.InitElements();
			elements.Add(effectiveDate				,1);
			elements.Add(terminationDate			,1);
			elements.Add(underlyer			 		,1);
			elements.Add(rateOfReturn				,1);
			elements.Add(notional					,1);
			elements.Add(amount						,1);
			// The field is written @return because return is a C# keyword and needs the verbatim
			// identifier form.
			elements.Add(@return					,1);
			elements.Add(notionalAdjustments		,1);
			elements.Add(fxFeature					,0);
		}

		public ReturnLeg()
		{
		}
	}
	public class ReturnLegValuation : FpMLElement
	{
		public ReturnLegValuationPrice initialPrice			  = new ReturnLegValuationPrice("initialPrice");
		public FpMLBool				  notionalReset			  = new FpMLBool("notionalReset");
		public	ReturnLegValuationPrice	 valuationPriceInterim= new ReturnLegValuationPrice("valuationPriceInterim");
		public	ReturnLegValuationPrice	 valuationPriceFinal  = new ReturnLegValuationPrice("valuationPriceFinal");
		public ReturnSwapPaymentDates paymentDates			  = new ReturnSwapPaymentDates("paymentDates");


		public ReturnLegValuation()
		{
		}
		public ReturnLegValuation(string name) : base(name)
		{
		}
		public override void InitElements()
		{
			// The three price fields are ReturnLegValuationPrice instances differing only by name;
			// valuationPriceInterim alone is flagged 0 and sits between notionalReset and
			// valuationPriceFinal.
			base.InitElements();
			elements.Add(initialPrice,1);
			elements.Add(notionalReset,1);
			elements.Add(valuationPriceInterim,0);
			elements.Add(valuationPriceFinal,1);
			elements.Add(paymentDates,1);
		}
	}
	public class ReturnLegValuationPrice : Price
	{
		public	EquityValuation valuationRules = new EquityValuation("valuationRules");

		public override void InitElements()
		{
			// Price registers its own entries first, and valuationRules is appended after them,
			// flagged 0.
			base.InitElements();
			elements.Add(valuationRules,0);
		}
		public ReturnLegValuationPrice()
		{
		}
		public ReturnLegValuationPrice(string name) : base(name)
		{
		}
	}
	public class ReturnSwap : ReturnSwapBase
	{
		// principalExchangeFatures
		public PrincipalExchangeFeatures	principalExchangeFeatures    = new PrincipalExchangeFeatures();
		// additionalPayment
		public ReturnSwapAdditionalPayment	additionalPayment			 = new ReturnSwapAdditionalPayment("additionalPayment");
		// earlyTermination
		public ReturnSwapEarlyTermination	earlyTermination			 = new ReturnSwapEarlyTermination("earlyTermination");
		// extraordinary events
		public ExtraordinaryEvents extraordinaryEvents = new ExtraordinaryEvents();

		public ReturnSwap()
		{
		}

		public override void InitElements()
		{
			// ReturnSwapBase's entries come first; the four features added here are all flagged 0.
			base.InitElements();
			elements.Add(principalExchangeFeatures,0);
			elements.Add(additionalPayment,0);
			elements.Add(earlyTermination,0);
			elements.Add(extraordinaryEvents,0);
		}
		public ReturnSwap(string name) : base(name)
		{
		}
	}
	public class ReturnSwapAdditionalPayment : FpMLElement
	{
		public Reference			payerPartyReference			= new Reference("payerPartyReference");
		public Reference			receiverPartyReference		= new Reference("receiverPartyReference");
		public AdditionalPaymentAmount		  additionalPaymentAmount		= new AdditionalPaymentAmount();
		public AdjustableOrRelativeDate additionalPaymentDate		= new AdjustableOrRelativeDate("additionalPaymentDate");
		public PaymentType			paymentType					= new PaymentType();

		public ReturnSwapAdditionalPayment()
		{
		}
		public ReturnSwapAdditionalPayment(string name) : base(name)
		{
		}
		public override void InitElements()
		{
			base.InitElements();
			// Payer, receiver, amount and date are flagged 1 and paymentType is flagged 0; the
			// amount is an AdditionalPaymentAmount holding a Money and a Formula.
			elements.Add(payerPartyReference	,1);
			elements.Add(receiverPartyReference	,1);
			elements.Add(additionalPaymentAmount,1);
			elements.Add(additionalPaymentDate	,1);
			elements.Add(paymentType,0);
		}

	}

	///////////////////////////////////////////////////////////
	/// returnSwapAmounts element
	///////////////////////////////////////////////////////////
	public class ReturnSwapAmount : LegAmount
	{
		public FpMLBool				cashSettlement		   = new FpMLBool("cashSettlement");
		public FpMLBool				optionsExchangeDividends  = new FpMLBool("optionsExchangeDividends");
		public FpMLBool				additionalDividends	   = new FpMLBool("additionalDividends");				

		public ReturnSwapAmount()
		{
		}
		public ReturnSwapAmount(string name) : base(name)
		{
		}
		public override void InitElements()
		{
			// These three flags are appended after LegAmount's paymentCurrency, choice and
			// calculationDates entries, and only cashSettlement is flagged 1.
			base.InitElements();

			elements.Add(cashSettlement			,1);
			elements.Add(optionsExchangeDividends	,0);
			elements.Add(additionalDividends		,0);
		}
	}
	#endregion
}
