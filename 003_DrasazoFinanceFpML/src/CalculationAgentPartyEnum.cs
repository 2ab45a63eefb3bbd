/*
 * Three parties that may act as calculation agent, declared on one line.
 */
namespace Drasazo.Finance.FpML
{
    public enum CalculationAgentPartyEnum
    {
        ExercisingParty, NonExercisingParty, AsSpecifiedInMasterAgreement
    }
} 
