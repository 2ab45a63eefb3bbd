/*
 * Describes one calculation period: unadjusted and adjusted start and end dates, day count, a
 * notional (plain or FX-linked), a rate (floating definition or fixed) and forecast values.
 * htmlChildren renders each date pair as a single row when both ends are present. Validate
 * requires each period boundary to be given in at least one form.
 */
namespace Drasazo.Finance.FpML
{
public class CalculationPeriod : FpMLElement
{
	public		FpMLDate		unadjustedStartDate	= new FpMLDate								("unadjustedStartDate");
	public		FpMLDate		unadjustedEndDate	= new FpMLDate								("unadjustedEndDate");
	public		FpMLDate		adjustedStartDate	= new FpMLDate								("adjustedStartDate");
	public		FpMLDate		adjustedEndDate	= new FpMLDate								("adjustedEndDate");
	public		FpMLInt			calculationPeriodNumberOfDays	= new FpMLInt								("calculationPeriodNumberOfDays");

	/// <summary>
	/// Groups notionalAmount and fxLinkedNotionalAmount; only the group is placed in elements, with
	/// the value 1.
	/// </summary>
	protected	FpMLChoice		choiceNotionalAmount	= new FpMLChoice							("choiceNotionalAmount");
	
	public		FpMLDecimal		notionalAmount	= new FpMLDecimal						("notionalAmount");
	public		FxLinkedNotionalAmount	fxLinkedNotionalAmount	= new FxLinkedNotionalAmount	();

	protected	FpMLChoice		choiceRateDefinition	= new FpMLChoice							("choiceRateDefinition");
	
	public		FloatingRateDefinition floatingRateDefinition	= new FloatingRateDefinition			();
	public		FpMLDecimal		fixedRate	= new FpMLDecimal						("fixedRate");

	public		FpMLDecimal		dayCountYearFraction	= new FpMLDecimal						("dayCountYearFraction");
	public		Money		forecastAmount	= new Money("forecastAmount");
	public		FpMLDecimal		forecastRate	= new FpMLDecimal						("forecastRate");
	
	public CalculationPeriod() : base()
	{
	}
	public override void InitElements()
	{
		base.InitElements();	
		attributes.Add( "id" );
		elements.Add( unadjustedStartDate, 0 );
		elements.Add( unadjustedEndDate, 0 );
		elements.Add( adjustedStartDate, 0 );
		elements.Add( adjustedEndDate, 0 );
		elements.Add( calculationPeriodNumberOfDays, 0 );
	
		choiceNotionalAmount.Add( notionalAmount );
		choiceNotionalAmount.Add( fxLinkedNotionalAmount );		elements.Add( choiceNotionalAmount, 1 );
	
		choiceRateDefinition.Add( floatingRateDefinition );
		choiceRateDefinition.Add( fixedRate );		elements.Add( choiceRateDefinition, 1 );
		elements.Add( dayCountYearFraction, 0 );
		elements.Add( forecastAmount, 0 );
		elements.Add( forecastRate, 0 );
	}
	public override string htmlChildren(bool isEdit, bool isTable)
	{
		string r = "";
		// Both dates must have data to form one unadjustedPeriod row reading start to end.
		// Otherwise each date is rendered by its own ToHTML, so a lone start date still shows; the
		// adjusted pair below follows the same rule.
		if (unadjustedStartDate.hasData  &  unadjustedEndDate.hasData)
		{
			r += "<tr><td>" + htmlIndent + "<b>unadjustedPeriod:</b> " + unadjustedStartDate.htmlString(isEdit) + " to " + unadjustedEndDate.htmlString(isEdit) + "</td></tr>";
		}
		else
		{
			r += unadjustedStartDate.ToHTML(isEdit);
			r += unadjustedEndDate.ToHTML(isEdit);
		}
		if (adjustedStartDate.hasData  &  adjustedEndDate.hasData)
		{
			r += "<tr><td>" + htmlIndent + "<b>adjustedPeriod:</b> " + adjustedStartDate.htmlString(isEdit) + " to " + adjustedEndDate.htmlString(isEdit) + "</td></tr>";
		}
		else
		{
			r += adjustedStartDate.ToHTML(isEdit);
			r += adjustedEndDate.ToHTML(isEdit);
		}
		// The four date elements were already written above, so the loop skips them by tag name
		// and renders every other child in elements order. Renaming a date tag without updating
		// these cases would make it appear twice.
		foreach (FpMLElementBase e in base.elements)
		{
			switch (e.tagName)
			{
				case "unadjustedStartDate":
				case "unadjustedEndDate":
				case "adjustedStartDate":
				case "adjustedEndDate":
					break;
				default:
					r += e.ToHTML( isEdit );
					break;
			}
		}
		
		return r;
	}	public override bool Validate()
	{		if (!hasData) return true;		bool allPassed = true;		bool rulePassed = true;		string msg = "";		string ruleID = "";		if (unadjustedStartDate.hasData)		{			rulePassed = true;			msg = "unadjustedStartDate has data.";		}		else if (adjustedStartDate.hasData)		{			rulePassed = true;			msg = "adjustedStartDate has data.";		}		else		{			rulePassed = false;			msg = "Both unadjustedStartDate and adjustedStartDate has no data.";		}		ruleID = "ird-30";		ValidateResult(ruleID, rulePassed, msg);allPassed &= rulePassed;		msg = "";		ruleID = "ird-31";		if (unadjustedEndDate.hasData)		{			rulePassed = true;			msg = "unadjustedEndDate has data.";		}		else if (adjustedEndDate.hasData)		{			rulePassed = true;			msg = "adjustedEndDate has data.";		}		else		{			rulePassed = false;			msg = "Both unadjustedEndDate and adjustedEndDate has no data.";		}		ValidateResult(ruleID, rulePassed, msg);allPassed &= rulePassed;		msg = "";
		// Rules ird-30 and ird-31 above: a period passes when its start is given as either
		// unadjustedStartDate or adjustedStartDate, and likewise for its end. For example, with
		// only adjustedStartDate and unadjustedEndDate set, both rules pass; with no end date at
		// all, ird-31 fails. An element without data returns true before any rule runs.
		return (allPassed & base.Validate());	}}
}
