/*
 * Ties initial and final stubs to a calculation period dates reference. Both stubs are registered
 * with flag 0. Validate's rule ird-38 then requires at least one of them to carry data before the
 * base checks run.
 */
namespace Drasazo.Finance.FpML
{
    public class StubCalculationPeriodAmount : FpMLElement
    {
        public Reference calculationPeriodDatesReference = new Reference("calculationPeriodDatesReference");
        public Stub initialStub = new Stub("initialStub");
        public Stub finalStub = new Stub("finalStub");


        public StubCalculationPeriodAmount() : base() { }

        public override void InitElements()
        {
            base.InitElements();

            elements.Add(calculationPeriodDatesReference, 1);
            elements.Add(initialStub, 0);
            elements.Add(finalStub, 0);
        }

        public override bool Validate()
        {
            if (!hasData) { return true; }

            bool validated = true;
            bool result = true;
            string message = "";
            string ruleId = "";
            

            #region ird-38
            ruleId = "ird-38";
            // The non-short-circuit | reads both flags, and having both stubs also passes. For
            // example, initial only passes and final only passes, but neither one fails ird-38.
            if (initialStub.hasData | finalStub.hasData)
            {
                result = true;
                message = "Either initialStub or finalStub has data.";
            }
            else
            {
                result = false;
                message = "Neither initialStub nor finalStub has data.";
            }
            ValidateResult(ruleId, result, message);
            validated &= result;
            message = "";
            #endregion

            // The & keeps base.Validate running after ird-38 fails.
            return (validated & base.Validate());
        }
    }
}
