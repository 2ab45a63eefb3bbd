namespace Drasazo.Finance.FpML
{
	/// <summary>
	/// Reports information transmission to the intended party by the wire-service.
	/// Optionally, reports the professional machine-to-machine message transmission acknowledgement.
	/// </summary>
	public class NotificationMessageHeader:MessageHeader
	{
		/// <summary>
		/// Adds nothing to MessageHeader; the subclass only gives the notification role its own
		/// type.
		/// </summary>
		public NotificationMessageHeader(){}
		public NotificationMessageHeader(string name):base(name){}

		public override void InitElements()
		{
			base.InitElements ();
		}

	}
}
