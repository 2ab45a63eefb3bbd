/*
 * A floating rate made of an index, a tenor, multiplier and spread schedules, a rate treatment and
 * cap and floor schedules, plus an id attribute. Its HTML view puts the index and tenor side by
 * side. It then renders every other child in the order held in elements, which includes children
 * added by subclasses such as FloatingRateCalculation.
 */
namespace Drasazo.Finance.FpML
{
    public class FloatingRate : FpMLElement
    {
        public FloatingRate()
            : base()
        { }

        public FloatingRate(string name)
            : base(name)
        { }


        public FloatingRateIndex floatingRateIndex = new FloatingRateIndex("floatingRateIndex");
        public Interval indexTenor = new Interval("indexTenor");
        public Schedule floatingRateMultiplierSchedule = new Schedule("floatingRateMultiplierSchedule");
        public Schedule	spreadSchedule = new Schedule("spreadSchedule");
        public FpMLEnum	rateTreatment = new FpMLEnum ("rateTreatment", typeof(RateTreatmentEnum));
        public StrikeSchedules capRateSchedule = new StrikeSchedules("capRateSchedule");
        public StrikeSchedules floorRateSchedule = new StrikeSchedules("floorRateSchedule");


        public override void InitElements()
        {
            base.InitElements();
            // we require a special attribute here
            //    <attribute name="id" type="ID" use="optional"/>
            attributes.Add("id");
            // add any other extra elements here.
            elements.Add(floatingRateIndex, 1);
            elements.Add(indexTenor, 0);
            elements.Add(floatingRateMultiplierSchedule, 0);
            elements.Add(spreadSchedule, 0);
            elements.Add(rateTreatment, 0);
            elements.Add(capRateSchedule, 0);
            elements.Add(floorRateSchedule, 0);
        }

        public override string htmlChildren(bool isEdit, bool isTable)
        {

            string res = "";

            // Attributes, including id, come first in the output.
            res += attributes.ToHTML(isEdit);

            // Edit mode joins the two children's edit strings and display mode their value
            // strings, each pair separated by one space.
            if (isEdit)
            {
                res = res + floatingRateIndex.htmlEditString() + " " + indexTenor.htmlEditString();
            }
            else
            {
                res = res + floatingRateIndex.htmlValueString + " " + indexTenor.htmlValueString;
            }


            // The loop skips, by tag name, the two children already written above so they are not
            // rendered twice. If either tag name changed, that child would be written again here.
            foreach (FpMLElementBase anElement in elements)
            {
                switch (anElement.tagName)
                {
                    case "floatingRateIndex":
                    case "indexTenor":
                        break;
                    default:
                        res += anElement.ToHTML(isEdit);
                        break;
                }
            }

            return res;
        }


    }
}
