namespace Drasazo.Finance.FpML
{
    using System;
    using System.Xml;

    /// <summary>
    /// List of floating rates rendered vertically.
    /// </summary>
    public class FloatingRates : FpMLList
    {
        /// <summary>
        /// Initializes a new instance of the FloatingRates class.
        /// </summary>
        public FloatingRates()
        { }


        /// <summary>
        /// Initializes a new instance of the FloatingRates class.
        /// </summary>
        /// <param name="name">type name</param>
        public FloatingRates(string name)
            : base(name)
        { }

        public override void InitElements()
        {
            base.InitElements();
            // Set after the base init so it overrides any view type the base chose.
            viewType = ListViewTypeEnum.vertical;

        }

        public FloatingRate this[int index]
        {
            get
            {
                return (FloatingRate)List[index];
            }
            set
            {
                List[index] = value;
            }
        }

        public override int Add(XmlNode xn)
        {
            // Items take the list's tag name; a node that fails to parse is dropped and returns
            // -1.
            FloatingRate element = new FloatingRate(tagName);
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
        public int Add(FloatingRate value)
        {
            hasData = true;
            return base.Add(value);
        }
        /// <summary>
        /// Method to return the list index for the supplied value
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public int IndexOf(FloatingRate value)
        {
            return List.IndexOf(value);
        }
        /// <summary>
        /// Method to insert a member of the collection at a particular index
        /// </summary>
        /// <param name="index"></param>
        /// <param name="value"></param>
        public void Insert(int index, FloatingRate value)
        {
            // Insert and Remove do not change hasData.
            List.Insert(index, value);
        }
        /// <summary>
        /// Method to remove a particular member of the collection
        /// </summary>
        /// <param name="value"></param>
        public void Remove(FloatingRate value)
        {
            List.Remove(value);
        }

        /// <summary>
        /// Checks to see if the value is in the collection
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public bool Contains(FloatingRate value)
        {
            return List.Contains(value);
        }

        public override bool ParseXml(XmlNode xn)
        {
            return base.ParseXml(xn);
        }
    }
}
