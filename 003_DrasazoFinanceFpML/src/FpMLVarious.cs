/*
 * Models FpML address, date, interval, exercise, schedule and business-center types as trees of
 * FpMLElement nodes whose children are registered in InitElements. Children go either straight
 * into the elements list or into an FpMLChoice when only one of several alternatives applies.
 * Interval adds unit arithmetic: ToShorter folds years and the T unit into months and weeks into
 * days, and the equality operators, isMultipleOf and CalcInterval work in those normalized units.
 * Several types override Validate to check one cross-field rule, report it under a rule name such
 * as shared-15 or ird-25, and then combine that outcome with the base class's validation. Each
 * such Validate returns true without reporting anything when the element has no data.
 */
using System;
using System.Xml;
 
namespace Drasazo.Finance.FpML
{
	public class Address : FpMLElement
	{
		public StreetAddress streetAddress=new StreetAddress();
		public FpMLString city=new FpMLString("city");
		public FpMLString state=new FpMLString("state");
		public Country country=new Country();
		public FpMLString postalCode=new FpMLString("postalCode");
		public Address(){}
		public Address(string name):base(name){}
		/// <summary>
		/// base.InitElements runs first so inherited setup precedes the five address parts, which
		/// are then registered in the order street, city, state, country, postal code.
		/// </summary>
		public override void InitElements()
		{
			base.InitElements();
			elements.Add(streetAddress,0);
			elements.Add(city,0);
			elements.Add(state,0);
			elements.Add(country,0);
			elements.Add(postalCode,0);
		}
	}

	public class AdjustableDate : FpMLElement
	{
		public IdentifiedDate unadjustedDate=new IdentifiedDate("unadjustedDate");
		public BusinessDayAdjustments dateAdjustments=new BusinessDayAdjustments("dateAdjustments");
		public AdjustableDate(){}
		public AdjustableDate(string name):base(name){}
		/// <summary>
		/// Besides the two children, an id attribute is declared on this element.
		/// </summary>
		public override void InitElements()
		{
			base.InitElements();
			attributes.Add("id");
			elements.Add(unadjustedDate,1);
			elements.Add(dateAdjustments,1);
		}
	}

	public class AdjustableDate2 : FpMLElement
	{
		public IdentifiedDate unadjustedDate=new IdentifiedDate("unadjustedDate");
		/// <summary>
		/// Holds dateAdjustments and dateAdjustmentsReference as alternatives; InitElements
		/// registers this choice, not the two members, as the second child after unadjustedDate.
		/// </summary>
		protected FpMLChoice choiceDateAdjustment=new FpMLChoice("choiceDateAdjustment");
		public BusinessDayAdjustments dateAdjustments=new BusinessDayAdjustments("dateAdjustments");
		public Reference dateAdjustmentsReference=new Reference("dateAdjustmentsReference");
		public AdjustableDate2(){}
		public AdjustableDate2(string name):base(name){}
		public override void InitElements()
		{
			base.InitElements();
			elements.Add(unadjustedDate,1);
			choiceDateAdjustment.Add(dateAdjustments);
			choiceDateAdjustment.Add(dateAdjustmentsReference);
			elements.Add(choiceDateAdjustment,1);
		}

		/// <summary>
		/// Adds no behaviour of its own; parsing, including which alternative of the choice is
		/// filled, is left to the base class.
		/// </summary>
		public override bool ParseXml(XmlNode xn)
		{
			return base.ParseXml(xn);
		}
	}

	public class AdjustableDates : FpMLElement
	{
		public IdentifiedDates unadjustedDate=new IdentifiedDates("unadjustedDate");
		public BusinessDayAdjustments dateAdjustments=new BusinessDayAdjustments("dateAdjustments");
		public AdjustableDates()
		{
		}
		public override void InitElements()
		{
			base.InitElements();
			elements.Add(unadjustedDate,0);
			elements.Add(dateAdjustments,1);
		}
	}

