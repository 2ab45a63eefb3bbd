using System.Xml;



namespace Drasazo.Finance.FpML
{
	/// <summary>
	/// TradeId Summary: 
	/// An identifier which is used to uniquely and consistently identify a specific Trade 
	/// Justification: 
	/// Allows a Trade to be unambiguously identified for later reference. 
	/// Elements and Attributes: 
	/// tradeId The name by which a trade is identified to the parties involved. 
	/// tradeIdScheme Defines the scheme to which this Trade's identity is subject. The reference given for this scheme provides an address from which full information on this scheme may be obtained. 
	/// </summary>
	public class TradeId : FpMLElement
	{
		public TradeId()
		{
		}



		public override void InitElements()
		{
			base.InitElements ();
			innerTextMaxLength = 20;
			// The trade id scheme attribute is registered as required (minimum occurrence 1),
			// while the id attribute is optional.
			FpMLSchemeAttribute a = new FpMLSchemeAttribute("tradeIdScheme");
			attributes.Add(a,1);
			attributes.Add("id");
		}


		public override bool ParseXml(System.Xml.XmlNode xn)
		{
			return base.ParseXml (xn);
		}

		public override string ToXml()
		{
			return base.ToXml ();
		}

	}
}
