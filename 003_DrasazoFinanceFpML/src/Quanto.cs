/*
 * Combines FX rates, added with the value 1, and an FX spot rate source, added with 0.
 */
namespace Drasazo.Finance.FpML
{
public class Quanto : FpMLElement{
	public FxRates							fxRates	= new FxRates					();
	public FxSpotRateSource	fxSpotRateSource	= new FxSpotRateSource	();
	
	public override void InitElements()
	{
		base.InitElements();		
		elements.Add( fxRates, 1 );
		elements.Add( fxSpotRateSource, 0 );
	}
}}