	public class AdjustableOrRelativeDate : FpMLElement
	{
		/// <summary>
		/// Holds the absolute adjustableDate and the relativeDate offset as alternatives,
		/// registered as one child.
		/// </summary>
		protected FpMLChoice choiceDateType=new FpMLChoice("choiceDateType");
		public AdjustableDate adjustableDate=new AdjustableDate();
		public RelativeDateOffset relativeDate=new RelativeDateOffset("relativeDate");
		public AdjustableOrRelativeDate(){}
		public AdjustableOrRelativeDate(string name):base(name){}
		public override void InitElements()
		{
			base.InitElements();
			attributes.Add("id");
			choiceDateType.Add(adjustableDate);
			choiceDateType.Add(relativeDate);
			elements.Add(choiceDateType,1);
		}
		public override bool ParseXml(XmlNode xn)
		{
			return base.ParseXml(xn);
		}
	}

	public class AdjustableOrRelativeDates : FpMLElement
	{
		protected FpMLChoice choiceDateType=new FpMLChoice("choiceDateType");
		public AdjustableDates adjustableDates=new AdjustableDates();
		public RelativeDates relativeDates=new RelativeDates();
		public AdjustableOrRelativeDates()		{}
		public AdjustableOrRelativeDates(string name):base(name){}
		public override void InitElements()
		{
			base.InitElements();
			attributes.Add("id");
			choiceDateType.Add(adjustableDates);
			choiceDateType.Add(relativeDates);
			elements.Add(choiceDateType);
		}
	}

	public class AdjustableRelativeOrPeriodicDates : FpMLElement
	{
		/// <summary>
		/// Holds three alternatives, adjustableDates, relativeDateSequence and periodicDates,
		/// registered together as a single choice child.
		/// </summary>
		protected FpMLChoice choiceDateType=new FpMLChoice("choiceDateType");
		public AdjustableDates adjustableDates=new AdjustableDates();
		public RelativeDateSequence relativeDateSequence=new RelativeDateSequence();
		public PeriodicDates periodicDates=new PeriodicDates();
		public AdjustableRelativeOrPeriodicDates(){}
		public AdjustableRelativeOrPeriodicDates(string name):base(name){}
		public override void InitElements()
		{
			base.InitElements();
			attributes.Add("id");
			choiceDateType.Add(adjustableDates);
			choiceDateType.Add(relativeDateSequence);
			choiceDateType.Add(periodicDates);
			elements.Add(choiceDateType,1);
		}
	}

	public class Interval : FpMLElement
	{
		public FpMLInt periodMultiplier=new FpMLInt("periodMultiplier");
		public FpMLEnum period=new FpMLEnum("period",typeof(PeriodEnum));
		public Interval():base(){}
		public Interval(string name):base(name){}
		/// <summary>
		/// Returns an empty string so no nested child markup is produced; the interval is shown
		/// inline through htmlEditString and htmlValueString instead.
		/// </summary>
		public override string htmlChildren(bool isEdit,bool isTable)
		{
			return "";
		}
		/// <summary>
		/// Concatenates the multiplier's editor and the period's editor with no separator between
		/// them.
		/// </summary>
		public override string htmlEditString()
		{
			return periodMultiplier.htmlEditString()+period.htmlEditString();
		}
		public override string htmlValueString
		{
			get
			{
				return periodMultiplier.htmlValueString+period.htmlValueString;
			}
		}

