using System.Xml;

namespace Drasazo.Finance.FpML
{
	/// <summary>
	/// The legs of a return swap, each under its own FpML 4.2 tag (members of the returnSwapLeg
	/// substitution group): interestLeg, returnLeg, varianceLeg, and the deprecated equityLeg of
	/// the equity swap.
	/// </summary>
	public class ReturnSwapLegs : FpMLList
	{
		public ReturnSwapLegs()
			: base("returnSwapLeg")
		{
		}

		/// <summary>
		/// These tags tell the list which child node names belong to it.
		/// </summary>
		public override void InitElements()
		{
			base.InitElements();
			tagList.Add("interestLeg");
			tagList.Add("returnLeg");
			tagList.Add("varianceLeg");
			tagList.Add("equityLeg");
		}

		/// <summary>
		/// Picks the leg class from the node name; any other name becomes a plain ReturnSwapLeg
		/// under that name. Returns -1 when the node does not parse.
		/// </summary>
		public override int Add(XmlNode xn)
		{
			ReturnSwapLeg leg;
			switch (xn.Name)
			{
				case "interestLeg":
					leg = new InterestLeg();
					break;
				case "returnLeg":
					leg = new ReturnLeg();
					break;
				case "varianceLeg":
					leg = new VarianceLeg();
					break;
				case "equityLeg":
					leg = new DeprecatedEquityLeg("equityLeg");
					break;
				default:
					leg = new ReturnSwapLeg(xn.Name);
					break;
			}

			if (leg.ParseXml(xn))
			{
				hasData = true;
				return Add(leg);
			}
			return -1;
		}
	}
}
