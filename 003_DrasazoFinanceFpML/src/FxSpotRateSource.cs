/*
 * Where an FX spot rate comes from: a primary information source and a fixing time with argument
 * 1, and a secondary source with argument 0.
 */
namespace Drasazo.Finance.FpML
{
    public class FxSpotRateSource : FpMLElement
    {
        public FxSpotRateSource()
            : base()
        {
        }

        public FxSpotRateSource(string name)
            : base(name)
        {
        }

        public InformationSource primaryRateSource = new InformationSource("primaryRateSource");
        public InformationSource secondaryRateSource = new InformationSource("secondaryRateSource");
        public BusinessCenterTime fixingTime = new BusinessCenterTime("fixingTime");


        /// <summary>
        /// Subclasses such as FxFixing call this first, so their own elements come after these
        /// three.
        /// </summary>
        public override void InitElements()
        {
            base.InitElements();

            elements.Add(primaryRateSource, 1);
            elements.Add(secondaryRateSource, 0);
            elements.Add(fixingTime, 1);

        }

    }
}
