using System;

using Drasazo.Finance.FpML;

namespace Drasazo.Finance.FpML
{
	public class AffectedTransactions : FpMLElement {
		/// <summary>
		/// Groups the two alternatives, a full trade or a reference to one, as a single child.
		/// </summary>
		public FpMLChoice    choiceTransaction = new FpMLChoice("choiceTransaction");
		public Trade		 trade = new Trade();
		public PartyTradeIdentifiers tradeReference = new PartyTradeIdentifiers("tradeReference");
		
		public AffectedTransactions() : base("affectedTransactions") {
		}
		public override void InitElements() {
			// Runs first so the inherited children precede the choice in elements.
			base.InitElements();
			choiceTransaction.Add(trade);
			choiceTransaction.Add(tradeReference);

			// add these last
			elements.Add(choiceTransaction);
		}
	}
	public class Event : FpMLElement {
		public EventId eventId = new EventId();

		public Event() {
		}
		public Event(string name) : base(name) {
		}

		/// <summary>
		/// eventId is appended after FpMLElement's setup, so it is the first child of every event
		/// type.
		/// </summary>
		public override void InitElements() {
			base.InitElements();
			elements.Add(eventId);
		}
	}
	// Novation
	public class Novation : Event {
		public Reference transferor = new Reference("transferor");
		public Reference transferee = new Reference("transferee");
		public Reference remainingParty = new Reference("remainingParty");
		public Reference otherRemainingParty = new Reference("otherRemainingParty");
		public FpMLDate   novationDate = new FpMLDate("novationDate");
		public FpMLDate   novationTradeDate = new FpMLDate("novationTradeDate");
		public FpMLChoice choiceAmount = new FpMLChoice("choiceAmount");
		public Money		novatedAmount = new Money("novatedAmount");
		public FpMLDecimal  novatedNumberOfOptions = new FpMLDecimal("novatedNumberOfOptions");
		public FpMLBool	  fullFirstCalculationPeriod = new FpMLBool("fullFirstCalculationPeriod");
		public FirstPeriodStartDate firstPeriodStartDate = new FirstPeriodStartDate();
		public Empty		nonReliance = new Empty("nonReliance");
		public CreditDerivativesNotices creditDerivativesNotices = new CreditDerivativesNotices();
		public ContractualDefinitions contractualDefinitions = new ContractualDefinitions();
		public ContractualSupplement  contractualSupplement = new ContractualSupplement();
		public Payment	payment = new Payment();
	

		public Novation() {
		}
		public Novation(string name) : base(name) {}
		/// <summary>
		/// Children follow Event's eventId in this order; novatedAmount and novatedNumberOfOptions
		/// are alternatives held in choiceAmount, which is added as one child.
		/// </summary>
		public override void InitElements() {
			base.InitElements();
			elements.Add(transferor);
			elements.Add(transferee);
			elements.Add(remainingParty);
			elements.Add(otherRemainingParty);
			elements.Add(novationDate);
			elements.Add(novationTradeDate);

			choiceAmount.Add(novatedAmount);
			choiceAmount.Add(novatedNumberOfOptions);

			elements.Add(choiceAmount, 1);
			elements.Add(fullFirstCalculationPeriod);
			elements.Add(firstPeriodStartDate);
			elements.Add(nonReliance);
			elements.Add(creditDerivativesNotices);
			elements.Add(contractualDefinitions);
			elements.Add(contractualSupplement);
			elements.Add(payment);
		}
	}

	// AllegedNovationAgreement
	public class AllegedNovationAgreement : Novation {
		public EventIds				  eventIds	     = new EventIds();              
		
		public AllegedNovationAgreement() {
		}
		public AllegedNovationAgreement(string name) : base(name) {}
		/// <summary>
		/// eventIds is added after every child the Novation override has appended.
		/// </summary>
		public override void InitElements() {
			base.InitElements();
			elements.Add(eventIds,0);
		}
	}

	// Document
	public class Document : FpMLElement {
		/// <summary>
		/// An empty tag name means ToXml writes no wrapping tag for the document, only its
		/// attributes and children.
		/// </summary>
		public Document() : base("") {}
	}
	public class Message : Document {
		/// <summary>
		/// Names the FpMLDoc after the unqualified message type, e.g. "AllocationCreated", and
		/// points it at this message.
		/// </summary>
		public FpMLDoc ToDocument() {
			FpMLDoc doc = new FpMLDoc(this.GetType().ToString().Replace("Drasazo.Finance.FpML.",""));
			doc.document = this;
			return doc;
		}
        public MessageHeader header = new MessageHeader("header");
        public Validations validations = new Validations();
        public Message() {}
        public override void InitElements() {
            base.InitElements();
            // header is the Message field; a message type that declares its own header sets this
            // field to it first, so the header added here is the one callers fill.
            elements.Add(header, 1);
            elements.Add(validations, 0);
        }
    }
    public class NotificationMessage : Message {
        public override void InitElements() {
            // Runs before Message.InitElements so that the header added there is the
            // NotificationMessageHeader; this class's field initializer has already run when the
            // base constructor calls InitElements.
            base.header = header;
            base.InitElements();
        }
        public NotificationMessageHeader header = new NotificationMessageHeader("header");

