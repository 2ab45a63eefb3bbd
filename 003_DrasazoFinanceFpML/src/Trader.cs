namespace Drasazo.Finance.FpML
{
	/// <summary>
	/// Trader Summary: 
	/// Defines the Trader who is responsible for an aspect of a Trade's economic terms. 
	/// Justification: 
	/// The FpML user community has requested facilities to extend FpML for use inan information routing capacity. 
	/// Elements and Attributes: 
	/// traderScheme Defines the scheme to which this Trader's identification conforms. The DSIG reference attribute may optionally be used to locate the scheme information. 
	/// traderId The identifier by which a Party is identified for Trader responsibility purposes. 
	/// </summary>
	public class Trader : FpMLElement
	{
		public Trader()
		{
		}

		public override void InitElements()
		{
			base.InitElements ();
			// Only the scheme attribute is added here, as optional; the identifier itself is
			// carried as the element's text.
			attributes.Add("traderScheme");
		}

	}
}
