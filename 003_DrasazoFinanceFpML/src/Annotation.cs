namespace Drasazo.Finance.FpML
{
	/// <summary>
	/// Summary description for Annotation.
	/// </summary>
	public class Annotation
	{
		/// <summary>
		/// Defaults to English with empty text. The constructor always sets both.
		/// </summary>
		public string lang="en";
		public string annotation="";
		
		public Annotation(string language, string description)
		{
			lang=language;
			annotation=description;
		}
	}
}
