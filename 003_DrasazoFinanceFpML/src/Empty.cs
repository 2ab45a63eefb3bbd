/*
 * An element with no children; InitElements adds only one attribute, named none, to what the base
 * sets up.
 */
namespace Drasazo.Finance.FpML
{
    public class Empty : FpMLElement
    {
        public Empty() : base()
        {
        }

        public Empty(string name)
            : base(name)
        {
        }

        public override void InitElements()
        {
            base.InitElements();
            attributes.Add("none");
        }


    } // class Empty
} // namespace Drasazo.Finance.FpML
