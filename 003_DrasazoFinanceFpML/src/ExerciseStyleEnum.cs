namespace Drasazo.Finance.FpML
{
    /// <summary>
    /// Style in which an option can be exercised.
    /// </summary>
    public enum ExerciseStyleEnum
    {
        American,
        Bermuda,
        European
    }
}
