/*
 * A scheme-identified entity id; InitElements adds an entityIdScheme attribute matching the scheme
 * name given to the base constructor.
 */
namespace Drasazo.Finance.FpML
{
    public class EntityId : FpMLSchemeElement
    { // type="IdentifiedEntityId" 
        public EntityId()
            : base("entityIdScheme")
        {

        }

        public override void InitElements()
        {
            base.InitElements();

            FpMLSchemeAttribute scheme = new FpMLSchemeAttribute("entityIdScheme");
            attributes.Add(scheme);
        }

    }    // class EntityId
} // namespace Drasazo.Finance.FpML
