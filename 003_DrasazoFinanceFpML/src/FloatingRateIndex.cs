/*
 * A scheme-identified floating rate index that hides its description and adds a
 * floatingRateIndexScheme attribute. It is used both unnamed and under explicit tags such as
 * floatingRateIndex.
 */
namespace Drasazo.Finance.FpML
{
    public class FloatingRateIndex : FpMLSchemeElement
    {
        public FloatingRateIndex() : base("floatingRateIndexScheme")
        {
        }

        public FloatingRateIndex(string name)
            : base(name,"floatingRateIndexScheme")
        {
        }

        public override void InitElements()
        {
            base.InitElements();
            showDescription = false;
            FpMLSchemeAttribute scheme = new FpMLSchemeAttribute("floatingRateIndexScheme");
            attributes.Add(scheme);
        }


    }
}