		/// <summary>
		/// Defers to the base implementation, so Equals does not apply the unit normalization that
		/// the == and != operators use.
		/// </summary>
		public override bool Equals(object obj)
		{
			return base.Equals (obj);
		}
		public override void InitElements()
		{
			base.InitElements();
			this.attributes.Add("id");
			this.elements.Add(this.periodMultiplier,1);
			this.elements.Add(this.period,1);
		}
		/// <summary>
		/// Compares both sides after ToShorter, so 1Y matches 12M and 2W matches 14D, while 1M and
		/// 30D do not match because their units differ. Both operands must be non-null because
		/// ToShorter is called on each; the multiplier and period are compared as text.
		/// </summary>
		public static bool operator ==(Interval i1,Interval i2)
		{
			Interval t1=i1.ToShorter();
			Interval t2=i2.ToShorter();
			return t1.period.innerText==t2.period.innerText&&t1.periodMultiplier.innerText==t2.periodMultiplier.innerText;
		}
		/// <summary>
		/// Negation of the same normalized text comparison used by ==.
		/// </summary>
		public static bool operator !=(Interval i1,Interval i2)
		{
			Interval t1=i1.ToShorter();
			Interval t2=i2.ToShorter();
			return !(t1.period.innerText==t2.period.innerText&&t1.periodMultiplier.innerText==t2.periodMultiplier.innerText);
		}
		/// <summary>
		/// The normalized result keeps this element's tag name.
		/// </summary>
		public Interval ToShorter()
		{
			return ToShorter(this.tagName);
		}
		/// <summary>
		/// Normalizes to months or days: Y multiplies by 12 into M, T by 3 into M, W by 7 into D,
		/// and M or D carry over unchanged; for example 2Y becomes 24M and 3W becomes 21D. Any
		/// other period text returns this same instance instead of a new Interval, ignoring name,
		/// so callers must not treat the result as a copy they can modify freely.
		/// </summary>
		public Interval ToShorter(string name)
		{
			Interval re=new Interval(name);
			switch (this.period.innerText)
			{
				case "Y":				
					re.period.innerText="M";
					re.periodMultiplier=this.periodMultiplier *12;
					break;
				case "M":
					re.period.innerText="M";
					re.periodMultiplier=this.periodMultiplier;
					break;
				case "W":
					re.period.innerText="D";
					re.periodMultiplier=this.periodMultiplier*7;
					break;
				case "D":
					re.period.innerText="D";
					re.periodMultiplier=this.periodMultiplier;
					break;
				case "T":
					re.period.innerText="M";
					re.periodMultiplier=this.periodMultiplier*3;
					break;
				default:
				re=this;
					break;
			}
			return re;
		}
		/// <summary>
		/// True only when both normalize to the same unit and this multiplier divides evenly by
		/// i's: 1Y (12M) is a multiple of 3M, but 4W (28D) is not a multiple of 1M because days and
		/// months are never compared across units.
		/// </summary>
		public bool isMultipleOf(Interval i)
		{
			Interval i1=i.ToShorter(i.tagName);
			Interval i2=this.ToShorter(this.tagName);
			if(i2.period.innerText==i1.period.innerText&&((int)i2.periodMultiplier)%((int)i1.periodMultiplier)==0)
				return true;
			else 
				return false;
		}
		/// <summary>
		/// Adds an interval to a plain DateTime by wrapping it in a temporary FpMLDate and using
		/// that type's date arithmetic.
		/// </summary>
		public static DateTime AddInterval(DateTime d,Interval i)
		{
			FpMLDate dd=new FpMLDate("temp");
			dd.v=d;
			return dd.AddInterval(i);
		}
		/// <summary>
		/// Returns a month count when the two dates share a day of month or either is a month end,
		/// otherwise a day count. For example, from the 31st of one month to the 30th three months
		/// later gives 3M through the month-end test, while from the 10th to the 15th of the next
		/// month gives a D result equal to the days between them.
		/// </summary>
		public static Interval CalcInterval(DateTime d1,DateTime d2)
		{
			Interval re=new Interval();
			// AddDays(1).Day==1 holds only on the last day of a month, so month-end dates such as
			// the 28th and the 31st still count as whole months apart.
			if(d1.Day==d2.Day ||d1.AddDays(1).Day==1 || d2.AddDays(1).Day==1)
			{
				re.period.innerText="M";
				// Counts calendar months as the difference of year*12+month, ignoring the day of
				// month.
				re.periodMultiplier.innerText=(d2.Year*12+d2.Month-d1.Year*12-d1.Month).ToString();
			}else
			{
				// TimeSpan.Days drops any partial day and is negative when d2 precedes d1.
				TimeSpan ts=d2-d1;
				re.period.innerText="D";
				re.periodMultiplier.innerText=ts.Days.ToString();
			}
			return re;
		}
	}

	public class Offset:Interval
	{
		public FpMLEnum dayType=new FpMLEnum("dayType",typeof(DayTypeEnum));
		public Offset():base(){}
		public Offset(string name):base(name){}

