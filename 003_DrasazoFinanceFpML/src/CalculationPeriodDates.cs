/*
 * Holds the calculation period dates of a stream as child-element fields, which InitElements
 * registers with the base class. The effective date and the termination date are each grouped into
 * a choice between an absolute form and a relative form. The regular-period properties take the
 * explicit first-regular-start and last-regular-end dates when present, and otherwise fall back to
 * the unadjusted effective and termination dates; regularPeriodInterval is derived from them.
 * Validate runs the ird rules only when a calculation period frequency is present and the element
 * has data. It reports each rule's result on its own and combines the outcome with the base
 * class's check.
 */
using System;
using System.Xml;
using System.Xml.Serialization;

namespace Drasazo.Finance.FpML
{
 public class CalculationPeriodDates : FpMLElement
    {    
    /// <summary>
    /// Gets effectiveDate and relativeEffectiveDate as alternatives in InitElements; only this
    /// choice, not the two fields, is added to elements.
    /// </summary>
    protected FpMLChoice    choiceEffectiveDate=new FpMLChoice("choiceEffectiveDate");
    public AdjustableDate effectiveDate=new AdjustableDate("effectiveDate");
    public AdjustedRelativeDateOffset relativeEffectiveDate=new AdjustedRelativeDateOffset("relativeEffectiveDate");
    /// <summary>
    /// Groups terminationDate and relativeTerminationDate in the same way as the effective-date
    /// choice.
    /// </summary>
    protected FpMLChoice    choiceTerminationDate=new FpMLChoice("choiceTerminationDate");
    public AdjustableDate terminationDate=new AdjustableDate("terminationDate");
    public RelativeDateOffset relativeTerminationDate=new RelativeDateOffset("relativeTerminationDate");
    public BusinessDayAdjustments calculationPeriodDatesAdjustments=new BusinessDayAdjustments("calculationPeriodDatesAdjustments");
    /// <summary>
    /// firstPeriodStartDate is an AdjustableDate, so Validate reads its unadjustedDate.
    /// firstRegularPeriodStartDate and lastRegularPeriodEndDate are plain FpMLDate values and are
    /// compared directly.
    /// </summary>
    public AdjustableDate firstPeriodStartDate=new AdjustableDate("firstPeriodStartDate");
    public FpMLDate firstRegularPeriodStartDate=new FpMLDate("firstRegularPeriodStartDate");
    public FpMLDate lastRegularPeriodEndDate=new FpMLDate("lastRegularPeriodEndDate");
    /* enum --> StubPeriodType Begin */
    public FpMLEnum stubPeriodType=new FpMLEnum("stubPeriodType",typeof(StubPeriodTypeEnum));
    /* enum --> StubPeriodType End */
    public CalculationPeriodFrequency calculationPeriodFrequency=new CalculationPeriodFrequency("calculationPeriodFrequency");
    public CalculationPeriodDates()
    {
    }
    
    public CalculationPeriodDates(string name)
        : base(name)
    {
    }
    
    /// <summary>
    /// Uses firstRegularPeriodStartDate when it has data, otherwise the unadjusted effective date;
    /// rule ird-10 repeats this same choice inline.
    /// </summary>
    public DateTime regularPeriodStart
    {
        get
        {
            if(firstRegularPeriodStartDate.hasData)
                return (DateTime)firstRegularPeriodStartDate;
            else
                return (DateTime)effectiveDate.unadjustedDate;
        }
    }

    /// <summary>
    /// Uses lastRegularPeriodEndDate when it has data, otherwise the unadjusted termination date;
    /// rule ird-11 repeats this choice inline.
    /// </summary>
    public DateTime regularPeriodEnd
    {
        get
        {
            if(lastRegularPeriodEndDate.hasData)
                return (DateTime)lastRegularPeriodEndDate;
            else
                return (DateTime)terminationDate.unadjustedDate;
        }
    }

    /// <summary>
    /// Recomputed from the two properties above on every read, so it always follows the current
    /// field values; rule ird-12 reads it three times.
    /// </summary>
    protected Interval regularPeriodInterval
    {
        get
        {
            return Interval.CalcInterval(regularPeriodStart,regularPeriodEnd);
        }
    }

    /// <summary>
    /// True exactly when calculationPeriodFrequency has data; Validate skips every rule when it is
    /// false.
    /// </summary>
    bool isParametric
    {
        get
        {
            if (calculationPeriodFrequency.hasData)
                return true;
            return false;
        }
    }

