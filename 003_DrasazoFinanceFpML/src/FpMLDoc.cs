/*
 * Represents the root FpML element of a message. The constructor maps a document type name to a
 * concrete document subclass, adds it to elements and writes the name into the xsi:type attribute.
 * InitElements presets the version, namespace and schema-location attributes. The root reports
 * itself as its own parent and rootDocument, and resets the shared HTML indent when its header is
 * rendered. Validate checks that buyer, seller and calculation agent references point at existing
 * ids.
 */
using System.Xml;

namespace Drasazo.Finance.FpML
{
	public class FpMLDoc : FpMLElement
	{
	/// <summary>
	/// Attribute objects registered in InitElements; xmlnsdsig is added there without text or
	/// hasData, unlike the others.
	/// </summary>
	private	FpMLAttribute	version = new FpMLAttribute("version");	
	private	FpMLAttribute	xmlns = new FpMLAttribute("xmlns");	
	private	FpMLAttribute	xmlnsxsi = new FpMLAttribute("xmlns:xsi");	
	private	FpMLAttribute	xsischema = new FpMLAttribute("xsi:schemaLocation");	
	private	FpMLAttribute	xsitype = new FpMLAttribute("xsi:type");
	private	FpMLAttribute	xmlnsdsig = new FpMLAttribute("xmlns:dsig");
		public MessageHeader			header = new MessageHeader				("header");
		public Document		document;

