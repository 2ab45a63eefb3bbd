using System;
using System.Xml;

namespace Drasazo.Finance.FpML
{

	/// <summary>
	/// Both constructors clone the node, so later edits to the source document do not change the
	/// stored copy.
	/// </summary>
	public class ParseErrorEventArgs: EventArgs
	{
	
		public  XmlNode xmlNode;
		public  string errMessage="";

		/// <summary>
		/// With no message given, the node name serves as the error text.
		/// </summary>
		public ParseErrorEventArgs(XmlNode xn)
		{
			// A null node throws here, because Clone is called on it.
			xmlNode = xn.Clone();
			errMessage = xn.Name;
		}
		public ParseErrorEventArgs(XmlNode xn, string msg)
		{
			xmlNode = xn.Clone();
			errMessage = msg;
		}
	}
	
	/// <summary>
	/// The base rule class that is used to validate an FpMLElement
	/// </summary>
	public class FpMLValidationRule
	{
		public string ruleId;
		public Type appliedTo;
		public string applyType = "Type";
		public string description = "N/A";
		public bool implemented = false;
		
		public FpMLValidationRule(string id)
		{
			ruleId = id;
		}
	}
	
	/// <summary>
	/// Rules are held in a sorted list, and the parse and validation outcomes are raised as events
	/// to subscribers.
	/// </summary>
	public class FpMLValidationRules: System.Collections.SortedList {
		public string version = "4.2";
		public string validationResult = "";//just incase you want to know what the last result was globally, hmmm
		
    	public delegate void ParseErrorHandler(FpMLBase b, ParseErrorEventArgs e);
		public delegate void ValidationErrHandler(FpMLElementBase b, FpMLValidationEventArgs e);
		public delegate void ValidationOkHandler(FpMLElementBase b, FpMLValidationEventArgs e);

		/// <summary>
		/// Add and remove are synchronized, so handlers can subscribe and unsubscribe from several
		/// threads.
		/// </summary>
		public event ValidationOkHandler OnValidationOk 
		{
			// Copied (more or less) from the .NET Framework Reference
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add {this.ValidationOkEvent += value;}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove {this.ValidationOkEvent -= value;}
		}
		public event ValidationErrHandler OnValidationErr
		{
			// Copied (more or less) from the .NET Framework Reference
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add {this.ValidationErrEvent += value;}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove {this.ValidationErrEvent -= value;}
		}
		public event ParseErrorHandler OnParseError
		{
			// Copied (more or less) from the .NET Framework Reference
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add {this.ParseErrorEvent += value;}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove {this.ParseErrorEvent -= value;}
		}
		private ValidationOkHandler ValidationOkEvent;
		private ValidationErrHandler ValidationErrEvent;
		private ParseErrorHandler ParseErrorEvent;
    	/// <summary>
    	/// ParseErrorEvent is invoked with no null check, so with no OnParseError subscriber this
    	/// throws NullReferenceException.
    	/// </summary>
    	public virtual void ParseError(FpMLBase f,XmlNode xn) 
		{
			ParseErrorEventArgs fee = new ParseErrorEventArgs(xn);
			ParseErrorEvent(f,fee);
		}	
		public virtual void ParseError(FpMLBase f,XmlNode xn,string msg) 
		{
			ParseErrorEventArgs fee = new ParseErrorEventArgs(xn,msg);
			ParseErrorEvent(f,fee);
		}	
		/// <summary>
		/// Reports with the reason "N/A" when the caller gives none.
		/// </summary>
		public virtual void ValidateResult(FpMLElementBase f, string rule, bool result) {
			//throw an event, print a message etc...
			ValidateResult(f,rule,result,"N/A");
		}
		/// <summary>
		/// Raises exactly one event, OnValidationOk when result is true and OnValidationErr
		/// otherwise. With no handler on the chosen event, the call throws NullReferenceException.
		/// </summary>
		public virtual void ValidateResult(FpMLElementBase f, string rule, bool result, string reason) {
			//throw an event, print a message etc...
			FpMLValidationEventArgs fee = new FpMLValidationEventArgs(rule,reason);
			if (result) {
				ValidationOkEvent(f,fee);//true
				return;
			}
			ValidationErrEvent(f,fee);//false
			return;
		}
	}
}
