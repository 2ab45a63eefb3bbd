namespace Drasazo.Finance.FpML
{
    using System.Xml;

    /// <summary>
    /// List of products, such as the legs of a strategy, each held in a ChoiceProduct that is
    /// set to the product its node names.
    /// </summary>
    public class ChoiceProducts : FpMLList
    {
        public ChoiceProducts(string name)
            : base(name)
        { }

        /// <summary>
        /// The list takes the product tags that ChoiceProduct offers. They are written out here
        /// rather than read from a ChoiceProduct, because a ChoiceProduct holds a strategy, which
        /// holds a ChoiceProducts again, so building one here would never end.
        /// </summary>
        public override void InitElements()
        {
            base.InitElements();
            tagList.Add("swap");
            tagList.Add("brokerEquityOption");
            tagList.Add("bulletPayment");
            tagList.Add("capFloor");
            tagList.Add("creditDefaultSwap");
            tagList.Add("equityForward");
            tagList.Add("equityOption");
            tagList.Add("equityOptionTransactionSupplement");
            tagList.Add("equitySwap");
            tagList.Add("equitySwapTransactionSupplement");
            tagList.Add("fra");
            tagList.Add("fxAverageRateOption");
            tagList.Add("fxBarrierOption");
            tagList.Add("fxDigitalOption");
            tagList.Add("fxSimpleOption");
            tagList.Add("fxSingleLeg");
            tagList.Add("fxSwap");
            tagList.Add("returnSwap");
            tagList.Add("strategy");
            tagList.Add("swaption");
            tagList.Add("termDeposit");
        }

        /// <summary>
        /// Parses the node into a ChoiceProduct, which picks the product by the node's name; a
        /// node that does not parse is not added and gives -1.
        /// </summary>
        public override int Add(XmlNode xn)
        {
            ChoiceProduct element = new ChoiceProduct(tagName);
            if (element.ParseXml(xn))
            {
                hasData = true;
                return base.Add(element);
            }
            return -1;
        }
    }
}
