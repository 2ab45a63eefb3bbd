namespace Drasazo.Finance.FpML
{
  /// <summary>
  /// 
  ///</summary>
	public class RequiredIdentifierDate : FpMLDate
	{
  	/// <summary>
    /// 
    ///</summary>
		public RequiredIdentifierDate() : base("requiredIdentifierDate")
		{ }
  	/// <summary>
    /// 
    ///</summary>
    /// <param name="name"></param>
		public RequiredIdentifierDate(string name) : base(name)
		{}
  	/// <summary>
    /// 
    ///</summary>
		public override void InitElements ( )
		{
			// The id lets other elements refer to this date; it is added with no count, so it is
			// not marked required.
			base.InitElements();
			attributes.Add("id");
		}
	} // RequiredIdentifierDate
} // Drasazo.Finance.FpML
