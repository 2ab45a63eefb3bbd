/*
 * Checks FixedIncome.InDateSeries, which these tests expect to answer whether a date lies on the
 * series running from a start date to an end date in steps of a multiplier times a period code D,
 * W, M or Y.
 */
using System;
using Drasazo.Finance;
using Xunit;

namespace draterex.FpMLPowerStation.Tests
{
    public class FixedIncomeTests
    {
        [Fact]
        public void InDateSeriesStepsByItsPeriod()
        {
            DateTime start = new DateTime(2020, 1, 31), end = new DateTime(2022, 12, 31);
            // Two yearly steps from the start land on the same day of the month.
            Assert.True(FixedIncome.InDateSeries(new DateTime(2022, 1, 31), start, end, "Y", 1));
            // A day clamped in a short month (Feb 29) does not carry on to later month and year ends.
            Assert.True(FixedIncome.InDateSeries(new DateTime(2020, 3, 31), start, end, "M", 1));
            Assert.True(FixedIncome.InDateSeries(new DateTime(2024, 2, 29), new DateTime(2020, 2, 29), end.AddYears(2), "Y", 1));
            Assert.True(FixedIncome.InDateSeries(new DateTime(2020, 2, 14), start, end, "W", 2));
            Assert.True(FixedIncome.InDateSeries(new DateTime(2020, 2, 3), start, end, "D", 3));
        }

        [Fact]
        public void InDateSeriesRefusesOffSeriesZeroStepAndUnknownPeriod()
        {
            DateTime start = new DateTime(2020, 1, 31), end = new DateTime(2022, 12, 31);
            // The 29th is no monthly step from a 31st start, and the next line's date lies past
            // the end.
            Assert.False(FixedIncome.InDateSeries(new DateTime(2020, 3, 29), start, end, "M", 1));
            Assert.False(FixedIncome.InDateSeries(new DateTime(2023, 1, 31), start, end, "Y", 1));
            Assert.False(FixedIncome.InDateSeries(start, start, end, "M", 0));
            Assert.False(FixedIncome.InDateSeries(new DateTime(2021, 1, 31), start, end, "Q", 1));
        }
    }
}
