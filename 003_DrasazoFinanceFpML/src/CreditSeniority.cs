/*
 * A scheme-identified credit seniority. Its only constructor takes a tag name, so callers must
 * always supply one; InitElements adds the creditSeniorityScheme attribute.
 */
namespace Drasazo.Finance.FpML
{
    public class CreditSeniority : FpMLSchemeElement
    { // type="IdentifiedCreditSeniority" 
        public CreditSeniority(string name)
            : base(name, "creditSeniorityScheme")
        {

        }

        public override void InitElements()
        {
            base.InitElements();

            FpMLSchemeAttribute scheme = new FpMLSchemeAttribute("creditSeniorityScheme");
            attributes.Add(scheme);
        }

    }    // class CreditSeniority
} // namespace Drasazo.Finance.FpML
