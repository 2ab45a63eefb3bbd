/*
 * Wraps a list of date-times under the tag dateTime, which InitElements adds with no count
 * argument.
 */
namespace Drasazo.Finance.FpML
{
    public class DateTimeList : FpMLElement
    {

        public DateTimeList()
            : base()
        { }

        public DateTimeList(string name)
            : base(name)
        { }


        public FpMLDateTimes dateTime = new FpMLDateTimes("dateTime");


        public override void InitElements()
        {
            base.InitElements();
            elements.Add(dateTime);
        }
    }
}
