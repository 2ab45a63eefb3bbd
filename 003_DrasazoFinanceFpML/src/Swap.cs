/*
 * Models a swap product with its interest rate streams, optional provisions, an additional payment
 * and additional terms. htmlChildren overrides the HTML rendering: when isHtmlTwoColumn is true,
 * the streams sit side by side in one table row ahead of the other children.
 */
namespace Drasazo.Finance.FpML
{
    public class Swap : Product
    {
        public InterestRateStreams swapStreams = new InterestRateStreams("swapStream");
        public EarlyTerminationProvision earlyTerminationProvision = new EarlyTerminationProvision();
        public CancelableProvision cancelableProvision = new CancelableProvision();
        public ExtendibleProvision extendibleProvision = new ExtendibleProvision();
        public Payment additionalPayment = new Payment("additionalPayment");
        public SwapAdditionalTerms additionalTerms = new SwapAdditionalTerms("additionalTerms");
        public bool isHtmlTwoColumn = true;


        public Swap() : base() { }

        public override void InitElements()
        {
            base.InitElements();

            elements.Add(swapStreams, 1);
            elements.Add(earlyTerminationProvision, 0);
            elements.Add(cancelableProvision, 0);
            elements.Add(extendibleProvision, 0);
            elements.Add(additionalPayment, 0);
            elements.Add(additionalTerms, 0);
        }

        /// <summary>
        /// Builds the HTML in two passes. The first pass draws a one-row table with one cell per
        /// swapStream found under this element. The second renders the registered children in
        /// registration order.
        /// </summary>
        public override string htmlChildren(bool isEdit, bool isTable)
        {

            string h = "";
            if (isHtmlTwoColumn)
            {
                h += "<table><tr>";
                // foreach casts each match to InterestRateStream, which throws for any other type.
                foreach (InterestRateStream child in SelectElements(".//swapStream"))
                {
                    h += "<td valign='top'><table>" + child.ToHTML(isEdit) + "</table></td>";
                }
                h += "</tr></table>\r\n";
            }
          

            foreach (FpMLElementBase child in elements)
            {
                // Children tagged swapStream were already drawn in the first pass and are skipped
                // here. When isHtmlTwoColumn is false, nothing is skipped and the streams render
                // inline with the rest.
                if (child.tagName != "swapStream" | (isHtmlTwoColumn == false))
                {
                    h += child.ToHTML(isEdit);
                }
            }
            return h;
        }

    }
}
