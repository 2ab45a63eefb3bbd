/*
 * A scheme-identified clearance system: the base gets the scheme name clearanceSystemScheme, and
 * InitElements adds a matching scheme attribute.
 */
namespace Drasazo.Finance.FpML
{
    public class ClearanceSystem : FpMLSchemeElement
    { // type="IdentifiedClearanceSystem" 
        public ClearanceSystem()
            : base("clearanceSystemScheme")
        {

        }

        public override void InitElements()
        {
            base.InitElements();
            FpMLSchemeAttribute scheme = new FpMLSchemeAttribute("clearanceSystemScheme");
            attributes.Add(scheme);
        }

    }    // class ClearanceSystem
} // namespace Drasazo.Finance.FpML
