/*
 * A DataDocument extended with market and valuationSet, added after the base elements without an
 * occurrence value.
 */
namespace Drasazo.Finance.FpML
{public class ValuationDocument : DataDocument{	public Market				market = new Market();	public ValuationSet			valuationSet = new ValuationSet();		public override void InitElements()
	{
		base.InitElements();	
		elements.Add( market );
		elements.Add( valuationSet );	}}
}
