namespace Drasazo.Finance.FpML
{
	/// <summary>
	/// AssetMeasureType Summary: 
	/// Public scheme of valid values defining the domain for an asset's valuation. 
	/// This scheme may be optionally extended if further values are required. 
	/// Justification: 
	/// The FpML community has identified the need for identifying the type of asset valuation. 
	/// Elements and Attributes: 
	/// AssetMeasureType Defines the domain within which an asset is being valued. 
	/// assetMeasureScheme Defines the scheme to which this value's AssetMeasureType conforms. 
	/// </summary>
	public class AssetMeasureType : FpMLSchemeElement
	{
		/// <summary>
		/// Passes the scheme attribute name to the base class, and InitElements also registers an
		/// optional attribute object under the same name.
		/// </summary>
		public AssetMeasureType(string name):base(name,"assetMeasureScheme"){}


		public override void InitElements()
		{
			base.InitElements ();

			FpMLSchemeAttribute a = new FpMLSchemeAttribute("assetMeasureScheme");
			this.attributes.Add(a);
		}
	}


}
