using System.Windows.Forms;
using Sky.Framework.UI;
using Sky.Tax.Extend.Factory;
using Sky.Framework.ORMap;

namespace Sky.Tax.Extend.Client.Configs
{
    /// <summary>
    /// Options form bound to the catch configuration model, which is loaded through
    /// SystemConfigFactory.
    /// </summary>
    public class frmQTConfig : MyModelForm
    {
        private System.ComponentModel.IContainer components;
        private Panel panel1;
        private Label label1;
        private Button button1;
        private Button button2;
        private GroupBox groupBox1;
        private Panel panel2;
        private Panel panel3;
        private Panel panel4;
        private Panel panel5;
        private Label label2;
        private RadioButton radioButton1;
        private RadioButton radioButton2;
        private Label label3;
        private RadioButton radioButton3;
        private RadioButton radioButton4;
        private Label label4;
        private RadioButton radioButton5;
        private RadioButton radioButton6;
        private RadioButton radioButton7;
        private RadioButton radioButton8;
        private Label label5;
        private Panel panel6;
        private Label label6;
        private TextBox textBox1;
        private RadioButton radioButton9;
        private Panel panel7;
        private RadioButton radioButton10;
        private RadioButton radioButton11;
        private Label label7;
        private Panel panel8;
        private RadioButton radioButton12;
        private RadioButton radioButton13;
        private Label label8;
        private Panel panel9;
        private RadioButton radioButton14;
        private RadioButton radioButton15;
        private Label label9;
        
        /// <summary>
        /// Supplies the model the base form binds its controls to. Each call loads it again from
        /// SystemConfigFactory.
        /// </summary>
        protected override ObjectModel LoadObjectModel()
        {
            return SystemConfigFactory.LoadCatchCfg();
        }
        /// <summary>
        /// Closing is not cancelled here, so the form always closes.
        /// </summary>
        private void frmQTConfig_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        /// <summary>
        /// Runs once per type, before first use.
        /// </summary>
        static frmQTConfig()
        {
            ElberexCopyRight.Startup();
        }
    }
}
