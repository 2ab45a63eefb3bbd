/*
 * Adds one more child to every Bond registration: underlyingEquity, flagged 1 and typed as a plain
 * UnderlyingAsset.
 */
namespace Drasazo.Finance.FpML
{
	/// <summary>
	/// Summary description for ConvertibleBond.
	/// </summary>
	public class ConvertibleBond:Bond
	{
		public override void InitElements()
		{
			base.InitElements();
			elements.Add(underlyingEquity,1);
		}
		public UnderlyingAsset underlyingEquity= new UnderlyingAsset("underlyingEquity");
	}
}
