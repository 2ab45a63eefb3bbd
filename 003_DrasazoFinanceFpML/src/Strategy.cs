/*
 * Product built from other products: it adds a premiumProductReference and a ChoiceProducts list,
 * so a strategy can hold further product choices.
 */
namespace Drasazo.Finance.FpML
{
	public class Strategy:Product 
	{

		public Reference premiumProductReference= new Reference("premiumProductReference");
		public ChoiceProducts products= new  ChoiceProducts("products");


		public Strategy():base()
		{
		}

		public override void InitElements()
		{
			base.InitElements ();
			this.elements.Add(this.premiumProductReference,0);
			this.elements.Add(this.products);
		}

	}
}
