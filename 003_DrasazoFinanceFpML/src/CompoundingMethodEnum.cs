/*
 * Three compounding methods: Flat, None or Straight.
 */
namespace Drasazo.Finance.FpML
{
    public enum CompoundingMethodEnum
    {
        Flat,
        None,
        Straight

    }
}
