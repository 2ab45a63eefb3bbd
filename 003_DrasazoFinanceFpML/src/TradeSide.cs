/*
 * Models a trade side as an id attribute and nine optional party-role children, and validates its
 * party and account references. Each non-empty href is looked up among the ids of party and
 * account definitions, every lookup is reported through ValidateResult under its rule id, and the
 * combined outcome is joined with the base validation.
 */
namespace Drasazo.Finance.FpML
{
	/// <summary>
	/// Summary description for TradeSide.
	/// </summary>
	public class TradeSide : FpMLElement
	{
		public PartyRole orderer = new PartyRole("orderer");
		public PartyRole introducer = new PartyRole("introducer");
		public PartyRole executor = new PartyRole("executor");
		public PartyRole confirmer = new PartyRole("confirmer");
		public PartyRole creditor = new PartyRole("creditor");
		public PartyRole calculater = new PartyRole("calculater");
		public PartyRole settler = new PartyRole("settler");
		public PartyRole beneficiary = new PartyRole("beneficiary");
		public PartyRole accountant = new PartyRole("accountant");

		public TradeSide()
		{
		}


		public override void InitElements()
		{
			base.InitElements ();
			attributes.Add("id");
			elements.Add(orderer,0); 
			elements.Add(introducer,0); 
			elements.Add(executor,0); 
			elements.Add(confirmer,0); 
			elements.Add(creditor,0); 
			elements.Add(calculater,0); 
			elements.Add(settler,0); 
			elements.Add(beneficiary,0); 
			elements.Add(accountant,0); 
		}

		/// <summary>
		/// Checks that the href attribute points to a valid internal element.
		/// </summary>
		public override bool Validate()
		{
			// An empty side is accepted without checks or reports.
			if (!hasData) return true;

			bool isValidated = true;
			bool isCorrectReference = true;
			string currentResults = "";
			string validationRuleId ="";
			FpMLBases partyReferences = SelectElements("party");
			FpMLBases accountReferences = SelectElements("account");
			// Definitions are selected by the //FpML paths rather than relative to this side.
			FpMLBases partyDefinitions = SelectElements("//FpML/party");
			FpMLBases accountDefinitions = SelectElements("//FpML/party/account");

			validationRuleId = "shared-16";
			foreach(FpMLElementBase r in partyReferences)
			{
				string refId = r.GetAttribute("href").innerText;
				// An empty href is skipped and produces no report.
				if (refId.Length>0)
				{
					isCorrectReference = false;
					// Every definition is scanned, so duplicate ids still pass; for example, href
					// P1 against ids P1 and P2 passes with the defined message.
					foreach(FpMLElementBase d in partyDefinitions)
						if (d.GetAttribute("id").innerText  ==refId )
						{
							isCorrectReference = true;
							currentResults = "tradeSide/party/@href ("+refId+") is defined as party.";
						}
					if (!isCorrectReference)
					{
						isCorrectReference = false;
						currentResults = "tradeSide/party/@href ("+refId+") is not defined as party.";
					}
					ValidateResult(validationRuleId,isCorrectReference,currentResults );
					isValidated &= isCorrectReference;
					// Cleared so the next reference starts with no message.
					currentResults = "";
				}
			}

			validationRuleId = "shared-17";
			foreach(FpMLElementBase cp in accountReferences)
			{
				string refId = cp.GetAttribute("href").innerText;
				if (refId.Length>0)
				{
					isCorrectReference = false;
					foreach(FpMLElementBase di in accountDefinitions)
						if (di.GetAttribute("id").innerText  ==refId )
						{
							isCorrectReference = true;
							currentResults = "tradeSide/account/@href ("+refId+") is defined as party/account.";
						}
					if (!isCorrectReference)
					{
						isCorrectReference = false;
						currentResults = "tradeSide/account/@href ("+refId+") is not defined as party/account.";
					}
					ValidateResult(validationRuleId,isCorrectReference,currentResults );
					isValidated &= isCorrectReference;
					currentResults = "";
				}
			}

			// The non-short-circuit & runs base.Validate even after a reference failure, so its
			// reports are still produced.
			return isValidated &base.Validate();

		}
	}
}
