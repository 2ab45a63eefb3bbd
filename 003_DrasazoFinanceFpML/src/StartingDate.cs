/*
 * Expresses a start date as a choice, registered with 1, between a reference to another date and
 * an AdjustableDate. Only the wrapper is registered, and callers read whichever public option
 * holds data. VarianceAmount reuses it under the name observationStartDate.
 */
namespace Drasazo.Finance.FpML
{
	// StartingDate

    public class StartingDate : FpMLElement
	{
		public StartingDate()
			{
			}

   		public StartingDate (string name) : base (name) {}

        protected FpMLChoice choiceDate = new FpMLChoice("choiceDate");
        public Reference dateRelativeTo = new Reference("dateRelativeTo");
        public AdjustableDate adjustableDate = new AdjustableDate();

        public override void InitElements()
        {
            base.InitElements();
            choiceDate.Add(dateRelativeTo);
            choiceDate.Add(adjustableDate);
            elements.Add(choiceDate, 1);
        }
	}
}
