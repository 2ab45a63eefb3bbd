/*
 * Models a trade element of an FpML document and checks it against a set of rules. The public
 * fields are the trade's child elements, and InitElements registers them and the id attribute with
 * the base class. The read-only properties classify the trade from its documentation (ISDA 1999 or
 * 2003 definitions, short or long form) and from its currencies. Validate uses those properties to
 * pick which rules to run for the chosen product, reports each rule's outcome, and combines every
 * outcome with the base class's own validation.
 */
using System;

namespace Drasazo.Finance.FpML 
{
public class Trade: FpMLElement 
{
	#region Elements initialization
	public TradeHeader tradeHeader = new TradeHeader();
	/// <summary>
	/// Validate switches on this field's choice tag name and then reads its creditDefaultSwap,
	/// equityOption or brokerEquityOption member to match that tag.
	/// </summary>
	public ChoiceProduct product = new ChoiceProduct( "product" );
	public Payment otherPartyPayment = new Payment( "otherPartyPayment" );
	public Reference brokerPartyReference = new Reference ("brokerPartyReference");
	public CalculationAgent calculationAgent = new CalculationAgent();
	public Collateral collateral = new Collateral();
	public BusinessCenter calculationAgentBusinessCenter = new BusinessCenter("calculationAgentBusinessCenter");
	/// <summary>
	/// IsISDA1999, IsISDA2003 and IsShortForm read this element, and the cd-3 and cd-4 rules read
	/// it too, so it steers which credit default swap rules Validate runs.
	/// </summary>
	public Documentation documentation = new Documentation();
	public GoverningLaw governingLaw = new GoverningLaw();
	public Allocations allocations = new Allocations();
	public TradeSide tradeSide = new TradeSide();

	#endregion

	public Trade() 
	{
	}

	/// <summary>
	/// Passes the name to the FpMLElement base constructor; the field initializers above run in
	/// both constructors.
	/// </summary>
	public Trade(string name) : base(name)
	{

	}

	#region InitElements
	/// <summary>
	/// Registers this trade's attribute and children with the base class's attributes and elements
	/// collections, after the base class has run its own setup.
	/// </summary>
	public override void InitElements()
	{
		base.InitElements();
		
                attributes.Add("id"); 
		
                // The second argument is 1 only for tradeHeader and product, and 0 for every other
                // child.
                elements.Add(tradeHeader,1);
		elements.Add(otherPartyPayment,0);
		elements.Add(product,1);
		elements.Add(brokerPartyReference,0);
		elements.Add(calculationAgent,0);
		elements.Add(calculationAgentBusinessCenter,0);
		elements.Add(collateral,0);
		elements.Add(documentation,0);
		elements.Add(governingLaw,0);
		elements.Add(allocations,0);
		elements.Add(tradeSide,0);
	}
	#endregion
	
	#region Properties

	/// <summary>
	/// True when either contractualDefinitions or masterConfirmationType has exactly the text
	/// ISDA1999Credit; a longer text that only starts with it does not count.
	/// </summary>
	public bool IsISDA1999
	{
		get{
			// The single | is a non-short-circuit OR, so both elements' innerText is read even
			// when the first one already matches.
			if (documentation.contractualDefinitions.innerText == "ISDA1999Credit"|documentation.masterConfirmation.masterConfirmationType.innerText == "ISDA1999Credit")
				{return true;}
			return false;
		}
	}
	
	/// <summary>
	/// Unlike IsISDA1999, this is a prefix match: any text starting with ISDA2003Credit counts. The
	/// two properties are computed independently, so a trade whose two fields name different
	/// definitions can make both true.
	/// </summary>
	public bool IsISDA2003
	{
		get{
			if (documentation.contractualDefinitions.innerText.StartsWith("ISDA2003Credit")|documentation.masterConfirmation.masterConfirmationType.innerText.StartsWith("ISDA2003Credit"))
				{return true;}
			return false;
		}
	}

	/// <summary>
	/// A trade counts as short form whenever documentation/masterConfirmation has data, whatever
	/// its content; IsLongForm is the exact negation.
	/// </summary>
	public bool IsShortForm
	{
		get{if (documentation.masterConfirmation.hasData) {return true;}
			return false;
		}
	}	
	
	public bool IsLongForm
	{
		get{return !this.IsShortForm;}
	}

	/// <summary>
	/// Checks that every non-empty currency under this trade has the same text. Empty texts are
	/// skipped, and with zero or one currency element it returns true without looking. For example,
	/// USD, empty, USD gives true, while USD then EUR returns false as soon as EUR is reached.
	/// </summary>
	public bool IsSameCurrency
	{
		get
		{
			string prevCurrency = "";
			// The path .//currency selects currency elements at any depth below this trade, in
			// XPath notation.
			FpMLBases currs = this.SelectElements(".//currency");
			if (currs.Count>1)
			{
				foreach (FpMLBase curr in currs)
				{
					if (curr.innerText.Length>0)
					{	
						// The first non-empty currency becomes the reference value, and each later
						// non-empty one is compared with it.
						if (prevCurrency=="")
						{
							prevCurrency = curr.innerText;
						}
						else
						{ 
							if (prevCurrency != curr.innerText)
							{
								return false;
							}
						}
					}
				}
			}
			return true;
		}
	}
	#endregion
	
