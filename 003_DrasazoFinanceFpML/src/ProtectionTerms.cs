/*
 * Holds protection terms: a required calculation amount plus optional credit events and
 * obligations.
 */
using System.Xml;
using System.Xml.Schema;

using Drasazo.Finance;

namespace Drasazo.Finance.FpML{
public class ProtectionTerms : FpMLElement {

	public Money		calculationAmount = new Money("calculationAmount");
	public CreditEvents	creditEvents = new CreditEvents();
	public Obligations	obligations = new Obligations();

	// Methods
	public override void InitElements()
	{
		base.InitElements();
	
		elements.Add(calculationAmount,1);
		elements.Add(creditEvents,0);
		elements.Add(obligations,0);
	}

	public override bool ParseXml(XmlNode xn)
	{
		// Parsing is left entirely to the base implementation.
		return base.ParseXml(xn);
	}

}
}  // End of namespace
