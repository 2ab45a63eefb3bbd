/*
 * Holds an ordered list of child FpML elements and moves them between XML, HTML and an in-memory
 * tree. Children join through Add, which sets their parent, index and minOccurs and marks the
 * collection as having data. That hasData flag then decides whether ToXml writes anything and
 * whether Validate does any work. ParseXml either wraps incoming nodes as new generic children or,
 * for an untagged collection, routes each node to an existing child with a matching tag, so those
 * children must already be in the list. FpMLChoice narrows the same list to one selected
 * alternative, held in its choice field.
 */
using System;
using System.Xml;

namespace Drasazo.Finance.FpML {
	public class FpMLElements : FpMLCollectionBase {
		public FpMLElements() {
			InitElements();
		}

		public FpMLElements(string name) : base(name) {
			InitElements();
		}

		// Collections are groups of elements and are not emitted
		public FpMLElements(string name, bool isElement) : base(name) {
			InitElements();
			// This is assigned after InitElements, so InitElements runs with the value m_isElement
			// had before. isShowTag and ToXml read it to decide whether this collection writes its
			// own tag.
			m_isElement = isElement;
		}

    /// <summary>
    /// True only if a required collection has data and every child passes; the loop does not stop
    /// at the first failure, so every child is checked.
    /// </summary>
    public override bool CheckRequired()
    {
      bool b = true;
      if(minOccurs > 0 && !hasData) { ValidateResult(this, "dp-Required", false, "Requred " + minOccurs + " but has no data."); b = false; }
			foreach(FpMLElementBase e in this) {
				b &= e.CheckRequired();
			}
			return(b);
		}

    /// <summary>
    /// Returns the collection itself, which is how ParseXml looks one level into an untagged child
    /// collection for matching tags.
    /// </summary>
    public override FpMLElements GetChildElements()
    {
      return this;
    }

    protected override bool isShowTag(bool isEdit)
    {
      return(m_isElement);
    }

    /// <summary>
    /// Re-parents each element of l to this collection, and l keeps its elements. Because Add(e)
    /// passes 0, every added element's minOccurs is reset to 0.
    /// </summary>
    public void AddChildren(FpMLElements l)
    {
      foreach(FpMLElementBase e in l)
      {
        e.parent = this;
        Add(e);
      }
    }

    public override string htmlChildren(bool isEdit, bool isTable)
    {
      string s = "";
      foreach(FpMLElementBase e in this)
      {
        e.parent = this;
        e.htmlIsCell = htmlIsCell | isTable;
        s += e.ToHTML(isEdit);
      }
      return(s);
    }

