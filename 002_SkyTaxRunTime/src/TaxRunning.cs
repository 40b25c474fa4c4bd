using System.Windows.Forms;
using System.Security.Cryptography;

using Sky.Framework;
using Sky.Factory.Abstract;
using Sky.Factory.Object;
using Sky.Factory.AgentHelper;
using Sky.Tax.SysPermHelper;
using Sky.Catch.RunTime;
using Sky.Tax.Extend.RunTime;

namespace Sky.Tax.RunTime
{
	#region 运行时
	/// <summary>运行时</summary>
	public class TaxRunning: RunningBase, ITaxRunning, IExtendRunning, ICatchRunning
	{
		/// <summary>
		/// Runs once before first use, whether TaxRunning is reached directly or through
		/// ITaxRunning, IExtendRunning or ICatchRunning.
		/// </summary>
		static TaxRunning()
		{
                ElberexCopyRight.Startup();
        }
	}
	#endregion
}