		public override void InitElements()
		{
			// Calling base first registers id, periodMultiplier and period before dayType, so
			// dayType comes last in child order.
			base.InitElements();
			this.elements.Add(dayType,0);
		}

		/// <summary>
		/// Rule shared-15: dayType must be present exactly when period is D with a multiplier other
		/// than the text 0. dayType with any other period fails, and so does dayType with a D
		/// period whose multiplier is 0. The zero test compares innerText, so only the exact text 0
		/// counts as zero.
		/// </summary>
		public override bool Validate()
		{
			if (!hasData) return true;
			bool b=true;
			bool r=true;
			string msg="";
			string rule="";
			if(dayType.hasData)
			{
				if(period.innerText!="D")
				{
					r=false;
					msg="dayType has data but period is not 'D'";
				}
				else if(periodMultiplier.innerText=="0")
				{
					r=false;
					msg="dayType has data but periodMultiplier is 0";
				}
				else
				{
					r=true;
					msg="dayType has data and period is OK";
				}

			}
			else
			{
				if(period.innerText=="D" && periodMultiplier.innerText!="0")
				{
					r=false;
					msg="dayType has no data but period is 'D' and periodMultiplier is not 0";
				}
				else
				{
					r=true;
					msg="dayType has no data and period is OK";
				}
			}
			rule="shared-15";
			ValidateResult(rule,r,msg);
			b&=r;msg="";
			// The non-short-circuit & still runs the base validation after this rule fails, so
			// every rule result gets reported.
			return b&base.Validate();
		}
	}

	public class RelativeDateOffset : Offset
	{
		public FpMLEnum businessDayConvention=new FpMLEnum("businessDayConvention",typeof(BusinessDayConventionEnum));
		/// <summary>
		/// Holds a business-centers reference or an inline business-centers list as alternatives.
		/// </summary>
		public ChoiceBusinessCenter choiceBusinessCenter=new ChoiceBusinessCenter();
		public Reference dateRelativeTo=new Reference("dateRelativeTo");
		public RelativeDateOffset():base(){}
		public RelativeDateOffset(string name):base(name){}

		public override void InitElements()
		{
			// Offset's children come first, then convention, business centers and the reference to
			// the date this offset is relative to.
			base.InitElements();
			this.elements.Add(businessDayConvention,1);
			this.elements.Add(choiceBusinessCenter,1);
			this.elements.Add(dateRelativeTo,1);
		}

		/// <summary>
		/// Rule shared-4: when dayType is Business, businessDayConvention must be NONE or empty;
		/// any other dayType passes. base.Validate then runs Offset's shared-15 check too, so one
		/// call reports both rules.
		/// </summary>
		public override bool Validate()
		{
			if (!hasData) return true;
			bool b=true;
			bool r=true;
			string msg="";
			string rule="";
			if (this.dayType.innerText=="Business")
				if (this.businessDayConvention.innerText=="NONE" || this.businessDayConvention.innerText.Length==0)
				{
					r=true;
					msg="dayType is 'Business' and businessDayConvention=='NONE'";
				}
				else
				{
					r=false;
					msg="dayType is 'Business' but businessDayConvention!='NONE'";
				}
			else
			{
				r=true;
				msg="N/A because dayType is not 'Business'";
			}

			rule="shared-4";
			ValidateResult(rule,r,msg);b&=r;msg="";
			return b&base.Validate();
		}
	}

	public class AdjustedRelativeDateOffset : RelativeDateOffset
	{
		public BusinessDayAdjustments relativeDateAdjustments=new BusinessDayAdjustments("relativeDateAdjustments");
		public AdjustedRelativeDateOffset():base(){}
		public AdjustedRelativeDateOffset(string name):base(name){}

		public override void InitElements()
		{
			// relativeDateAdjustments is registered after every child inherited from
			// RelativeDateOffset.
			base.InitElements();
			this.elements.Add(relativeDateAdjustments,0);
		}
	}

