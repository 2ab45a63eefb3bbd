/*
 * Declares an internal class whose only member is an empty constructor.
 */
using Drasazo.Finance;

namespace Drasazo.Finance.FpML
{
	#region FpML Helper Documents
	internal class FpMLTreeNode
	{
		public FpMLTreeNode()
		{
		}
	}
	#endregion
}
