namespace Drasazo.Finance.FpML
{
	/*
		<xsd:element name="failureToPay" type="FailureToPay" minOccurs="0">
			<xsd:annotation>
				<xsd:documentation>Defines the failure to pay credit event</xsd:documentation>
			</xsd:annotation>
		</xsd:element>
		
      <xsd:complexType name="FailureToPay">
    <xsd:sequence>
      <xsd:element name="gracePeriodExtension" type="GracePeriodExtension" minOccurs="0"/>
      <xsd:element name="paymentRequirement" type="money" minOccurs="0"/>
    </xsd:sequence>
  </xsd:complexType>
	*/
	// FailureToPay

    public class FailureToPay : FpMLElement
	{
        public override void InitElements()
        {
            base.InitElements();
            // Both the grace period extension and the payment requirement are optional.
            elements.Add(gracePeriodExtension, 0);//@
            elements.Add(paymentRequirement, 0);//@
        }

        public GracePeriodExtension gracePeriodExtension = new GracePeriodExtension();//@
        public Money paymentRequirement = new Money("paymentRequirement");
	}
}
