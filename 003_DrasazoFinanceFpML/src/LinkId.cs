namespace Drasazo.Finance.FpML
{
	/// <summary>
	/// Summary description for LinkId.
	/// </summary>
	public class LinkId : FpMLElement
	{

		public LinkId()
		{
		}

		/// <summary>
		/// The scheme attribute is required, the id optional.
		/// </summary>
		public override void InitElements()
		{
			base.InitElements();	
			attributes.Add("id"); 
			attributes.Add("linkIdScheme", 1); 
		}
	}
}
