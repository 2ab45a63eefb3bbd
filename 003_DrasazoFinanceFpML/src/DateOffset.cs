/*
 * Extends an offset with a business day convention and a sequence number. They are appended after
 * the offset's own elements with arguments 1 and 0.
 */
namespace Drasazo.Finance.FpML
{
    public class DateOffset : Offset
    {
        public override void InitElements()
        {
            base.InitElements();
            elements.Add(businessDayConvention,1);
            elements.Add(sequence,0);
        }

        public FpMLEnum businessDayConvention = new FpMLEnum("businessDayConvention",typeof(BusinessDayConventionEnum));

        public FpMLInt sequence = new FpMLInt("sequence");

        public DateOffset()
        : base()
        {}


    } // class DateOffset
} // namespace Drasazo.Finance.FpML
