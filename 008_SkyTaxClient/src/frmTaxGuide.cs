using System;
using Sky.Framework;
using System.Windows.Forms;
using Sky.Tax.Factory;
using Sky.Tax.RunTime;
using Sky.Tax.RunTime.UI;

namespace Sky.Tax.Client
{
    /// <summary>
    /// Guide page. It hosts a Shockwave Flash ActiveX control inside the main panel.
    /// </summary>
    public class frmTaxGuide : TaxForm
    {
        #region 声明

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel skyPanel_top;
        private System.Windows.Forms.Panel skyPanel_main;
        /// <summary>
        /// ActiveX control, so the Flash player must be registered on the machine for the form to
        /// load.
        /// </summary>
        private AxShockwaveFlashObjects.AxShockwaveFlash axShockwaveFlash_Guide;

        #endregion

        #region 方法


        #endregion

        private void frmTaxGuide_Load(object sender, EventArgs e)
        {
        }
    }
}
