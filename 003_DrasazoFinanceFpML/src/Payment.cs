/*
 * Describes a single payment as a set of child elements: payer and receiver references, amount,
 * dates, payment type, settlement details, discount factor and present value. InitElements adds an
 * href attribute and registers the nine children in a fixed order, marking only the first three
 * with 1. The adjusted date uses IdentifiedDate, so it also carries its own id attribute.
 */
namespace Drasazo.Finance.FpML
{
	/// <summary>
	/// 
	/// </summary>
	public class Payment : FpMLElement
	{
		/// <summary>
		/// 
		/// </summary>
		public Reference payerPartyReference = new Reference("payerPartyReference");
		/// <summary>
		/// 
		/// </summary>
		public Reference receiverPartyReference = new Reference("receiverPartyReference");
		/// <summary>
		/// 
		/// </summary>
		public Money paymentAmount = new Money("paymentAmount");
		/// <summary>
		/// 
		/// </summary>
		public AdjustableDate paymentDate = new AdjustableDate("paymentDate");
		/// <summary>
		/// 
		/// </summary>
		public IdentifiedDate adjustedPaymentDate = new IdentifiedDate("adjustedPaymentDate");
		/// <summary>
		/// 
		/// </summary>
		public PaymentType paymentType = new PaymentType();
		/// <summary>
		/// 
		/// </summary>
		public SettlementInformation settlementInformation = new SettlementInformation();
		/// <summary>
		/// 
		/// </summary>
		public FpMLDecimal discountFactor = new FpMLDecimal("discountFactor");
		/// <summary>
		/// 
		/// </summary>
		public Money presentValueAmount = new Money("presentValueAmount");
		/// <summary>
		/// 
		/// </summary>
		public Payment() : base()
		{}
		/// <summary>
		/// 
		/// </summary>
		/// <param name="name"></param>
		public Payment(string name) : base(name)
		{}
		/// <summary>
		/// 
		/// </summary>
		public override void InitElements()
		{
			base.InitElements();
			// The payment itself can point elsewhere through href; no id attribute is added here.
			attributes.Add("href");
			// Payer, receiver and amount are the only children marked 1; each reference carries
			// its own href added with 1 by Reference.
			elements.Add(payerPartyReference, 1);
			elements.Add(receiverPartyReference, 1);
			elements.Add(paymentAmount, 1);
			// The remaining six children carry no flag, and their Add order fixes their position
			// in elements.
			elements.Add(paymentDate);
			elements.Add(adjustedPaymentDate);
			elements.Add(paymentType );
			// Settlement details hold a choice between a standard style and a full instruction.
			elements.Add(settlementInformation);
			elements.Add(discountFactor);
			elements.Add(presentValueAmount);
		}

	} // Payment
} // Drasazo.Finance.FpML
