/*
 * Cash settlement of an FX trade: a currency under the tag settlementCurrency and a list of
 * fixings under the tag fixing, both added with argument 1.
 */
namespace Drasazo.Finance.FpML
{
    public class FxCashSettlement : FpMLElement
    {
        public FxCashSettlement()
            : base()
        {
        }

        public FxCashSettlement(string name)
            : base(name)
        {
        }


        public Currency settlementCurrency = new Currency("settlementCurrency");
        public FxFixings fixings = new FxFixings("fixing");


        public override void InitElements()
        {
            base.InitElements();
            elements.Add(settlementCurrency, 1);
            elements.Add(fixings, 1);
        }


    }
}
