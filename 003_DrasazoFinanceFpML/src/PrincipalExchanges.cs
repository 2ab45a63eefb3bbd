/*
 * Holds three boolean switches for initial, final and intermediate exchanges, plus an id attribute
 * so the block can be referenced.
 */
namespace Drasazo.Finance.FpML
{
	/// <summary>
	/// 
	/// </summary>
	public class  PrincipalExchanges : FpMLElement
	{
		/// <summary>
		/// 
		/// </summary>
		public FpMLBool initialExchange = new FpMLBool("initialExchange");
		/// <summary>
		/// 
		/// </summary>
		public FpMLBool finalExchange = new FpMLBool("finalExchange");
		/// <summary>
		/// 
		/// </summary>
		public FpMLBool intermediateExchange = new FpMLBool("intermediateExchange");
		/// <summary>
		/// 
		/// </summary>
		public PrincipalExchanges() : base()
		{}
		/// <summary>
		/// 
		/// </summary>
		public override void InitElements()
		{
			base.InitElements();
			// The id lets other elements point at this block through href.
			attributes.Add("id");
			// All three switches are marked 1, in initial, final, intermediate order.
			elements.Add(initialExchange, 1);
			elements.Add(finalExchange, 1);
			elements.Add(intermediateExchange, 1);
		}
	} // PrincipalExchanges
} // Drasazo.Finance.FpML
