namespace Drasazo.Finance.FpML
{
    using System.Xml;

    /// <summary>
    /// List of FpMLDate items, each read and written under the tag name the
    /// caller gives the list.
    /// </summary>
    public class FpMLDates : FpMLList
    {
        public FpMLDates(string name)
            : base(name)
        { }

        public new FpMLDate this[int index]
        {
            get
            {
                return (FpMLDate)List[index];
            }
            set
            {
                List[index] = value;
            }
        }

        /// <summary>
        /// Parses the node into a typed item; a node that does not parse is not added and
        /// gives -1.
        /// </summary>
        public override int Add(XmlNode xn)
        {
            FpMLDate element = new FpMLDate(tagName);
            if (element.ParseXml(xn))
            {
                hasData = true;
                return base.Add(element);
            }
            return -1;
        }
    }
}
