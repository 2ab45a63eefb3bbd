/*
 * Two severities a reported difference can carry: Warning or Error.
 */
namespace Drasazo.Finance.FpML
{
    public enum DifferenceSeverityEnum
    {
        Warning,
        Error
    }
}
