namespace Drasazo.Finance.FpML
{
	/*
	<xsd:element name="cashSettlementTerms">
		<xsd:annotation>
			<xsd:documentation>
				Defines the cash settlement mechanism and associated
				settlement conditions
			</xsd:documentation>
		</xsd:annotation>
		<xsd:complexType>
			<xsd:complexContent>
				<xsd:extension base="SettlementTerms">
					<xsd:sequence>
						<xsd:element name="valuationDate" type="valuationDate" minOccurs="0"/>
						<xsd:element name="valuationTime" type="businessCenterTime" minOccurs="0"/>
						<xsd:element name="quotationMethod" type="QuotationRateTypeEnum" minOccurs="0"/>
						<xsd:element name="quotationAmount" type="money" minOccurs="0"/>
						<xsd:element name="minimumQuotationAmount" type="money" minOccurs="0"/>
						<xsd:element name="dealer" type="string" minOccurs="0" maxOccurs="unbounded">
							<xsd:annotation>
								<xsd:documentation>
									Specifies any firm that has agreed to provide the designated quotations upon request. If no dealers are specified the calculation agent will select the dealers.
								</xsd:documentation>
							</xsd:annotation>
						</xsd:element>
						<xsd:element name="cashSettlementBusinessDays" type="nonNegativeInteger" minOccurs="0"/>
						<xsd:element name="cashSettlementAmount" type="money" minOccurs="0"/>
						<xsd:element name="accruedInterest" type="xsd:boolean" minOccurs="0"/>
						<xsd:element name="valuationMethod" type="ValuationMethodEnum" minOccurs="0"/>
					</xsd:sequence>
				</xsd:extension>
			</xsd:complexContent>
		</xsd:complexType>
	</xsd:element>
	*/
	// CashSettlementTerms

    public class CashSettlementTerms : SettlementTerms
	{
        public override void InitElements()
        {
            base.InitElements();
            // Every cash settlement term is optional, so an empty block is structurally accepted.
            elements.Add(valuationDate, 0);//@
            elements.Add(valuationTime, 0);//@
            elements.Add(quotationMethod, 0);//@
            elements.Add(quotationAmount, 0);//@
            elements.Add(minimumQuotationAmount, 0);//@
            // Dealer names repeat; if none are given the calculation agent selects the dealers.
            elements.Add(dealers, 0);//@
            elements.Add(cashSettlementBusinessDays, 0);//@
            elements.Add(cashSettlementAmount, 0);//@
            elements.Add(accruedInterest, 0);//@
            elements.Add(valuationMethod, 0);//@
        }

        public ValuationDate valuationDate = new ValuationDate();//@
        public BusinessCenterTime valuationTime = new BusinessCenterTime("valuationTime");//@
        /// <summary>
        /// Quotation method and valuation method are checked against their enum types.
        /// </summary>
        public FpMLEnum quotationMethod = new FpMLEnum("quotationMethod", typeof(Drasazo.Finance.FpML.QuotationRateTypeEnum));//@
        public Money quotationAmount = new Money("quotationAmount");//@
        public Money minimumQuotationAmount = new Money("minimumQuotationAmount");//@
        public FpMLStrings dealers = new FpMLStrings("dealer");//@
        public FpMLNonNegativeInt cashSettlementBusinessDays = new FpMLNonNegativeInt("cashSettlementBusinessDays");//@
        public Money cashSettlementAmount = new Money("cashSettlementAmount");//@
        public FpMLBool accruedInterest = new FpMLBool("accruedInterest");//@
        public FpMLEnum valuationMethod = new FpMLEnum("valuationMethod", typeof(Drasazo.Finance.FpML.ValuationMethodEnum));//@
	}
}
