/*
 * Defines trade messages and the typed list used to report differences between trades. Apart from
 * BestFitTrade, TradeDifference and TradeDifferences, each class derives from RequestMessage,
 * ResponseMessage or NotificationMessage. Its InitElements calls the base version and then
 * registers its payload in order. The payloads take three shapes: a party trade identifier with
 * one party, a whole trade with the parties list, or trade identifiers with a party or parties.
 * TradeDifferences wraps FpMLList with accessors typed to TradeDifference, and BestFitTrade and
 * TradeMatched carry such a list.
 */
using System;
namespace Drasazo.Finance.FpML
{
	/// <summary>
	/// One candidate trade: its identifier, registered with flag 1, and the list of differences,
	/// registered with flag 0.
	/// </summary>
	public class BestFitTrade : FpMLElement{
		public TradeIdentifier tradeIdentifier = new TradeIdentifier();
		/// <summary>
		/// Built with the parameterless TradeDifferences constructor, so it takes the name
		/// tradeDifferences.
		/// </summary>
		public TradeDifferences differences = new TradeDifferences();


		 public override void InitElements()
		{
			base.InitElements();
			elements.Add(tradeIdentifier,1);
			elements.Add(differences,0);
		}
		
		public BestFitTrade()
		{
		}
	}

	/// <summary>
	/// Identifies the trade by one party's identifier and names that party, both at flag 1.
	/// CancelTradeMatch and ConfirmTrade register the same pair.
	/// </summary>
	public class CancelTradeConfirmation : RequestMessage	{
		public PartyTradeIdentifier partyTradeIdentifier = new PartyTradeIdentifier();
		public Party party = new Party();
		
		public override void InitElements()
		{
			base.InitElements();
			elements.Add(partyTradeIdentifier,1);
			elements.Add(party,1);
		}
		public CancelTradeConfirmation()	{
		}
		
	}
	
	public class CancelTradeMatch : RequestMessage{
		public PartyTradeIdentifier partyTradeIdentifier = new PartyTradeIdentifier();
		public Party party = new Party();
		
		public override void InitElements()
		{
			base.InitElements();
			elements.Add(partyTradeIdentifier,1);
			elements.Add(party,1);
		}
		
		public CancelTradeMatch()	{
		}
	}
	
	/// <summary>
	/// A response that names the trade by TradeIdentifier instead of PartyTradeIdentifier.
	/// TradeAlreadyMatched and TradeAlreadySubmitted share this layout.
	/// </summary>
	public class ConfirmationCancelled : ResponseMessage{
		public TradeIdentifier tradeIdentifier = new TradeIdentifier();
		public Party party = new Party();


		public override void InitElements()
		{
			base.InitElements();
			elements.Add(tradeIdentifier,1);
			elements.Add(party,1);
		}
		
		public ConfirmationCancelled()	{
		}
	}
	
	public class ConfirmTrade : RequestMessage	{
		public PartyTradeIdentifier partyTradeIdentifier = new PartyTradeIdentifier();
		public Party party = new Party();
		
		public override void InitElements()
		{
			base.InitElements();
			elements.Add(partyTradeIdentifier,1);
			elements.Add(party,1);
		}
		public ConfirmTrade()	{
		}
	}

	/// <summary>
	/// Carries the full Trade plus the Parties list, both at flag 1. The other modify, request,
	/// affirmation and confirmed messages repeat this layout and differ only in class name and base
	/// type.
	/// </summary>
	public class ModifyTradeConfirmation : RequestMessage{
		public Trade trade = new Trade();
		public Parties parties = new Parties();


		public override void InitElements()
		{
			base.InitElements();
			elements.Add(trade,1);
			elements.Add(parties,1);
		}
		
		public ModifyTradeConfirmation()	{
		}
		
	}
	
	public class ModifyTradeMatch : RequestMessage	{
		public Trade trade = new Trade();
		public Parties parties = new Parties();
		
		
		public override void InitElements()
		{
			base.InitElements();
			elements.Add(trade,1);
			elements.Add(parties,1);
		}
		
		
		public ModifyTradeMatch()	{
		}
		
	}
	
