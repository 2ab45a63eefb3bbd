/*
 * Keeps a typed list of triggers, named fxAmericanTrigger by default. Each XML node is parsed into
 * a fresh trigger that joins the list only if parsing succeeds.
 */
using System;
using System.Xml;

namespace Drasazo.Finance.FpML {
	public class FxAmericanTriggers : FpMLList {
		public FxAmericanTriggers() : base("fxAmericanTrigger"){}
		public FxAmericanTriggers(string name) : base (name){}
		/// <summary>
		/// Hides the base indexer with a typed one, so the getter throws InvalidCastException if a
		/// stored item is of another type.
		/// </summary>
		public new FxAmericanTrigger this[int index]  {
			get { return (FxAmericanTrigger)List[index]; }
			set{List[index] = value;}
		}
		/// <summary>
		/// Returns -1 and leaves hasData unchanged when the node fails to parse. Otherwise it sets
		/// hasData and returns the base Add result.
		/// </summary>
		public override int Add(XmlNode xn) {
			FxAmericanTrigger fx = new FxAmericanTrigger();
			if (fx.ParseXml(xn)) {
				hasData = true;
				return base.Add(fx);
			}
			return -1;
		}
		public int Add(FxAmericanTrigger value) {
			hasData = true;
			return base.Add(value);
		}
		public int IndexOf(FxAmericanTrigger value) {return List.IndexOf(value);}
		/// <summary>
		/// Insert and Remove go straight to List and do not change hasData.
		/// </summary>
		public void Insert(int index, FxAmericanTrigger value) {List.Insert(index, value);}
		public void Remove(FxAmericanTrigger value) {List.Remove(value); }
		public bool Contains(FxAmericanTrigger value) {return List.Contains(value);}
		public override bool ParseXml(XmlNode xn) {
			return base.ParseXml(xn);
		}
	}
}
