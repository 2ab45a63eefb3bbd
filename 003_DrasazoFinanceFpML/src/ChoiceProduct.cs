/*
 * Holds one ready-made instance of each of 21 FpML product types as the alternatives of a choice
 * element, and registers them with the base class in InitElements. Parsing, HTML rendering and
 * validation all pass straight to the base class, so choosing and handling the alternative happens
 * there.
 */
using System.Xml;

namespace Drasazo.Finance.FpML
{
	public class ChoiceProduct:FpMLChoice
	{
		#region --Product Declarations

		public Swap swap = new Swap();
		public BrokerEquityOption brokerEquityOption= new BrokerEquityOption();
		public BulletPayment bulletPayment = new BulletPayment();
		public CapFloor capFloor= new CapFloor();
		public CreditDefaultSwap creditDefaultSwap= new CreditDefaultSwap();
		public EquityForward equityForward= new EquityForward();
		public EquityOption equityOption = new EquityOption();
		public EquityOptionTransactionSupplement equityOptionTransactionSupplement = new EquityOptionTransactionSupplement();
		/// <summary>
		/// Two ReturnSwap instances exist: this one is named equitySwap, while returnSwap below
		/// uses the default constructor, so only the name tells them apart.
		/// </summary>
		public ReturnSwap equitySwap= new ReturnSwap("equitySwap");
		public EquitySwapTransactionSupplement equitySwapTransactionSupplement=new EquitySwapTransactionSupplement();
		public Fra fra= new Fra();
		public FxAverageRateOption fxAverageRateOption = new FxAverageRateOption();
		public FxBarrierOption fxBarrierOption= new FxBarrierOption();
		public FxDigitalOption fxDigitalOption = new FxDigitalOption();
		/// <summary>
		/// General leg types are reused here, with explicit names so they register as
		/// fxSimpleOption and fxSingleLeg.
		/// </summary>
		public FxOptionLeg fxSimpleOption= new FxOptionLeg("fxSimpleOption");
		public FxLeg fxSingleLeg= new FxLeg("fxSingleLeg");
		public FxSwap fxSwap= new FxSwap();
		public ReturnSwap returnSwap= new ReturnSwap();
		public Strategy strategy = new Strategy();
		public Swaption swaption= new Swaption();
		public TermDeposit termDeposit= new TermDeposit();
		#endregion 


		public ChoiceProduct(string name):base(name){}

		#region-- Overridden Methods
		/// <summary>
		/// Base setup runs first, then every product is added in declaration order; a new product
		/// type needs both a field and an Add call here.
		/// </summary>
		public override void InitElements()
		{
			base.InitElements ();
			this.Add(this.swap);
			this.Add(this.brokerEquityOption);
			this.Add(this.bulletPayment);
			this.Add(this.capFloor);
			this.Add(this.creditDefaultSwap);
			this.Add(this.equityForward);
			this.Add(this.equityOption);
			this.Add(this.equityOptionTransactionSupplement);
			this.Add(this.equitySwap);
			this.Add(this.equitySwapTransactionSupplement);
			this.Add(this.fra);
			this.Add(this.fxAverageRateOption);
			this.Add(this.fxBarrierOption);
			this.Add(this.fxDigitalOption);
			this.Add(this.fxSimpleOption);
			this.Add(this.fxSingleLeg);
			this.Add(this.fxSwap);
			this.Add(this.returnSwap);
			this.Add(this.strategy);
			this.Add(this.swaption);
			this.Add(this.termDeposit);
		
		}

		public override  bool ParseXml(System.Xml.XmlNode xn)
		{
			return(base.ParseXml(xn));
		}

	
		public override string ToHTML()
		{
			return(base.ToHTML());
		}
		public override string ToHTML(bool isEdit)
		{
			return(base.ToHTML(isEdit));
		}
		public override bool Validate()
		{
			return(base.Validate());
		}
		#endregion
	}
}
