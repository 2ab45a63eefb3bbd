/*
 * Describes restructuring terms: an optional restructuring type plus two optional markers. The
 * type element carries a restructuringScheme attribute and limits the length of its inner text.
 */
using System.Xml.Schema;

using Drasazo.Finance;

namespace Drasazo.Finance.FpML{
public class RestructuringType : FpMLElement {

	// Methods
	public override void InitElements()
	{
		base.InitElements();
		
		// Caps the type's inner text length at 20.
		innerTextMaxLength=20;

		attributes.Add("restructuringScheme");
	}

}
public class Restructuring : FpMLElement {
	
	public RestructuringType	restructuringType = new RestructuringType();
	public Empty				multipleHolderObligation = new Empty("multipleHolderObligation");
	public Empty				multipleCreditEventNotices = new Empty("multipleCreditEventNotices");

	// Methods
	public override void InitElements()
	{
		base.InitElements();
		
		elements.Add(restructuringType,0);
		elements.Add(multipleHolderObligation,0);
		elements.Add(multipleCreditEventNotices,0);
	}

}
}  // End of namespace
