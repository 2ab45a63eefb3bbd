using System.Xml;
namespace Drasazo.Finance.FpML
{
	/// <summary>
	/// QuotationCharacteristic Summary: 
	/// Defines the quotationCharacteristics corresponding to an actual quotation. 
	/// This structure type, and the values of the associated properties, is only relevant for reporting the terms of an actual quotation. 
	/// They cannot be, and should not be, used to specify what quotations are required. 
	/// To specify the requirements for a quotation, for example in a request for quote message, to quote method or to quotation rule, use quotationProfile description. 
	/// To specify the characteristics of a quotation s for an underlying asset use assetQuote. 
	/// Justification: 
	/// This structure is a core component of the FpML pricing structure. 
	/// Elements and Attributes: 
	/// quotationCharacteristics Describes the type of quotation (either remembered or implied) that corresponds to an independently reported actual quote. 
	/// measureType The type of 'measure' the quote refers to; e.g. a simple rate, a spread to a benchmark rate, a spread to a index etc. 
	/// quoteUnits The type of quotation, i.e. whether the quote is a rate or a spread. 
	/// side The side of the quote, denoting whether it is a "Bid", "Ask", "Mid" or "Both". 
	/// currency The currency that the rate or spread is quoted in. If this element is not specified then there is an implied obligation for the quotation provider to quote in the currency of the transaction or asset being quoted upon. 
	/// timing The point at which a quote is taken, in relation to the event associated with the actual valuation being performed. 
	/// (businessCenter|exchangeId) businessCenter when timing=CLOSE, the businessCenters element defines which exchange 'closing' time is relevant. 
	/// exchangeId when timing=CLOSE, the exchangeId element identifies the exchange id as per ISO 10383 "Codes for Exchanges and Market Identification (MIC)" 
	/// http://www.iso.ch/markets/index.html) which provides exchange id codes at two levels: MIC (Market Identifier Code) and OPOL (operating MIC). The link to the ISO web site provides more information about ISO 10383 implementation and codes. Currently this element is only valid for certain quotes type, for example quote types defined in FpML equity derivatives and commodity derivatives structures. 
	/// time The local time the quote was taken, if the quote was taken as at a particular time during a day, and is not a close (which is denoted by the timing element). 
	/// expiryTime The local time that the quote expires. 
	/// cashflow types The type of quotation provided for delta-1 products, i.e. funding, price raise, fix, etc. 
	///  </summary>
	public class QuotationCharacteristic : FpMLElement
	{
		/// <summary>
		/// Every characteristic is optional, the business-centre/exchange choice included.
		/// </summary>
		public AssetMeasureType measureType = new AssetMeasureType("measureType");
		public PriceQuoteUnits quoteUnits = new PriceQuoteUnits("quoteUnits");
		public FpMLEnum side = new FpMLEnum("side",typeof(QuotationSideEnum));
		public Currency currency = new Currency();
		public QuoteTiming timing = new QuoteTiming("timing");
		public FpMLChoice choiceSite = new FpMLChoice("choiceSite");		
		public BusinessCenter businessCenter = new BusinessCenter();
		public ExchangeId exchangeId = new ExchangeId();
		public FpMLDateTime time= new FpMLDateTime("time");
		public FpMLDateTime expiryTime =  new FpMLDateTime("expiryTime");
		public CashFlowType cashFlowType = new CashFlowType();

		/// <summary>
		/// The parameterless form uses the schema element name "quotationCharacteristics"; other
		/// containers pass their own tag through the named constructor.
		/// </summary>
		public QuotationCharacteristic():base("quotationCharacteristics")
		{
		}

		public QuotationCharacteristic(string name):base(name)
		{
		}


		public override void InitElements()
		{
			base.InitElements ();
			elements.Add(measureType,0); 
			elements.Add(quoteUnits,0); 
			elements.Add(side,0); 
			elements.Add(currency,0); 
			elements.Add(timing,0); 
			// Only one of businessCenter or exchangeId may appear, so both are grouped under one
			// choice instead of being added as separate elements.
			choiceSite.Add(businessCenter);
			choiceSite.Add(exchangeId);
			elements.Add(choiceSite,0); 
			elements.Add(time,0); 
			elements.Add(expiryTime,0); 
			elements.Add(cashFlowType,0); 
		}
	}

	/// <summary>
	/// BasicQuotation Summary: 
	/// Defines the FpML basic quotation structure. 
	/// Justification: 
	/// The FpML community has identified the need for a basic quotation structure within FpML. 
	/// Elements and Attributes: 
	/// BasicQuotation Defines a single quoted value on an Asset. 
	/// value The quotation value at which this Quote is denominated. 
	/// measureType The type of 'measure' the quote refers to; e.g. a simple rate, a spread to a benchmark rate, a spread to a index etc. 
	/// quoteUnits The type of quotation, i.e. whether the quote is a rate or a spread. 
	/// side The side of the quote, denoting whether it is a "Bid", "Ask", "Mid" or "Both". 
	/// currency The currency that the rate or spread is quoted in. If this element is not specified then there is an implied obligation for the quotation provider to quote in the currency of the transaction or asset being quoted upon. 
	/// timing The point at which a quote is taken, in relation to the event associated with the actual valuation being performed. 
	/// (businessCenter|exchangeId) businessCenter when timing=CLOSE, the businessCenters element defines which exchange 'closing' time is relevant. 
	/// exchangeId when timing=CLOSE, the exchangeId element identifies the exchange id as per ISO 10383 "Codes for Exchanges and Market Identification (MIC)" 
	/// http://www.iso.ch/markets/index.html) which provides exchange id codes at two levels: MIC (Market Identifier Code) and OPOL (operating MIC). The link to the ISO web site provides more information about ISO 10383 implementation and codes. Currently this element is only valid for certain quotes type, for example quote types defined in FpML equity derivatives and commodity derivatives structures. 
	/// time The local time the quote was taken, if the quote was taken as at a particular time during a day, and is not a close (which is denoted by the timing element). 
	/// expiryTime The local time that the quote expires. 
	/// cashflow types The type of quotation provided for delta-1 products, i.e. funding, price raise, fix, etc. 
	///  </summary>
	public class BasicQuotation : QuotationCharacteristic
	{
		public FpMLString value = new FpMLString("value");

