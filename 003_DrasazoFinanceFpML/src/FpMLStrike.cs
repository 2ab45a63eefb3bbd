/*
 * Declares strike elements, a trade reference and an hour-minute time, each built on an existing
 * FpML base type.
 */
namespace Drasazo.Finance.FpML
{
	/// <summary>
	/// A strike rate at flag 1, buyer and seller at flag 0, and an id attribute.
	/// </summary>
	public class Strike : FpMLElement
	{
		public FpMLDecimal strikeRate = new FpMLDecimal("strikeRate");
		public IdentifiedPayerReceiver buyer = new IdentifiedPayerReceiver("buyer");
		public IdentifiedPayerReceiver seller = new IdentifiedPayerReceiver("seller");
		
		public Strike()
		{
		}
		public Strike(string name) : base(name){
			
		}
		
		
		
		public override void InitElements()
		{
			base.InitElements ();
			attributes.Add("id");
			elements.Add(strikeRate,1);
			elements.Add(buyer,0);
			elements.Add(seller,0);
		}
		
		
	}
	
	/// <summary>
	/// Extends Schedule and adds buyer and seller after whatever Schedule registers.
	/// </summary>
	public class StrikeSchedule : Schedule{
		public IdentifiedPayerReceiver buyer = new IdentifiedPayerReceiver("buyer");
		public IdentifiedPayerReceiver seller = new IdentifiedPayerReceiver("seller");
		
		public StrikeSchedule()
		{
		}
		public StrikeSchedule(string name):base(name)
		{
			
		}
				
		public override void InitElements()
		{
			base.InitElements ();
			elements.Add(buyer,0);
			elements.Add(seller,0);
		}
		
		
	}
	
	
	public class TradeReference : FpMLElement{
		public TradeReference()
		{
			// The href attribute is added in the constructor and not in an InitElements override.
			attributes.Add("href");
		}
		
	}
	
	public class HourMinuteTime : FpMLTime{
		
		public HourMinuteTime():base("hourMinuteTime")
		{
		}
		public HourMinuteTime(string name):base(name)
		{
		}
		
		public override void InitElements(){
			base.InitElements();
			attributes.Add("none");
			
		}
	}

}
