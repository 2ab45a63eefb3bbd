using System;
using Drasazo.Finance.FpML;

namespace Drasazo.Finance.FpML
{
  /// <summary>
  /// ID type under the FpML namespace
  /// </summary>
	public class ID
	{
		public String value;
		
		public ID()
		{
		}

	}
	   /// <summary>
  /// Uri type under the FpML namespace
  /// </summary>
	public class uri
	{
		public String value;
		
		public uri()
		{
		}

	}

  /// <summary>
  /// CDATA type under the FpML namespace
  /// </summary>
	public class CDATA
	{
		public String value;
		
		public CDATA()
		{
		}

	}

  /// <summary>
  /// IDREF type under the FpML namespace
  /// </summary>
	public class IDREF
	{
		public String value;
		
		public IDREF()
		{
		}

	}
}