    /// <summary>
    /// Two-way match by tag: every child of b1 must find an equal child of the same tag in b2, and
    /// then the other way round. Two collections with no data are equal. A child is treated as a
    /// text element if the cast to FpMLElement succeeds, as a nested collection if the cast to
    /// FpMLElements succeeds, and otherwise it is compared with ==. Any exception during the
    /// compare makes the result false. A null operand equals only null.
    /// </summary>
    public static bool operator==(FpMLElements b1, FpMLElements b2)
    {
      bool ret = false;
      if((object)b1 == null || (object)b2 == null) { return((object)b1 == (object)b2); }
      if(!(b1.hasData) && !(b2.hasData)) { return(true); }
      foreach(FpMLBase e1 in b1.List)
			{
			  bool hasText = true;
			  bool hasElement = false;
		    // The cast is a type probe: an InvalidCastException leaves hasText false, and the next
		    // line tries the collection cast the same way.
		    try { string dummy = ((FpMLElement)e1).innerText; }
		    catch { hasText = false; }	
		    if(!hasText) { try { string dummy = ((FpMLElements)e1).innerText; hasElement = true; } catch { hasElement = false; } } 
				// This is reset for each child of b1. Once a same-tag match sets it, the !ret test
				// skips the remaining children of b2.
				ret = false;
				foreach(FpMLBase e2 in b2.List)
				{
					if(e1.tagName == e2.tagName && !ret) {
				      if(hasText) { try { if((FpMLElement)e1 == (FpMLElement)e2) { ret = true; } } catch { return(false); } } 
				      else if(hasElement)
				      {
				        try {
						      foreach(FpMLBase e in ((FpMLElements)e1).List)
						      {
						        // For nested collections, a single shared child found by
						        // List.Contains is enough to count the pair as matching; otherwise
						        // attributes and innerText decide.
						        if(((FpMLElements)e2).List.Contains(e)) { ret = true; }
						      }
						      if(!ret && ((FpMLElements)e1).attributes == ((FpMLElements)e2).attributes && e1.innerText == e2.innerText) { ret = true; }
						    } catch { return(false); }
				      }
				      else 
				      {
				        if(e1 == e2) { ret = true; }
				      }
				    }
				}	
				// One unmatched child ends the compare. Example: b1 holding [a] and b2 holding [a,
				// b] passes this pass but fails the reverse pass below on b.
				if(!ret) { return(false); }
			}
			
			ret = false;
			foreach(FpMLBase e2 in b2.List)
			{
			  bool hasText = true;
			  bool hasElement = false;
		    try { string dummy = ((FpMLElement)e2).innerText; }
		    catch { hasText = false; }	
		    if(!hasText) { try { string dummy = ((FpMLElements)e2).innerText; hasElement = true; } catch { hasElement = false; } } 
				ret = false;
				foreach(FpMLBase e1 in b1.List)
				{
					if(e2.tagName == e1.tagName && !ret) {
				      if(hasText) { try { if((FpMLElement)e2 == (FpMLElement)e1) { ret = true; } } catch { return(false); } } 
				      else if(hasElement)
				      {
				        try {
						      foreach(FpMLBase e in ((FpMLElements)e2).List)
						      {
						        if(((FpMLElements)e1).List.Contains(e)) { ret = true; }
						      }
						      if(!ret && ((FpMLElements)e2).attributes == ((FpMLElements)e1).attributes && e2.innerText == e1.innerText) { ret = true; }
						    } catch { return(false); }
				      }
				      else 
				      {
				        if(e2 == e1) { ret = true; }
				      }
				    }
				}	
				if(!ret) { return(false); }
			}
			return(true);
		}

		public static bool operator!=(FpMLElements b1, FpMLElements b2)
		{
		  bool ret = false;
		  // Mirrors operator== with the results inverted: the first child lacking a same-tag
		  // partner, or any exception, returns true.
		  if((object)b1 == null || (object)b2 == null) { return((object)b1 != (object)b2); }
		  if(!(b1.hasData) && !(b2.hasData)) { return(false); }
			foreach(FpMLBase e1 in b1.List)
			{
			  bool hasText = true;
			  bool hasElement = false;
		    try { string dummy = ((FpMLElement)e1).innerText; }
		    catch { hasText = false; }	
		    if(!hasText) { try { string dummy = ((FpMLElements)e1).innerText; hasElement = true; } catch { hasElement = false; } } 
				ret = false;
				foreach(FpMLBase e2 in b2.List)
				{
					if(e1.tagName == e2.tagName) {
				      if(hasText) { try { if((FpMLElement)e1 == (FpMLElement)e2) { ret = true; } } catch { return(true); } } 
				      else if(hasElement)
				      {
				        try {
						      foreach(FpMLBase e in ((FpMLElements)e1).List)
						      {
						        if(((FpMLElements)e2).List.Contains(e)) { ret = true; }
						      }
						      if(!ret && ((FpMLElements)e1).attributes == ((FpMLElements)e2).attributes && e1.innerText == e2.innerText) { ret = true; }
						    } catch { return(true); }
				      }
				      else 
				      {
				        if(e1 == e2) { ret = true; }
				      }
				    }
				}	
				if(!ret) { return(true); }
			}
			
			ret = false;
			foreach(FpMLBase e2 in b2.List)
			{
			  bool hasText = true;
			  bool hasElement = false;
		    try { string dummy = ((FpMLElement)e2).innerText; }
		    catch { hasText = false; }	
		    if(!hasText) { try { string dummy = ((FpMLElements)e2).innerText; hasElement = true; } catch { hasElement = false; } } 
				ret = false;
				foreach(FpMLBase e1 in b1.List)
				{
					if(e2.tagName == e1.tagName) {
				      if(hasText) { try { if((FpMLElement)e2 == (FpMLElement)e1) { ret = true; } } catch { return(true); } } 
				      else if(hasElement)
				      {
				        try {
						      foreach(FpMLBase e in ((FpMLElements)e2).List)
						      {
						        if(((FpMLElements)e1).List.Contains(e)) { ret = true; }
						      }
						      if(!ret && ((FpMLElements)e2).attributes == ((FpMLElements)e1).attributes && e2.innerText == e1.innerText) { ret = true; }
						    } catch { return(true); }
				      }
				      else 
				      {
				        if(e2 == e1) { ret = true; }
				      }
				    }
				}	
				if(!ret) { return(true); }
			}
			return(false);
    }

