/*
 * A scheme-identified entity name; InitElements adds an entityNameScheme attribute matching the
 * scheme name given to the base constructor.
 */
namespace Drasazo.Finance.FpML
{
    public class EntityName : FpMLSchemeElement
    { // type="IdentifiedEntityName" 
        public EntityName()
            : base("entityNameScheme")
        {

        }

        public override void InitElements()
        {
            base.InitElements();

            FpMLSchemeAttribute scheme = new FpMLSchemeAttribute("entityNameScheme");
            attributes.Add(scheme);
        }

    }    // class EntityName
} // namespace Drasazo.Finance.FpML
