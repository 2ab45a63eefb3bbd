using System;

// a named for the public namespace 
//  used to avoid conflicts when including more than one library

namespace Drasazo.Finance {
    public class FixedIncome {
        public static bool InDateSeries(DateTime d, DateTime startDate, DateTime endDate, string period, int multiplier) {

            // A zero or negative step would never pass endDate, so the loop would not end.
            if (multiplier <= 0)
                return false;

            DateTime Dt = startDate;

            while (Dt <= endDate) {
                // Exact match, time of day included.
                if (Dt == d)
                    return true;

                switch (period) {
                    case "Y":  // Yearly
                        Dt = Dt.AddYears(multiplier);
                        break;

                    case "M":  // Monthly
                        // Each step starts from the previous date, so a clamped day carries
                        // forward: Jan 31 plus one month gives Feb 28, then Mar 28, never Mar 31.
                        Dt = Dt.AddMonths(multiplier);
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
