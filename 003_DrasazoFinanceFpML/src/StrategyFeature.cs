/*
 * Models a strategy feature as a choice between a strike spread and a calendar spread. It also
 * declares StrikeSpread, which pairs an upper strike with its own option count.
 */
namespace Drasazo.Finance.FpML
{
    #region using directives


    #endregion

    /// <summary>
    /// StrategyFeature
    /// </summary>
    public class StrategyFeature : FpMLElement
    {
        /// <summary>
        /// Holds both spread kinds as alternatives; only the choice container is added to elements,
        /// after it has been filled.
        /// </summary>
        protected FpMLChoice choiceSpread = new FpMLChoice("choiceSpread");
        public StrikeSpread strikeSpread = new StrikeSpread();
        public CalendarSpread calendarSpread = new CalendarSpread();

        /// <summary>
        /// initElements
        /// </summary>
        public override void InitElements()
        {
            base.InitElements();
            choiceSpread.Add(strikeSpread);
            choiceSpread.Add(calendarSpread);

            elements.Add(choiceSpread, 1);
        }
    }

    /// <summary>
    /// StrikeSpread
    /// </summary>
    public class StrikeSpread : FpMLElement
    {
        /// <summary>
        /// Uses the same EquityStrike type as the option's main strike, so it carries either a
        /// price or a percentage.
        /// </summary>
        public EquityStrike upperStrike = new EquityStrike("upperStrike");
        public FpMLDecimal upperStrikeNumberOfOptions = new FpMLDecimal("upperStrikeNumberOfOptions");
        public override void InitElements()
        {
            base.InitElements();
            elements.Add(upperStrike, 1);
            elements.Add(upperStrikeNumberOfOptions, 1);
        }
    }
}
