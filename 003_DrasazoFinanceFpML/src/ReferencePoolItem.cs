/*
 * One entry of a reference pool: a required constituent weight paired with a required reference
 * pair.
 */
using System.Xml.Schema;

using Drasazo.Finance;

namespace Drasazo.Finance.FpML{
public class ReferencePoolItem : FpMLElement {
	
	public ConstituentWeight	constituentWeight = new ConstituentWeight();
	public ReferencePair		referencePair = new ReferencePair();

	// Methods
	public override void InitElements()
	{
		base.InitElements();

		elements.Add(constituentWeight,1);
		elements.Add(referencePair,1);
	}

}
}  // End of namespace
