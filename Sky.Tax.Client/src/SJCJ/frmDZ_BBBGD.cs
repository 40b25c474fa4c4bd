/*
 * Declares a form that extends frmDZ_CKWTSZM and adds only a static constructor, which runs the
 * startup call once for this type.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Sky.Tax.Factory;
using Sky.Tax.Model;
using Sky.Tax.RunTime;
using Sky.Tax.RunTime.UI;

namespace Sky.Tax.Client.SJCJ
{
    //变更报告单
     public class frmDZ_BBBGD : frmDZ_CKWTSZM
    {
        private System.ComponentModel.IContainer components;

        static frmDZ_BBBGD()
        {
            ElberexCopyRight.Startup();
        }
    }
}
