/*
 * A choice among Bermuda, American and European exercise elements. Their tag names default to
 * bermudaExercise, americanExercise and europeanExercise and can be replaced through the
 * four-argument constructor.
 */
namespace Drasazo.Finance.FpML
{
    public class ChoiceExercise : FpMLChoice
    {
        public ChoiceExercise()
            : base("exercise")
        {
        }

        public ChoiceExercise(string name)
            : base(name)
        {
        }

        public ChoiceExercise(string name, string bermudaName, string americanName, string europeanName) : base(name)
        {
            bName = bermudaName;
            aName = americanName;
            eName = europeanName;

        }

        private string bName = "bermudaExercise";
        private string aName = "americanExercise";
        private string eName = "europeanExercise";

        public BermudaExercise bermudaExercise = new BermudaExercise();
        public AmericanExercise americanExercise = new AmericanExercise();
        public EuropeanExercise europeanExercise = new EuropeanExercise();

        /// <summary>
        /// Copies the tag names held in the fields at the time this runs onto the three children.
        /// It then adds them to the choice in Bermuda, American, European order.
        /// </summary>
        public override void InitElements()
        {
            base.InitElements();
            bermudaExercise.tagName = bName;
            americanExercise.tagName = aName;
            europeanExercise.tagName = eName;


            Add(bermudaExercise);
            Add(americanExercise);
            Add(europeanExercise);

        }

    }
}
