/*
 * Keeps a typed list of triggers, named fxEuropeanTrigger by default. Each XML node is parsed into
 * a fresh trigger that joins the list only if parsing succeeds.
 */
using System;
using System.Xml;

namespace Drasazo.Finance.FpML {
	public class FxEuropeanTriggers : FpMLList {
		public FxEuropeanTriggers() : base("fxEuropeanTrigger"){}
		public FxEuropeanTriggers(string name) : base (name){}
		/// <summary>
		/// Hides the base indexer with a typed one, so the getter throws InvalidCastException if a
		/// stored item is of another type.
		/// </summary>
		public new FxEuropeanTrigger this[int index]  {
			get { return (FxEuropeanTrigger)List[index]; }
			set{List[index] = value;}
		}
		/// <summary>
		/// Returns -1 and leaves hasData unchanged when the node fails to parse. Otherwise it sets
		/// hasData and returns the base Add result.
		/// </summary>
		public override int Add(XmlNode xn) {
			FxEuropeanTrigger fx = new FxEuropeanTrigger();
			if (fx.ParseXml(xn)) {
				hasData = true;
				return base.Add(fx);
			}
			return -1;
		}
		public int Add(FxEuropeanTrigger value) {
			hasData = true;
			return base.Add(value);
		}
		public int IndexOf(FxEuropeanTrigger value) {return List.IndexOf(value);}
		/// <summary>
		/// Insert and Remove go straight to List and do not change hasData.
		/// </summary>
		public void Insert(int index, FxEuropeanTrigger value) {List.Insert(index, value);}
		public void Remove(FxEuropeanTrigger value) {List.Remove(value); }
		public bool Contains(FxEuropeanTrigger value) {return List.Contains(value);}
		public override bool ParseXml(XmlNode xn) {
			return base.ParseXml(xn);
		}
	}
}
