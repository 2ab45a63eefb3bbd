namespace Drasazo.Finance.FpML
{
    using System;
    using System.Xml;

    /// <summary>
    /// Typed list of entity ids under the tag "entityId".
    /// </summary>
    public class EntityIds : FpMLList
    {

        public EntityIds()
            : base("entityId", typeof(EntityId))
        { }


        public EntityId this[int index]
        {
            get
            {
                return (EntityId)List[index];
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
            // A node that fails to parse is dropped and returns -1 without setting hasData.
            EntityId element = new EntityId();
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
        public int Add(EntityId value)
        {
            // Direct adds mark the list as holding data even if the id itself is empty.
            hasData = true;
            return base.Add(value);
        }
        /// <summary>
        /// Method to return the list index for the supplied value
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public int IndexOf(EntityId value)
        {
            return List.IndexOf(value);
        }
        /// <summary>
        /// Method to insert a member of the collection at a particular index
        /// </summary>
        /// <param name="index"></param>
        /// <param name="value"></param>
        public void Insert(int index, EntityId value)
        {
            // Insert and Remove leave hasData as it is.
            List.Insert(index, value);
        }
        /// <summary>
        /// Method to remove a particular member of the collection
        /// </summary>
        /// <param name="value"></param>
        public void Remove(EntityId value)
        {
            List.Remove(value);
        }

        /// <summary>
        /// Checks to see if the value is in the collection
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public bool Contains(EntityId value)
        {
            return List.Contains(value);
        }



    }
}
