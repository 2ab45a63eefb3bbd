/*
 * Describes a contractual matrix by its type, an optional publication date and a term.
 * InitElements registers matrixType with argument 1 and the other two with argument 0.
 */
namespace Drasazo.Finance.FpML
{
    public class ContractualMatrix : FpMLElement
    {
        public override void InitElements()
        {
            base.InitElements();
            elements.Add(matrixType, 1);
            elements.Add(publicationDate, 0);
            elements.Add(matrixTerm, 0);
        }


        public MatrixType matrixType = new MatrixType();
        public FpMLDate publicationDate = new FpMLDate("publicationDate");
        public MatrixTerm matrixTerm = new MatrixTerm();

        public ContractualMatrix()
        {

        }

    } // class ContractualMatrix
} // namespace Drasazo.Finance.FpML
