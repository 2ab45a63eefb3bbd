/*
 * Parses a list of events. It creates a subclass chosen by each node's name and appends the item
 * only if it parses.
 */
using System.Xml;


namespace Drasazo.Finance.FpML
{
	/// <summary>
	/// Summary description for Events.
	/// </summary>
	public class Events : FpMLList
	{

		public Events() 
		{

		}

		public Events(string name): base(name)
		{
		}

		public override void InitElements()
		{
			base.InitElements();
			// These five names match the cases handled in Add below.
			tagList.Add("amendment");
			tagList.Add("creditEventNotice");
			tagList.Add("increase");
			tagList.Add("novation");
			tagList.Add("termination");
		}


		public Event this[int index] 
		{

			get { return (Event)List[index]; }
			set 
			{ 
				List[index] = value; 
			}
		}

		public override int Add(XmlNode xn)
		{
			Event newEvent;
			// The name picks the type: "novation" builds a Novation, while an unlisted name such
			// as "trade" falls back to a plain Event.
			switch (xn.Name) 
			{
				case "amendment":
					newEvent = new Amendment();
					break;
				case "creditEventNotice":
					newEvent = new CreditEventNoticeDocument();
					break;
				case "increase":
					newEvent = new Increase();
					break;
				case "novation":
					newEvent = new Novation();
					break;
				case "termination":
					newEvent = new Termination();
					break;
				default:
					newEvent = new Event();
					break;
			}

			// On a failed parse, -1 is returned and hasData is left unchanged.
			if (newEvent.ParseXml(xn))
			{
				hasData = true;
				return base.Add(newEvent);
			}
			else
			{
				return -1;
			}
		}

		public int Add(Event value) 
		{
			hasData = true;
			return base.Add(value);
		}

	}
}
