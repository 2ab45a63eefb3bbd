/*
 * Pairs an expiry date and a business-centre expiry time, both registered with flag 1, with a cut
 * name registered with flag 0.
 */
namespace Drasazo.Finance.FpML {
	public class ExpiryDateTime : FpMLElement {
		public FpMLDate expiryDate = new FpMLDate("expiryDate");
		public BusinessCenterTime expiryTime = new BusinessCenterTime("expiryTime");
		public CutName cutName = new CutName();

		public ExpiryDateTime() : base() {}
		public override void InitElements() {
			base.InitElements ();
			elements.Add(expiryDate,1);
			elements.Add(expiryTime,1);
			elements.Add(cutName,0);
		}
	}
}
