/*
 * Gives routing as explicit details: name, address, account number and reference text, with only
 * the name marked 1.
 */
namespace Drasazo.Finance.FpML
{
	/// <summary>
	/// 
	/// </summary>
	public class RoutingExplicitDetails : FpMLElement
	{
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
		public RoutingExplicitDetails () : base ()
		{
		}
		/// <summary>
		/// 
		/// </summary>
		public override void InitElements()
		{
			base.InitElements();
			// Name is the only member marked 1; address, account number and reference text follow
			// unflagged.
			elements.Add(routingName, 1);
			// Address is built with the tag "routingAddress".
			elements.Add(routingAddress);
			elements.Add(routingAccountNumber);
			elements.Add(routingReferenceText);
		}
	} // RoutingExplicitDetails
} // Drasazo.Finance.FpML
