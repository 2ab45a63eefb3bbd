/*
 * Registers an href attribute on top of the base FpMLElement setup.
 */
namespace Drasazo.Finance.FpML
{
  public class FirstPeriodStartDate : FpMLElement 
  {
    public FirstPeriodStartDate() {}

    public override void InitElements()
    {
      base.InitElements();

      attributes.Add("href", 1);
    }
  }
}