	public class AmericanExercise : Exercise
	{
		public AdjustableOrRelativeDate commencementDate=new AdjustableOrRelativeDate("commencementDate");
		public AdjustableOrRelativeDate expirationDate=new AdjustableOrRelativeDate("expirationDate");
		public AdjustableOrRelativeDates relevantUnderlyingDate=new AdjustableOrRelativeDates("relevantUnderlyingDate");
		public BusinessCenterTime earliestExerciseTime=new BusinessCenterTime("earliestExerciseTime");
		public BusinessCenterTime latestExerciseTime=new BusinessCenterTime("latestExerciseTime");
		public BusinessCenterTime expirationTime=new BusinessCenterTime("expirationTime");
		public MultipleExercise multipleExercise=new MultipleExercise("multipleExercise");
		public ExerciseFeeSchedule exerciseFeeSchedule=new ExerciseFeeSchedule("exerciseFeeSchedule");
		public AmericanExercise()
		{
		}
		public override void InitElements()
		{
			// Exercise's children come first, followed by the dates, the three business-center
			// times and the optional-looking extras in this order.
			base.InitElements();
			elements.Add(commencementDate,1);
			elements.Add(expirationDate,1);
			elements.Add(relevantUnderlyingDate,0);
			elements.Add(earliestExerciseTime,1);
			elements.Add(latestExerciseTime,0);
			elements.Add(expirationTime,1);
			elements.Add(multipleExercise,0);
			elements.Add(exerciseFeeSchedule,0);
		}
		/// <summary>
		/// Rule shared-6: when latestExerciseTime is given, earliestExerciseTime must be before it.
		/// </summary>
		public override bool Validate()
		{
			// The comparison uses BusinessCenterTime's < operator, which looks only at the hour
			// and minute, so business centres are ignored and equal times fail. The outcome goes
			// to the document-wide FpMLDocument.rules with this element passed explicitly.
			if (!hasData) return true;
			bool b=true;
			bool r=true;
			string msg="";
			string rule="";
			if (this.latestExerciseTime.hasData)
			{
				if (earliestExerciseTime<latestExerciseTime)
				{
					r=true;
					msg="earliestExerciseTime "+earliestExerciseTime.innerText+" < latestExerciseTime "+latestExerciseTime.innerText;
				}
				else
				{
					r=false;
					msg="earliestExerciseTime "+earliestExerciseTime.innerText+" >= latestExerciseTime "+latestExerciseTime.innerText;
				}
			}
			else
			{
				r=true;
				msg="N/A because no latestExerciseTime";
			}

			rule="shared-6";
			FpMLDocument.rules.ValidateResult(this,rule,r,msg);b&=r;msg="";
			return b&base.Validate();
		}
	}

	public class Schedule : FpMLElement
	{
		public FpMLDecimal initialValue=new FpMLDecimal("initialValue");
		public Steps steps=new Steps();
		
		public Schedule(){}

		public Schedule(string name):base(name){}

		public override void InitElements()
		{
			base.InitElements();
			this.attributes.Add("id");
			this.elements.Add(initialValue,1);
			this.elements.Add(steps,0);
		}

		/// <summary>
		/// Rule ird-25: without steps, an initialValue whose text is exactly 0 fails. Other texts,
		/// including an empty one or 0.0, pass, and any data in steps passes whatever initialValue
		/// holds.
		/// </summary>
		public override bool Validate()
		{
			if (!hasData) return true;
			string rule="";
			bool b=true;
			bool r=true;
			string msg="";
			if (!steps.hasData)
			{
				if (initialValue.innerText=="0")
				{
					r=false;
					msg="no step and no initalValue";
				}
				else
				{
					r=true;
					msg="no step but has initalValue";
				}
			}
			else
			{
				r=true;
				msg="has steps";
			}
			rule="ird-25";
			ValidateResult(rule,r,msg);
			b&=r;msg="";
			return b&base.Validate();
		}
	}

	public class AmountSchedule : Schedule
	{
		public Currency currency=new Currency();

		public AmountSchedule(){}

		public AmountSchedule(string name):base(name){}

		public override void InitElements()
		{
			// currency is registered after Schedule's initialValue and steps.
			base.InitElements();
			elements.Add(currency,1);
		}

		/// <summary>
		/// Adds no rule of its own; ird-25 and the base checks run through Schedule.Validate.
		/// </summary>
		public override bool Validate()
		{
            return base.Validate();

		}
	}

