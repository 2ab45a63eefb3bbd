/*
 * A scheme element whose constructor and InitElements both use couponTypeScheme; InitElements adds
 * it as a scheme attribute.
 */
namespace Drasazo.Finance.FpML
{
	/// <summary>
	/// Summary description for CouponType.
	/// </summary>
	public class CouponType:FpMLSchemeElement
	{
		public CouponType():base("couponTypeScheme")
		{
		}

		public override void InitElements()
		{
			base.InitElements();
			FpMLSchemeAttribute scheme=new FpMLSchemeAttribute("couponTypeScheme");
			attributes.Add(scheme);
		}
	}
}
