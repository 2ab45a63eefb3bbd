/*
 * A scheme element whose constructor passes its scheme name to the base. Its InitElements also
 * adds a scheme attribute built with that same name for both arguments.
 */
namespace Drasazo.Finance.FpML
{
    public class SettlementRateOption : FpMLSchemeElement
    {
        public SettlementRateOption() : base("settlementRateOptionScheme") { }


        public override void InitElements()
        {
            base.InitElements();

            FpMLSchemeAttribute schAt = new FpMLSchemeAttribute("settlementRateOptionScheme", "settlementRateOptionScheme");
            attributes.Add(schAt);


        }



    }
}
