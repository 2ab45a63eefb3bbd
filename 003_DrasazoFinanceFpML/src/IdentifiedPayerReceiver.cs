namespace Drasazo.Finance.FpML
{
	/// <summary>
	/// A payer or receiver value with an optional id attribute.
	/// </summary>
	public class IdentifiedPayerReceiver : FpMLEnum
	{

		/// <summary>
		/// 
		/// </summary>
		/// <param name="name"></param>
		public IdentifiedPayerReceiver(string name) : base(name, typeof(PayerReceiverEnum))
		{}
		/// <summary>
		/// 
		/// </summary>
		public override void InitElements ( )
		{
			// Adds an optional id attribute so other parts of the document can refer to this value.
			base.InitElements();
			attributes.Add("id");
		}
	} // IdentifiedPayerReceiver
} // Drasazo.Finance.FpML
