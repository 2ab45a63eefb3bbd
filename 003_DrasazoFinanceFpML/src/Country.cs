/*
 * A scheme-identified country whose InitElements adds a countryScheme attribute, the same scheme
 * name passed to the base constructor.
 */
namespace Drasazo.Finance.FpML
{
    public class Country : FpMLSchemeElement
    { // type="IdentifiedCountry" 
        public Country()
            : base("countryScheme")
        {

        }

        public override void InitElements()
        {
            base.InitElements();

            FpMLSchemeAttribute scheme = new FpMLSchemeAttribute("countryScheme");
            attributes.Add(scheme);
        }

    }    // class Country
} // namespace Drasazo.Finance.FpML
