namespace Drasazo.Finance.FpML
{
	/// <summary>
	/// 
	/// </summary>
	public class RoutingId : FpMLSchemeElement
	{
		/// <summary>
		/// 
		/// </summary>
		public RoutingId () : base ("routingIdCodeScheme")
		{
		}
		/// <summary>
		/// 
		/// </summary>
		/// <param name="name"></param>
		public RoutingId (string name) : base (name, "routingIdCodeScheme")
		{
		}
		/// <summary>
		/// 
		/// </summary>
		public override void InitElements()
		{
			// The scheme name string is used exactly as written, because it has to match the
			// attribute in the document.
			base.InitElements();
			FpMLSchemeAttribute sch = new FpMLSchemeAttribute("routingIdCodeScheme");
			attributes.Add(sch);
		}
	} // RoutingId
} // Drasazo.Finance.FpML
