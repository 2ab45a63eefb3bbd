/*
 * Pairs a reference entity with either one reference obligation or an explicit no-obligation
 * marker, plus a required entity type.
 */
using System.Xml.Schema;

using Drasazo.Finance;

namespace Drasazo.Finance.FpML{
public class ReferencePair : FpMLElement {
	
	public LegalEntity	referenceEntity = new LegalEntity("referenceEntity");
	public FpMLChoice	choiceObligation = new FpMLChoice("choiceObligation");
	public ReferenceObligation	referenceObligation = new ReferenceObligation();
	public Empty		noReferenceObligation = new Empty("noReferenceObligation");
	public EntityType	entityType = new EntityType();

	// Methods
	public override void InitElements()
	{
		base.InitElements();
		
		elements.Add(referenceEntity,1);
		
		// Choice
		choiceObligation.Add(referenceObligation);
		// Unlike ReferenceInformation, this holds a single ReferenceObligation rather than a list,
		// and it has no unknown-obligation option.
		choiceObligation.Add(noReferenceObligation);
		
		elements.Add(choiceObligation,1);
		
		elements.Add(entityType,1);
	}


};
}  // End of namespace
