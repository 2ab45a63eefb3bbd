namespace Drasazo.Finance.FpML
{
    /// <summary>
    /// The <code>perturbationType</code> defines the general class of perturbation that the shift defines.
    /// </summary>
    public class PerturbationType : FpMLSchemeElement
    {
        /// <summary>
        /// The scheme name given to the base constructor matches the scheme attribute added below.
        /// </summary>
        public PerturbationType () : base("perturbationTypeScheme") { }

        public override void InitElements()
        {
            base.InitElements();

            // This attribute is added after the base attributes, so the scheme attribute sits
            // alongside whatever the base class registers.
            FpMLSchemeAttribute a = new FpMLSchemeAttribute("perturbationTypeScheme"); 
            attributes.Add(a);
        }
    }
}
