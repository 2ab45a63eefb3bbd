/*
 * A pricing structure that adds an asset reference with flag 1 after its base children.
 */
namespace Drasazo.Finance.FpML {
	public class VolatilityRepresentation : PricingStructure {

		public VolatilityRepresentation () {}

		public override void InitElements() {
			base.InitElements ();
			elements.Add(asset,1);
		}
		public AssetReference asset = new AssetReference("asset");
	}
}
