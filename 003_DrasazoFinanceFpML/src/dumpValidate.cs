/*
 * Elements without data pass; otherwise Validate returns the base result, because b stays true.
 */
namespace Drasazo.Finance.FpML {
	//for deserialisation functions....
	public class dumpValidate: FpMLElement {
		public override bool Validate() {
			if (!hasData) { return true; }
			bool b = true;
			bool c = true;
			
			c=true;
			b &= c;
			return (b) && base.Validate();
		}
	}
}
