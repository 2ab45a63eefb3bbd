/*
 * Scheme-based element tied to "paymentTypeScheme", registering a matching scheme attribute after
 * base setup.
 */
namespace Drasazo.Finance.FpML
{
	/// <summary>
	/// 
	/// </summary>
	public class PaymentType : FpMLSchemeElement
	{
		/// <summary>
		/// 
		/// </summary>
		public PaymentType() : base("paymentTypeScheme")
		{ }
		/// <summary>
		/// 
		/// </summary>
		public override void InitElements ( )
		{
			base.InitElements();
			// Keep equal to the constructor's scheme string.
			FpMLSchemeAttribute a = new FpMLSchemeAttribute("paymentTypeScheme");
			attributes.Add(a);
		}
	} // PaymentType
} // Drasazo.Finance.FpML
