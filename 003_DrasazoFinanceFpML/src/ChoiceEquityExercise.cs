/*
 * Holds the three equity exercise styles as the alternatives of one choice element named
 * choiceEquityExercise.
 */
using System.Xml.Schema;

using Drasazo.Finance;

namespace Drasazo.Finance.FpML{
public class ChoiceEquityExercise : FpMLChoice{

	public EquityAmericanExercise	equityAmericanExercise = new EquityAmericanExercise();
	public EquityEuropeanExercise	equityEuropeanExercise = new EquityEuropeanExercise();
	public EquityBermudaExercise	equityBermudaExercise = new EquityBermudaExercise();

	public ChoiceEquityExercise():base("choiceEquityExercise"){}
	// Methods
	public override void InitElements()
	{
		base.InitElements();

		// The short-form validators read choice.tagName to tell which of these alternatives is in
		// use.
		Add(equityAmericanExercise);
		Add(equityEuropeanExercise);
		Add(equityBermudaExercise);
	}

}
}  // End of namespace
