using System.Xml;

namespace Drasazo.Finance.FpML
{
	/*
	<xsd:complexType name="CreditEvents">
		<xsd:choice minOccurs="0" maxOccurs="unbounded">
			<xsd:element name="bankruptcy" minOccurs="0">
				<xsd:annotation>
					<xsd:documentation>
						If Bankruptcy is the only applicable Credit Event,
						checking the “Bankruptcy” box in section should
						be deemed to provide that U.S.  Bankruptcy Code Section
						362 is applicable in the case of a person organized under
						the laws of the United States or any State.
					</xsd:documentation>
				</xsd:annotation>
			</xsd:element>
			<xsd:element name="failureToPay" type="FailureToPay" minOccurs="0">
				<xsd:annotation>
					<xsd:documentation>Defines the failure to pay credit event</xsd:documentation>
				</xsd:annotation>
			</xsd:element>
			<xsd:element name="obligationDefault" minOccurs="0">
				<xsd:annotation>
					<xsd:documentation>Defines the obligation default credit event</xsd:documentation>
				</xsd:annotation>
			</xsd:element>
			<xsd:element name="obligationAcceleration" minOccurs="0">
				<xsd:annotation>
					<xsd:documentation>Defines the obligation acceleration credit event</xsd:documentation>
				</xsd:annotation>
			</xsd:element>
			<xsd:element name="repudiationMoratorium" minOccurs="0">
				<xsd:annotation>
					<xsd:documentation>
						Defines the repudiation moratorium credit event
					</xsd:documentation>
				</xsd:annotation>
			</xsd:element>
			<xsd:element name="restructuring" type="Restructuring" minOccurs="0">
				<xsd:annotation>
					<xsd:documentation>Defines the restructuring credit event</xsd:documentation>
				</xsd:annotation>
			</xsd:element>
			<xsd:element name="defaultRequirement" type="money" minOccurs="0">
				<xsd:annotation>
					<xsd:documentation>
						If default requirement is specified as a percentage of the notional amount that percentage amount of the Floating Amount means the default requirement amount.
					</xsd:documentation>
				</xsd:annotation>
			</xsd:element>
			<xsd:element name="creditEventNotice" type="CreditEventNotice" minOccurs="0"/>
		</xsd:choice>
	</xsd:complexType>
	*/
	// CreditEvents

    public class CreditEvents : FpMLElement
	{
		/// <summary>
		/// Mapped to the CD product ISDA CDS element creditEvents in ProtectionTerms/
		/// creditEvents
		/// </summary>
        public override void InitElements()
        {
            // Each credit event is optional individually, but cd-35 in Validate requires at least
            // one to be present.
            base.InitElements();
            elements.Add(bankruptcy, 0);//@
            elements.Add(failureToPay, 0);//@
            elements.Add(obligationDefault, 0);//@
            elements.Add(obligationAcceleration, 0);//@
            elements.Add(repudiationMoratorium, 0);//@
            elements.Add(restructuring, 0);//@
            elements.Add(defaultRequirement, 0);//@
            elements.Add(creditEventNotice, 0);//@
        }

        /// <summary>
        /// These events carry no content; presence of the element alone marks the event as
        /// applicable.
        /// </summary>
        public Empty bankruptcy = new Empty("bankruptcy");//::
        public FailureToPay failureToPay = new FailureToPay();//::
        public Empty obligationDefault = new Empty("obligationDefault");//::
        public Empty obligationAcceleration = new Empty("obligationAcceleration");//::
        public Empty repudiationMoratorium = new Empty("repudiationMoratorium");//::
        public Restructuring restructuring = new Restructuring();//::
        public Money defaultRequirement = new Money("defaultRequirement");//::
        public CreditEventNotice creditEventNotice = new CreditEventNotice();//::

		public CreditEvents()
		{
		}
        public override bool ParseXml(XmlNode xn)
        {
            return base.ParseXml(xn);
        }
        /// <summary>
        /// <para>#4.6 Credit Event
        /// defines that the seller or any other party to the ISDA CDs product must have an element in creditEvents.</para>
        /// </summary>
        public override bool Validate()
        {
            bool isValid = true;
            bool check = true;
            string result = "";
            string ruleID = "";
            //#4.6 cd-35
            ruleID = "cd-35";
            // cd-35: at least one child element must hold data. Unlike other validators here,
            // there is no early return on an empty element, so an absent creditEvents block fails
            // this rule.
            if (elements.hasData)
            {
                check = true;
                result = "creditEvents has data.";
            }
            else
            {
                check = false;
                result = "creditEvents has no data.";
            }

            ValidateResult(ruleID, check, result);
            isValid &= check;
            result = "";

            // Base validation is combined with the rule result rather than replacing it.
            return isValid & base.Validate();
        }
	}
}
