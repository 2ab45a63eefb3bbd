/*
 * Holds intermediary routing as a choice among three routing forms plus a sequence number.
 * InitElements fills the protected choiceRouting with the three routing fields and then registers
 * the choice as one child, so the three forms are not registered separately.
 */
namespace Drasazo.Finance.FpML
{
	/// <summary>
	///
	/// </summary>
	public class IntermediaryInformation : FpMLElement
	{
		/// <summary>
		///
		/// </summary>
		protected FpMLChoice choiceRouting = new FpMLChoice("choiceRouting");
		/// <summary>
		///
		/// </summary>
		public RoutingIds					routingIds					= new RoutingIds();
		/// <summary>
		///
		/// </summary>
		public RoutingExplicitDetails		routingExplicitDetails		= new RoutingExplicitDetails();
		/// <summary>
		///
		/// </summary>
		public RoutingIdsAndExplicitDetails	routingIdsAndExplicitDetails= new RoutingIdsAndExplicitDetails();
		/// <summary>
		///
		/// </summary>
		public FpMLInt						intermediarySequenceNumber	= new FpMLInt("intermediarySequenceNumber");
		/// <summary>
		///
		/// </summary>
		public IntermediaryInformation ( ) : base ()
		{
		}
		/// <summary>
		///
		/// </summary>
		public override void InitElements()
		{
			base.InitElements();
			// Choice members are added in a fixed order: ids only, explicit details only, then
			// both together.
			choiceRouting.Add(routingIds);
			choiceRouting.Add(routingExplicitDetails);
			choiceRouting.Add(routingIdsAndExplicitDetails);
			// The choice as a whole is marked 1, so one routing form is expected, not all three.
			elements.Add(choiceRouting, 1);
			// The sequence number is also marked 1.
			elements.Add(intermediarySequenceNumber, 1);
		} // InitElements
	} // IntermediaryInformation
} // Drasazo.Finance.FpML
