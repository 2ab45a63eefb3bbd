/*
 * Keeps a typed list of principal exchanges on top of FpMLList, tagged principalExchange by
 * default. Its members mirror PaymentCalculationPeriods, except that InitElements is not
 * overridden, so the list keeps whatever view type the base sets.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace Drasazo.Finance.FpML
{
    public class PrincipalExchangeList : FpMLList
    {

        public PrincipalExchangeList()
            : base("principalExchange")
        {
        }
        public PrincipalExchangeList(string name) : base(name) { }

        /// <summary>
        /// Collection indexer member for getting and setting items in the collection
        /// </summary>
        public PrincipalExchange this[int index]
        {
            get
            {
                return ((PrincipalExchange)List[index]);
            }
            set
            {
                List[index] = value;
            }
        }

        /// <summary>
        /// Builds and parses a fresh PrincipalExchange. A node that fails to parse returns -1 and
        /// does not mark the list as having data.
        /// </summary>
        public override int Add(XmlNode xn)
        {
            PrincipalExchange x = new PrincipalExchange();
            if (x.ParseXml(xn))
            {
                this.hasData = true;
                return base.Add(x);
            }

            return -1;
        }
        /// <summary>
        /// Sets hasData without checking what the value holds, then appends it.
        /// </summary>
        public int Add(PrincipalExchange value)
        {
            this.hasData = true;
            return (base.Add(value));
        }

        public int IndexOf(PrincipalExchange value)
        {
            return (List.IndexOf(value));
        }

        public void Insert(int index, PrincipalExchange value)
        {
            List.Insert(index, value);
        }

        public void Remove(PrincipalExchange value)
        {
            List.Remove(value);
        }

        public bool Contains(PrincipalExchange value)
        {
            return (List.Contains(value));
        }

        public override bool ParseXml(XmlNode xn)
        {
            return base.ParseXml(xn);
        }

    }
}
