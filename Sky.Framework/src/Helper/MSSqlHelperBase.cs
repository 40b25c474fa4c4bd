/*
 * Empty sealed internal class whose only behaviour is a shared startup call in its static
 * constructor.
 */
#pragma warning disable 1591
namespace Sky.Framework.Helper
{
	internal sealed class MSSqlHelperBase
	{
		public MSSqlHelperBase()
		{
		}

		static MSSqlHelperBase()
		{
			ElberexCopyRight.Startup();
		}
	}
}
