/*
 * Holds base64 binary content, handled exactly as plain string text.
 */
namespace Drasazo.Finance.FpML
{
	public class FpMLBase64Binary: FpMLString
	{
		public FpMLBase64Binary(string name):base(name){}
	}
}
