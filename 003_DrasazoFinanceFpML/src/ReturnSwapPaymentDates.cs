namespace Drasazo.Finance.FpML
{
	/*
	<xsd:element name="returnSwapPaymentDates">
		<xsd:annotation>
			<xsd:documentation>Defines the payment dates for the return leg of an equity swap</xsd:documentation>
		</xsd:annotation>
		<xsd:complexType>
			<xsd:sequence>
				<xsd:element name="paymentDatesInterim" type="adjustableOrRelativeDates" minOccurs="0" maxOccurs="unbounded"/>
				<xsd:element name="paymentDateFinal" type="adjustableOrRelativeDate"/>
			</xsd:sequence>
			<xsd:attribute name="id" type="xsd:ID" use="optional"/>
		</xsd:complexType>
	</xsd:element>
	*/
	// ReturnSwapPaymentDates

    public class ReturnSwapPaymentDates : FpMLElement
	{
		public ReturnSwapPaymentDates()
			{
			}

   		public ReturnSwapPaymentDates (string name) : base (name) {}

        public override void InitElements()
        {
            base.InitElements();
            // The id attribute is optional here, matching the schema above.
            attributes.Add("id");//=
            // Interim payment dates are optional and may repeat; the final payment date is
            // required.
            elements.Add(paymentDatesInterim, 0);//@
            elements.Add(paymentDateFinal, 1);//@
        }

		public AdjustableOrRelativeDates paymentDatesInterim = new AdjustableOrRelativeDates ("paymentDatesInterim");//@
		public AdjustableOrRelativeDate paymentDateFinal = new AdjustableOrRelativeDate ("paymentDateFinal");//@
	}
}
