/*
 * Combines routing ids with the same explicit detail fields as RoutingExplicitDetails, held as
 * separate instances. Ids and name are marked 1; the other three are not.
 */
namespace Drasazo.Finance.FpML
{
	/// <summary>
	/// 
	/// </summary>
	public class RoutingIdsAndExplicitDetails : FpMLElement
	{
		/// <summary>
		/// 
		/// </summary>
		public RoutingIds routingIds = new RoutingIds();
		/// <summary>
		/// 
		/// </summary>
		public FpMLString routingName = new FpMLString("routingName");
		/// <summary>
		/// 
		/// </summary>
		public Address routingAddress = new Address("routingAddress");
		/// <summary>
		/// 
		/// </summary>
		public FpMLString routingAccountNumber = new FpMLString("routingAccountNumber");
		/// <summary>
		/// 
		/// </summary>
		public FpMLString routingReferenceText = new FpMLString("routingReferenceText");
		/// <summary>
		/// 
		/// </summary>
		public RoutingIdsAndExplicitDetails () : base ()
		{
		}
		/// <summary>
		/// 
		/// </summary>
		public override void InitElements()
		{
			base.InitElements();
			// Ids come first and are marked 1, ahead of the explicit details.
			elements.Add(routingIds, 1);
			// Name is marked 1 here just as in RoutingExplicitDetails.
			elements.Add(routingName, 1);
			// Address, account number and reference text follow without flags.
			elements.Add(routingAddress);
			elements.Add(routingAccountNumber);
			elements.Add(routingReferenceText);
		}
	} // RoutingIdsAndExplicitDetails
} // Drasazo.Finance.FpML
