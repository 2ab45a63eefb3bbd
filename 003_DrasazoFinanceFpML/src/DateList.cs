/*
 * Wraps a list of dates under the tag date, which InitElements adds to elements with no count
 * argument.
 */
namespace Drasazo.Finance.FpML
{
    public class DateList : FpMLElement
    {

        public DateList()
            : base()
        { }

        public DateList(string name)
            : base(name)
        { }

        public FpMLDates date = new FpMLDates("date");

        public override void InitElements()
        {
            base.InitElements();
            elements.Add(date);
        }

    }
}
