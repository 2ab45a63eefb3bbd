/*
 * A scheme-identified supplement element; InitElements adds a contractualSupplementScheme
 * attribute matching the scheme name given to the base.
 */
namespace Drasazo.Finance.FpML
{
    public class ContractualSupplement : FpMLSchemeElement
    {
        public ContractualSupplement()
            : base("contractualSupplementScheme")
        {

        }

        public override void InitElements()
        {
            base.InitElements();
            FpMLSchemeAttribute scheme = new FpMLSchemeAttribute("contractualSupplementScheme");
            attributes.Add(scheme);
        }

    }    // class ContractualSupplement
} // namespace Drasazo.Finance.FpML
