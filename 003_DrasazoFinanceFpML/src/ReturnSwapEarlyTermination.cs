/*
 * Pairs a party reference with a StartingDate, both registered with 1. The StartingDate resolves
 * to either a relative-date reference or an adjustable date. The name constructor forwards the tag
 * name to the base.
 */
namespace Drasazo.Finance.FpML
{
	// ReturnSwapEarlyTermination

    public class ReturnSwapEarlyTermination : FpMLElement
	{
		public ReturnSwapEarlyTermination()
			{
			}

   		public ReturnSwapEarlyTermination (string name) : base (name) {}

        public override void InitElements()
        {
            base.InitElements();
            elements.Add(partyReference, 1);//@
            elements.Add(startingDate, 1);//@
        }
		public Reference partyReference = new Reference ("partyReference");//@
		public StartingDate startingDate = new StartingDate ();//@
	}
}
