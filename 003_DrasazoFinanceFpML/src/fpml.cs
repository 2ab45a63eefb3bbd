/*
 * Defines the core of the FpML object model. FpMLBase holds a tag name, inner text and flags and
 * renders itself as XML or HTML; FpMLElementBase adds attributes, a parent link, required-field
 * checks and an XPath-like SelectElements; FpMLElement adds a child element list and makes
 * ParseXml, ToXml, ToHTML and Validate recurse through attributes and then elements. A derived
 * type builds its children in InitElements, which the FpMLElement constructors call, and parent
 * links let an element climb to the nearest real element and to rootDocument. Parse and validation
 * results go to the shared FpMLDocument.rules object.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Net;
using System.Security;
using System.Xml;

using Drasazo.Finance.FpML;

namespace Drasazo.Finance.FpML {
	public class FpMLBase {
		// basic types
		public int index = 0;
		/// <summary>
		/// XML tag of the element; an empty name marks an unnamed group whose own tag ToXml leaves
		/// out.
		/// </summary>
		public string tagName = "";
		/// <summary>
		/// Used as the HTML form field name and in the "?add=" link, so it must be unique within a
		/// page for posted values to map back.
		/// </summary>
		public string htmlTagName = "";
		public string innerText = "";
		public string validationMsg = "";
                /// <summary>
                /// Shared by every instance: htmlChildren raises it before rendering a nested level
                /// and lowers it after, and htmlIndent reads it, so the depth is global to all
                /// elements being rendered.
                /// </summary>
                static protected int indentHTML = 0;
		protected bool valid = true;

		protected bool m_htmlIsCell = false;
		protected bool m_isList = false;
                protected bool m_isChoice = false;
		protected bool m_isEnum = false;
		protected bool m_isScheme = false;

		protected InnerTextTypeEnum innerTextType = InnerTextTypeEnum.textNode;
		public int innerTextMaxLength = 0;
		/// <summary>
		/// True once the element holds a value; view rendering, ToXml and the equality operators
		/// all branch on it.
		/// </summary>
		public bool hasData = false;
		/// <summary>
		/// Greater than zero marks the element as required for ClearData, CheckRequired and the
		/// HTML views.
		/// </summary>
		public int minOccurs = 0;

		/// <summary>
		/// The tag name comes from the virtual DefaultTagName, e.g. a class named Trade gets
		/// "trade".
		/// </summary>
		public FpMLBase() {
			tagName = DefaultTagName();
			htmlTagName = tagName;
		}
		public FpMLBase(string name) {
			tagName = name;
			htmlTagName = tagName;
		}
		public void ClearData() {
			ClearData("");
		}
		public virtual void ClearData(string requiredDefault) {
		}
		/// <summary>
		/// A null FpMLBase converts to "" rather than throwing, because the NullReferenceException
		/// from m.innerText is caught.
		/// </summary>
		public static implicit operator string (FpMLBase m) {
			string s = "";
			try {
				s = m.innerText;
			} catch {
				s = "";
			}
			return s;
		}
		public virtual bool htmlIsCell {
			get { return m_htmlIsCell; }
			set { m_htmlIsCell = value; }
		}
		public virtual System.Collections.ArrayList GetValueList() {
			return new System.Collections.ArrayList();
		}

		// type stuff
		public bool IsValueSelectable() {
			return m_isEnum | m_isScheme;
		}
		public bool IsScheme() {
			return m_isScheme;
		}
		public bool IsList() {
			return m_isList;
		}
                public bool IsChoice() {
                        return m_isChoice;
                }
                public bool IsEnum() {
			return m_isEnum;
		}
		public string GetTypeName() {
			// E.g. Drasazo.Finance.FpML.Trade gives "Trade"; a type in another namespace keeps its
			// full name.
			return this.GetType().ToString().Replace("Drasazo.Finance.FpML.","");
		}
		public virtual FpMLElements GetChildElements() {
			return new FpMLElements();
		}

		public virtual bool Validate() {
			return true;
		}
		
		

		// html
		protected virtual bool isShowHTML(bool isEdit) {
			// In view mode an element without data is hidden; edit mode always renders it.
			return isEdit || hasData;
		}
		protected virtual bool isShowTag(bool isEdit) {
			return true;
		}
		protected virtual string htmlHeader {
			get { return "";}
		}
		protected virtual string htmlFooter {
			get { return ""; }
		}
		protected virtual string htmlIndent {
		    // Table cells get no indent; otherwise the count of "&nbsp;&nbsp;" pairs is indentHTML
		    // plus one, e.g. a depth of 2 gives three pairs.
		    get {
				if (htmlIsCell) return "";
				string indent = "";
				for (int i=0;i<=indentHTML;i++) indent += "&nbsp;&nbsp;";
				return indent;
		    }
		}

		public virtual string htmlEdit() {
			return htmlEdit(htmlIsCell);
		}
		/// <summary>
		/// An element is shown as a field when it has data, is required, or renders as a cell or
		/// table; otherwise an optional empty element becomes an "Add" link keyed by htmlTagName,
		/// and one with an empty tagName renders nothing.
		/// </summary>
		public virtual string htmlEdit(bool isTable) {
			string s = "";
			if (hasData || minOccurs > 0 || htmlIsCell || isTable) {
				if (isShowTag(true)) {
					if (!htmlIsCell) s += htmlTagString + ": ";
					s += htmlEditString();
				}
				s += htmlChildren(true, isTable);
			} else {
				if (tagName.Length>0) s += "<a href='?add=" + htmlTagName + "'>Add " + tagName + "</a>";
			}
			return s;
		}
		/// <summary>
		/// A missing required value replaces the whole output, tag label included, with a notice;
		/// an optional empty element renders as an empty string.
		/// </summary>
		protected virtual string htmlView {
			get {
				string s = "";
				if (isShowTag(false)) 
					s += htmlTagString + ": ";

				if (hasData) {
					s += htmlValueString;
				} else {
					if (minOccurs > 0) return "<i>missing required data</i>";
					return "";
				}
				return s;
			}
		}
		/// <summary>
		/// Required elements still without data get a plain bold label, and every other element
		/// gets a red bold label.
		/// </summary>
		public virtual string htmlTagString {
			get {
				if (minOccurs>0 && !hasData)
					return "<b>" + tagName + "</b>";
				else
					return "<font color='#FF0000'><b>" + tagName + "</b></font>";
			}
		}
		public virtual string htmlEditString() {
			// The value is the HTML-encoded text; innerTextMaxLength of 0 means the element has no
			// text input.
			if (innerTextMaxLength>0)
				return "<input type='text' name='" + htmlTagName + "' value='" + WebUtility.HtmlEncode(innerText) + "' size='" + innerTextMaxLength + "'>";
			else
				return "";
		}
		public virtual string htmlValueString {
			// Text is HTML-encoded so markup in the value shows as text.
			get { return WebUtility.HtmlEncode(innerText); }
		}
		public virtual string htmlChildren(bool isEdit, bool isTable){
			return "";
		}
		public string htmlString(bool isEdit) {
			if (isEdit) return htmlEditString();
			return htmlValueString; 
		}
		/// <summary>
		/// When the tag is hidden but the element has children, only the children render, without
		/// header or footer.
		/// </summary>
		public virtual string ToHTML(bool isEdit) {
			string s = "";
			if (isShowHTML(isEdit)) {
				if (isShowTag(isEdit)) {
					s = htmlHeader;
					if (isEdit)
						s += htmlEdit(htmlIsCell);
					else
						s += htmlView;

					// htmlEdit draws the children itself.
					if (!isEdit) s += htmlChildren(isEdit, false);
					s += htmlFooter;
				} else if (GetChildElements().Count>0) {
					s += htmlChildren(isEdit, false);
				}
			}
			return s;
		}
		public virtual string ToHTML() {
			return ToHTML(false);
		}
		
		/// <summary>
		/// The result is a plain FpMLBase tagged "fpMLBase" by DefaultTagName, with hasData left
		/// false.
		/// </summary>
		public static explicit operator FpMLBase(string s) {
			FpMLBase b = new FpMLBase();
			b.innerText = s;
			return b;
		}
		/// <summary>
		/// Compares innerText with the object through object.Equals, so a string operand matches by
		/// value and any other type does not; b1 must not be null.
		/// </summary>
		public static bool operator == (FpMLBase b1, object b2) {
			if (object.Equals(b1.innerText, b2))
				return true;
			else
				return false;
		}
		public static bool operator != (FpMLBase b1, object b2) {
			if (object.Equals(b1.innerText, b2))
				return false;
			else
				return true;
		}
		/// <summary>
		/// Two null texts are equal; then two elements without data are equal whatever their text,
		/// one with data against one without is unequal, and only then is text compared. A null
		/// operand, even on both sides, throws inside and yields false.
		/// </summary>
		public static bool operator == (FpMLBase b1, FpMLBase b2) {
			try {
				if (b1.innerText == null && b2.innerText == null)
					return true;
				if (b1.innerText == null || b2.innerText == null)
					return false;
                                if (!b1.hasData && !b2.hasData)
                                        return true;
                                if (!b1.hasData || !b2.hasData)
                                        return false;
				if (b1.innerText == b2.innerText)
					return true;
				return false;
			} catch {
				return false;
			}
		}
		/// <summary>
		/// Unlike ==, there are no null-text checks, so two null texts with data on both sides
		/// count as equal; a null operand yields true.
		/// </summary>
		public static bool operator != (FpMLBase b1, FpMLBase b2) {
			try {
				if ((!b1.hasData) && !b2.hasData)
					return false;
				if ((!b1.hasData) || !b2.hasData)
					return true;
				if (b1.innerText != b2.innerText)
					return true;
				return false;
			} catch {
				return true;
			}
		}

		// virtual functions
		protected virtual string DefaultTagName() {
			// Lower-cases the first letter of the unqualified class name, e.g. FpMLElement gives
			// "fpMLElement", which is then replaced by an empty name.
			string s = TypeDescriptor.GetClassName(this).Replace("Drasazo.Finance.FpML.","");
			s = s.Substring(0,1).ToLower()+s.Substring(1,s.Length-1);
			if (s == "fpMLElement") s = "";
			return s;
		}

		// xml
		public virtual bool IsTagMatched(string tag) {
			if (tag == tagName) return true;
			return false;
		}
		public virtual void ParseError(FpMLBase f, XmlNode xn) {
			FpMLDocument.rules.ParseError(f,xn); 
		}
		public virtual void ParseError(FpMLBase f, XmlNode xn, string msg) { 
			FpMLDocument.rules.ParseError(f,xn,msg); 
		}
		public virtual bool ParseXml(XmlNode xn) {
			return false;
		}
		public virtual string ToXml() {
			return "<" + tagName + ">from FpMLBase</" + tagName + ">" + Environment.NewLine;
		}
		/// <summary>
		/// A null value produces nothing; otherwise the ToString text is escaped with
		/// SecurityElement.Escape and wrapped in the tag with a trailing newline.
		/// </summary>
		static public string ValueToXml(string tagName, object v) {
			if (v != null) {
				string s = "<" + tagName + ">";
				s += SecurityElement.Escape(v.ToString());
				s += "</" + tagName + ">" + Environment.NewLine;
				return s;
			} else
				return "";
		}
		/// <summary>
		/// v must not be null, since its ToString is called first; an empty value produces no
		/// element.
		/// </summary>
		static public string HrefToXml(string tagName, object v) {
			if (v.ToString().Length > 0) {
				string s = "<" + tagName + " href=\"";
				s += v;
				s += "\"/>" + Environment.NewLine;
				return s;
			} else
				return "";
		}
		
		/// <summary>
		/// Dates before 1900, including the default DateTime of an unset field, count as absent and
		/// produce nothing.
		/// </summary>
		static public string DateToXml(string tagName, DateTime d) {
			if (IsValidDate(d)) {
				string s = "<" + tagName + ">";
				s += XmlConvert.ToString(d, "yyyy-MM-dd");
				s += "</" + tagName + ">" + Environment.NewLine;
				return s;
			} else
				return "";
		}
		/// <summary>
		/// Writes only the time of day, e.g. "14:05:09", under the same 1900 rule.
		/// </summary>
		static public string TimeToXml(string tagName, DateTime d) {
			if (IsValidDate(d)) {
				string s = "<" + tagName + ">";
				s += XmlConvert.ToString(d, "HH:mm:ss");
				s += "</" + tagName + ">" + Environment.NewLine;
				return s;
			} else
				return "";
		}
		static public bool IsValidDate(DateTime d) {
			// The default DateTime has year 1, so an unset value always fails this check.
			if (d.Year < 1900) return false;
			return true;
		}
		/// <summary>
		/// A missing attribute, or a node whose Attributes is null, gives an empty string because
		/// the exception is swallowed.
		/// </summary>
		static public string GetAttribute(XmlNode xn, string attr) {
			string s = "";
			try {
				if (xn.Attributes[attr] != null)
					s = xn.Attributes[attr].Value;
			} catch {}
			return s;
		}
	}
	public class FpMLElementBase : FpMLBase {
		/// <summary>
		/// Set to true by FpMLElement; parent skips over nodes where it is false to reach the
		/// nearest element.
		/// </summary>
		protected bool m_isElement = false;
		/// <summary>
		/// InitElements points this at the element itself, which HasParent treats as having no
		/// parent.
		/// </summary>
		protected FpMLElementBase m_parent = null;
		public FpMLAttributes attributes = new FpMLAttributes();
		
		public FpMLElementBase() {
		}
		public FpMLElementBase(string name) : base(name) {
		}
		
		public FpMLAttribute GetAttribute(string name) {
			return attributes.GetAttribute(name);
		}
		public bool IsElement() {
			return m_isElement;
		}

		/// <summary>
		/// Required elements stay marked as having data, with text set to requiredDefault cut to
		/// innerTextMaxLength, e.g. "ABCDEF" with a maximum of 3 gives "ABC"; optional ones are
		/// emptied. Attributes and every child are then cleared the same way, and the foreach cast
		/// requires each child to be an FpMLElementBase.
		/// </summary>
		public override void ClearData(string requiredDefault) {
                        if (minOccurs > 0)  {
				hasData = true;
				if (innerTextMaxLength > 0)
					innerText = requiredDefault.Substring(0,System.Math.Min(requiredDefault.Length,innerTextMaxLength));
			} else {
				hasData = false;
				innerText = "";
			}
			attributes.ClearData(requiredDefault);
			foreach (FpMLElementBase f in GetChildElements()) {
				f.ClearData(requiredDefault);
			}
		}
		/// <summary>
		/// Passes the outcome to the shared rules object; the return is true whatever valid1 is, so
		/// callers cannot read the result from it.
		/// </summary>
		public bool ValidateResult(FpMLElementBase f, string ruleId, bool valid1, string msg) {
			FpMLDocument.rules.ValidateResult(f, ruleId, valid1, msg);
			return true;
		}
		public bool ValidateResult(string ruleId, bool valid1, string msg) {
			ValidateResult(this, ruleId, valid1, msg);
			return true;
		}
		public virtual void InitElements() {
			m_parent = this;
		}
		/// <summary>
		/// Recognises the sentinel built by GetNull through its tag name "Null"; e must not be
		/// null.
		/// </summary>
		public static bool IsNull(FpMLBase e) {
                        if (e.tagName == "Null")
                                return true;
                        else
                                return false;
                }
                public static FpMLBase GetNull() {
                        return new FpMLBase("Null");
                }

		/// <summary>
		/// parent returns this when there is no parent, so the check fails only when the resolved
		/// parent's type name does not start with "Drasazo".
		/// </summary>
		public override bool Validate() {
			if (!parent.GetType().ToString().StartsWith("Drasazo")) {
				ValidateResult(this, "dp-NoParent", false, "This element has no parent defined.");
				return false;
			}
			return true;
		}
		/// <summary>
		/// An element whose m_parent is itself, as InitElements leaves it, counts as parentless.
		/// </summary>
		private bool HasParent() {
			if (this.Equals(m_parent)) return false;
			return true;
		}
		public virtual FpMLElementBase parentObject {
			get {
				return m_parent;
			}
		}
		/// <summary>
		/// Climbs from m_parent through non-element nodes until it reaches an element; it returns
		/// this when the chain ends at a parentless node, and stops at a node whose parent is
		/// itself so the loop ends.
		/// </summary>
		public virtual FpMLElementBase parent {
			get {
				if (HasParent()) {
					FpMLElementBase f = m_parent;
					while (!f.IsElement()) {
						if (f.HasParent()) {
							if (f.Equals(f.parent)) return f;
							f = f.parent;
						} else
							return this;
					}
					return f;
				} else
					return this;
			}
			set {
				m_parent = value;
			}
		}
		public virtual FpMLDoc rootDocument {
			get {
				// An element with no parent belongs to no document.
				if (parent.Equals(this)) return null;
				// Otherwise the question is passed up one parent at a time, so the answer comes
				// from the topmost ancestor or from an override further up.
				return parent.rootDocument;
			}
		}


		/// <summary>
		/// A missing required element is reported and returns false, though its children are still
		/// checked so their own reports are made; an optional element without data is skipped along
		/// with its children; otherwise the result is the children's check.
		/// </summary>
		public virtual bool CheckRequired() {
			// Check this
			if (minOccurs>0 && !hasData) {
				ValidateResult(this, "dp-Required", false, "Requred " + minOccurs + " but has no data.");
				GetChildElements().CheckRequired();
				return false;
			}
			if (minOccurs<=0 && m_isElement && !hasData)
				return true;

			// Check children
			return GetChildElements().CheckRequired();
		}

		// x functions
        public FpMLBases SelectElements(string pattern){
            FpMLBases result = new FpMLBases();

            FpMLBase d; // start object
            string   x; // xpath
            bool     allDescendents = true;

            // determine start object
            if (pattern.StartsWith("//")) {
                d = this.rootDocument;
                allDescendents = true;
                x = pattern.Substring(2);
            } else if (pattern.StartsWith("/")) {
                d = this.rootDocument;
                allDescendents = false;
                x = pattern.Substring(1);
            } else if (pattern.StartsWith(".//")) {
                d = this;
                allDescendents = true;
                x = pattern.Substring(3);
            } else if (pattern.StartsWith("../")) {
                d = parent;
                allDescendents = false;
                x = pattern.Substring(3);
            } else {
                d = this;
                allDescendents = false;
                x = pattern;
            }
            // an element outside any document has no root to select from
            if ((object)d == null) return result;

            // check attributes
            if (x.StartsWith("@")) {
                string name = x.Substring(1);
                // d is cast to FpMLElementBase here, and only an attribute whose tagName equals
                // the requested name is added.
                FpMLAttribute b = ((FpMLElementBase)d).GetAttribute(name);
                if (b.tagName == name) 
                    result.Add(b);
            } else if (x.Length == 0) {
                // we're at the selectable elementBase.
                if (this.IsElement()) result.Add(this);
            } else {
                // check children
                FpMLElements childItems = d.GetChildElements();
                // target is the first step, e.g. "trade/tradeHeader" gives "trade" with i at 5; a
                // single step sets i to its full length.
                int i = x.IndexOf("/");
                if (i<0) i = x.Length;
                string target = x.Substring(0,i);

                // Unnamed children are transparent, so the same pattern is searched inside them as
                // a descendant search; in "//" or ".//" mode every child is searched this way as
                // well.
                foreach (FpMLElementBase c in childItems) {
                    // select all decendents
                    if (c.tagName.Length == 0 || allDescendents)
                        result.AddChildren(c.SelectElements(".//"+x));

                    // select matches along path
                    if (c.hasData && (c.tagName.Length > 0)) {
                        if (c.tagName == target) {
                            // More steps remain, so the rest after the slash is resolved from the
                            // matched child; on the last step only real elements are added.
                            if (x.Length > i) {
                                result.AddChildren(c.SelectElements(x.Substring(i+1)));
                            } else if (c.IsElement()) {
                                result.Add(c);
                            }
                        }
                    }
                }
            }
            return result;
        }

	}
    public class FpMLElement : FpMLElementBase
	{
		/// <summary>
		/// Child list; InitElements points its parent at this element, derived InitElements
		/// overrides append children to it, and ToXml writes them in that order.
		/// </summary>
		public FpMLElements elements = new FpMLElements("");
		
		/// <summary>
		/// The virtual InitElements runs the most derived override here; that override can use its
		/// own fields because C# field initializers run before the base constructor.
		/// </summary>
		public FpMLElement() {
			InitElements();
		}
		public FpMLElement(string name) : base(name) {
			InitElements();
		}
		public override void InitElements() {
			base.InitElements();
			m_isElement = true;
			elements.parent = this;
		}
		public override FpMLElements GetChildElements() {
			return elements;
		}
		public override string ToString () {
			return innerText;
		}

		// html
		protected override string htmlHeader {
			get { return "<tr tagName='"+tagName+"' idd=2><td>"+htmlIndent; }
		}
		protected override string htmlFooter {
			get{ return "</td></tr>\r\n"; }
		}
		/// <summary>
		/// Marks every attribute and child as a cell when this element is a cell or a table is
		/// being drawn, then renders attributes before elements one indent level deeper and
		/// restores the depth afterwards.
		/// </summary>
		public override string htmlChildren(bool isEdit, bool isTable){
			string s = "";
			indentHTML++;
                        foreach(FpMLAttribute a in attributes.Values)
                                a.htmlIsCell = htmlIsCell || isTable;
                        foreach(FpMLBase b in elements) 
                                b.htmlIsCell = htmlIsCell || isTable;
                        s += attributes.ToHTML(isEdit);
                        s += elements.ToHTML(isEdit);

			indentHTML--;
			return s;
		}

		// x
		public static bool operator == (FpMLElement b1, FpMLElement b2) {
			if ((object)b1 == null || (object)b2 == null) return (object)b1 == (object)b2;
                        bool a=b1.innerText == b2.innerText;
                        bool b=b1.attributes == b2.attributes;
                        bool c=b1.elements == b2.elements;
				return (a&&b&&c);
		}
		public static bool operator != (FpMLElement b1, FpMLElement b2) {
			if ((object)b1 == null || (object)b2 == null) return (object)b1 != (object)b2;
                        bool a=b1.innerText == b2.innerText;
                        bool b=b1.attributes == b2.attributes;
                        bool c=b1.elements == b2.elements;
			return !(a&&b&&c);
		}

                /// <summary>
                /// Child elements are searched before attributes, so an element and an attribute
                /// sharing a name resolve to the element; null when nothing matches.
                /// </summary>
                public FpMLBase this[string name] {
                        get {
                                foreach (FpMLBase e in elements) {
                                        if (e.tagName == name) return e;
                                }
                                foreach (FpMLBase e in attributes) {
                                        if (e.tagName == name) return e;
                                }
                                return null;
                        }
                        set {}
                }


		// xml
		public override bool ParseXml(XmlNode xn) {
			// Text is taken only when the node is a leaf, with no child elements.
			if (xn.SelectSingleNode("*") == null) {
				innerText = xn.InnerText;
				hasData = true;
			}
			attributes.ParseXml(xn);
			elements.ParseXml(xn);
			// A leaf already counts as data, so an empty <x/> still returns true; a node with
			// children counts only when an attribute or child parsed data.
			hasData |= attributes.hasData || elements.hasData || innerText.Length>0;
			return hasData;
		}
		/// <summary>
		/// An unnamed element writes only its attributes and children, as an invisible group; a
		/// named element with neither child data nor text is self-closed, e.g. &lt;x a="1"/&gt;.
		/// </summary>
		public override string ToXml() {
			if (hasData) {
				string s = "";
				if (tagName.Length > 0) s += "<" + tagName;
				
				s += attributes.ToXml();
				if (elements.hasData || innerText.Length>0) {
					if (tagName.Length > 0) s += ">";
					if (elements.Count > 0) s += Environment.NewLine;
					s += elements.ToXml();
					s += SecurityElement.Escape(innerText);
					if (tagName.Length > 0) s += "</" + tagName + ">";
				} else {
					if (tagName.Length > 0) s += "/>";
				}

				if (tagName.Length > 0) s += Environment.NewLine;
				return s;
			} else {
				if (elements.Count == 0 && attributes.Count == 0)
					return "<" + tagName + ">Implementing</" + tagName + ">" + Environment.NewLine;
				else
					return "";
			}
		}

                /// <summary>
                /// Elements without data pass; otherwise child messages are appended to
                /// validationMsg and the parent check runs either way, with false returned if the
                /// children fail. An exception is reported as dp-ElementException and fails
                /// validation.
                /// </summary>
                public override bool Validate() {
			if (!hasData) return true;
			try {
				if (elements.Validate()) {
					validationMsg += elements.validationMsg;
					return base.Validate();
				} else {
					validationMsg += elements.validationMsg;
					base.Validate();
					return false;
				}
			} catch(Exception e) {
				ValidateResult(this, "dp-ElementException", false, e.Message);
				base.Validate();
				return false;
			}
		}

	}

}