    /// <summary>
    /// Calls the base first, then adds attributes and children. The numeric argument is 1 for id,
    /// the effective-date choice, calculationPeriodDatesAdjustments and calculationPeriodFrequency,
    /// and 0 for href, the three period dates and stubPeriodType.
    /// </summary>
    public override void InitElements()
    {
        base.InitElements();
        attributes.Add("id",1);
        attributes.Add("href",0);
        choiceEffectiveDate.Add(effectiveDate);
        choiceEffectiveDate.Add(relativeEffectiveDate);
        elements.Add(choiceEffectiveDate,1);
        choiceTerminationDate.Add(terminationDate);
        choiceTerminationDate.Add(relativeTerminationDate);
        elements.Add(choiceTerminationDate);
        elements.Add(calculationPeriodDatesAdjustments,1);
        elements.Add(firstPeriodStartDate,0);
        elements.Add(firstRegularPeriodStartDate,0);
        elements.Add(lastRegularPeriodEndDate,0);
        elements.Add(stubPeriodType,0);
        elements.Add(calculationPeriodFrequency,1);
    }
    
     public override bool ParseXml(XmlNode xn)
    {
    return base.ParseXml(xn);
    }
    
    public override string ToXml()
    {
    return base.ToXml();
    }

    public override bool Validate()
    {
        // An element with no frequency or no data is reported valid without running any rule, and
        // base.Validate is skipped as well.
        if (!(isParametric && hasData)) return true;
        
        //CalculationPeriodDates
        bool valid;
        // Every rule ANDs its own result into this flag, so one failing rule fails the whole
        // element, but the later rules still run and report.
        bool valid_CalculationPeriodDates = true;
        // Set at the start of each rule so that the catch block can credit an exception to the
        // rule that threw it.
        string ruleID = "";
        string message = "";

        try
        {
            //ird-10
            ruleID = "ird-10";
            DateTime previousPeriodStart;
            int rollConvention;
            DateTime startMonthLastDate;
            // Char.IsNumber at index 0 throws on a null or empty rollConvention text, and the
            // catch turns that into an ird-10 failure. A text that starts with a non-digit passes
            // the rule unchecked.
            if (Char.IsNumber(calculationPeriodFrequency.rollConvention.innerText,0)==true)
            {
                if (this.firstRegularPeriodStartDate.hasData) 
                    previousPeriodStart = (DateTime)this.firstRegularPeriodStartDate;
                else previousPeriodStart = (DateTime)this.effectiveDate.unadjustedDate;
                // Convert.ToInt16 throws FormatException for text that starts with a digit but is
                // not a whole number, which again ends validation through the catch.
                rollConvention = System.Convert.ToInt16(calculationPeriodFrequency.rollConvention.innerText);
                // Last day of the start month, found by adding one month and subtracting the day
                // number: for 2024-03-10 that is 2024-04-10 minus 10 days, giving 2024-03-31.
                startMonthLastDate = previousPeriodStart.AddMonths(1).AddDays(-previousPeriodStart.Day);
                // Passes when the start falls on the roll day and that day exists in the month,
                // for example roll 10 with start 2024-03-10.
                if  (rollConvention <= startMonthLastDate.Day && previousPeriodStart.Day == rollConvention)
                {
                    valid = true;
                    message = "roll<=lastDate & startDate==roll";
                }
                else if (previousPeriodStart == startMonthLastDate)
                {
                    // A roll day larger than the month length passes when the start is the month's
                    // last day. For roll 31 with start 2024-04-30, the last date is 2024-05-30
                    // minus 30 days, which is 2024-04-30. Since 31 > 30 the first test fails, but
                    // the start equals that date.
                    valid = true;
                    message = "startDate==lastDate";
                }
                else 
                {
                    valid = false;
                    message = "roll date error. startDate=" + previousPeriodStart + ", rollConvention=" + rollConvention;
                }
            }
            else
            {
                valid = true;
                message = "rollConvention is not a number";
            }
            // Reported under the literal id, which matches ruleID at this point.
            ValidateResult("ird-10", valid, message);
            valid_CalculationPeriodDates &= valid;
            message = "";

            //ird-11
            ruleID = "ird-11";
            DateTime regularPeriodEndDate;
            int endRollConvention;
            DateTime endMonthLastDate;
            // Checks the end of the regular period the same way ird-10 checks its start, using
            // lastRegularPeriodEndDate or else the unadjusted termination date.
            if (Char.IsNumber(calculationPeriodFrequency.rollConvention.innerText, 0) == true)
            {
                if (this.lastRegularPeriodEndDate.hasData)
                    regularPeriodEndDate = (DateTime)this.lastRegularPeriodEndDate; 
                else regularPeriodEndDate = (DateTime)this.terminationDate.unadjustedDate;
                endRollConvention = System.Convert.ToInt16(calculationPeriodFrequency.rollConvention.innerText);
                endMonthLastDate = regularPeriodEndDate.AddMonths(1).AddDays(-regularPeriodEndDate.Day);
                if (endRollConvention <= endMonthLastDate.Day && regularPeriodEndDate.Day == endRollConvention)
                {
                    valid = true;
                    message = "roll < lastDate & endDate==roll";
                }
                else if (regularPeriodEndDate == endMonthLastDate)
                {
                    valid = true;
                    message = "endDate==lastDate";
                }
                else
                {
                    valid = false;
                    message = "roll date error. endDate=" + regularPeriodEndDate + ", rollConvention=" + endRollConvention;
                }
            }
            else
            {
                valid = true;
                message = "rollConvetion is not a number";
            }
            ValidateResult("ird-11", valid, message);
            valid_CalculationPeriodDates &= valid;
            message = "";
            
            //ird-12
            ruleID = "ird-12";
            // Interval.isMultipleOf decides whether the regular period span is a whole multiple of
            // the frequency. Both messages print each value as its multiplier followed by its
            // period.
            if (regularPeriodInterval.isMultipleOf(calculationPeriodFrequency))
            {
                valid = true;
                message = "regularPeriod is " + (string)regularPeriodInterval.periodMultiplier
                    + (string)regularPeriodInterval.period
                    + ", is multiple of "
                    + (string)calculationPeriodFrequency.periodMultiplier
                    + (string)calculationPeriodFrequency.period;
            }
            else
            {
                valid = false;
                message = "regularPeriod is " + (string)regularPeriodInterval.periodMultiplier
                    + (string)regularPeriodInterval.period
                    + ", is not multiple of "
                    + (string)calculationPeriodFrequency.periodMultiplier
                    + (string)calculationPeriodFrequency.period;
            }
            ValidateResult(ruleID, valid, message);
            valid_CalculationPeriodDates &= valid;
            message = "";

            //ird-14
            ruleID = "ird-14";
            // Every rule from ird-14 to ird-22 passes when either of its two dates has no data.
            // When both are present it compares them strictly.
            if (!terminationDate.unadjustedDate.hasData)
            {
                valid = true;
                message = "terminationDate/unadjustedDate has no data.";
            }else
            if (!effectiveDate.unadjustedDate.hasData)
            {
                valid = true;
                message = "effectiveDate/unadjustedDate has no data.";
            }else
                if (terminationDate.unadjustedDate > effectiveDate.unadjustedDate)
                {
                    valid = true;
                    message = "terminationDate/unadjustedDate > effectiveDate/unadjustedDate";
                }
                else
                {
                    valid = false;
                    message = "terminationDate/unadjustedDate <= effectiveDate/unadjustedDate";
                }
            ValidateResult(ruleID, valid, message);
            valid_CalculationPeriodDates &= valid;
            message = "";

            //ird-15
            ruleID = "ird-15";
            if (!terminationDate.unadjustedDate.hasData)
            {
                valid = true;
                message = "terminationDate/unadjustedDate has no data.";
            }else
            if (!firstPeriodStartDate.unadjustedDate.hasData)
            {
                valid = true;
                message = "firstPeriodStartDate/unadjustedDate has no data.";
            }else
                if (terminationDate.unadjustedDate > firstPeriodStartDate.unadjustedDate)
                    valid = true;
                else
                    valid = false;
            // When both dates are present no message is set, so the result is reported with an
            // empty message; the same happens in ird-18 to ird-22.
            ValidateResult(ruleID, valid, message);
            valid_CalculationPeriodDates &= valid;
            message = "";

            //ird-16
            ruleID = "ird-16";
            if (!terminationDate.unadjustedDate.hasData)
            {
                valid = true;
                message = "terminationDate/unadjustedDate has no data.";
            }else
            if (!firstRegularPeriodStartDate.hasData)
            {
                valid = true;
                message = "firstRegularPeriodStartDate has no data.";
            }else
            if (terminationDate.unadjustedDate > firstRegularPeriodStartDate)
                {
                    valid = true;
                    message = "terminationDate.unadjustedDate>firstRegularPeriodStartDate";
                }
            else
                {
                    valid = false;
                    message = "terminationDate.unadjustedDate <= firstRegularPeriodStartDate";
                }
            ValidateResult(ruleID, valid, message);
            valid_CalculationPeriodDates &= valid;
            message = "";

            //ird-17
            ruleID = "ird-17";
            if (!terminationDate.unadjustedDate.hasData)
            {
                valid = true;
                message = "terminationDate/unadjustedDate has no data.";
            }else
            if (!lastRegularPeriodEndDate.hasData)
            {
                valid = true;
                message = "lastRegularPeriodEndDate has no data.";
            }else
            if (terminationDate.unadjustedDate > lastRegularPeriodEndDate)
                {
                    valid = true;
                    message = "terminationDate.unadjustedDate>lastRegularPeriodEndDate";
                }
            else
                {
                    valid = false;
                    message = "terminationDate.unadjustedDate<=lastRegularPeriodEndDate";
                }
            ValidateResult(ruleID, valid, message);
            valid_CalculationPeriodDates &= valid;
            message = "";

            //ird-18
            ruleID = "ird-18";
            // Requires the explicit last regular end to come after the explicit first regular
            // start.
            if (!lastRegularPeriodEndDate.hasData)
            {
                valid = true;
                message = "lastRegularPeriodEndDate has no data.";
            }else
            if (!firstRegularPeriodStartDate.hasData)
            {
                valid = true;
                message = "firstRegularPeriodStartDate has no data.";
            }else
                if (lastRegularPeriodEndDate > firstRegularPeriodStartDate)
                    valid = true;
                else
                    valid = false;
            ValidateResult(ruleID, valid, message);
            valid_CalculationPeriodDates &= valid;
            message = "";

            //ird-19
            ruleID = "ird-19";
            if (!lastRegularPeriodEndDate.hasData)
            {
                valid = true;
                message = "lastRegularPeriodEndDate has no data.";
            }else
            if (!firstPeriodStartDate.unadjustedDate.hasData)
            {
                valid = true;
                message = "firstPeriodStartDate/unadjustedDate has no data.";
            }else
                if (lastRegularPeriodEndDate > firstPeriodStartDate.unadjustedDate)
                    valid = true;
                else
                    valid = false;
            ValidateResult(ruleID, valid, message);
            valid_CalculationPeriodDates &= valid;
            message = "";

            //ird-20
            ruleID = "ird-20";
            if (!effectiveDate.unadjustedDate.hasData)
            {
                valid = true;
                message = "effectiveDate/unadjustedDate has no data.";
            }else
            if (!lastRegularPeriodEndDate.hasData)
            {
                valid = true;
                message = "lastRegularPeriodEndDate has no data.";
            }else
                if (lastRegularPeriodEndDate > effectiveDate.unadjustedDate)
                    valid = true;
                else
                    valid = false;
            // From ird-20 on, results go straight to FpMLDocument.rules.ValidateResult with this
            // element passed in, instead of through the inherited ValidateResult.
            FpMLDocument.rules.ValidateResult(this, ruleID, valid, message);
            valid_CalculationPeriodDates &= valid;
            message = "";

            //ird-21
            ruleID = "ird-21";
            // In ird-21 and ird-22 firstPeriodStartDate must come strictly before the other date:
            // before the effective date here, and before the first regular start in ird-22.
            if(!effectiveDate.unadjustedDate.hasData)
            {
                valid = true;
                message = "effectiveDate/unadjustedDate has no data.";
            }else
            if (!firstPeriodStartDate.unadjustedDate.hasData)
            {
                valid = true;
                message = "firstPeriodStartDate/unadjustedDate has no data.";
            }else
                if (firstPeriodStartDate.unadjustedDate < effectiveDate.unadjustedDate)
                    valid = true;
                else
                    valid = false;
            FpMLDocument.rules.ValidateResult(this, ruleID, valid, message);
            valid_CalculationPeriodDates &= valid;
            message = "";

            //ird-22
            ruleID = "ird-22";
            if (!firstPeriodStartDate.unadjustedDate.hasData)
            {
                valid = true;
                message = "firstPeriodStartDate/unadjustedDate has no data.";
            }else
            if (!firstRegularPeriodStartDate.hasData)
            {
                valid = true;
                message = "firstRegularPeriodStartDate has no data.";
            }else
                if (firstPeriodStartDate.unadjustedDate < firstRegularPeriodStartDate)
                    valid = true;
                else
                    valid = false;
            FpMLDocument.rules.ValidateResult(this, ruleID, valid, message);
            valid_CalculationPeriodDates &= valid;
            message = "";
        }
        catch (Exception ex)
        {
            // The first exception ends all remaining rules, is recorded under the current ruleID,
            // and fails the validation.
            FpMLDocument.rules.ValidateResult(this,ruleID, false, "Exception: " + ex.Message);
            valid_CalculationPeriodDates = false;
        }

        // The non-short-circuit & makes base.Validate run and report its own results even when a
        // rule here failed or an exception was caught.
        return valid_CalculationPeriodDates & base.Validate();
    }
    }
}
