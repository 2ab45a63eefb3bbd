namespace Drasazo.Finance.FpML
{
	/*
	<xsd:element name="returnSwapNotional">
		<xsd:annotation>
			<xsd:documentation>Defines the json of the notional on the return leg of a Return Swap</xsd:documentation>
		</xsd:annotation>
		<xsd:complexType>
			<xsd:sequence>
				<xsd:choice>
					<xsd:element name="determinationMethod" type="DeterminationMethodEnum"/>
					<xsd:element name="notionalAmount" type="nonNegativeMoney"/>
					<xsd:element name="amountRelativeTo" type="referencesType"/>
				</xsd:choice>
			</xsd:sequence>
			<xsd:attribute name="id" type="xsd:ID" use="optional"/>
		</xsd:complexType>
	</xsd:element>
	*/
	// ReturnSwapNotional

    public class ReturnSwapNotional : FpMLElement
	{
		/// <summary>
		/// Holds the return leg notional as exactly one of three alternatives.
		/// </summary>
		public ReturnSwapNotional()
			{
			}

   		public ReturnSwapNotional (string name) : base (name) {}

        protected FpMLChoice choiceNotional = new FpMLChoice("choiceNotional");//##
        public FpMLString determinationMethod = new FpMLString("determinationMethod");//:
        public Money notionalAmount = new Money("notionalAmount");//:
        public Reference amountRelativeTo = new Reference("amountRelativeTo");//:

        public override void InitElements()
        {
            base.InitElements();
            attributes.Add("id");//=
            // The three alternatives go into one choice group, so a document supplies only one of
            // determinationMethod, notionalAmount or amountRelativeTo.
            choiceNotional.Add(determinationMethod);//:
            choiceNotional.Add(notionalAmount);//:
            choiceNotional.Add(amountRelativeTo);//:
            // The choice is added with no minimum occurrence argument, so its requirement comes
            // from the default of this overload.
            elements.Add(choiceNotional);//#
        }
	}
}
