/*
 * Defines a date sequence relative to another date: a reference to that date, a list of offsets
 * and a business center choice, all three marked with 1.
 */
namespace Drasazo.Finance.FpML
{
	/// <summary>
	/// 
	/// </summary>
	public class RelativeDateSequence : FpMLElement
	{
		/// <summary>
		/// 
		/// </summary>
		public Reference dateRelativeTo = new Reference("dateRelativeTo");
		/// <summary>
		/// 
		/// </summary>
		public DateOffsets dateOffset = new DateOffsets();
		/// <summary>
		/// 
		/// </summary>
		public ChoiceBusinessCenter choiceBusinessCenter = new ChoiceBusinessCenter();
		/// <summary>
		/// 
		/// </summary>
		public RelativeDateSequence () : base()
		{
		}
		/// <summary>
		/// 
		/// </summary>
		public override void InitElements()
		{
			base.InitElements();
			// Being a Reference, dateRelativeTo holds only an href attribute.
			elements.Add(dateRelativeTo, 1);
			elements.Add(dateOffset, 1);
			// The business center choice goes last, after the offsets it applies to.
			elements.Add(choiceBusinessCenter, 1);
		}
	} // RelativeDateSequence
} // Drasazo.Finance.FpML
