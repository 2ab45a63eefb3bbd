/*
 * Wraps the list of cancellation events and adds it in the constructor rather than in an
 * InitElements override.
 */
using System.Xml.Serialization;

namespace Drasazo.Finance.FpML
{
 public class CancelableProvisionAdjustedDates : FpMLElement
    {
    public CancellationEvents cancellationEvents = new CancellationEvents();
	public CancelableProvisionAdjustedDates()
	{
        elements.Add(cancellationEvents, 1);
	}
    }
}
