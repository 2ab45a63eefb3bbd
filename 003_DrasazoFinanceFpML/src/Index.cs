/*
 * Adds a list of related exchange ids, tagged relatedExchangeId, and a futureId element, both
 * flagged 0, to the underlying-asset registrations.
 */
using System;

namespace Drasazo.Finance.FpML
{
	/// <summary>
	/// Summary description for Index.
	/// </summary>
	public class Index:UnderlyingAsset
	{
		public ExchangeIds relatedExchangeIds = new ExchangeIds("relatedExchangeId");
		public FutureId futureId = new FutureId("futureId");
		public Index()
		{
		}

		public override void InitElements()
		{
			base.InitElements();
			elements.Add(relatedExchangeIds,0);
			elements.Add(futureId,0);
		}
	}
}
