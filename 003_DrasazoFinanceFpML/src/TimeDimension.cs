/*
 * A time coordinate with an href attribute, a date and a tenor; the date and tenor both get flag
 * 0.
 */
namespace Drasazo.Finance.FpML {
	public class TimeDimension : FpMLElement {

		public TimeDimension () : base() {}

		public TimeDimension(string name) : base(name) {}

		public override void InitElements() {
			base.InitElements ();
			attributes.Add("href");
			elements.Add(date,0);
			elements.Add(tenor,0);
		}

		public FpMLDate date = new FpMLDate("date");
		public Interval tenor = new Interval("tenor");
	}
}
