/*
 * The base for the asset types here. It registers an id attribute, instrument ids flagged 1, and
 * then five children flagged 0: description, currency, exchange id, clearance system and a
 * definition reference. Subclasses call it first and then append their own children.
 */
namespace Drasazo.Finance.FpML
{
	/// <summary>
	/// Summary description for UnderlyingAsset.
	/// </summary>
	public class UnderlyingAsset:FpMLElement
	{
		public UnderlyingAsset()
		{
		}

		public UnderlyingAsset(string name) : base(name)
		{
		}

		public override void InitElements()
		{
			base.InitElements();
			attributes.Add("id");
			elements.Add(instrumentIds,1);
			elements.Add(description,0);
			elements.Add(currency,0);
			elements.Add(exchangeId,0);
			elements.Add(clearanceSystem,0);
			elements.Add(definition,0);
		}
		/// <summary>
		/// C# runs field initializers before any base constructor, so these fields are already set
		/// if InitElements runs during construction.
		/// </summary>
		public InstrumentIds instrumentIds = new InstrumentIds();
		public FpMLString description = new FpMLString("description");
		public Currency currency = new Currency();
		public ExchangeId exchangeId = new ExchangeId();
		public ClearanceSystem clearanceSystem = new ClearanceSystem();
		public Reference definition = new Reference("definition");
	}
}
