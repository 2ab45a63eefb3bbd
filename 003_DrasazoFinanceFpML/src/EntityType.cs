/*
 * Scheme-qualified FpML element that only adds the entityTypeScheme attribute.
 */
namespace Drasazo.Finance.FpML
{
	// EntityType

    public class EntityType : FpMLElement
	{
        public override void InitElements()
        {
            base.InitElements();
            attributes.Add("entityTypeScheme");
        }
	}
}