		public int Add(FpMLElementBase e)
		{
		  return(Add(e, 0));
		}

    /// <summary>
    /// Wraps the node in a new generic FpMLElement named after it. Whatever the parse returns, Add
    /// then sets hasData.
    /// </summary>
    public override int Add(XmlNode xn)
    {
      FpMLElement e = new FpMLElement(xn.Name);
			e.parent = this;
      hasData |= e.ParseXml(xn);
      return(Add(e));
    }

		/// <summary>
		/// Both Add(e) and Add(XmlNode) end here. The index is the position ArrayList.Add returns,
		/// so the third child added gets index 2.
		/// </summary>
		public virtual int Add(FpMLElementBase e, int minO) {
			e.minOccurs = minO;
			e.parent = this;
			hasData = true;
			int i = List.Add(e);
			e.index = i;
			return(i);
		}

		public override bool ParseXml(XmlNode xn)
		{
		  // Parse all attributes
		  String tag = "";
		  FpMLBase curElement = this;
		  attributes.ParseXml(xn);
		  tag = xn.Name;
      // A non-element collection with a tag keeps the whole node as a single generic child. The
      // first such child has index 0 and fails the > 0 test, but Add has already set hasData.
      if(!m_isElement && tagName.Length > 0)
      { 
        if(Add(xn) > 0) { hasData = true; }
      }
      else
      {
			foreach(XmlNode xn0 in xn.ChildNodes) {
				tag = xn0.Name;
				if(tagName.Length > 0) {
				  // This tests xn, not xn0, on every pass: xn's text becomes innerText only when
				  // its InnerText and InnerXml are the same string.
				  if(xn.InnerText == xn.InnerXml) { innerText = xn.InnerText; hasData = true; }
				  if(Add(xn0) > 0) { hasData = true; }
				} else {
				  // For an untagged collection, each child node is matched against existing
				  // children, and a child with an empty tagName is itself searched one level down.
				  bool found = false;
				  try
				  {
					  // There is no break after a match, so every child whose tag matches parses
					  // the same node.
					  foreach(FpMLBase e in this) {
					    curElement = e;
					    if(e.tagName == "") {
					      foreach(FpMLBase e2 in e.GetChildElements()) {
					        curElement = e2;
						      if(e2.IsTagMatched(xn0.Name)) {
						     	  e2.ParseXml(xn0);
						     	  found = true;
						     	  e.hasData = true;
						     	  hasData = true;
						     	} 
						    }
					    } else {
						    if(e.IsTagMatched(xn0.Name)) {
						   	  e.ParseXml(xn0);
						   	  found = true;
						   	  hasData = true;
						   	} 
					    }
					  }
					} catch(Exception e) { FpMLDocument.rules.ParseError(this, xn0, "Error occurred when parsing f=" + curElement.GetType().ToString() + ", tag="+tag+", Err="+e.Message); }
					if(!found) {
					  // Nodes whose Name starts with # (such as #text, #comment or #whitespace in
					  // System.Xml) are skipped silently; any other unmatched node is reported.
					  if(!xn0.Name.StartsWith("#")) {
						  FpMLDocument.rules.ParseError(this, xn0, "No matching tag:" + tag);
						}
					} 
				}
			}
			}
			// hasData is never reset here, so a collection that already had data returns true even
			// if nothing in xn matched.
			return(hasData);
		}

