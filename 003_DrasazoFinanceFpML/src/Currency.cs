/*
 * A scheme-identified currency carrying a currencyScheme attribute. The named constructor lets the
 * same type serve under other tags, such as settlementCurrency in FxCashSettlement. ParseXml only
 * delegates to the base.
 */
namespace Drasazo.Finance.FpML
{
    using System.Xml;


    public class Currency : FpMLSchemeElement
    { // type="IdentifiedCurrency" 


        public Currency()
            : base("currencyScheme")
        { }

        public Currency(string name)
            : base(name, "currencyScheme")
        {

        }

        public override void InitElements()
        {
            base.InitElements();

            FpMLSchemeAttribute scheme = new FpMLSchemeAttribute("currencyScheme");
            attributes.Add(scheme);
        }


        public override bool ParseXml(XmlNode xn)
        {
            return base.ParseXml(xn);
        }
    }    // class Currency
} // namespace Drasazo.Finance.FpML
