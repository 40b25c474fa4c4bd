using Sky.Catch.Model;
using Sky.Framework.Helper;
using Sky.Tax.Extend.Client.RunTimes;
using Sky.Tax.RunTime;
using Sky.Tax.UIControls;
using System.Windows.Forms;

namespace Sky.Tax.Extend.Client {
	/// <summary>
	/// Same computation as the base form, with its own bounds.
	/// </summary>
	public class frmHHCBCompute_QG : frmHHCBCompute {
		#region 构造函数
        private readonly string sqlGetHHCB;
        private readonly string sqlGetScratched;
        private System.ComponentModel.IContainer components;

		/// <summary>
		/// This form overrides the base limits with a range of 1.8 to 2.2.
		/// </summary>
		protected override double HHCB_Max { get { return 2.2d; } }
		protected override double HHCB_Min { get { return 1.8d; } }
		#endregion
	}
}
