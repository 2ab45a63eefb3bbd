/*
 * Gives a payment currency either as an explicit currency or as a text determination method,
 * through one choice marked 1. No constructor is declared, so the base default is used.
 */
namespace Drasazo.Finance.FpML
{
	/// <summary>
	/// 
	/// </summary>
	public class PaymentCurrency : FpMLElement
	{
		/// <summary>
		/// 
		/// </summary>
		protected	FpMLChoice choiceCurrency			= new FpMLChoice("choiceCurrency");
		/// <summary>
		/// 
		/// </summary>
		public	Currency	currency				= new Currency();
		/// <summary>
		/// 
		/// </summary>
		public	FpMLString	determinationMethod		= new FpMLString("determinationMethod");

		/// <summary>
		/// 
		/// </summary>
		public override void InitElements()
		{
			base.InitElements();
			// Both id and href are added, so the element can be referenced and can point to
			// another.
			attributes.Add("id");
			attributes.Add("href");
			choiceCurrency.Add(currency);
			choiceCurrency.Add(determinationMethod);
			// Only the choice is registered, not its two members directly.
			elements.Add(choiceCurrency, 1);
		}
	}
}
