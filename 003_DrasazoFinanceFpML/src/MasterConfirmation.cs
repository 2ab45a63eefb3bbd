namespace Drasazo.Finance.FpML
{
	/// <summary>
	/// 
	/// </summary>
	public class MasterConfirmation : FpMLElement
	{
		/// <summary>
		/// 
		/// </summary>
		public MasterConfirmationType masterConfirmationType = 
					new MasterConfirmationType();
		/// <summary>
		/// 
		/// </summary>
		public FpMLDate masterConfirmationDate = 
					new FpMLDate("masterConfirmationDate");
		/// <summary>
		/// 
		/// </summary>
		public FpMLDate masterConfirmationAnnexDate = 
					new FpMLDate("masterConfirmationAnnexDate");
		/// <summary>
		/// 
		/// </summary>
		public MasterConfirmation () : base ()
		{
		}
		/// <summary>
		/// 
		/// </summary>
		public override void InitElements()
		{
			// The type and date are required; the annex date is optional.
			base.InitElements();
			elements.Add(masterConfirmationType, 1);
			elements.Add(masterConfirmationDate, 1);
			elements.Add(masterConfirmationAnnexDate);
		}
	} // MasterConfirmation
} // Drasazo.Finance.FpML
