/*
 * Wraps one routing choice among ids only, explicit details only, or both together. Named
 * instances serve different roles, such as beneficiary or correspondent, within settlement
 * instructions.
 */
namespace Drasazo.Finance.FpML
{
	/// <summary>
	/// 
	/// </summary>
	public class Routing : FpMLElement
	{
		/// <summary>
		/// 
		/// </summary>
		protected FpMLChoice choiceRouting = new FpMLChoice("choiceRouting");
		/// <summary>
		/// 
		/// </summary>
		public RoutingIds routingIds = new RoutingIds("routingIds", true);
		/// <summary>
		/// 
		/// </summary>
		public RoutingExplicitDetails routingExplicitDetails = new RoutingExplicitDetails();
		/// <summary>
		/// 
		/// </summary>
		public RoutingIdsAndExplicitDetails routingIdsAndExplicitDetails = new RoutingIdsAndExplicitDetails();

		/// <summary>
		/// Without a name the tag is left to the base default; the named constructor below supplies
		/// role-specific tags.
		/// </summary>
		public Routing () : base ()
		{
		}
		/// <summary>
		/// 
		/// </summary>
		/// <param name="name"></param>
		public Routing (string name) : base (name)
		{
		}
		/// <summary>
		/// 
		/// </summary>
		public override void InitElements()
		{
			base.InitElements();
			// Members join the choice in a fixed order; routingIds here is built with a name and a
			// true flag.
			choiceRouting.Add(routingIds);
			choiceRouting.Add(routingExplicitDetails);
			choiceRouting.Add(routingIdsAndExplicitDetails);
			// Unlike IntermediaryInformation, this choice is added without the 1 flag.
			elements.Add(choiceRouting);
		}
	} // Routing
} // Drasazo.Finance.FpML
