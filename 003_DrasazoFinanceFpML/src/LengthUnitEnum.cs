namespace Drasazo.Finance.FpML
{
    /// <summary>
    /// Units a resource length is given in.
    /// </summary>
    public enum LengthUnitEnum
    {
        Pages,
        TimeUnit
    }
}
