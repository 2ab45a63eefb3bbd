/*
 * Links an asset reference to a pricing input reference, both with flag 1. The named constructor
 * lets a parent choose the tag.
 */
namespace Drasazo.Finance.FpML {
	public class PricingMethod : FpMLElement {
		public AssetReference assetReference = new AssetReference();
		public PricingInputReference pricingInputReference = new PricingInputReference();
	
		public PricingMethod() : base(){}
		public PricingMethod(string name) :base(name){}
		public override void InitElements() {
			base.InitElements ();
			elements.Add(assetReference,1);
			elements.Add(pricingInputReference,1);
		}
	}
}
