/*
 * Describes the legal documentation behind a trade. Every child is registered with argument 0, in
 * the order master agreement, confirmation choice, definitions, supplements list, matrix and
 * credit support document name.
 */
namespace Drasazo.Finance.FpML
{
    using System.Xml;


    public class Documentation : FpMLElement
    {

        public Documentation() : base()
        {
        }

        public override void InitElements()
        {
            base.InitElements();
            // add any extra elements here.  
            elements.Add(masterAgreement, 0);
            // Master and broker confirmation are alternatives held in one choice, placed between
            // the master agreement and the definitions.
            choiceConfirmation.Add(masterConfirmation);
            choiceConfirmation.Add(brokerConfirmation);
            elements.Add(choiceConfirmation, 0);
            elements.Add(contractualDefinitions, 0);
            // ContractualSupplement
            elements.Add(contractualSupplements, 0);
            elements.Add(contractualMatrix, 0);
            elements.Add(creditSupportDocument, 0);
        }

        public MasterAgreement masterAgreement = new MasterAgreement();
        protected FpMLChoice choiceConfirmation = new FpMLChoice("choiceConfirmation");
        public MasterConfirmation masterConfirmation = new MasterConfirmation();
        public BrokerConfirmation brokerConfirmation = new BrokerConfirmation();
        public ContractualDefinitions contractualDefinitions = new ContractualDefinitions();
        // ContractualSupplement
        public ContractualSupplements contractualSupplements = new ContractualSupplements();
        public ContractualMatrix contractualMatrix = new ContractualMatrix();
        public FpMLString creditSupportDocument = new FpMLString("creditSupportDocument");

        /// <summary>
        /// Parsing is left entirely to the base class.
        /// </summary>
        public override bool ParseXml(XmlNode xn)
        {
            return base.ParseXml(xn);
        }

    }
}