        public NotificationMessage() {}
    }
    public class AllocationAmended : NotificationMessage {
        public override void InitElements() {
            // NotificationMessage's override has already added header and validations before these
            // two.
            base.InitElements();
            elements.Add(amendments, 1);
            elements.Add(parties, 1);
        }
        /// <summary>
        /// The child is tagged "amendment", though the field is named amendments.
        /// </summary>
        public TradeAmendments amendments = new TradeAmendments("amendment");
        public Parties parties = new Parties();

        public AllocationAmended () {}
    }
    public class AllocationCancelled : NotificationMessage {
        public override void InitElements() {
            base.InitElements();
            // Either a full trade or a partyTradeIdentifier identifies the cancelled allocation,
            // grouped in choiceTrade.
            choiceTrade.Add(trade);
            choiceTrade.Add(partyTradeIdentifier);
            elements.Add(choiceTrade, 1);
            elements.Add(parties, 1);
        }
        public FpMLChoice choiceTrade = new FpMLChoice("choiceTrade");
        public Trade trade = new Trade();
        public PartyTradeIdentifier partyTradeIdentifier = new PartyTradeIdentifier();
        public Parties parties = new Parties();

        public AllocationCancelled () {}
    }
    public class AllocationCreated : NotificationMessage {
        public override void InitElements() {
            base.InitElements();
            elements.Add(trades, 1);
            elements.Add(parties, 1);
        }
        public Trades trades = new Trades();
        public Parties parties = new Parties();
        public AllocationCreated () {}
    }
    public class Amendment : Event {
		public override void InitElements() {
			base.InitElements();
			elements.Add(trade, 1);
			elements.Add(amendmentTradeDate, 1);
			elements.Add(amendmentEffectiveDate, 1);
			elements.Add(payment,0);
		}

		/// <summary>
		/// Declared after InitElements but already set when it runs, since field initializers
		/// precede the base constructor call.
		/// </summary>
		public Trade trade = new Trade();
		public FpMLDate amendmentTradeDate = new FpMLDate("amendmentTradeDate");
		public FpMLDate amendmentEffectiveDate = new FpMLDate("amendmentEffectiveDate");
		public Payment payment = new Payment();
		public Amendment() {}
	}
    public class AmendmentConfirmed : NotificationMessage {
        public override void InitElements() {
            base.InitElements();
            elements.Add(amendment, 1);
            elements.Add(parties, 1);
        }
        public Amendment amendment = new Amendment();
        public Parties parties = new Parties();

        public AmendmentConfirmed() {}
    }
    public class CreditEvent : Event {
		/// <summary>
		/// There is no parameterless constructor, so every derived credit event must pass a tag
		/// name.
		/// </summary>
		public CreditEvent(string name) : base(name) {}
		public override void InitElements() {
			base.InitElements();
			attributes.Add("none");
		}
	}
	public class BankruptcyEvent  : CreditEvent {		
		public BankruptcyEvent(string name) : base(name) {}
		public override void InitElements() {
			base.InitElements();
		}
	}

	// Novations
	public class ConfirmedNovationAgreement : Novation {
		public ConfirmedNovationAgreement() {}
		public ConfirmedNovationAgreement(string name) : base(name) {}
	}
	public class ConsentGrantedNovationAgreement : Novation {
		public ConsentGrantedNovationAgreement() {}
		public ConsentGrantedNovationAgreement(string name) : base(name) {}
		public override void InitElements() {
			base.InitElements();
		}
	}
	public class ConsentRefusedNovationAgreement : Novation {
		public ConsentRefusedNovationAgreement() {}
		public ConsentRefusedNovationAgreement(string name) : base(name) {}
		public override void InitElements() {
			base.InitElements();
		}	
	}
	public class ConsentRequestNovationAgreement : Novation {
		public ConsentRequestNovationAgreement() {}
		public ConsentRequestNovationAgreement(string name) : base(name) {}
		public override void InitElements() {
			base.InitElements();
		}	
	}
	public class CreditDerivativesNotices : FpMLElement {
		public FpMLBool creditEvent = new FpMLBool("creditEvent");
		public FpMLBool publiclyAvailableInformation = new FpMLBool("publiclyAvailableInformation");
		public FpMLBool physicalSettlement = new FpMLBool("physicalSettlement");
		public CreditDerivativesNotices() {}

		/// <summary>
		/// The three flags are appended in this order after eventId-free FpMLElement setup, each as
		/// its own FpMLBool child.
		/// </summary>
		public override void InitElements() {
			base.InitElements();
			elements.Add(creditEvent, 1);
			elements.Add(publiclyAvailableInformation, 1);
			elements.Add(physicalSettlement, 1);
		}
	}

}
