/*
 * Keeps a typed list of payment calculation periods on top of FpMLList. Its default name is
 * paymentCalculationPeriod, and InitElements sets a vertical view. The typed members cast to and
 * from PaymentCalculationPeriod, and in this class only the two Add overloads set hasData.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace Drasazo.Finance.FpML
{
    public class PaymentCalculationPeriods : FpMLList
    {
        public PaymentCalculationPeriods() : base("paymentCalculationPeriod") { }
        public PaymentCalculationPeriods(string name) : base(name) { }
        public override void InitElements()
        {
            base.InitElements();
            viewType = ListViewTypeEnum.vertical;
        }


        /// <summary>
        /// Collection indexer member for getting and setting items in the collection
        /// </summary>
        public PaymentCalculationPeriod this[int index]
        {
            get
            {
                // The cast throws if the slot holds an object of another type.
                return ((PaymentCalculationPeriod)List[index]);
            }
            set
            {
                List[index] = value;
            }
        }

        /// <summary>
        /// Parses the node into a fresh period. On success it marks the list as having data and
        /// returns the base Add result. Otherwise it returns -1 and leaves both the list and
        /// hasData unchanged.
        /// </summary>
        public override int Add(XmlNode xn)
        {
            PaymentCalculationPeriod x = new PaymentCalculationPeriod();
            if (x.ParseXml(xn))
            {
                this.hasData = true;
                return base.Add(x);
            }

            return -1;
        }

        /// <summary>
        /// Marks hasData before appending, whatever the value holds.
        /// </summary>
        public int Add(PaymentCalculationPeriod value)
        {
            this.hasData = true;
            return (base.Add(value));
        }

        public int IndexOf(PaymentCalculationPeriod value)
        {
            return (List.IndexOf(value));
        }

        public void Insert(int index, PaymentCalculationPeriod value)
        {
            List.Insert(index, value);
        }

        public void Remove(PaymentCalculationPeriod value)
        {
            List.Remove(value);
        }

        public bool Contains(PaymentCalculationPeriod value)
        {
            return (List.Contains(value));
        }

        public override bool ParseXml(XmlNode xn)
        {
            return base.ParseXml(xn);
        }
    }
}
