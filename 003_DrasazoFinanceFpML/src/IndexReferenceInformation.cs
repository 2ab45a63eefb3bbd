using System.Xml.Schema;

using Drasazo.Finance;

namespace Drasazo.Finance.FpML{
/// <summary>
/// Index reference: the index is given either by name (with optional ids) or by ids alone, followed
/// by optional series and annex details.
/// </summary>
public class IndexReferenceInformation : FpMLElement {

	public FpMLGroup groupIndex = new FpMLGroup("groupIndex");    	
	public FpMLChoice	choiceIndex= new FpMLChoice("choiceIndex");

	public IndexName		indexName = new IndexName();
	public IndexIds		indexIds= new IndexIds();
	public FpMLInt		indexSeries= new FpMLInt("indexSeries");
	public FpMLInt		indexAnnexVersion= new FpMLInt("indexAnnexVersion");
	public FpMLDate		indexAnnexDate= new FpMLDate("indexAnnexDate");
	public IndexAnnexSource	indexAnnexSource= new IndexAnnexSource();
	public LegalEntity	excludedReferenceEntity= new LegalEntity("excludedReferenceEntity");

	// Methods
	public override void InitElements()
	{
		base.InitElements();
		
		// Attributes
		attributes.Add("id");
		
		// Elements
		groupIndex.Add(indexName,1);
		groupIndex.Add(indexIds,0);
		// The name-plus-ids group and ids on their own are alternatives; only one of them is read.
		// Both hold the same ids list, which stays optional beside a name.
		choiceIndex.Add(groupIndex);
		choiceIndex.Add(indexIds);
		elements.Add(choiceIndex,1);
		
		// These optional parts follow the index choice in the declared order.
		elements.Add(indexSeries,0);
		elements.Add(indexAnnexVersion,0);
		elements.Add(indexAnnexDate,0);
		elements.Add(indexAnnexSource,0);
		elements.Add(excludedReferenceEntity,0);
	}

};
}  // End of namespace
