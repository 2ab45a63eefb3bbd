/*
 * A scheme-identified exchange id with an exchangeIdScheme attribute. The named constructor lets
 * it appear under another tag, as ExchangeIds does by passing its own tag name to each new item.
 */
namespace Drasazo.Finance.FpML
{
    public class ExchangeId : FpMLSchemeElement
    { // type="IdentifiedExchangeId" 


        public ExchangeId()
            : base("exchangeIdScheme")
        { }

        public ExchangeId(string name)
            : base(name, "exchangeIdScheme")
        {

        }

        public override void InitElements()
        {
            base.InitElements();

            FpMLSchemeAttribute scheme = new FpMLSchemeAttribute("exchangeIdScheme");
            attributes.Add(scheme);
        }
    }    // class ExchangeId
} // namespace Drasazo.Finance.FpML
