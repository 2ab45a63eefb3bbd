/*
 * Declares a scheme-qualified FpML element that only adds the additionalTermScheme attribute to
 * the inherited setup.
 */
namespace Drasazo.Finance.FpML
{
	// AdditionalTerm

    public class AdditionalTerm : FpMLElement
	{
        public override void InitElements()
        {
            base.InitElements();
            attributes.Add("additionalTermScheme");
        }
	}
}
