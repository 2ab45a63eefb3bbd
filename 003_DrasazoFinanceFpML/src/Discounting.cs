/*
 * Discounting terms: a discountingType enum, a discount rate and its day count fraction, the last
 * two added with 0. Validate checks one consistency rule between them.
 */
using System.Xml.Serialization;

namespace Drasazo.Finance.FpML
{
 public class Discounting : FpMLElement
    {
    /* enum --> DiscountingType Begin */
    public FpMLEnum discountingType=new FpMLEnum("discountingType",typeof(DiscountingTypeEnum));
    /* enum --> DiscountingType End */
    public FpMLDecimal discountRate=new FpMLDecimal("discountRate");
    public DayCountFraction discountRateDayCountFraction=new DayCountFraction("discountRateDayCountFraction");
   
    public Discounting()
    {
    }
    
    public override void InitElements()
    {
        base.InitElements();
        elements.Add(discountingType,1);
        elements.Add(discountRate,0);
        elements.Add(discountRateDayCountFraction,0);
    }

    public override bool Validate()
    {
        // An element without data passes, without running ird-32 or base.Validate.
        if (!hasData) return true;

        bool valid, valid_Discounting = true;
        string ruleID = "";
        string message = "";

        //ird-32
        if (discountRate.hasData != true)
            if (discountRateDayCountFraction.hasData == true)
            {
                // ird-32 rejects a day count fraction that comes without a rate. A rate that is
                // present passes, both absent passes, and a fraction alone fails.
                valid = false;
                message = "discountRate has no data but discountRateDayCountFraction has data.";
            }
            else
            {
                valid = true;
                message = "Both discountRate and discountRateDayCountFraction has no data.";
            }
        else
        {
            valid = true;
            message = "discountRate has data.";
        }
        ruleID = "ird-32";
        ValidateResult(ruleID, valid, message);
        valid_Discounting &= valid;
        message = "";

        // The & rather than && makes base.Validate run after ird-32 whatever its result.
        return valid_Discounting & base.Validate();
    }
    }
}
