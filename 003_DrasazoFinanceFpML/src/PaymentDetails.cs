/*
 * Lists payment details. A parsed PaymentDetail is appended only when its node parses, and callers
 * can add items with a count written onto them.
 */
using System.Xml;

namespace Drasazo.Finance.FpML
{
	/// <summary>
	/// Summary description for PaymentDetails.
	/// </summary>
	public class PaymentDetails : FpMLList
	{

		public PaymentDetails() 
		{
		}

		public PaymentDetails(string name): base(name)
		{
		}

		public PaymentDetail this[int index] 
		{
			get { return (PaymentDetail)List[index]; }
			set { List[index] = value; }
		}

		public override int Add(XmlNode xn)
		{
			PaymentDetail newPaymentDetail = new PaymentDetail();
			if (newPaymentDetail.ParseXml(xn))
			{
				hasData = true;
				return base.Add(newPaymentDetail);
			}
			else
			{
				return -1;
			}
		}

		public int Add(PaymentDetail value, int minOcc) 
		{
			// The count is stored on the item before it is appended.
			value.minOccurs = minOcc;
			hasData = true;
			return base.Add(value);
		}

	}
}
