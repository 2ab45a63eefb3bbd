/*
 * Scheme-qualified element with the indexNameScheme attribute and innerTextMaxLength set to 20.
 */
namespace Drasazo.Finance.FpML
{
	// IndexName

    public class IndexName : FpMLElement
	{
        public override void InitElements()
        {
            base.InitElements();
            innerTextMaxLength = 20;
            attributes.Add("indexNameScheme");
        }
	}
}
