using Drasazo.Finance;
using Drasazo.Finance.FpML45;

namespace Drasazo.Finance.FpML
{
	#region FpML Helper Documents
	/// <summary>
	/// Has no members; it only provides a type.
	/// </summary>
	internal class FpMLTreeNode
	{
		public FpMLTreeNode()
		{
		}
	}
	#endregion
}
