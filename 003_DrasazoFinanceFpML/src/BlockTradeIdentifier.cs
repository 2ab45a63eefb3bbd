namespace Drasazo.Finance.FpML
{
	/// <summary>
	/// Summary description for BlockTradeIdentifier.
	/// </summary>
	public class BlockTradeIdentifier : PartyTradeIdentifier
	{
		public PartyTradeIdentifier allocationTradeId = new PartyTradeIdentifier("allocationTradeId");
		public PartyTradeIdentifier blockTradeId = new PartyTradeIdentifier("blockTradeId");
		public BlockTradeIdentifier() : base("blockTradeIdentifier")
		{
		}

		/// <summary>
		/// Both ids are optional and follow the inherited elements, matching the schema comment
		/// below.
		/// </summary>
		public override void InitElements()
		{
			base.InitElements();
			elements.Add(allocationTradeId, 0);
			elements.Add(blockTradeId, 0);
		}

		/*
		 * <xsd:element name="blockTradeIdentifier">
         <xsd:complexType>
              <xsd:complexContent>
                   <xsd:extension base="pmu:PartyTradeIdentifier">
                        <xsd:sequence minOccurs="0">
                             <xsd:element name="allocationTradeId" type="pmu:PartyTradeIdentifier" minOccurs="0" maxOccurs="unbounded"/>
                             <xsd:element name="blockTradeId" type="pmu:PartyTradeIdentifier" minOccurs="0" maxOccurs="unbounded"/>
                        </xsd:sequence>
                   </xsd:extension>
              </xsd:complexContent>
         </xsd:complexType>
    </xsd:element>
		 */
	}

}
