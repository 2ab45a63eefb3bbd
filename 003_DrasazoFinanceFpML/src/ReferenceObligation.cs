/*
 * Describes one reference obligation as three independent choices: the bond type, the primary
 * obligor given inline or by reference, and the guarantor given inline or by reference.
 */
using System.Xml.Schema;

using Drasazo.Finance;

namespace Drasazo.Finance.FpML{
public class ReferenceObligation : FpMLElement {
	
	public FpMLChoice	choiceBond = new FpMLChoice("choiceBond");
	public Bond			bond = new Bond();
	public ConvertibleBond convertibleBond=new ConvertibleBond();
	public FpMLChoice	choiceObligor = new FpMLChoice("choiceObligor");
	public LegalEntity	primaryObligor = new LegalEntity	("primaryObligor");
	public Reference	primaryObligorReference = new Reference("primaryObligorReference");
	public FpMLChoice	choiceGuarantor= new FpMLChoice("choiceGuarantor");
	public LegalEntity	guarantor = new LegalEntity("guarantor");
	public Reference	guarantorReference=new Reference("guarantorReference");

	// Methods
	public override void InitElements()
	{
		base.InitElements();
		
		// Choice
		choiceBond.Add(bond);
		choiceBond.Add(convertibleBond);

		// The three choices are added without occurrence flags.
		elements.Add(choiceBond);
		
		// Choice
		choiceObligor.Add(primaryObligor);
		// ReferenceInformation's cd-9 rule reads primaryObligorReference, and its cd-10 rule reads
		// guarantorReference, to compare each href with the reference entity's id.
		choiceObligor.Add(primaryObligorReference);
		
		elements.Add(choiceObligor);
		
		// Choice
		choiceGuarantor.Add(guarantor);
		choiceGuarantor.Add(guarantorReference);
		
		elements.Add(choiceGuarantor);
	}

};
}  // End of namespace
