namespace Drasazo.Finance.FpML
{
	/*
	<xsd:element name="varianceLeg" substitutionGroup="returnSwapLeg">
		<xsd:annotation>
			<xsd:documentation>Defines the varaince leg of a Return Swap</xsd:documentation>
		</xsd:annotation>
		<xsd:complexType>
			<xsd:complexContent>
				<xsd:extension base="returnSwapLeg">
					<xsd:sequence>
						<xsd:element name="underlyer" type="underlyer"/>
						<xsd:element name="equityValuation" type="equityValuation"/>
						<xsd:element name="equityAmount" type="varianceAmount"/>
					</xsd:sequence>
				</xsd:extension>
			</xsd:complexContent>
		</xsd:complexType>
	</xsd:element>
	*/
	// VarianceLeg

    public class VarianceLeg : ReturnSwapLeg
	{
		public VarianceLeg()
			{
			}

        /// <summary>
        /// Underlyer, valuation and amount follow the base leg elements and are each required,
        /// matching the schema sequence.
        /// </summary>
        public override void InitElements()
        {
            base.InitElements();
            elements.Add(underlyer, 1);
            elements.Add(equityValuation, 1);
            elements.Add(equityAmount, 1);
        }

		public Underlyer underlyer = new Underlyer ();//@
		public EquityValuation equityValuation = new EquityValuation ();//@
		/// <summary>
		/// The amount is read from an element named equityAmount even though it holds variance
		/// amount terms.
		/// </summary>
		public VarianceAmount equityAmount = new VarianceAmount ("equityAmount");//@
	}
}