	public class AutomaticExercise : FpMLElement
	{
		public FpMLDecimal thresholdRate=new FpMLDecimal("thresholdRate");
		public AutomaticExercise(){}
		public override void InitElements()
		{
			base.InitElements();
			elements.Add(thresholdRate,1);
		}
	}

	public class BermudaExercise : Exercise
	{
		public AdjustableOrRelativeDates bermudaExerciseDates=new AdjustableOrRelativeDates("bermudaExerciseDates");
		public AdjustableOrRelativeDates relevantUnderlyingDate=new AdjustableOrRelativeDates("relevantUnderlyingDate");
		public BusinessCenterTime earliestExerciseTime=new BusinessCenterTime("earliestExerciseTime");
		public BusinessCenterTime latestExerciseTime=new BusinessCenterTime("latestExerciseTime");
		public BusinessCenterTime expirationTime=new BusinessCenterTime("expirationTime");
		public MultipleExercise multipleExercise=new MultipleExercise("multipleExercise");
		public ExerciseFeeSchedule exerciseFeeSchedule=new ExerciseFeeSchedule("exerciseFeeSchedule");
		public BermudaExercise():base(){}
		public BermudaExercise(string name):base(name){}
		public override void InitElements()
		{
			base.InitElements();
			elements.Add(bermudaExerciseDates,1);
			elements.Add(relevantUnderlyingDate,0);
			elements.Add(earliestExerciseTime,1);
			elements.Add(latestExerciseTime,0);
			elements.Add(expirationTime,1);
			elements.Add(multipleExercise,0);
			elements.Add(exerciseFeeSchedule,0);
		}
		/// <summary>
		/// Runs the same earliest-before-latest clock-time check as AmericanExercise, reported
		/// under shared-7 instead of shared-6.
		/// </summary>
		public override bool Validate()
		{
			if (!hasData) return true;
			bool b=true;
			bool r=true;
			string msg="";
			string rule="";
			if (this.latestExerciseTime.hasData)
			{
				if (earliestExerciseTime<latestExerciseTime)
				{
					r=true;
					msg="earliestExerciseTime "+earliestExerciseTime.innerText+" < latestExerciseTime "+latestExerciseTime.innerText;
				}
				else
				{
					r=false;
					msg="earliestExerciseTime "+earliestExerciseTime.innerText+" >= latestExerciseTime "+latestExerciseTime.innerText;
				}
			}
			else
			{
				r=true;
				msg="N/A because no latestExerciseTime";
			}

			rule="shared-7";
			FpMLDocument.rules.ValidateResult(this,rule,r,msg);b&=r;msg="";
			return b&base.Validate();
		}
	}

	public class BrokerConfirmation : FpMLElement
	{
		/// <summary>
		/// Field initializers run before any constructor body, so brokerConfirmationType already
		/// exists here even though it is declared below this method.
		/// </summary>
		public override void InitElements()
		{
			base.InitElements();
			elements.Add(brokerConfirmationType,1);
		}
		public BrokerConfirmationType brokerConfirmationType=new BrokerConfirmationType();
		public BrokerConfirmation()
		{
		}
	}

	public class BrokerConfirmationType : FpMLSchemeElement
	{
		public BrokerConfirmationType():base("brokerConfirmationTypeScheme")
		{
		}

		/// <summary>
		/// Attaches a brokerConfirmationTypeScheme attribute in addition to whatever the base
		/// scheme element sets up.
		/// </summary>
		public override void InitElements()
		{
			base.InitElements();
			FpMLSchemeAttribute a=new FpMLSchemeAttribute("brokerConfirmationTypeScheme");
			this.attributes.Add(a);
		}
	}

	public class ChoiceBusinessCenter : FpMLChoice
	{
		public ChoiceBusinessCenter():base("choiceBusinessCenter")	{}
		
		public Reference businessCentersReference=new Reference("businessCentersReference");
		public BusinessCenters businessCenters=new BusinessCenters();

