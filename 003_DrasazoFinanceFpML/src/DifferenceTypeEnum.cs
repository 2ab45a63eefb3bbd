/*
 * Four categories of difference: value, reference, structure or scheme.
 */
namespace Drasazo.Finance.FpML
{
    public enum DifferenceTypeEnum
    {
        Value,
        Reference,
        Structure,
        Scheme
    }
}
