namespace Drasazo.Finance.FpML
{
    /// <summary>
    /// Direction a rounded value goes.
    /// </summary>
    public enum RoundingDirectionEnum
    {
        Up,
        Down,
        Nearest
    }
}
