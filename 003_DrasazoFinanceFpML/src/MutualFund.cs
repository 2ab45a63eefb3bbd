/*
 * Adds an openEndedFund boolean and a fundManager string, both flagged 0, after the common
 * underlying-asset registrations.
 */
namespace Drasazo.Finance.FpML
{
	/// <summary>
	/// Summary description for MutualFund.
	/// </summary>
	public class MutualFund:UnderlyingAsset
	{
		public FpMLBool openEndedFund= new FpMLBool("openEndedFund");
		public FpMLString fundManager= new FpMLString("fundManager");
		public MutualFund()
		{
		}

		public override void InitElements()
		{
			base.InitElements();
			elements.Add(openEndedFund,0);
			elements.Add(fundManager,0);
		}
	}
}
