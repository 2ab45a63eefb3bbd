namespace Drasazo.Finance.FpML
{
	/// <summary>
	/// Component labelled as QuotableProduct for the element QuotableProduct. 
	/// Justification: The FpML user community has requested a product-independent quotation message suite. 
	/// Elements and Attributes:
	/// All elements must be qualified with their pertinent namespaces. 
	/// productType optional The value from a specified scheme which defines the general category of the product. 
	/// productId optional An identifier that defines a specific product within the category. 
	/// </summary>
	public class QuotableProduct : FpMLElement
	{
		/// <summary>
		/// Both children are optional, so a product may hold neither a type nor an id.
		/// </summary>
		public override void InitElements()
		{
			base.InitElements ();
			// Fields are declared below this method, but field initialisers run before
			// InitElements can be called, so the references are already set.
			elements.Add(productType,0);
			elements.Add(productId,0);
		}

		public ProductType productType=new ProductType();
		public ProductId productId=new ProductId();

		public QuotableProduct(){}
	}

	/// <summary>
	/// Derived type of base class QuotableProduct.
	/// Component labelled as QuotableFxLeg for the element QuotableFxLeg.
	/// Purpose: 
	/// Defines the FX specific quotable product. 
	/// Used to specify one individual leg in a simple foreign exchange transaction with either always only one of the below listed subcomponents must be present.
	/// exchangedCurrency Used for Asian or European options or single FX payment commitments (like a dividend payement, collateral cashflow or an unwind payment).
	/// exchangeRate Used for FX forwards, Asian options and European options
	/// nonDeliverableFprward Used for Non-Deliverable Forwards
	/// Representation: All elements must be qualified with their pertinent namespaces.
	/// </summary>
	public class QuotableFxLeg : QuotableProduct
	{
		/// <summary>
		/// The three leg forms are alternatives, so each is registered as optional.
		/// </summary>
		public QuotablePayment exchangedCurrency=new QuotablePayment("exchangedCurrency");
		public QuotableFxRate exchangeRate=new QuotableFxRate("exchangeRate");
		public FxCashSettlement nonDeliverableForward=new FxCashSettlement("nonDeliverableForward");

		public override void InitElements()
		{
			// The product type and id from the base class come first, followed by the FX-specific
			// legs.
			base.InitElements();
			elements.Add(exchangedCurrency,0);
			elements.Add(exchangeRate,0);
			elements.Add(nonDeliverableForward,0);
		}


		public QuotableFxLeg(){}
	}

	/// <summary>
	/// Derived type of base class FpMLElement.
	/// Component labelled as QuotableFxRate for the element QuotableFxRate.
	/// Purpose:
	/// This element is used to define that a dealer shall provide a mandatory quote of the ExchangeRate named to in the enclosed CurrencyExchange element.
	/// Representation:
	/// All elements must be qualified with their pertinent namespaces.
	/// </summary>
	public class QuotableFxRate : FpMLElement
	{
		public QuotedCurrencyPair quotedCurrencyPair=new QuotedCurrencyPair();

		public QuotableFxRate(){}
		public QuotableFxRate(string name):base(name){}

		public override void InitElements()
		{
			base.InitElements ();
			// The quoted currency pair is the only child, and it is required.
			elements.Add(quotedCurrencyPair,1);
		}

	
	}

	/// <summary>
	/// Derived type of base class FpMLElement.
	/// Component labelled as QuotablePayment for the element QuotablePayment. 
	/// Justification: 
	/// The FpML user community has identified a need to request a quote of a cross-currency payment. 
	/// Representation: 
	/// All elements must be qualified with their pertinent namespaces. 
	/// payerPartyReference Required A reference to a party that will be responsible for making this payment. 
	/// receiverPartyReference Required A reference to a party that will the beneficiary of this payment. 
	/// paymentAmount Required The currency and amount for this payment. 
	/// paymentDate Required The date on which this payment is due to occur. 
	/// <QuotablePayment> 
	///  <payerPartyReference href=" Party1 "/> 
	///  <receiverPartyReference href=" Party2 "/> 
	///  <paymentAmount> 
	///        <currency>EUR</currency> 
	///        <amount>16144000</amount> 
	///        </paymentAmount> 
	///  <paymentDate> 
	///    <calculationPeriodNumberOfDays> 
	///      <periodDate>2001-01-01</periodDate> 
	///      <adjustablePeriodDate> 
	///        <adjustedDate>2001-01-03</adjustedDate> 
	///      </adjustablePeriodDate> 
	///    <calculationPeriodNumberOfDays> 
	///  </paymentDate> 
	/// </QuotablePayment> 
	/// </summary>
	public class QuotablePayment : FpMLElement
	{
		/// <summary>
		/// The summary lists all four children as required, but each is registered here with a
		/// minimum occurrence of 0, so all are optional when read and written.
		/// </summary>
		public Reference payerPartyReference= new Reference("payerPartyReference"); 
		public Reference receiverPartyReference= new Reference("receiverPartyReference"); 
		public Money paymentAmount= new Money("paymentAmount"); 
		public AdjustableDate paymentDate= new AdjustableDate("paymentDate"); 

		public QuotablePayment():base(){}
		public QuotablePayment(string name):base(name){}

		public override void InitElements()
		{
			base.InitElements ();
			elements.Add(payerPartyReference,0);
			elements.Add(receiverPartyReference,0);
			elements.Add(paymentAmount,0);
			elements.Add(paymentDate,0);
		}
	}

	/// <summary>
	/// Consist of one or more individual trade element for the encapsulation of data defining an confirmation of acceptance of an indicative quote;
	/// a list of parties involved with the quote.
	/// </summary>
	public class QuoteAcceptanceConfirmed:ResponseMessage
	{
    
		public override void InitElements()
		{
			base.InitElements ();
			// This message has the same layout as AcceptQuote: required trades followed by
			// required parties.
			elements.Add(trades,1);
			elements.Add(parties,1);
		}

		public Trades trades=new Trades();
		public Parties parties=new Parties();

		public QuoteAcceptanceConfirmed(){}
	}

	/// <summary>
	/// Summary description for QuoteAlreadyExpired.
	/// </summary>
	public class QuoteAlreadyExpired:ResponseMessage
	{
		public override void InitElements()
		{
			// No children beyond those the base response message supplies.
			base.InitElements ();
		}

		public QuoteAlreadyExpired(){}
	}

	/// <summary>
	/// Summary description for QuoteUpdated.
	/// </summary>
	public class QuoteUpdated:ResponseMessage
	{
		public override void InitElements()
		{
			base.InitElements ();
			// This message carries a single product and a single party, not lists.
			elements.Add(quotableProduct,1);
			elements.Add(party,1);
		}

		public QuotableProduct quotableProduct=new QuotableProduct();
		public Party party=new Party();

		public QuoteUpdated(){}
	}

	/// <summary>
	/// Summary description for RequestQuote.
	/// </summary>
	public class RequestQuote:RequestMessage
	{
		public override void InitElements()
		{
			base.InitElements ();
			// At least one product is required in a request; the parties list is optional.
			elements.Add(quotableProducts,1);
			elements.Add(parties,0);
		}

		public QuotableProducts quotableProducts=new QuotableProducts();
		public Parties parties=new Parties();

		public RequestQuote(){}
	}

	/// <summary>
	/// Summary description for RequestQuoteResponse.
	/// </summary>
	public class RequestQuoteResponse:ResponseMessage
	{
		public override void InitElements()
		{
			base.InitElements ();
			// The response carries general products rather than quotable ones, and requires a
			// parties list.
			elements.Add(products,1);
			elements.Add(parties,1);
		}

		public Products products=new Products();
		public Parties parties=new Parties();

		public RequestQuoteResponse(){}
	}
}
