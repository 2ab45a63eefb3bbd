/*
 * Models an interest calculation. The notional is either a plain schedule or FX-linked, and the
 * rate is either a fixed schedule or a floating calculation. Day count, discounting and
 * compounding method follow, and InitElements fills elements in that order. Validate applies rule
 * ird-29, and isFloating and isFixed classify the rate by which branch holds data.
 */
namespace Drasazo.Finance.FpML
{
//http://www.fpml.org/spec/2003/fpml-4-0-wd-2-3-20031119.htm#calculation
//http://www.fpml.org/spec/2003/fpml-4-0-wd-2-3-20031119.htm#fixedRateSchedule

//==========================================================================
public class Calculation : FpMLElement
{
	/// <summary>
	/// Holds notionalSchedule and fxLinkedNotionalSchedule as one group; the group is added to
	/// elements, not its members.
	/// </summary>
	protected		FpMLChoice		choiceNotionalSchedule	= new FpMLChoice						("choiceNotionalSchedule");

	public				Notional			notionalSchedule	= new Notional							("notionalSchedule");
	public				FxLinkedNotionalSchedule		fxLinkedNotionalSchedule	= new FxLinkedNotionalSchedule			();
	
	protected		FpMLChoice		choiceRateType	= new FpMLChoice						("choiceRateType");
	
	public				Schedule			fixedRateSchedule	= new Schedule							("fixedRateSchedule");
	public				FloatingRateCalculation		floatingRateCalculation	= new FloatingRateCalculation			();
	public				DayCountFraction				dayCountFraction	= new DayCountFraction					();
 	public				Discounting			discounting	= new Discounting						();
	public				FpMLEnum					compoundingMethod		= new FpMLEnum							("compoundingMethod", typeof(CompoundingMethodEnum));

	public Calculation() : base()
	{
	}
	public override void InitElements()
	{
		base.InitElements();	
		choiceNotionalSchedule.Add( notionalSchedule, 1 );
		choiceNotionalSchedule.Add( fxLinkedNotionalSchedule, 1 );		elements.Add( choiceNotionalSchedule, 1 );
	
		choiceRateType.Add( fixedRateSchedule, 1 );
		choiceRateType.Add( floatingRateCalculation, 1 );		elements.Add( choiceRateType, 1 );
		elements.Add( dayCountFraction, 1 );
		// discounting and compoundingMethod are the only children added with 0; every other child
		// uses 1.
		elements.Add( discounting, 0 );
		elements.Add( compoundingMethod, 0 );
	}	public override bool Validate()
	{		if (!hasData) return true;		bool allPassed = true;		bool rulePassed = true;		string msg = "";		string ruleID = "";		if (compoundingMethod.hasData)		{			if (floatingRateCalculation.hasData)			{				rulePassed = true;				msg = "Both compoundingMethod and floatingRateCalculation has data.";			}			else			{				rulePassed = false;				msg = "compoundingMethod has data but floatingRateCalculation has no data.";			}		}		else		{			rulePassed = true;			msg = "compoundingMethod has no data.";		}		ruleID = "ird-29";		ValidateResult(ruleID, rulePassed, msg);allPassed &= rulePassed;		msg = "";
		// Rule ird-29 above: when compoundingMethod has data, it passes only if
		// floatingRateCalculation also has data; without compoundingMethod it passes. The
		// non-short-circuit & still runs base.Validate after a failure.
		return (allPassed & base.Validate());	}	public bool isFloating()
	{
		if (floatingRateCalculation.hasData) return true;
		else								return false;
	}
	/// <summary>
	/// A calculation with neither rate branch filled also reports as fixed, because this only
	/// negates isFloating.
	/// </summary>
	public bool isFixed()
	{
		return (!this.isFloating());
	}
	}
}
