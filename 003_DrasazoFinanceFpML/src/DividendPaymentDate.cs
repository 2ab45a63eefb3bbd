/*
 * A dividend date given either as an enumerated date reference or as an adjustable date.
 */
namespace Drasazo.Finance.FpML
{
    public class DividendPaymentDate : FpMLElement
    {
        public DividendPaymentDate() : base()
        {

        }

        /// <summary>
        /// Named form for where the same structure appears under another tag, as with
        /// dividendFxTriggerDate.
        /// </summary>
        public DividendPaymentDate(string name)
            : base(name)
        {
        }








        /// <summary>
        /// Both alternatives go into choiceDate, which is added to elements with no count argument.
        /// </summary>
        public override void InitElements()
        {
            base.InitElements();
            // add any extra elements here.  
            choiceDate.Add(dividendDateReference);
            choiceDate.Add(adjustableDate);
            elements.Add(choiceDate);
        }

        protected FpMLChoice choiceDate = new FpMLChoice("choiceDate");
        public FpMLEnum dividendDateReference = new FpMLEnum ( "dividendDateReference", typeof( DividendDateReferenceEnum));
        public AdjustableDate adjustableDate = new AdjustableDate();

    }
}
