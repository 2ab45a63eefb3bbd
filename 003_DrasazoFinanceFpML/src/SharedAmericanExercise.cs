/*
 * An American-style exercise with required commencement and expiration dates and an optional
 * latest exercise time, in addition to the id attribute from the Exercise base.
 */
using System.Xml.Schema;

using Drasazo.Finance;

namespace Drasazo.Finance.FpML{
	public class SharedAmericanExercise : Exercise {
		public AdjustableOrRelativeDate	commencementDate = new AdjustableOrRelativeDate("commencementDate");
		public AdjustableOrRelativeDate	expirationDate = new AdjustableOrRelativeDate("expirationDate");	
		public BusinessCenterTime		latestExerciseTime= new BusinessCenterTime("latestExerciseTime");

		public override void InitElements(){
			// Calling the base first keeps the inherited id attribute.
			base.InitElements();
			
			// Elements
			elements.Add(commencementDate,1);
			elements.Add(expirationDate,1);
			elements.Add(latestExerciseTime,0);
		}
	};
}  // End of namespace