		/// <summary>
		/// Registers the reference and the inline list as the two alternatives of this choice,
		/// reference first.
		/// </summary>
		public override void InitElements()
		{
			base.InitElements();
			this.Add(businessCentersReference);
			this.Add(businessCenters);
		}
		/// <summary>
		/// Parsing and rendering are delegated unchanged to FpMLChoice.
		/// </summary>
		public override bool ParseXml(System.Xml.XmlNode xn)
		{
			return base.ParseXml(xn);
		}

		public override string htmlChildren(bool isEdit,bool isTable)
		{
			return base.htmlChildren(isEdit,isTable);
		}		
	}

	public class BusinessCenter : FpMLSchemeElement
	{
		public BusinessCenter():base("businessCenterScheme"){}
		/// <summary>
		/// Unlike the parameterless form, this one passes a custom tag name along with the same
		/// scheme name.
		/// </summary>
		public BusinessCenter(string name):base(name,"businessCenterScheme"){}

		public override void InitElements()
		{
			// Code text is limited to 20 characters, and both the scheme attribute and an id
			// attribute are declared.
			base.InitElements();
			this.innerTextMaxLength=20;
			FpMLSchemeAttribute a=new FpMLSchemeAttribute("businessCenterScheme");
			this.attributes.Add(a);
			this.attributes.Add("id");
		}
	}

	public class BusinessCenterTime : FpMLElement
	{
		public BusinessCenter businessCenter=new BusinessCenter();
		public HourMinuteTime hourMinuteTime=new HourMinuteTime();
		public BusinessCenterTime(){}
		public BusinessCenterTime(string name):base(name){}
		/// <summary>
		/// Ordering looks only at hourMinuteTime, so times in different business centres compare by
		/// clock time alone; both operands must be non-null.
		/// </summary>
		public static bool operator <(BusinessCenterTime t1,BusinessCenterTime t2)
		{
			return t1.hourMinuteTime<t2.hourMinuteTime;
		}
		public static bool operator >(BusinessCenterTime t1,BusinessCenterTime t2)
		{
			return t1.hourMinuteTime>t2.hourMinuteTime;
		}
		/// <summary>
		/// Hashes only hourMinuteTime, matching the fields the comparison operators use.
		/// </summary>
		public override int GetHashCode()
		{
			return this.hourMinuteTime.GetHashCode();
		}
		/// <summary>
		/// Renders the centre and the time on one line separated by a space, using editors when
		/// isEdit is true and display text otherwise; isTable is not used.
		/// </summary>
		public override string htmlChildren(bool isEdit,bool isTable)
		{
			string re="";
			if(isEdit)
				re+=this.businessCenter.htmlEditString()+" "+this.hourMinuteTime.htmlEditString();
			else
				re+=this.businessCenter.htmlValueString+" "+this.hourMinuteTime.htmlValueString;
			return re;
		}
		public override void InitElements()
		{
			base.InitElements();
			this.elements.Add(this.businessCenter,1);
			this.elements.Add(this.hourMinuteTime,1);
		}
	}

	public class DateRange : FpMLElement
	{
		public FpMLDate unadjustedFirstDate=new FpMLDate("unadjustedFirstDate");
		public FpMLDate unadjustedLastDate=new FpMLDate("unadjustedLastDate");
		public DateRange(){}
		public DateRange(string name):base(name){}

		public override void InitElements()
		{
			base.InitElements();
			this.elements.Add(unadjustedFirstDate,1);
			this.elements.Add(unadjustedLastDate,1);
		}

		/// <summary>
		/// Rule shared-8: unadjustedFirstDate must be strictly before unadjustedLastDate, so equal
		/// dates fail.
		/// </summary>
		public override bool Validate()
		{
			if (!hasData) return true;
			bool b=true;
			bool r=true;
			string msg="";
			string rule="";
			if (this.unadjustedFirstDate<this.unadjustedLastDate)
			{
				r=true;
				msg="unadjustedFirstDate<unadjustedLastDate";
			}
			else
			{
				r=false;
				msg="unadjustedFirstDate "+unadjustedFirstDate.innerText+" >" +
					"unadjustedLastDate "+unadjustedLastDate.innerText;
			}
			rule="shared-8";
			FpMLDocument.rules.ValidateResult(this,rule,r,msg);b&=r;msg="";
			return b&base.Validate();
		}
	}
}
