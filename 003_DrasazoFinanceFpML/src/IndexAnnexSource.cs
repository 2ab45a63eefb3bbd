/*
 * Scheme-qualified element with the indexAnnexSourceScheme attribute and an inherited
 * innerTextMaxLength set to 20.
 */
namespace Drasazo.Finance.FpML
{
	// IndexAnnexSource

    public class IndexAnnexSource : FpMLElement
	{
        public override void InitElements()
        {
            base.InitElements();
            innerTextMaxLength = 20;
            attributes.Add("indexAnnexSourceScheme");
        }
	}
}
