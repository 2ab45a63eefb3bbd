/*
 * A fixing is an FX spot rate source plus a quoted currency pair and a fixing date. Calling
 * base.InitElements first puts the source elements ahead of these two.
 */
namespace Drasazo.Finance.FpML
{
    public class FxFixing : FxSpotRateSource
    {
        public FxFixing()
            : base()
        {
        }

        public FxFixing(string name)
            : base(name)
        {
        }

        public QuotedCurrencyPair quotedCurrencyPair = new QuotedCurrencyPair();

        public FpMLDate fixingDate = new FpMLDate("fixingDate");

        public override void InitElements()
        {
            base.InitElements();

            elements.Add(quotedCurrencyPair, 1);
            elements.Add(fixingDate, 1);
        }

    }
}
