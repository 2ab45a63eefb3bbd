/*
 * A product whose only element added here is one payment, registered in the constructor.
 */
namespace Drasazo.Finance.FpML
{public class BulletPayment : Product
{
	public Payment		payment = new Payment();

	public BulletPayment() : base()
	{		
		elements.Add( payment, 1 );
	}}
}
