using System;

// A named public namespace, used to avoid conflicts when including more than one library.

namespace Drasazo.Finance {
    public class FixedIncome {
        public static bool InDateSeries(DateTime d, DateTime startDate, DateTime endDate, string period, int multiplier) {

            // A zero or negative step would never pass endDate, so the loop would not end.
            if (multiplier <= 0)
                return false;

            DateTime Dt = startDate;
            int n = 0;

            while (Dt <= endDate) {
                // Exact match, time of day included.
                if (Dt == d)
                    return true;

                switch (period) {
                    case "Y":  // Yearly
                        Dt = startDate.AddYears(multiplier * ++n);
                        break;

                    case "M":  // Monthly
                        // Each step counts from startDate, so a day clamped in a short month
                        // does not carry forward: Jan 31 gives Feb 28, then Mar 31.
                        Dt = startDate.AddMonths(multiplier * ++n);
                        break;

                    case "W":  // Weekly
                        Dt = Dt.AddDays(7 * multiplier);
                        break;

                    case "D":  // Daily
                        Dt = Dt.AddDays(multiplier);
                        break;

                    // Unknown period codes return false, even when d equals startDate beyond the
                    // first pass.
                    default:
                        return false;

                }

            }

            return false;
        }
    }
}
