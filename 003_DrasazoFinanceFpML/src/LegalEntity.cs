namespace Drasazo.Finance.FpML
{
	/// <summary>
	/// 
	/// </summary>
	public class  LegalEntity : FpMLElement
	{
		/// <summary>
		/// 
		/// </summary>
		public FpMLString entityName = new FpMLString("entityName");
		/// <summary>
		/// 
		/// </summary>
		public EntityIds entityId = new EntityIds();
		/// <summary>
		/// 
		/// </summary>
		public LegalEntity()
		{}
		/// <summary>
		/// 
		/// </summary>
		/// <param name="name"></param>
		public LegalEntity(string name) : base(name)
		{}
		/// <summary>
		/// 
		/// </summary>
		public override void InitElements()
		{
			// The id attribute lets other elements refer to this entity; entityName stays
			// optional.
			base.InitElements();
			attributes.Add("id");
			elements.Add(entityName);
			// entityId is a list wrapper marked required, so at least the list element has to be
			// present.
			elements.Add(entityId, 1);
		}
	} // LegalEntity
} // Drasazo.Finance.FpML
