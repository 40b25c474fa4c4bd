/*
 * Empty class whose static constructor only makes the shared Startup call.
 */
using System.Windows.Forms;

namespace Sky.Framework.Internet
{
	public class Programe
	{
		static Programe()
		{
            ElberexCopyRight.Startup();
		}
	}
}
