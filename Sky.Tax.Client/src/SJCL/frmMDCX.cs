/*
 * Extends frmSBCX and adds only a static constructor that runs the startup call once for this
 * type, before its first use.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Sky.Tax.Client.SJCJ;
using Sky.Tax.Factory;
using Sky.Tax.Model;
using Sky.Tax.RunTime;
using Sky.Tax.RunTime.UI;
using Sky.Tax.SysPermHelper;
using Sky.Tax.Client.Config;

using ICSharpCode.SharpZipLib.Zip;

namespace Sky.Tax.Client.SJCL
{
    //免抵退税查询
    public class frmMDCX : frmSBCX
    {
        private System.ComponentModel.IContainer components;

        static frmMDCX()
        {
            ElberexCopyRight.Startup();
        }
    }
}
