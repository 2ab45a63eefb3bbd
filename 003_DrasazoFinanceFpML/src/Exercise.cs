/*
 * Base class for exercise types; it gives each exercise an id attribute on top of the inherited
 * setup.
 */
using System.Xml.Schema;

using Drasazo.Finance;

namespace Drasazo.Finance.FpML{
public class Exercise : FpMLElement {
	public Exercise(string name):base(name){}
	public Exercise():base(){}

	// Methods
	public override void InitElements(){
		base.InitElements();
	
		attributes.Add("id");
	}
};
}  // End of namespace
