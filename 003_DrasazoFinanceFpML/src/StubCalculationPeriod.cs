namespace Drasazo.Finance.FpML
{
	/*
	<xsd:complexType name="StubCalculationPeriod">
		<xsd:annotation>
			<xsd:documentation>
				Defines a single date that is not in a business day center.
			</xsd:documentation>
		</xsd:annotation>
		<xsd:sequence>
			<xsd:element name="initialStub" type="stub" minOccurs="0"/>
			<xsd:element name="finalStub" type="stub" minOccurs="0"/>
		</xsd:sequence>
	</xsd:complexType>
	*/
	// StubCalculationPeriod

	public class StubCalculationPeriod : FpMLElement
	{
        public override void InitElements()
        {
            base.InitElements();
            // Both stubs are optional.
            elements.Add(initialStub, 0);//@
            elements.Add(finalStub, 0);//@
        }

		public Stub initialStub = new Stub ("initialStub");//@
		public Stub finalStub = new Stub ("finalStub");//@
	}
}
