/*
 * Wraps a required list of extension events as the only child of an extendible provision's
 * adjusted dates.
 */
using System.Security;

namespace Drasazo.Finance.FpML
{
	public class ExtendibleProvisionAdjustedDates:FpMLElement
	{
		public ExtensionEvents extensionEvents = new ExtensionEvents();

		public ExtendibleProvisionAdjustedDates():base()
		{
		}

		public override void InitElements()
		{
			base.InitElements();
			elements.Add(extensionEvents, 1);
		}
	}
}
