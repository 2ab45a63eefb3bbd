/*
 * Pairs a master agreement type with an optional date; the type is registered with the 1 flag and
 * the date without one.
 */
namespace Drasazo.Finance.FpML
{
	/// <summary>
	/// 
	/// </summary>
	public class MasterAgreement : FpMLElement
	{
		/// <summary>
		/// 
		/// </summary>
		public MasterAgreementType masterAgreementType = new MasterAgreementType();
		/// <summary>
		/// 
		/// </summary>
		public FpMLDate masterAgreementDate = new FpMLDate("masterAgreementDate");
		/// <summary>
		/// 
		/// </summary>
		public MasterAgreement () : base ()
		{
		}
		/// <summary>
		/// 
		/// </summary>
		public override void InitElements()
		{
			base.InitElements();
			// Type first and marked 1; the date after it carries no flag.
			elements.Add(masterAgreementType, 1);
			elements.Add(masterAgreementDate);
		}
	} // MasterAgreement
} // Drasazo.Finance.FpML
