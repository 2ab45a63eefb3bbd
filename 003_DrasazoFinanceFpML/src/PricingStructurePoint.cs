/*
 * One point of a pricing structure. It has an id attribute and a choice between an inline
 * coordinate and a coordinate reference. It also has a choice between an inline underlying asset
 * and an asset reference. Then come the value with its measure type, units, side, currency and
 * timing, a choice between business centre and exchange, and finally the times and the cash flow
 * type.
 */
namespace Drasazo.Finance.FpML {
	public class PricingStructurePoint : FpMLElement {
		/// <summary>
		/// Each choice field holds two alternatives and is registered in their place.
		/// </summary>
		public FpMLChoice choiceCoordinate = new FpMLChoice("choiceCoordinate");
		public PricingDataPointCoordinate coordinate = new PricingDataPointCoordinate("coordinate");
		public Reference coordinateReference = new Reference("coordinateReference");

		public FpMLChoice choiceUnderlying = new FpMLChoice("choiceUnderlying");
		public ChoiceUnderlyingAsset underlyingAsset = new ChoiceUnderlyingAsset("underlyingAsset");
		public AssetReference underlyingAssetReference = new AssetReference("underlyingAssetReference");

		public FpMLDecimal value = new FpMLDecimal("value");
		public AssetMeasureType measureType = new AssetMeasureType("measureType");
		public PriceQuoteUnits quoteUnits = new PriceQuoteUnits("quoteUnits");
		public FpMLEnum side = new FpMLEnum("side", typeof(QuotationSideEnum));
		public Currency currency = new Currency();
		public QuoteTiming timing = new QuoteTiming("timing");
		public FpMLChoice choiceSite = new FpMLChoice("choiceSite");
		public BusinessCenter businessCenter = new BusinessCenter();
		public ExchangeId exchangeId = new ExchangeId();
		public FpMLDateTime time = new FpMLDateTime("time");
		public FpMLDateTime expiryTime = new FpMLDateTime("expiryTime");
		public CashFlowType cashFlowType = new CashFlowType();

		public PricingStructurePoint() : base() {}
		public PricingStructurePoint(string name) : base(name) {}

		public override void InitElements() {
			base.InitElements ();
			attributes.Add("id");
			// Each choice is filled just before it is registered, so it lands between the right
			// siblings. The coordinate and underlying choices lead, and the site choice follows
			// timing.
			choiceCoordinate.Add(coordinate);
			choiceCoordinate.Add(coordinateReference);
			elements.Add(choiceCoordinate, 1);
			choiceUnderlying.Add(underlyingAsset);
			choiceUnderlying.Add(underlyingAssetReference);
			elements.Add(choiceUnderlying,1);
			// Apart from the three choices, every child here gets flag 0.
			elements.Add(value,0);
			elements.Add(measureType,0);
			elements.Add(quoteUnits, 0);
			elements.Add(side, 0);
			elements.Add(currency,0);
			elements.Add(timing,0);
			choiceSite.Add(businessCenter);
			choiceSite.Add(exchangeId);
			elements.Add(choiceSite,1);
			elements.Add(time,0);
			elements.Add(expiryTime,0);
			elements.Add(cashFlowType,0);
		}
	}
}
