namespace Drasazo.Finance.FpML
{
    using System;
    using System.Xml;

    /// <summary>
    /// Typed list of contractual supplements; adding through either Add marks the list as holding
    /// data.
    /// </summary>
    public class ContractualSupplements : FpMLList
    {
        /// <summary>
        /// Initializes a new instance of the ContractualSupplements class.
        /// </summary>
        public ContractualSupplements()
        { }


        /// <summary>
        /// Initializes a new instance of the ContractualSupplements class.
        /// </summary>
        /// <param name="name">type name</param>
        public ContractualSupplements(string name)
            : base(name)
        { }

        /// <summary>
        /// The cast throws InvalidCastException if a non-supplement was stored in the list.
        /// </summary>
        public ContractualSupplement this[int index]
        {
            get
            {
                return (ContractualSupplement)List[index];
            }
            set
            {
                List[index] = value;
            }
        }

        /// <summary>
        /// default add which works only if the type is just a scheme
        /// </summary>
        /// <param name="xn"></param>
        /// <returns></returns>
        public override int Add(XmlNode xn)
        {
            // A fresh element is built for every node, so nodes never share state. A node that
            // fails to parse is not added and returns -1, and hasData stays unchanged.
            ContractualSupplement element = new ContractualSupplement();
            if (element.ParseXml(xn))
            {
                hasData = true;
                return base.Add(element);
            }
            return -1;

        }


        /// <summary>
        /// Method to add a member to this list
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public int Add(ContractualSupplement value)
        {
            hasData = true;
            return base.Add(value);
        }
        /// <summary>
        /// Method to return the list index for the supplied value
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public int IndexOf(ContractualSupplement value)
        {
            return List.IndexOf(value);
        }
        /// <summary>
        /// Method to insert a member of the collection at a particular index
        /// </summary>
        /// <param name="index"></param>
        /// <param name="value"></param>
        public void Insert(int index, ContractualSupplement value)
        {
            // Insert and Remove do not touch hasData; removing the last item leaves hasData true.
            List.Insert(index, value);
        }
        /// <summary>
        /// Method to remove a particular member of the collection
        /// </summary>
        /// <param name="value"></param>
        public void Remove(ContractualSupplement value)
        {
            List.Remove(value);
        }

        /// <summary>
        /// Checks to see if the value is in the collection
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public bool Contains(ContractualSupplement value)
        {
            return List.Contains(value);
        }

        public override bool ParseXml(XmlNode xn)
        {
            return base.ParseXml(xn);
        }
    }

}
