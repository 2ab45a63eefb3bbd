/*
 * Holds a party identifier and a key beside an Authenticate method that returns true.
 */
namespace Drasazo.Finance.FpML 
{
	public class Authentication
	{
		public PartyId party;
		public string key;
		public Authentication() { }
		//Authenticate
		public bool Authenticate() {
			return true;
		}
	}
}
