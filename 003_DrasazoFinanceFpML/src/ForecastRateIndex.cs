namespace Drasazo.Finance.FpML
{
    /// <summary>
    /// This class is a wrapper for the information that describes the floating
    /// rate, but for a reference rate: the floating rate index and its tenor.
    /// </summary>
    public class ForecastRateIndex : FpMLElement
    {
        /// <summary>
        /// Both the index and the tenor are required here, unlike in FloatingRate, where the tenor
        /// is optional.
        /// </summary>
        public override void InitElements()
        {
            base.InitElements();
            elements.Add(floatingRateIndex,1);
            elements.Add(indexTenor,1);
        }

        public FloatingRateIndex floatingRateIndex = new FloatingRateIndex();
        public Interval indexTenor = new Interval("indexTenor");
        public ForecastRateIndex()
            : base()
        { }

    }	// end class ForecastRateIndex
}