	public class RequestTradeConfirmation : RequestMessage	{
		public Trade trade = new Trade();
		public Parties parties = new Parties();
		
		
		public override void InitElements()
		{
			base.InitElements();
			elements.Add(trade,1);
			elements.Add(parties,1);
		}
		
		
		public RequestTradeConfirmation()	{
		}
		
	}	
	
	public class RequestTradeMatch : RequestMessage	{
		public Trade trade = new Trade();
		public Parties parties = new Parties();
		
		public override void InitElements()
		{
			base.InitElements();
			elements.Add(trade,1);
			elements.Add(parties,1);
		}
		
		public RequestTradeMatch()	{
		}
	}	
	
	/// <summary>
	/// The same trade-and-parties payload as the requests, but based on NotificationMessage.
	/// </summary>
	public class TradeAffirmation : NotificationMessage	{
		public Trade trade = new Trade();
		public Parties parties = new Parties();

		public override void InitElements()
		{
			base.InitElements();
			elements.Add(trade,1);
			elements.Add(parties,1);
		}
		public TradeAffirmation()	{
		}
	}
	
	/// <summary>
	/// Responds with a TradeIdentifiers list instead of a single identifier.
	/// </summary>
	public class TradeAffirmed : ResponseMessage{
		public TradeIdentifiers tradeIdentifiers = new TradeIdentifiers();
		public Parties parties = new Parties();

		public override void InitElements()
		{
			base.InitElements();
			elements.Add(tradeIdentifiers,1);
			elements.Add(parties,1);
		}
		
		public TradeAffirmed()	{
		}
	}
	
	public class TradeAlleged : NotificationMessage{
		public TradeIdentifier tradeIdentifier = new TradeIdentifier();
		/// <summary>
		/// The same TradeIdentifiers type under the name bestFitTradeId, registered with flag 0
		/// between the main identifier and the parties.
		/// </summary>
		public TradeIdentifiers bestFitTradeIds = new TradeIdentifiers("bestFitTradeId");
		public Parties parties = new Parties();


		public override void InitElements()
		{
			base.InitElements();
			elements.Add(tradeIdentifier,1);
			elements.Add(bestFitTradeIds,0);
			elements.Add(parties,1);
		}
		
		public TradeAlleged()	{
		}
		
	}
	
	public class TradeAlreadyMatched : ResponseMessage	{
		public TradeIdentifier tradeIdentifier = new TradeIdentifier();
		public Party party = new Party();


		public override void InitElements()
		{
			base.InitElements();
			elements.Add(tradeIdentifier,1);
			elements.Add(party,1);
		}
		public TradeAlreadyMatched()	{
		}
	}
	
	public class TradeAlreadySubmitted : ResponseMessage	{
		public TradeIdentifier tradeIdentifier = new TradeIdentifier();
		public Party party = new Party();


		public override void InitElements()
		{
			base.InitElements();
			elements.Add(tradeIdentifier,1);
			elements.Add(party,1);
		}
		public TradeAlreadySubmitted()	{
		}
	}
	
	public class TradeConfirmed : NotificationMessage{
		public Trade trade = new Trade();
		public Parties parties = new Parties();


		public override void InitElements()
		{
			base.InitElements();
			elements.Add(trade,1);
			elements.Add(parties,1);
		}
		
		public TradeConfirmed()	{
		}
	}
	
	/// <summary>
	/// A typed wrapper that hides FpMLList's untyped members behind TradeDifference overloads. Each
	/// call forwards to base.Add or to the underlying List.
	/// </summary>
	public class TradeDifferences : FpMLList{
			public new TradeDifference this[int index] {
			get {
				// The getter casts each stored item, so anything other than a TradeDifference that
				// was placed in List through the base type makes this indexer throw
				// InvalidCastException.
				return (TradeDifference)this.List[index];
			}
			set {
				this.List[index] = value;
			}
		}
		
