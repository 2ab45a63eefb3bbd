namespace Drasazo.Finance.FpML
{
	/// <summary>
	/// Validation Summary: 
	/// FpML Message Suite Component labelled as Validation for the element Validation. 
	/// Justification: 
	/// The FpML user community has requested facilities to extend FpML for use inan information routing capacity. 
	/// Elements and Attributes: 
	/// validationScheme The scheme that specifies the allowable values for all Message Suite validation statuses. 
	/// </summary>
	public class Validation : FpMLElement
	{
		public Validation()
		{
		}

		public override void InitElements()
		{
			base.InitElements ();
			// Registered as a required attribute, so it is written even when no value has been
			// set.
			attributes.Add("validationScheme",1);
		}

	}
}
