/*
 * Lists roll conventions as an enum whose members take implicit integer values in declaration
 * order, so inserting or reordering members shifts every later value.
 */
namespace Drasazo.Finance.FpML
{
    /// <summary>
    /// Roll conventions; day-of-month values 1 to 30 are named D1 to D30.
    /// </summary>
    public enum RollConventionEnum
    {
        EOM,
        FRN,
        IMM,
        IMMCAD,
        IMMAUD,
        IMMNZD,
        SFE,
        NONE,
        TBILL,
        /// <summary>
        /// D1 has underlying value 9 because the nine named conventions before it take 0 to 8, so
        /// day equals the integer value minus 8; for example D30 is 38.
        /// </summary>
        D1,     // 1
        D2,     // 2
        D3,     // 3
        D4,     // 4
        D5,     // 5
        D6,     // 6
        D7,     // 7
        D8,     // 8
        D9,     // 9
        D10,    // 10
        D11,    // 11
        D12,    // 12
        D13,    // 13
        D14,    // 14
        D15,    // 15
        D16,    // 16
        D17,    // 17
        D18,    // 18
        D19,    // 19
        D20,    // 20
        D21,    // 21
        D22,    // 22
        D23,    // 23
        D24,    // 24
        D25,    // 25
        D26,    // 26
        D27,    // 27
        D28,    // 28
        D29,    // 29
        D30,    // 30
        /// <summary>
        /// Weekday members follow D30, running from 39 for MON to 45 for SUN.
        /// </summary>
        MON,
        TUE,
        WED,
        THU,
        FRI,
        SAT,
        SUN
    }
}
