/*
 * Base for FpML products: after the base setup it adds an id attribute and productType and
 * productId children, each registered with 0.
 */
namespace Drasazo.Finance.FpML
{
	public class Product : FpMLElement
	{
		public ProductType productType = new ProductType();
		public ProductId productId= new ProductId();


		public Product()
		{

		}

		public Product(string name):base(name)
		{

		}

		public override void InitElements()
		{
			base.InitElements ();
			this.attributes.Add("id");
			this.elements.Add(productType,0);
			this.elements.Add(productId,0);
		}
	}
}