		public override string ToXml() {
		bool empty = false;
		string s = "";
		if(hasData) {
		  // empty means no text, no attribute data and no children. With a tag, this yields a
		  // self-closing tag and no closing tag.
		  if(innerText.Length == 0 && !attributes.hasData && List.Count == 0) { empty = true; }
		  // Only a tagged element writes its own tags; otherwise the children's XML is
		  // concatenated bare. Example: tag trade with one child gives <trade, the attribute text
		  // and >, a newline, the child's XML, then </trade> and a newline.
		  if(tagName.Length > 0 && m_isElement) {
		    s +=  "<" + tagName;
		    s += attributes.ToXml();
		    if(empty) { s += "/"; }
		    s +=  ">";
				if(Count > 0) { s = s + Environment.NewLine; }
			}
			foreach(FpMLBase e in this) {
			  s += e.ToXml();
			}
			if(m_isElement && !empty) { 
				s +=  innerText;
				if(tagName.Length > 0) {
			  	s +=  "</" + tagName + ">";
					if(Count > 0) { s = s + Environment.NewLine; }
				}
			}
		}
			return(s);
		}

		public override bool Validate()
		{
		  // A collection without data counts as valid, and its children are not visited.
		  if(!hasData) { return(true); }
		  bool ret = true;
		  bool sub = true;
		  string debug = "";
		  string rule = "";
			try
			{
			  foreach(FpMLElementBase e in this) {
			    sub = e.Validate();
			    if(!sub) { debug = ""; } 
			    ret &= sub;
			    validationMsg += e.validationMsg;
			    if(e.hasData) {
			      switch(e.tagName) {
			        case "calculationAgent":
			          rule = "shared-10";
			          sub = true;
			          debug = "calculationAgentPartyReference is natively implemented unique.";
			          ValidateResult(e, rule, sub, debug);
			          debug = "";
			          break;
			        // Rule shared-5 fails when the payer's href and the sibling
			        // receiverPartyReference's href compare equal with ==; without receiver data,
			        // it passes.
			        case "payerPartyReference":
			          rule = "shared-5";
			          FpMLElement p = (FpMLElement)e;
			          FpMLElement rr = (FpMLElement)this["receiverPartyReference"];
			          if(rr.hasData) {
			   	        if(rr.attributes.GetAttribute("href") == p.attributes.GetAttribute("href")) { sub = false; debug = "payerPartyReference=receiverPartyReference"; } else { sub = true; debug = "payerPartyReference is not equal to receivePartyReference"; }
			          } else {
			   	        sub = true; debug = "payerPartyReference=" + (string)p.attributes.GetAttribute("href") + " but no receiverPartyReference";
			          }
			          FpMLDocument.rules.ValidateResult(p, rule, sub, debug);
			          ret &= sub;
			          debug = "";
			          break;
			    }
			  }
			}
			// This uses & rather than &&, so the base validation always runs.
			return(base.Validate() & ret);
		} catch(Exception e) { FpMLDocument.rules.ValidateResult(parent, rule, false, e.Message); base.Validate(); } 
		return(false);
		}
  }
  
	/// <summary>
	/// The alternatives are the list's children. choice points at the selected one and is what HTML
	/// output, CheckRequired and the value string use.
	/// </summary>
	public class FpMLChoice : FpMLElements {
    public FpMLElementBase choice;

	  public FpMLChoice(string name) : base(name) 
	  { m_isChoice = true;
	    choice = new FpMLElementBase(name);
	  }
	
	  public override void ClearData(string requiredDefault)
	  {
	    base.ClearData(requiredDefault);
	    // After a clear, the first alternative is selected; an empty list makes List[0] throw.
	    Choose((FpMLElementBase)List[0]);
	  }
	  
    public override string htmlEditString()
    {
      if(choice.hasData) { return(choice.htmlEditString()); } 
      return("Not choosed.");
    }


    public override string htmlValueString
    {
      get
      {
        string s = "";
        try { s += choice.htmlValueString; }
        catch { s = "Not choosed."; }
        return(s); 
      } 
    }
    
