/*
 * A scheme-identified element tagged contractualDefinitions. The same scheme name goes to the base
 * constructor and to the scheme attribute added in InitElements.
 */
namespace Drasazo.Finance.FpML
{
    public class ContractualDefinitions : FpMLSchemeElement
    { // type="IdentifiedContractualDefinitions" 
        public ContractualDefinitions()
            : base("contractualDefinitions", "contractualDefinitionsScheme")
        { }

        public override void InitElements()
        {
            base.InitElements();

            FpMLSchemeAttribute scheme = new FpMLSchemeAttribute("contractualDefinitionsScheme");
            attributes.Add(scheme);
        }

    }    // class ContractualDefinitions
} // namespace Drasazo.Finance.FpML
