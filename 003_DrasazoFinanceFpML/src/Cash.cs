namespace Drasazo.Finance.FpML
{
	/// <summary>
	/// Summary description for Cash.
	/// </summary>
	public class Cash:UnderlyingAsset
	{
		public override void InitElements()
		{
			base.InitElements();
			// Registers an attribute named "none" on top of the inherited id.
			attributes.Add("none");
		}
		public Cash()
		{
		}
	}
}