	  public virtual bool Choose(FpMLElementBase c) {
	    choice.ClearData();
	    // ClearData leaves a required alternative with data, so every other alternative is emptied.
	    foreach(FpMLElementBase e in this) { e.hasData = false; }
	    c.ClearData();
	    c.hasData = true;
	    hasData = true;
	  	choice = c;
			return(true);
		}
	
		/// <summary>
		/// Every alternative whose tag matches is cleared and marked, and the last one becomes
		/// choice. When none match, it returns false, with the old choice already cleared and all
		/// alternatives emptied.
		/// </summary>
		public bool Choose(string name) {
		  choice.ClearData();
		  bool ret = false;
			foreach(FpMLElementBase e in this) {
			  if(e.IsTagMatched(name)) { 
			    e.ClearData(); 
			    e.hasData = true; 
			    hasData = true; 
			    choice = e; 
			    ret = true;
			  } else { e.hasData = false; }
			}
			return(ret);
		}
		
		public override bool CheckRequired()
		{
		  // Only the chosen alternative is checked; an optional choice passes without looking at
		  // it.
		  if(minOccurs > 0) { if(choice == null) { return(false); } else { return(choice.CheckRequired()); } }
		  return(true);
		}
		
		public override string ToHTML(bool isEdit) 
		{
			// echo the empty choice to allow users to choose the desired element
			if(choice.hasData)
			{
				return(choice.ToHTML(isEdit));
			} else {
				string s = "";
				if(isEdit && hasData) {
					s += "<tr><td>";
					foreach(FpMLBase e in List)
					{
						s += "<input type='radio' name='" + tagName + "' value='" + e.tagName + "'> " + e.tagName + "<br>";
					}
					s += "</td></tr>";
				}
				return(s);
			}
		}
		
		/// <summary>
		/// Receives the alternative's own node, and the last alternative that matches becomes
		/// choice. Other alternatives keep their hasData, and with no match the earlier hasData is
		/// returned.
		/// </summary>
		public override bool ParseXml(XmlNode xn) {
			foreach(FpMLElementBase e in this) {
			  if(e.IsTagMatched(xn.Name)) {
			 		e.ParseXml(xn);
			 		choice = e;
			     	hasData = true;
			 	} 
			 }
			 return(hasData);
		}
		
		public override int Add(FpMLElementBase e, int minO) 
		{
			return(base.Add(e, minO));
		}
	
		public override string ToXml() {
		bool empty = false;
		string s = "";
		if(hasData) {
		  if(innerText.Length == 0 && !attributes.hasData && List.Count == 0) { empty = true; }
			foreach(FpMLBase e in this) {
			  s +=  e.ToXml();
			}
			if(m_isElement && !empty) { 
				s = s +  innerText;
				if(Count > 0) { s = s + Environment.NewLine; }
				}
			}
			return(s);
		}
	
    /// <summary>
    /// Lets a parent's tag search in ParseXml route an alternative's node to this choice, which
    /// then picks the alternative in its own ParseXml.
    /// </summary>
    public override bool IsTagMatched(string tag)
    {
		  foreach(FpMLBase e in this) {
		    if(e.IsTagMatched(tag)) { return(true); }
		  }
		  return(false);
    }

		public override bool Validate()
		{
		  if(!hasData) { return(true); }
		  if(Count == 0) { return(true); }
		  valid = true;
		  FpMLElementBase current = this;
			try
			{
			  // Every alternative is validated, not just choice, and results build up in the
			  // shared valid field. An exception in one is reported against it and returns false
			  // at once.
			  foreach(FpMLElementBase e in this) {
			    try {
			      current = e;
  			    valid &= e.Validate();
			      validationMsg += e.validationMsg;
			    }
				catch(Exception ex) { ValidateResult(e, "rule-FpMLChoiceException", false, ex.Message); base.Validate(); return(false); } 
			  }
			  return(valid);
			}
			catch(Exception e) { ValidateResult(current, "rule-FpMLChoiceException", false, e.Message); base.Validate(); } 
		  return(false);
		}
	}
}
