namespace Drasazo.Finance.FpML
{
	/// <summary>
	/// Summary description for FutureId.
	/// </summary>
	public class FutureId:FpMLElement
	{
		public FutureId(){}
		public FutureId(string name):base(name){}
		public override void InitElements()
		{
			base.InitElements();
			// The value is qualified by the futureIdScheme attribute.
			attributes.Add("futureIdScheme");
		}
	}
}
