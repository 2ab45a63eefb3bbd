/*
 * Scheme-qualified element with the indexIdScheme attribute and innerTextMaxLength set to 20.
 */
namespace Drasazo.Finance.FpML
{
	// IndexId

    public class IndexId : FpMLElement
	{
        public override void InitElements()
        {
            base.InitElements();
            innerTextMaxLength = 20;
            attributes.Add("indexIdScheme");
        }
    }
}
