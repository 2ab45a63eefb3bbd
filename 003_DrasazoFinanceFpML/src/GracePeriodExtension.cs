namespace Drasazo.Finance.FpML
{
	/*
	<xsd:element name="gracePeriodExtension" type="GracePeriodExtension" minOccurs="0">
		<xsd:annotation>
			<xsd:documentation>
			</xsd:documentation>
		</xsd:annotation>
	</xsd:element>
	<xsd:complexType name="GracePeriodExtension">
		<xsd:annotation>
			<xsd:documentation>
				Specifies the period of time, immediately following the occurrence of a non-payment by the Reference Entity where a failure to pay credit event, satisfied by a payment default, can occur, applicable if the failure to pay credit event is applicable. Also known as the financial grace period. 
			</xsd:documentation>
		</xsd:annotation>
		<xsd:sequence>
			<xsd:element name="gracePeriod" type="offset" minOccurs="0">
				<xsd:annotation>
					<xsd:documentation>
						The period of time after the occurrence of a non-payment by the Reference Entity where a failure to pay credit event, satisfied by a payment default, can occur. Also known as the financial grace period.  Payment Requirement and Grace Period Extension are applicable if the failure to pay credit event is applicable.
					</xsd:documentation>
				</xsd:annotation>
			</xsd:element>
		</xsd:sequence>
	</xsd:complexType>
	*/
	// GracePeriodExtension

    public class GracePeriodExtension : FpMLElement
	{
        public override void InitElements()
        {
            base.InitElements();
            // Text content of this element is capped at 20 characters.
            innerTextMaxLength = 20;
            elements.Add(gracePeriod, 0);//@
        }

        public Offset gracePeriod = new Offset("gracePeriod");//@
	}
}
