/*
 * A scheme-identified day count fraction, tagged dayCountFraction unless a name is given.
 */
namespace Drasazo.Finance.FpML
{
    public class DayCountFraction:FpMLSchemeElement
    {
        public DayCountFraction() : base("dayCountFraction", "dayCountFractionScheme")
        {
        }

        public DayCountFraction(string name)
            : base(name, "dayCountFractionScheme")
        {
        }

        /// <summary>
        /// Turns showDescription off and builds the scheme attribute with the scheme name passed
        /// twice, unlike the one-argument form the other scheme elements here use.
        /// </summary>
        public override void InitElements()
        {
            base.InitElements();
            showDescription = false;
            FpMLSchemeAttribute scheme = new FpMLSchemeAttribute("dayCountFractionScheme","dayCountFractionScheme");
            attributes.Add(scheme);
        }


    }// class DayCountFraction
} // namespace Drasazo.Finance.FpML
