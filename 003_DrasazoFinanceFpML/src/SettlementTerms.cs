namespace Drasazo.Finance.FpML
{
	/*
	<xsd:element name="settlementTerms" type="SettlementTerms" abstract="true">
		<xsd:annotation>
			<xsd:documentation>
				Specifies an element in a substitution group for the different settlement mechanism.
			</xsd:documentation>
		</xsd:annotation>
	</xsd:element>

	<xsd:complexType name="SettlementTerms">
		<xsd:annotation>
			<xsd:documentation>
				Defines the common elements to both cash and physical
				settlement.
			</xsd:documentation>
		</xsd:annotation>
		<xsd:sequence>
			<xsd:element name="settlementCurrency" type="currency" minOccurs="0">
				<xsd:annotation>
					<xsd:documentation>
						The settlement currency that applies,  if
						different than the notional amount currency.
					</xsd:documentation>
				</xsd:annotation>
			</xsd:element>
		</xsd:sequence>
	</xsd:complexType>
	*/
	// SettlementTerms

    public class SettlementTerms : FpMLElement
	{
        public override void InitElements()
        {
            base.InitElements();
            // The settlement currency is optional; per the schema it is given only when it differs
            // from the notional currency.
            elements.Add(settlementCurrency, 0);//@
        }
        public Currency settlementCurrency = new Currency("settlementCurrency");//@

        public SettlementTerms()
		{
		}
	}
}
