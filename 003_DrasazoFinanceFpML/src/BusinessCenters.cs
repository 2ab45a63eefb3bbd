namespace Drasazo.Finance.FpML
{
    using System.Xml;

    /// <summary>
    /// The businessCenters element: an optional id, referred to by businessCentersReference, and
    /// its businessCenter items.
    /// </summary>
    public class BusinessCenters : FpMLList
    {
        public BusinessCenters()
            : base("businessCenters", true)
        {
            childType = typeof(BusinessCenter);
            childTagName = "businessCenter";
        }

        public override void InitElements()
        {
            base.InitElements();
            attributes.Add("id");
        }

        /// <summary>
        /// Parses a businessCenter child into a typed item; any other node, or one that does not
        /// parse, is not added and gives -1.
        /// </summary>
        public override int Add(XmlNode xn)
        {
            if (xn.Name != "businessCenter") return -1;
            BusinessCenter element = new BusinessCenter(xn.Name);
            if (element.ParseXml(xn))
            {
                hasData = true;
                return base.Add(element);
            }
            return -1;
        }
    }
}
