/*
 * A scheme-qualified main publication value that adds its scheme attribute, mainPublicationScheme,
 * to its attributes during initialisation.
 */
using System.Security;

namespace Drasazo.Finance.FpML
{
	public class MainPublication:FpMLSchemeElement
	{

		public MainPublication():base("mainPublicationScheme")
		{
		}


		public override void InitElements()
		{
			base.InitElements();
			FpMLSchemeAttribute attr = new FpMLSchemeAttribute("mainPublicationScheme", "mainPublicationScheme");
			attributes.Add(attr);
		}
	}
}