		/// <summary>
		/// Returns the index that base.Add reports for the new item.
		/// </summary>
		public int Add(TradeDifference value) {
			return base.Add(value);
		}
		
		public int IndexOf(TradeDifference value) {
			return this.List.IndexOf(value);
		}
		
		public void Insert(int index, TradeDifference value) {
			this.List.Insert(index, value);
		}
		
		public void Remove(TradeDifference value)
		
		{
			List.Remove(value);
		}
		
		public new bool Contains(TradeDifference value)
		{
			return List.Contains(value);
		}
		
		
		/// <summary>
		/// The default constructor uses the name tradeDifferences and passes false to the base. The
		/// named constructor calls the base's one-argument form, as TradeMatched does with
		/// differences.
		/// </summary>
		public TradeDifferences() : base("tradeDifferences",false){
		}
		public TradeDifferences(string name): base(name){
		}
	}
	/// <summary>
	/// One reported difference: type and severity enums, the element name, a path and value for
	/// each side at flag 0, lists of missing and extra elements, and a message at flag 1.
	/// </summary>
	public class TradeDifference : FpMLElement	{
		public FpMLEnum differenceType = new FpMLEnum("differenceType",typeof(DifferenceTypeEnum));
		public FpMLEnum differenceSeverity = new FpMLEnum("differenceSeverity",typeof(DifferenceSeverityEnum));
		public FpMLString element = new FpMLString("element");
		public FpMLString basePath = new FpMLString("basePath");
		public FpMLString baseValue = new FpMLString("baseValue");
		public FpMLString otherPath = new FpMLString("otherPath");
		public FpMLString otherValue = new FpMLString("otherValue");
		public FpMLStrings missingElements = new FpMLStrings("missingElement");
		public FpMLStrings extraElements = new FpMLStrings("extraElement");
		public FpMLString message = new FpMLString("message");
		
		 public override void InitElements()
		{
			base.InitElements();
			elements.Add(differenceType,1);
			elements.Add(differenceSeverity,1);
			elements.Add(element,1);
			elements.Add(basePath,0);
			elements.Add(baseValue,0);
			elements.Add(otherPath,0);
			elements.Add(otherValue,0);
			elements.Add(missingElements,0);
			elements.Add(extraElements,0);
			elements.Add(message,1);
		}
		
		public TradeDifference()	{
		}
	}
	
	/// <summary>
	/// Reports matched trades with their identifiers, any differences under the name differences,
	/// and the parties.
	/// </summary>
	public class TradeMatched : NotificationMessage{
		public TradeIdentifiers tradeIdentifiers = new TradeIdentifiers();
		public TradeDifferences differences = new TradeDifferences("differences");
		public Parties parties = new Parties();
		
		
		public override void InitElements()
		{
			base.InitElements();
			elements.Add(tradeIdentifiers,1);
			elements.Add(differences,0);
			elements.Add(parties,1);
		}
		
		public TradeMatched()	{
		}
		
	}
	
	public class TradeMismatched : NotificationMessage	{
		public TradeIdentifier tradeIdentifier = new TradeIdentifier();
		public BestFitTrades bestFitTrades = new BestFitTrades();
		public Parties parties = new Parties();


		public override void InitElements()
		{
			base.InitElements();
			elements.Add(tradeIdentifier,1);
			// Uses the one-argument Add overload, so bestFitTrades gets the flag that the base
			// class gives by default.
			elements.Add(bestFitTrades);
			elements.Add(parties,1);
		}
		
		public TradeMismatched()	{
		}
		
	}
	
	public class TradeUnmatched : NotificationMessage
	{
		public TradeIdentifier tradeIdentifier = new TradeIdentifier();
		public BestFitTrades bestFitTrades = new BestFitTrades();
		public Parties parties = new Parties();
		
		
		public override void InitElements()
		{
			base.InitElements();
			elements.Add(tradeIdentifier,1);
			elements.Add(bestFitTrades,0);
			elements.Add(parties,1);
		}
		
		public TradeUnmatched()
		{
		}
	}
}