	#region Validate
	/// <summary>
	/// Runs product-specific rules and then shared-11. Each rule sets ruleId, computes subres and
	/// an error text, reports them through a ValidateResult overload, ANDs subres into res and
	/// clears error. A failing rule therefore makes the result false, but every later rule still
	/// runs and reports. A trade without data returns true at once, so neither these rules nor
	/// base.Validate run.
	/// </summary>
	public override bool Validate()
	{
		if (!this.hasData) {return true;}
		
		bool res = true;
		bool subres = true;
		string error = "";
		string ruleId="";
		
		// Only the tags creditDefaultSwap, equityOption and brokerEquityOption have rules here;
		// any other product goes straight to shared-11.
		switch (product.choice.tagName)
		{
			case "creditDefaultSwap":
				CreditDefaultSwap cd = product.creditDefaultSwap;
				#region cd-1 tradeHeader/tradeDate < creditDefaultSwap/generalTerms/effectiveDate/unadjustedDate
				ruleId = "cd-1";
				if (cd.generalTerms.effectiveDate.hasData)
				{
					// The rule passes only when the trade date is strictly earlier than the
					// effective date; day 5 against day 7 passes, and equal dates fail. A missing
					// effective date passes.
					if (this.tradeHeader.tradeDate < cd.generalTerms.effectiveDate.unadjustedDate)
					{
						subres = true;
						error = "tradeHeader/tradeDate is before creditDefaultSwap/generalTerms/effectiveDate/unadjustedDate.";
					}
					else
					{
						subres = false;
						error = "tradeHeader/tradeDate is not before creditDefaultSwap/generalTerms/effectiveDate/unadjustedDate.";
					}
				}
				else
				{
					subres = true;
					error = "creditDefaultSwap/generalTerms/effectiveDate/unadjustedDate has no data.";
				}
				ValidateResult(ruleId, subres, error);
				res &= subres;
				error = "";
				#endregion
		
				#region cd-2 calculationAgent/calculationAgentParty absent
				ruleId = "cd-2";
				// Fails only when calculationAgentParty has data; a calculation agent given only
				// by reference, or no calculation agent at all, passes.
				if (this.calculationAgent.hasData)
				{
					subres = true;
					if (calculationAgent.calculationAgentParty.hasData)
					{
						error = "calculationAgentParty has data.";
						ValidateResult(ruleId, false, error);
						subres = false;
					}
					else
					{
						error = "Only calculationAgentPartyReference has data.";
						ValidateResult(ruleId, true, error);
					}
				}
				else
				{
					subres = true;
					error = "calculationAgent has no data.";
					ValidateResult(ruleId, subres, error);
				}
				res &= subres;
				error = "";
				#endregion
	
				// In the ISDA1999 branch this id is replaced by cd-3 and cd-19. It is reported
				// only in the else branch, through the overload that takes the creditDefaultSwap
				// element.
				ruleId = "cd-ISDA1999";
				if (this.IsISDA1999)
				{
					#region cd-3 <ISDA> contractualSupplement = "ISDA1999Credit" -> documentation.contractualDefinitions
					ruleId = "cd-3";
					// A prefix match, so any contractualSupplements text starting with
					// ISDA2003Credit fails the rule for an ISDA1999 trade.
					if (documentation.contractualSupplements.innerText.StartsWith("ISDA2003Credit"))
					{
						subres = false;
						error = "The trade is ISDA1999 but documentation/contractualSupplement is ISDA2003";
					}
					else
					{
						subres = true;
						error = "The trade is ISDA1999 and documentation/contractualSupplement is not ISDA2003";
					}
					ValidateResult(ruleId, subres, error);
					res &= subres;
					error = "";
					#endregion
		
					#region cd-19 <ISDA> absent <businessCenter>
					ruleId = "cd-19";
					// Each of the four checks below reports its own failure under cd-19, so one
					// trade can produce several cd-19 failures.
					if (cd.protectionTerms.creditEvents.creditEventNotice.businessCenter.hasData)
					{
						subres = false;
						error = "The trade is ISDA1999 but protectionTerms/creditEvents/creditEventNotice/businessCenter has data";
						ValidateResult(ruleId, subres, error);
					}

					if (cd.protectionTerms.creditEvents.restructuring.multipleHolderObligation.hasData)
					{
						subres = false;
						error = "The trade is ISDA1999 but protectionTerms/creditEvents/restructuring/multipleHolderObligation has data";
						ValidateResult(ruleId, subres, error);
					}

					if (cd.protectionTerms.creditEvents.restructuring.multipleCreditEventNotices.hasData)
					{
						subres = false;
						error = "The trade is ISDA1999 but protectionTerms/creditEvents/restructuring/multipleCreditEventNotices has data";
						ValidateResult(ruleId, subres, error);
					}

					if (cd.generalTerms.referenceInformation.allGuarantees.hasData)
					{
						subres = false;
						error = "The trade is ISDA1999 but generalTerms/referenceInformation/allGuarantees has data";
						ValidateResult(ruleId, subres, error);
					}

					// The summary pass message is reported only when subres was not set to false
					// on the way here.
					if (subres)
					{
						subres = true;
						error = "The trade is ISDA1999 and all checked elements are not present.";
						ValidateResult(ruleId, subres, error);
					}
					res &= subres;
					error = "";
					#endregion
				}
				else
				{
					#region cd-ISDA1999 not ISDA1999
					subres = true;
					error = "The trade is not ISDA1999.";
					ValidateResult(this.product.creditDefaultSwap, ruleId, subres, error);
					res &= subres;
					error = "";

					#endregion
				}

				// This block runs independently of the ISDA1999 block above, so a trade can go
				// through both sets of rules.
				ruleId = "cd-ISDA2003";
				if (this.IsISDA2003)
				{
					#region cd-4 <ISDA> contractualSupplement = "ISDA2003" -> documentation.contractualDefinitions
					ruleId = "cd-4";
					// The mirror of cd-3: for an ISDA2003 trade, a contractualSupplements text
					// starting with ISDA1999Credit fails.
					if (documentation.contractualSupplements.innerText.StartsWith("ISDA1999Credit"))
					{
						subres = false;
						error = "The trade is ISDA2003 but documentation/contractualSupplement is ISDA1999";
					}
					else
					{
						subres = true;
						error = "The trade is ISDA2003 and documentation/contractualSupplement is not ISDA1999";
					}
					ValidateResult(ruleId, subres, error);
					res &= subres;
					error = "";
					#endregion
			
					#region cd-20 <ISDA> absent protectionTerms.obligations.notContingent
					ruleId = "cd-20";
					// For an ISDA2003 trade, any data in protectionTerms/obligations/notContingent
					// fails the rule.
					if (cd.protectionTerms.obligations.notContingent.hasData)
					{
						subres = false;
						error = "The trade is ISDA2003 but protectionTerms/obligation/notContingent has data.";
					}
					else
					{
						subres = true;
						error = "The trade is ISDA2003 and protectionTerms/obligation/notContingent has no data.";
					}
					ValidateResult(ruleId, subres, error);
					res &= subres;
					error = "";
					#endregion
				}
				else
				{
					#region cd-ISDA2003 not ISDA2003
					subres = true;
					error = "The trade is not ISDA2003.";
					ValidateResult(this.product.creditDefaultSwap, ruleId, subres, error);
					res &= subres;
					error = "";
					#endregion
				}

				ruleId = "cd-LongForm";
				// Long form means documentation/masterConfirmation has no data. This branch
				// requires the detailed terms; the else branch (short form) forbids many of them.
				if (this.IsLongForm)
				{ 
					GeneralTerms gt = this.product.creditDefaultSwap.generalTerms;
					#region cd-7 <LongForm> absent generalTerms/effectiveDate/dateAdjustments, dateAdjustmentsReference
					ruleId = "cd-7";
					// cd-7 and cd-8 are enforced only when the root document's docType is
					// DataDocument; for any other type they pass and put the type in the message.
					if (this.rootDocument.docType == "DataDocument")
					{
						// Non-short-circuit OR: at least one of dateAdjustments or
						// dateAdjustmentsReference must have data for the rule to pass.
						if (gt.effectiveDate.dateAdjustments.hasData | gt.effectiveDate.dateAdjustmentsReference.hasData)
						{
							subres = true;
							error = "Either effectiveDate/dateAdjustments or effectiveDate/dateAdjustmentsReference has data. ";
						}
						else
						{
							subres = false;
							error = "Both effectiveDate/dateAdjustments or effectiveDate/dateAdjustmentsReference has no data. ";
						}
					}
					else
					{
						subres = true;
						error = "Document type (" + this.rootDocument.docType + ") is not DataDocument.";
					}
					ValidateResult(gt, ruleId, subres, error);
					res &= subres;
					error = "";
					#endregion

					#region cd-8 <LongForm> absent generalTerms/scheduledTerminationDate/adjustableDate/dateAdjustments, dateAdjustmentsReference
					ruleId = "cd-8";
					if (this.rootDocument.docType == "DataDocument")
					{
						if (gt.scheduledTerminationDate.adjustableDate.dateAdjustments.hasData | gt.scheduledTerminationDate.adjustableDate.dateAdjustmentsReference.hasData)
						{
							subres = true;
							error = "Either scheduledTerminationDate/adjustableDate/dateAdjustments or scheduledTerminationDate/dateAdjustmentsReference has data. ";
						}
						else
						{
							subres = false;
							error = "Both scheduledTerminationDate/adjustableDate/dateAdjustments or scheduledTerminationDate/adjustableDate/dateAdjustmentsReference has no data. ";
						}
					}
					else
					{
						subres = true;
						error = "Document type (" + this.rootDocument.docType + ") is not DataDocument.";
					}
					ValidateResult(gt, ruleId, subres, error);
					res &= subres;
					error = "";
					#endregion

					#region cd-23 absent cashSettlementTerms and/or physicalSettlementTerms
					ruleId = "cd-23";
					// Passes when at least one of cashSettlementTerms and physicalSettlementTerms
					// has data, and fails only when both are missing.
					if (cd.cashSettlementTerms.hasData|cd.physicalSettlementTerms.hasData)
					{
						subres = true;
						error = "Either cashSettlementTerms or physicalSettlementTerms has data. ";
					}
					else
					{
						subres = false;
						error = "Both cashSettlementTerms or physicalSettlementTerms has no data. ";
					}
					ValidateResult(gt, ruleId, subres, error);
					res &= subres;
					error = "";
					#endregion

					#region cd-24 <LongForm> absent creditEvents, obligations, referencePrice
					// subres is reset here so that the summary at the end reflects only the four
					// presence checks below, each of which reports its own failure.
					subres = true;
					ruleId = "cd-24";
					if (!cd.protectionTerms.creditEvents.hasData)
					{
						subres = false;
						error = "The trade is in LongForm but protectionTerms/creditEvents has no data";
						ValidateResult(ruleId, subres, error);
					}

					if (!cd.protectionTerms.creditEvents.creditEventNotice.hasData)
					{
						subres = false;
						error = "The trade is in LongForm but protectionTerms/creditEvents/creditEventNotice has no data";
						ValidateResult(ruleId, subres, error);
					}

					if (!cd.protectionTerms.obligations.hasData)
					{
						subres = false;
						error = "The trade is in LongForm but protectionTerms/obligations has no data";
						ValidateResult(ruleId, subres, error);
					}

					if (!gt.referenceInformation.referencePrice.hasData)
					{
						subres = false;
						error = "The trade is in LongForm but generalTerms/referenceInformation/referencePrice has data";
						ValidateResult(ruleId, subres, error);
					}

					if (subres)
					{
						subres = true;
						error = "The trade is in LongForm and all required elements are present.";
						ValidateResult(ruleId, subres, error);
					}
					res &= subres;
					error = "";
					#endregion
			
					#region cd-25 <ISDA>required elements when physicalSettlementTerms has data
					ruleId = "cd-25";
					if (cd.physicalSettlementTerms.hasData)
					{
						// With the non-short-circuit & all four presence checks are evaluated. The
						// rule passes only when settlementCurrency, physicalSettlementPeriod,
						// escrow and deliverableObligations/accruedInterest all have data.
						if (cd.physicalSettlementTerms.settlementCurrency.hasData&cd.physicalSettlementTerms.physicalSettlementPeriod.hasData&cd.physicalSettlementTerms.escrow.hasData&cd.physicalSettlementTerms.deliverableObligations.accruedInterest.hasData)
						{
							subres = true;
							error = "physicalSettlementTerms has data and all required element has data.";
						}
						else
						{
							subres = false;
							error = "physicalSettlementTerms has data but not all required element has data.";
						}
					}
					else
					{
						subres = true;
						error = "physicalSettlementTerms has no data. ";
					}
					ValidateResult(gt, ruleId, subres, error);
					res &= subres;
					error = "";
					#endregion

					#region cd-26 <LongForm> feeLeg/singlePayment/adjustablePaymentDate <= generalTerms/effectiveDate/unadjustedDate
					ruleId = "cd-26";
					if (cd.feeLeg.singlePayment.adjustablePaymentDate.hasData)
					{
						// The payment date must be strictly after the effective date: day 8
						// against day 7 passes, and day 7 against day 7 fails. Without a single
						// payment date the rule passes.
						if (cd.feeLeg.singlePayment.adjustablePaymentDate > cd.generalTerms.effectiveDate.unadjustedDate)
						{
							subres = true;
							error = "feeLeg/singlePayment/adjustablePaymentDate (" + cd.feeLeg.singlePayment.adjustablePaymentDate + ") > generalTerms/effectiveDate/unadjustedDate (" + cd.generalTerms.effectiveDate.unadjustedDate + ".";
						}
						else
						{
							subres = false;
							error = "feeLeg/singlePayment/adjustablePaymentDate (" + cd.feeLeg.singlePayment.adjustablePaymentDate + ") <= generalTerms/effectiveDate/unadjustedDate (" + cd.generalTerms.effectiveDate.unadjustedDate + ".";
						}
					}
					else
					{
						subres = true;
						error = "feeLeg/singlePayment/adjustablePaymentDate has no data. ";
					}
					ValidateResult(gt, ruleId, subres, error);
					res &= subres;
					error = "";
					#endregion

					#region cd-27 <LongForm> feeLeg/singlePayment/adjustablePaymentDate < generalTerms/scheduledTerminationDate/adjustableDate/unadjustedDate
					ruleId = "cd-27";
					// The guard tests that the adjustable date has data, but the comparison below
					// uses its unadjustedDate. The rule passes when the payment date is strictly
					// before that date.
					if (cd.feeLeg.singlePayment.adjustablePaymentDate.hasData & cd.generalTerms.scheduledTerminationDate.adjustableDate.hasData)
					{
						if (cd.feeLeg.singlePayment.adjustablePaymentDate < cd.generalTerms.scheduledTerminationDate.adjustableDate.unadjustedDate)
						{
							subres = true;
							error = "feeLeg/singlePayment/adjustablePaymentDate (" + cd.feeLeg.singlePayment.adjustablePaymentDate + ") > generalTerms/scheduledTerminationDate/adjustableDate/unadjustedDate (" + cd.generalTerms.scheduledTerminationDate.adjustableDate.unadjustedDate + ".";
						}
						else
						{
							subres = false;
							error = "feeLeg/singlePayment/adjustablePaymentDate (" + cd.feeLeg.singlePayment.adjustablePaymentDate + ") <= generalTerms/scheduledTerminationDate/adjustableDate/unadjustedDate (" + cd.generalTerms.scheduledTerminationDate.adjustableDate.unadjustedDate + ".";
						}
					}
					else
					{
						subres = true;
						error = "Either feeLeg/singlePayment/adjustablePaymentDate or generalTerms/scheduledTerminationDate/adjustableDate has no data. ";
					}
					ValidateResult(gt, ruleId, subres, error);
					res &= subres;
					error = "";
					#endregion

					#region cd-28 <LongForm> feeLeg/periodicPayment/firstPaymentDate <= generalTerms/effectiveDate/unadjustedDate
					ruleId = "cd-28";
					if (cd.feeLeg.periodicPayment.firstPaymentDate.hasData)
					{
						// Same shape as cd-26, for the periodic fee leg: the first payment date
						// must be strictly after the effective date.
						if (cd.feeLeg.periodicPayment.firstPaymentDate > cd.generalTerms.effectiveDate.unadjustedDate)
						{
							subres = true;
							error = "feeLeg/periodicPayment/firstPaymentDate (" + cd.feeLeg.periodicPayment.firstPaymentDate + ") > generalTerms/effectiveDate/unadjustedDate (" + cd.generalTerms.effectiveDate.unadjustedDate + ".";
						}
						else
						{
							subres = false;
							error = "feeLeg/periodicPayment/firstPaymentDate (" + cd.feeLeg.periodicPayment.firstPaymentDate + ") <= generalTerms/effectiveDate/unadjustedDate (" + cd.generalTerms.effectiveDate.unadjustedDate + ".";
						}
					}
					else
					{
						subres = true;
						error = "feeLeg/periodicPayment/firstPaymentDate has no data. ";
					}
					ValidateResult(gt, ruleId, subres, error);
					res &= subres;
					error = "";
					#endregion

					#region cd-29 <LongForm> feeLeg/periodicPayment/firstPaymentDate < generalTerms/scheduledTerminationDate/adjustableDate/unadjustedDate
					ruleId = "cd-29";
					// Unlike cd-27, the guard tests the termination unadjustedDate itself. The
					// first payment date must be strictly earlier, so equal dates fail.
					if (cd.feeLeg.periodicPayment.firstPaymentDate.hasData & cd.generalTerms.scheduledTerminationDate.adjustableDate.unadjustedDate.hasData)
					{
						if (cd.feeLeg.periodicPayment.firstPaymentDate < cd.generalTerms.scheduledTerminationDate.adjustableDate.unadjustedDate)
						{
							subres = true;
							error = "feeLeg/periodicPayment/firstPaymentDate (" + cd.feeLeg.periodicPayment.firstPaymentDate + ") < generalTerms/scheduledTerminationDate/adjustableDate/unadjustedDate (" + cd.generalTerms.scheduledTerminationDate.adjustableDate.unadjustedDate + ").";
						}
						else
						{
							subres = false;
							error = "feeLeg/periodicPayment/firstPaymentDate (" + cd.feeLeg.periodicPayment.firstPaymentDate + ") >= generalTerms/scheduledTerminationDate/adjustableDate/unadjustedDate (" + cd.generalTerms.scheduledTerminationDate.adjustableDate.unadjustedDate + ").";
						}
					}
					else
					{
						subres = true;
						error = "Either feeLeg/periodicPayment/firstPaymentDate or generalTerms/scheduledTerminationDate/adjustableDate has no data. ";
					}
					ValidateResult(gt, ruleId, subres, error);
					res &= subres;
					error = "";
					#endregion

					#region cd-30 <LongForm> feeLeg/periodicPayment/lastRegularPaymentDate < generalTerms/scheduledTerminationDate/adjustableDate/unadjustedDate
					ruleId = "cd-30";
					if (cd.feeLeg.periodicPayment.lastRegularPaymentDate.hasData & cd.generalTerms.scheduledTerminationDate.adjustableDate.unadjustedDate.hasData)
					{
						// The last regular payment date must fall strictly before the scheduled
						// termination date; missing either date passes.
						if (cd.feeLeg.periodicPayment.lastRegularPaymentDate < cd.generalTerms.scheduledTerminationDate.adjustableDate.unadjustedDate)
						{
							subres = true;
							error = "feeLeg/periodicPayment/lastRegularPaymentDate (" + cd.feeLeg.periodicPayment.lastRegularPaymentDate + ") < generalTerms/scheduledTerminationDate/adjustableDate/unadjustedDate (" + cd.generalTerms.scheduledTerminationDate.adjustableDate.unadjustedDate + ").";
						}
						else
						{
							subres = false;
							error = "feeLeg/periodicPayment/lastRegularPaymentDate (" + cd.feeLeg.periodicPayment.lastRegularPaymentDate + ") >= generalTerms/scheduledTerminationDate/adjustableDate/unadjustedDate (" + cd.generalTerms.scheduledTerminationDate.adjustableDate.unadjustedDate + ").";
						}
					}
					else
					{
						subres = true;
						error = "Either feeLeg/periodicPayment/lastRegularPaymentDate or generalTerms/scheduledTerminationDate/adjustableDate has no data. ";
					}
					ValidateResult(gt, ruleId, subres, error);
					res &= subres;
					error = "";
					#endregion
			
					ruleId = "ISDA2003";
					// Checked again here because long form and ISDA2003 together add cd-11. The
					// result is reported against the referenceInformation element.
					if (this.IsISDA2003)
					{
						#region cd-11 <ISDA LongForm> generalTerms/referenceInformation/allGuarantees
						ruleId = "cd-11";
						// In this combination allGuarantees must be present, the opposite of cd-19
						// and cd-21, which fail when it has data.
						if (gt.referenceInformation.allGuarantees.hasData)
						{
							subres = true;
							error = "This trade is ISDA2003 and LongForm, and allGuarantees has data";
						}
						else
						{
							subres = false;
							error = "This trade is ISDA2003 and LongForm, but allGuarantees has no data";
						}
						ValidateResult(gt.referenceInformation, ruleId, subres, error);
						res &= subres;
						error = "";
						#endregion
					}

					#region cd-32 If periodicPayment/fixedAmountCalculation has data, then calculationAmount and dayCountFraction has data
					PeriodicPayment fp = cd.feeLeg.periodicPayment;
					ruleId =  "cd-32";
					// When fixedAmountCalculation has data, both calculationAmount and
					// dayCountFraction must have data; without it the rule passes.
					if (fp.fixedAmountCalculation.hasData)
					{
						if (fp.fixedAmountCalculation.calculationAmount.hasData&fp.fixedAmountCalculation.dayCountFraction.hasData)
						{
							subres = true;
							error = "Both calculationAmount and dayCountFraction has data. ";
						}
						else
						{
							subres = false;
							error = "Either calculationAmount or dayCountFraction has no data. ";
						}
					}
					else
					{
						subres = true;
						error = "fixedAmountCalculation has no data.";
					}
					ValidateResult(gt, ruleId, subres, error);
					res &= subres;
					error = "";
					#endregion
				}
				else
				{
					#region cd-21 <ShortForm> absent terms
					// subres starts true so that the summary pass below is reported only when none
					// of the following eleven absence checks fails. Each failure is reported
					// separately.
					subres = true;
					ruleId = "cd-21";
					if (cd.generalTerms.scheduledTerminationDate.adjustableDate.dateAdjustments.hasData)
					{
						subres = false;
						error = "The trade is in ShortForm but generalTerms/scheduledTerminationDate/adjustableDate/dateAdjustments has data";
						ValidateResult(ruleId, subres, error);
					}

					if (cd.generalTerms.scheduledTerminationDate.adjustableDate.dateAdjustmentsReference.hasData)
					{
						subres = false;
						error = "The trade is in ShortForm but generalTerms/scheduledTerminationDate/adjustableDate/dateAdjustmentsReference has data";
						ValidateResult(ruleId, subres, error);
					}

					if (cd.generalTerms.dateAdjustments.hasData)
					{
						subres = false;
						error = "The trade is in ShortForm but generalTerms/dateAdjustments has data";
						ValidateResult(ruleId, subres, error);
					}

					if (cd.generalTerms.referenceInformation.allGuarantees.hasData)
					{
						subres = false;
						error = "The trade is in ShortForm but generalTerms/referenceInformation/allGuarantees has data";
						ValidateResult(ruleId, subres, error);
					}
			
					if (cd.generalTerms.referenceInformation.referencePrice.hasData)
					{
						subres = false;
						error = "The trade is in ShortForm but generalTerms/referenceInformation/referencePrice has data";
						ValidateResult(ruleId, subres, error);
					}

					if (cd.generalTerms.effectiveDate.dateAdjustments.hasData)
					{
						subres = false;
						error = "The trade is in ShortForm but generalTerms/effectiveDate/dateAdjustments has data";
						ValidateResult(ruleId, subres, error);
					}

					if (cd.generalTerms.effectiveDate.dateAdjustmentsReference.hasData)
					{
						subres = false;
						error = "The trade is in ShortForm but generalTerms/effectiveDate/dateAdjustmentsReference has data";
						ValidateResult(ruleId, subres, error);
					}
			
					if (cd.cashSettlementTerms.hasData)
					{
						subres = false;
						error = "The trade is in ShortForm but cashSettlementTerms has data";
						ValidateResult(ruleId, subres, error);
					}

					if (cd.feeLeg.periodicPayment.fixedAmountCalculation.calculationAmount.hasData)
					{
						subres = false;
						error = "The trade is in ShortForm but feeLeg/periodicPayment/fixedAmountCalculation/calculationAmount has data";
						ValidateResult(ruleId, subres, error);
					}
			

					if (cd.feeLeg.periodicPayment.fixedAmountCalculation.dayCountFraction.hasData)
					{
						subres = false;
						error = "The trade is in ShortForm but feeLeg/periodicPayment/fixedAmountCalculation/dayCountFraction has data";
						ValidateResult(ruleId, subres, error);
					}

					if (cd.protectionTerms.obligations.hasData)
					{
						subres = false;
						error = "The trade is in ShortForm but protectionTerms/obligations has data";
						ValidateResult(ruleId, subres, error);
					}

					if (subres)
					{
						subres = true;
						error = "The trade is in ShortForm and all checked elements are not present.";
						ValidateResult(ruleId, subres, error);
					}
					res &= subres;
					error = "";
					#endregion
			
					#region cd-22 <ShortForm> absent creditEvents except restructuring
					ruleId = "cd-22";
					subres = true;
					// Walks the direct child elements registered on creditEvents. Each child with
					// data whose tag name is not restructuring is a failure, reported against
					// creditEvents and ANDed into res inside the loop, so two such children
					// produce two reports.
					foreach (FpMLBase elt in cd.protectionTerms.creditEvents.elements)
					{
						if (elt.hasData & elt.tagName != "restructuring")
						{
							subres = false;
							error = "This trade is in ShortForm but " + elt.tagName + " has data";
							ValidateResult(cd.protectionTerms.creditEvents, ruleId, subres, error);
							res &= subres;
							error = "";
						}
					}
					if (subres)
					{
						subres = true;
						error = "This trade is in ShortForm and no element except restructuring in protectionTerms/creditEvents has data.";
					}
					#endregion
				}

				// cd-37 runs only when IsSameCurrency holds, meaning every non-empty currency
				// anywhere in the trade, not just in cashSettlementTerms, is the same.
				if (IsSameCurrency)
				{
					#region cd-37 if currencies in quotationAmount and minimumQuotationAmount are same, then minQuotationAmount >= quotationAmount
					ruleId = "cd-37";
					if (cd.cashSettlementTerms.quotationAmount.amount.hasData&cd.cashSettlementTerms.minimumQuotationAmount.amount.hasData)
					{
						subres = true;
						// A failure is reported when quotationAmount is greater than or equal to
						// minimumQuotationAmount. The rule passes only when quotation is strictly
						// lower, so 5 against 10 passes and 10 against 10 fails. If either amount
						// is missing, the rule passes.
						if (cd.cashSettlementTerms.quotationAmount.amount >= cd.cashSettlementTerms.minimumQuotationAmount.amount)
						{
							error = "quotationAmount/amount (" + cd.cashSettlementTerms.quotationAmount.amount + ") >= minimumQuotationAmount/amount (" + cd.cashSettlementTerms.minimumQuotationAmount.amount + ")";
							ValidateResult(ruleId, false, error);
							subres = false;
						}
						else
						{
							error = "quotationAmount/amount (" + cd.cashSettlementTerms.quotationAmount.amount + ") < minimumQuotationAmount/amount (" + cd.cashSettlementTerms.minimumQuotationAmount.amount + ")";
							ValidateResult(ruleId, true, error);
						}
					}
					else
					{
						subres = true;
						error = "both quotationAmount/amount and minimumQuotationAmount/amount has no data.";
						ValidateResult(ruleId, subres, error);
					}
					res &= subres;
					error = "";
					#endregion
				}
				break;
			// Only one of eqd-1, eqd-4 and eqd-12 can run, chosen by the exercise choice's tag
			// name. eqd-13 then runs for every equity option.
			case "equityOption":
				EquityOption eq = product.equityOption;
				ruleId = "eqd-1";
				// eqd-1 runs only for American exercise, and it requires the commencement date to
				// be on or after the trade date, as EquityAmericanExercise checks it.
				if (eq.equityExercise.choiceEquityExercise.choice.tagName == "equityAmericanExercise")
				{
					if (eq.equityExercise.choiceEquityExercise.equityAmericanExercise.commencementDate.adjustableDate.unadjustedDate >= tradeHeader.tradeDate)
					{
						subres = true;
						error = "AmericanExercise commencementDate/adjustableDate/unadjustedDate(" + eq.equityExercise.choiceEquityExercise.equityAmericanExercise.commencementDate.adjustableDate.unadjustedDate + ") >= tradeHeader/tradeDate";
					}
					else
					{
						subres = false;
						error = "AmericanExercise commencementDate/adjustableDate/unadjustedDate(" + eq.equityExercise.choiceEquityExercise.equityAmericanExercise.commencementDate.adjustableDate.unadjustedDate + ") < tradeHeader/tradeDate(" + tradeHeader.tradeDate + ")";
					}
					// These exercise rules report through the static FpMLDocument.rules object,
					// passing this trade as the element, rather than through the instance
					// ValidateResult overloads.
					FpMLDocument.rules.ValidateResult(this, ruleId, subres, error);
					res &= subres;
					error = "";
				}

				ruleId = "eqd-4";
				// Same test as eqd-1 for Bermuda exercise: the commencement date must be on or
				// after the trade date, so equal dates pass.
				if (eq.equityExercise.choiceEquityExercise.choice.tagName == "equityBermudaExercise")
				{
					if (eq.equityExercise.choiceEquityExercise.equityBermudaExercise.commencementDate.adjustableDate.unadjustedDate >= tradeHeader.tradeDate)
					{
						subres = true;
						error = "BermudanExercise commencementDate/adjustableDate/unadjustedDate(" + eq.equityExercise.choiceEquityExercise.equityBermudaExercise.commencementDate.adjustableDate.unadjustedDate + ") >= tradeHeader/tradeDate";
					}
					else
					{
						subres = false;
						error = "BermudanExercise commencementDate/adjustableDate/unadjustedDate(" + eq.equityExercise.choiceEquityExercise.equityBermudaExercise.commencementDate.adjustableDate.unadjustedDate + ") < tradeHeader/tradeDate";
					}
					FpMLDocument.rules.ValidateResult(this, ruleId, subres, error);
					res &= subres;
					error = "";
				}
				
				ruleId = "eqd-12";
				// For European exercise the expiration date, not a commencement date, is compared
				// with the trade date.
				if (eq.equityExercise.choiceEquityExercise.choice.tagName == "equityEuropeanExercise")
				{
					if (eq.equityExercise.choiceEquityExercise.equityEuropeanExercise.expirationDate.adjustableDate.unadjustedDate >= tradeHeader.tradeDate)
					{
						subres = true;
						error = "EuropeanExercise expirationDate/adjustableDate/unadjustedDate(" + eq.equityExercise.choiceEquityExercise.equityEuropeanExercise.expirationDate.adjustableDate.unadjustedDate + ") >= tradeHeader/tradeDate";
					}
					else
					{
						subres = false;
						error = "EuropeanExercise expirationDate/adjustableDate/unadjustedDate(" + eq.equityExercise.choiceEquityExercise.equityEuropeanExercise.expirationDate.adjustableDate.unadjustedDate + ") < tradeHeader/tradeDate";
					}
					FpMLDocument.rules.ValidateResult(this, ruleId, subres, error);
					res &= subres;
					error = "";
				}
				
				ruleId = "eqd-13";
				// The premium payment date must be on or after the trade date; a missing payment
				// date passes.
				if (eq.equityPremium.paymentDate.unadjustedDate.hasData)
				{
					if (eq.equityPremium.paymentDate.unadjustedDate >= tradeHeader.tradeDate)
					{
						subres = true;
						error = "equityOption/equityPremium/paymentDate/unadjustedDate(" + eq.equityPremium.paymentDate.unadjustedDate + ") >= tradeHeader/tradeDate (" + tradeHeader.tradeDate + ")";
					}
					else
					{
						subres = false;
						error = "equityOption/equityPremium/paymentDate/unadjustedDate(" + eq.equityPremium.paymentDate.unadjustedDate + ") < tradeHeader/tradeDate (" + tradeHeader.tradeDate + ")";
					}
				}
				else
				{
					subres = true;
					error = "equityOption/equityPremium/paymentDate/unadjustedDate has no data.";
				}
				ValidateResult(ruleId, subres, error);
				res &= subres;
				error = "";
				break;
			// Only the premium date rule eqd-14 applies to this product; it has the same logic as
			// eqd-13.
			case "brokerEquityOption":
				ruleId = "eqd-14";
				BrokerEquityOption beq = product.brokerEquityOption;
				if (beq.equityPremium.paymentDate.unadjustedDate.hasData)
				{
					if (beq.equityPremium.paymentDate.unadjustedDate >= tradeHeader.tradeDate)
					{
						subres = true;
						error = "brokerEquityOption/equityPremium/paymentDate/unadjustedDate(" + beq.equityPremium.paymentDate.unadjustedDate + ") >= tradeHeader/tradeDate (" + tradeHeader.tradeDate + ")";
					}
					else
					{
						subres = false;
						error = "brokerEquityOption/equityPremium/paymentDate/unadjustedDate(" + beq.equityPremium.paymentDate.unadjustedDate + ") < tradeHeader/tradeDate (" + tradeHeader.tradeDate + ")";
					}
				}
				else
				{
					subres = true;
					error = "brokerEquityOption/equityPremium/paymentDate/unadjustedDate has no data.";
				}
				ValidateResult(ruleId, subres, error);
				res &= subres;
				error = "";
				break;
		}
		
		#region shared-11 businessCenterRef has/doesn't exist
		ruleId = "shared-11";
		subres = true;
		// Both selections cover every depth below this trade. The businessCenters list is the set
		// of candidate targets for each range's reference.
		FpMLBases BDRs = this.SelectElements(".//businessDateRange");
		FpMLBases BCs = this.SelectElements(".//businessCenters");
		// With no businessDateRange at all the rule passes. Ranges without a
		// businessCentersReference are skipped in the loop below.
		if (BDRs.Count==0)
		{
			subres = true;
			error = "No businessDateRange exists.";
		}
		else
		{
			// The typed foreach casts each selected element to BusinessDateRange, which throws
			// InvalidCastException if an element is of another type.
			foreach(BusinessDateRange BDR in BDRs)
			{
				if (BDR.choiceBusinessCenter.businessCentersReference.hasData)
				{
					// Each referencing range starts as a failure and becomes a pass only if some
					// businessCenters element's id attribute matches its href. The inner loop
					// keeps going after a match.
					subres = false;
					foreach (FpMLElementBase eBC in BCs)
					{
						string id = eBC.GetAttribute("id").innerText;
						if (id ==BDR.choiceBusinessCenter.businessCentersReference.GetAttribute("href"))
						{
							subres = true;
							error = "businessDateRange/businessCentersReference/@href = businessCenters/@id (" + id + ")";
						}
					}
					// The first range whose reference matches nothing ends the outer loop, so only
					// that unresolved href is reported.
					if (!subres)
					{
						subres = false;
						error = "businessDateRange/businessCentersReference/@href (" + BDR.choiceBusinessCenter.businessCentersReference.GetAttribute("href").innerText + ") is not found in any businessCenters/@id";
						break;
					}
				}
			}	
		}
		ValidateResult(ruleId, subres, error);
		res &= subres;
		error = "";
		#endregion
		// The non-short-circuit & runs base.Validate even when a rule here has already failed, so
		// the base class's checks are always reported too.
		return res & base.Validate();
	}
	#endregion
}
}