		public BasicQuotation(string name):base(name)
		{
		}

		public override void InitElements()
		{
			base.InitElements ();
			// The value is inserted at position 0, after the base children have been registered,
			// so it is written before measureType and the other characteristics.
			elements.Insert(0,value); 
		}
	}


	/// <summary>
	/// CashFlowType Summary: 
	/// This element defines a type of cashflow.  Its value schema can be given by reference to an external URI. 
	/// Justification: 
	/// Supports the specification of information as explicit cashflows. 
	/// Elements and Attributes: 
	/// cashflowTypeScheme Defines a scheme which may be used to assign a type to a cashflow. An URI Reference may optionally given to identify a location at which the scheme is specified. 
	///  </summary>
	public class CashFlowType: FpMLSchemeElement
	{
		/// <summary>
		/// The scheme attribute name is passed here, and InitElements adds a separate optional
		/// "typeScheme" attribute.
		/// </summary>
		public CashFlowType():base("cashflowTypeScheme"){}
		public override void InitElements()
		{
			base.InitElements ();
			// Caps the cash-flow type text at 20 characters; this is set after base initialisation
			// so the base value does not replace it.
			this.innerTextMaxLength = 20;
			this.attributes.Add("typeScheme");
		}
	}


	/// <summary>
	/// PriceQuoteUnits Summary: 
	/// This element defines the units that are quoted. Typically it will be either rate for an interest rate or price for equity or commodity quotes.  Its value schema can be given by reference to an external URI. 
	/// Justification: 
	/// This element allows FpML users to define the units that asset prices are quoted in, for example, an interest rate like 3.75%, or an equity price like GBP335.50. 
	/// Elements and Attributes: 
	/// priceQuoteUnitsScheme Defines a scheme which may be used to assign a PriceQuoteUnits to an asset. An URI Reference may optionally be given to identify a location at which the scheme is specified 
	///  </summary>
	public class PriceQuoteUnits: FpMLSchemeElement
	{
		/// <summary>
		/// The scheme attribute is registered as optional, since attributes.Add is called without a
		/// minimum occurrence.
		/// </summary>
		public PriceQuoteUnits(string name):base(name,"priceQuoteUnitsScheme")
		{}

		public override void InitElements()
		{
			base.InitElements ();
			FpMLSchemeAttribute a = new FpMLSchemeAttribute("priceQuoteUnitsScheme");
			this.attributes.Add(a);
		}
	}


	/// <summary>
	/// PricingInputReference Summary: 
	/// Reference to an object that can be used as input to a pricing method. 
	/// The type of object identified is limited to those object types that may be used as a pricing input. 
	/// Justification: 
	/// Enable a generalized mechanism for referring to objects used as input to a QuotationRule. 
	/// Elements and Attributes: 
	/// PricingInputReference The input reference object identifier. 
	///  </summary>
	public class PricingInputReference: Reference
	{
		public PricingInputReference(){}
		public PricingInputReference(string name):base(name){}
	}

	public class QuotationCharacteristics:FpMLList
	{		
		/// <summary>
		/// By default, list items are read as QuotationCharacteristic under this tag name.
		/// </summary>
		public QuotationCharacteristics():base("quotationCharacteristics",typeof(QuotationCharacteristic)){}
		public QuotationCharacteristics(string name):base(name){}

		public override void InitElements()
		{
			base.InitElements ();
		}

		public new QuotationCharacteristic this[int index] 
		{ 
			get { return (QuotationCharacteristic)List[index]; }
			set { List[index]=value; }
		}

		public override int Add(System.Xml.XmlNode xn)
		{
			// Each parsed node becomes an item with the list's own tag name. A node that yields no
			// data is not stored and returns -1.
			QuotationCharacteristic characteristic = new QuotationCharacteristic(tagName);
			if (characteristic.ParseXml(xn)) 
			{
				hasData=true;
				return this.Add(characteristic);
			}
			return -1;
		}

		public int Add(QuotationCharacteristic value,int minOcc)
		{
			// Setting the minimum occurrence marks the list as having data, even when the item
			// itself is empty.
			value.minOccurs = minOcc;
			hasData=true;
			return this.Add(value);
		}
	}

	/// <summary>
	/// QuoteTiming Summary: 
	/// Enumerated definition of typical quoting timing values for asset measures. 
	/// May be extended to provide period-specific computation such as and "open+..." etc. 
	/// Justification: 
	/// Allows for the full specification of a QuotationCharacteristics structure. 
	/// Elements and Attributes: 
	/// QuoteTiming Restrict quote types to certain values. 
	/// quoteTimingScheme Defines scheme for quote timings. 
	///  </summary>
	public class QuoteTiming: FpMLSchemeElement
	{
		/// <summary>
		/// The scheme attribute name is passed to the base class and also registered as an optional
		/// attribute.
		/// </summary>
		public QuoteTiming(string name):base(name,"quoteTimingScheme"){}

		public override void InitElements()
		{
			base.InitElements();
			FpMLSchemeAttribute a = new FpMLSchemeAttribute("quoteTimingScheme");
			this.attributes.Add(a);
		}
	}

}