		/// <summary>
		/// Type name passed to the constructor; it selects the document subclass and becomes the
		/// xsi:type value.
		/// </summary>
		public string docType = "";
		/// <summary>
		/// Without an argument the root wraps a DataDocument.
		/// </summary>
		public FpMLDoc() : this( "DataDocument" )
		{
		}
		/// <summary>
		/// The tag name is always FpML; the type string only picks the child class. For example,
		/// "TradeConfirmed" creates a TradeConfirmed document and sets xsi:type to TradeConfirmed.
		/// Matching is exact and case-sensitive, so "tradeconfirmed" falls to the default branch.
		/// </summary>
		public FpMLDoc( string type ) : base( "FpML" )
		{
			docType = type;
			switch (docType)
			{
				case "DataDocument":
					document = new DataDocument();
					break;
				case "ValuationDocument":
					document = new ValuationDocument();
					break;
				case "AllocationAmended":
					document = new AllocationAmended();
					break;
				case "AllocationCancelled":
					document = new AllocationCancelled();
					break;
				case "AllocationCreated":
					document = new AllocationCreated();
					break;
				case "AmendmentConfirmed":
					document = new AmendmentConfirmed();
					break;
				case "CreditEventNotification":
					document = new CreditEventNotification();
					break;
				case "IncreaseConfirmed":
					document = new IncreaseConfirmed();
					break;
				case "MessageAccepted":
					document = new MessageAccepted();
					break;
				case "MessageRejected":
					document = new MessageRejected();
					break;
				case "NovationAlleged":
					document = new NovationAlleged();
					break;
				case "NovationConfirmed":
					document = new NovationConfirmed();
					break;
				case "NovationMatched":
					document = new NovationMatched();
					break;
				case "NovationStatusNotification":
					document = new NovationStatusNotification();
					break;
				case "PositionReport":
					document = new PositionReport();
					break;
				case "TerminationConfirmed":
					document = new TerminationConfirmed();
					break;
				case "TradeAffirmation":
					document = new TradeAffirmation();
					break;
				case "TradeAlleged":
					document = new TradeAlleged();
					break;
				case "TradeAmended":
					document = new TradeAmended();
					break;
				case "TradeCancelled":
					document = new TradeCancelled();
					break;
				case "TradeConfirmed":
					document = new TradeConfirmed();
					break;
				case "TradeCreated":
					document = new TradeCreated();
					break;
				case "TradeMatched":
					document = new TradeMatched();
					break;
				case "TradeMismatched":
					document = new TradeMismatched();
					break;
				case "TradeNovated":
					document = new TradeNovated();
					break;
				case "TradeUnmatched":
					document = new TradeUnmatched();
					break;
				case "ValuationReport":
					document = new ValuationReport();
					break;
				case "CancelTradeConfirmation":
					document = new CancelTradeConfirmation();
					break;
				case "CancelTradeMatch":
					document = new CancelTradeMatch();
					break;
				case "ConfirmTrade":
					document = new ConfirmTrade();
					break;
				case "ModifyTradeConfirmation":
					document = new ModifyTradeConfirmation();
					break;
				case "ModifyTradeMatch":
					document = new ModifyTradeMatch();
					break;
				case "NovateTrade":
					document = new NovateTrade();
					break;
				case "NovationConsentRequest":
					document = new NovationConsentRequest();
					break;
				case "RequestAllocation":
					document = new RequestAllocation();
					break;
				case "RequestAmendmentConfirmation":
					document = new RequestAmendmentConfirmation();
					break;
				case "RequestIncreaseConfirmation":
					document = new RequestIncreaseConfirmation();
					break;
				case "RequestNovationConfirmation":
					document = new RequestNovationConfirmation();
					break;
				case "RequestQuote":
					document = new RequestQuote();
					break;
				case "RequestTerminationConfirmation":
					document = new RequestTerminationConfirmation();
					break;
				case "RequestTradeConfirmation":
					document = new RequestTradeConfirmation();
					break;
				case "RequestTradeMatch":
					document = new RequestTradeMatch();
					break;
				case "RequestTradeStatus":
					document = new RequestTradeStatus();
					break;
				case "RequestValuationReport":
					document = new RequestValuationReport();
					break;
				case "TradeAmendmentRequest":
					document = new TradeAmendmentRequest();
					break;
				case "TradeIncreaseRequest":
					document = new TradeIncreaseRequest();
					break;
				case "TradeTerminationRequest":
					document = new TradeTerminationRequest();
					break;
				case "AcceptQuote":
					document = new AcceptQuote();
					break;
				case "ConfirmationCancelled":
					document = new ConfirmationCancelled();
					break;
				case "NovationConsentGranted":
					document = new NovationConsentGranted();
					break;
				case "NovationConsentRefused":
					document = new NovationConsentRefused();
					break;
				case "QuoteAcceptanceConfirmed":
					document = new QuoteAcceptanceConfirmed();
					break;
				case "QuoteAlreadyExpired":
					document = new QuoteAlreadyExpired();
					break;
				case "QuoteUpdated":
					document = new QuoteUpdated();
					break;
				case "RequestQuoteResponse":
					document = new RequestQuoteResponse();
					break;
				case "TradeAffirmed":
					document = new TradeAffirmed();
					break;
				case "TradeAlreadyMatched":
					document = new TradeAlreadyMatched();
					break;
				case "TradeAlreadySubmitted":
					document = new TradeAlreadySubmitted();
					break;
				case "TradeAmendmentResponse":
					document = new TradeAmendmentResponse();
					break;
				case "TradeIncreaseResponse":
					document = new TradeIncreaseResponse();
					break;
				case "TradeNotFound":
					document = new TradeNotFound();
					break;
				case "TradeStatus":
					document = new TradeStatus();
					break;
				case "TradeTerminationResponse":
					document = new TradeTerminationResponse();
					break;
				// Unknown names still produce a DataDocument, so the root has a child. A throwaway
				// XmlDocument holding an empty element named after the type supplies the node
				// ParseError takes. A type that is not a valid XML name, such as one containing
				// spaces, makes LoadXml throw an XmlException before ParseError runs.
				default:
					document = new DataDocument();
					XmlDocument d = new XmlDocument();
					d.LoadXml( "<" + docType + "/>" );
					XmlNode n = d.ChildNodes[0];
					ParseError( this, n, "No matching document type: " + docType );
					break;
			}
			// The chosen document is flagged as holding data and added with the value 1, so it
			// counts as present even before any XML is parsed.
			document.hasData = true;
			// xsi:type is set again here because docType receives its value only in this
			// constructor body. InitElements also copies docType, and if it ran earlier it would
			// have seen the initial empty string.
			elements.Add( document, 1 );		xsitype.innerText = docType;
			// The root and its element list both take a minOccurs of 1.
			minOccurs = 1;	
			elements.minOccurs = 1;		}
		/// <summary>
		/// Lookups of rootDocument end here, since the root returns itself.
		/// </summary>
		public override FpMLDoc rootDocument
		{
			get
			{
				return this;
			}
		}
		/// <summary>
		/// The root is its own parent: the getter returns this, and the setter ignores the assigned
		/// value and stores this instead.
		/// </summary>
		public override FpMLElementBase parent 
		{
			get
			{
				return this;
			}
			set
			{
				m_parent = this;
			}
		}		
		public override string ToXml( )
		{
			return base.ToXml();		}
		/// <summary>
		/// Clearing the root keeps it and its element list marked as holding data; only the
		/// children are cleared, with requiredDefault passed on.
		/// </summary>
		public override void ClearData(string requiredDefault)
		{
			hasData = true;
			elements.hasData = true;
			elements.ClearData(requiredDefault);		}
		/// <summary>
		/// Sets parent to itself, which the parent setter enforces anyway. It then presets the 4-2
		/// version, default namespace, xsi namespace and schema location, flags each with hasData,
		/// and gives xsi:type the current docType.
		/// </summary>
		public override void InitElements()
		{
			base.InitElements();	
			parent = this;	
			// innerTextMaxLength of 50 is set on four of the six attributes; version and
			// xmlns:dsig keep whatever default they have.
			xmlns.innerTextMaxLength = 50;
			xmlnsxsi.innerTextMaxLength = 50;
			xsischema.innerTextMaxLength = 50;
			xsitype.innerTextMaxLength = 50;

			version.innerText = "4-2";
			xsitype.innerText = docType;
			xmlnsxsi.innerText = "http://www.w3.org/2001/XMLSchema-instance";
			xsischema.innerText = "http://www.fpml.org/2005/FpML-4-2 ../fpml-main-4-2.xsd http://www.w3.org/2000/09/xmldsig# xmldsig-core-schema.xsd";
			xmlns.innerText = "http://www.fpml.org/2005/FpML-4-2";
			version.hasData = true;
			xsitype.hasData = true;
			xmlnsxsi.hasData = true;
			xsischema.hasData = true;
			xmlns.hasData = true;

			attributes.Add( version );
			attributes.Add( xmlns );
			attributes.Add( xmlnsdsig );
			attributes.Add( xmlnsxsi );
			attributes.Add( xsischema );
			attributes.Add( xsitype );		}
	/// <summary>
	/// Reading the header resets the static FpMLBase.indentHTML, shared by all instances, to 0, so
	/// each rendering of a root starts unindented; the footer closes the table opened here.
	/// </summary>
	protected override string htmlHeader
	{
		get
		{
			FpMLBase.indentHTML = 0;
			return "<table>";
		}
	}
	protected override string htmlFooter
	{
		get
		{
			return "</table>";
		}
	}	//=======================
	// Validation
	//=======================
		public override bool Validate()
		{			if (!CheckRequired()) return false;		if (!hasData) return true;		bool allPassed = true;		bool rulePassed = true;		string msg = "";		string ruleID = "";		FpMLBases parties = SelectElements("//party");		FpMLBases tradeSides = SelectElements("//tradeSide");		FpMLBases buyers = SelectElements("//buyerPartyReference");		FpMLBases sellers = SelectElements("//sellerPartyReference");		FpMLBases agents = SelectElements("calculationAgentPartyReference");		ruleID = "shared-12";		rulePassed = true;		if (buyers.Count==0)		{			rulePassed = true;			msg = "No buyerPartyReference exists.";		}		else		{			foreach (Reference r in buyers)			{				if (r.hasData)				{					rulePassed = false;					foreach (FpMLElementBase el in parties)					{						if (el.attributes.ContainsKey("id"))						{							string id = el.GetAttribute("id").innerText;							if (id==(string)r.GetAttribute("href"))							{								rulePassed = true;								msg = "buyerPartyReference/@href = party/@id (" + id + ")";							}						}					}					if (!rulePassed)					{						foreach (FpMLElementBase el in tradeSides)						{							string id = el.GetAttribute("id").innerText;							if (id==(string)r.GetAttribute("href"))							{								rulePassed = true;								msg = "buyerPartyReference/@href = tradeSide/@id (" + id + ")";							}						}						if (!rulePassed)						{							rulePassed = false;							msg = "buyerPartyReference/@href (" + r.GetAttribute("href").innerText + ") is not found in any party/@id or tradeSide/@id";							break;						}					}				}			}		}		ValidateResult(ruleID, rulePassed, msg);allPassed &= rulePassed;		msg = "";		ruleID = "shared-13";		rulePassed = true;		if (sellers.Count==0)		{			rulePassed = true;			msg = "No sellerPartyReference exists.";		}		else		{			foreach (Reference r in sellers)			{				if (r.hasData)				{					rulePassed = false;					foreach (FpMLElementBase el in parties)					{						if (el.attributes.ContainsKey("id"))						{							string id = el.GetAttribute("id").innerText;							if (id==(string)r.GetAttribute("href"))							{								rulePassed = true;								msg = "sellerPartyReference/@href = party/@id (" + id + ")";							}						}					}					if (!rulePassed)					{						foreach (FpMLElementBase el in tradeSides)						{							string id = el.GetAttribute("id").innerText;							if (id==(string)r.GetAttribute("href"))							{								rulePassed = true;								msg = "sellerPartyReference/@href = tradeSide/@id (" + id + ")";							}						}						if (!rulePassed)						{							rulePassed = false;							msg = "sellerPartyReference/@href (" + r.GetAttribute("href").innerText + ") is not found in any party/@id or tradeSide/@id";							break;						}					}				}			}		}		ValidateResult(ruleID, rulePassed, msg);allPassed &= rulePassed;		msg = "";		ruleID = "shared-14";		rulePassed = true;		if (agents.Count==0)		{			rulePassed = true;			msg = "No calculationAgentPartyReference exists.";		}		else		{			foreach (Reference r in agents)			{				if (r.hasData)				{					rulePassed = false;					foreach (FpMLElementBase el in parties)					{						FpMLAttribute id = el.GetAttribute("id");						if (id.hasData)						{							string v = el.GetAttribute("id").innerText;							if (v==(string)r.GetAttribute("href"))							{								rulePassed = true;								msg = "calculationAgentPartyReference/@href = party/@id (" + v + ")";							}						}					}					if (!rulePassed)					{						rulePassed = false;						msg = "calculationAgentPartyReference/@href (" + r.GetAttribute("href").innerText + ") is not found in any party/@id or tradeSide/@id";						break;					}				}			}		}		ValidateResult(ruleID, rulePassed, msg);allPassed &= rulePassed;		msg = "";		
			// Validate above: a failing CheckRequired returns false at once, and a root without
			// data passes. Rules shared-12 and shared-13 check each buyerPartyReference and
			// sellerPartyReference that has data. Its href must equal the id of some party
			// carrying an id attribute, or else some tradeSide id, and the first unmatched
			// reference stops the loop with a failure message. For example, href "partyA" passes
			// when a party has id "partyA". Rule shared-14 checks calculationAgentPartyReference
			// hrefs against party ids only. Each rule passes when no such references exist, and &
			// keeps base.Validate running after failures.
			return (allPassed & base.Validate());		}
	}}
