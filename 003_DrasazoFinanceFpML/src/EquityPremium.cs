/*
 * Declares two building blocks of an equity option. The premium holds payer and receiver
 * references, a type, an amount, a date and pricing fields. The strike holds either a price or a
 * percentage, plus a currency. EquityOption's rules eqd-19 and eqd-20 read the premium's
 * paymentAmount, pricePerOption and percentageOfNotional.
 */
namespace Drasazo.Finance.FpML
{
    #region using directives


    #endregion

    #region class EquityPremium

    /// <summary>
    /// EquityPremium
    /// </summary>
    public class EquityPremium : FpMLElement
    {
        public Reference payerPartyReference = new Reference("payerPartyReference");
        public Reference receiverPartyReference = new Reference("receiverPartyReference");
        public FpMLEnum premiumType = new FpMLEnum("premiumType",typeof(PremiumTypeEnum));
        public Money paymentAmount = new Money("paymentAmount");
        public AdjustableDate paymentDate = new AdjustableDate("paymentDate");
        public FpMLBool swapPremium = new FpMLBool("swapPremium");
        /// <summary>
        /// Per-option price read by eqd-20 and multiplied there by numberOfOptions and
        /// optionEntitlement.
        /// </summary>
        public Money pricePerOption = new Money("pricePerOption");
        /// <summary>
        /// Multiplied by the notional in eqd-19; the code applies it as a plain factor, so 0.05
        /// yields five hundredths of the notional.
        /// </summary>
        public FpMLDecimal percentageOfNotional=new FpMLDecimal("percentageOfNotional");

        /// <summary>
        /// initElements
        /// </summary>
        public override void InitElements()
        {
            base.InitElements();
            elements.Add(payerPartyReference, 1);
            elements.Add(receiverPartyReference, 1);
            elements.Add(premiumType, 0);
            elements.Add(paymentAmount, 0);
            elements.Add(paymentDate, 0);
            elements.Add(swapPremium, 0);
            elements.Add(pricePerOption, 0);
            elements.Add(percentageOfNotional, 0);
        }
    }

    #endregion

    /// <summary>
    /// EquityStrike
    /// </summary>
    public class EquityStrike : FpMLElement
    {
        /// <summary>
        /// Holds strikePrice and strikePercentage as alternatives; only this container is
        /// registered in elements.
        /// </summary>
        protected FpMLChoice choiceStrike = new FpMLChoice("choiceStrike");
        public FpMLDecimal strikePrice = new FpMLDecimal("strikePrice");
        public FpMLDecimal strikePercentage = new FpMLDecimal("strikePercentage");
        public Currency currency=new Currency(); 
        public EquityStrike()
            : base()
        {
        }

        /// <summary>
        /// Named form, used for EquityOption's strike and for StrikeSpread's upperStrike.
        /// </summary>
        public EquityStrike(string name)
            : base(name)
        {
        }
        public override void InitElements()
        {
            base.InitElements();
            choiceStrike.Add(strikePrice);
            choiceStrike.Add(strikePercentage);
            elements.Add(choiceStrike, 1);
            elements.Add(currency, 0);      
        }
    }
}
