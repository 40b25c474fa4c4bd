using System.Data;
using System.Windows.Forms;

using Sky.Tax.UIControls;
using Sky.Tax.RunTime;
using Env = Sky.Framework.ApplicationEnvironment;
using Sky.Framework.Helper;
using Sky.Tax.Extend.Factory;
using Sky.Framework.Utilities;
using Sky.Tax.Model;
using Sky.Tax.Extend.RunTime;
using Sky.Catch.Model;

namespace Sky.Tax.Extend.Client.PJDY
{
    /// <summary>
    /// Invoice query form. The head data and the body data are kept separately so they can be shown
    /// and exported on their own.
    /// </summary>
    public class frm_PJ_FPCX : Sky.Framework.UI.MyForm
    {
        /// <summary>
        /// Target path of the last export, kept so later steps use the same file.
        /// </summary>
        private string _exportFile;

        /// <summary>
        /// Header rows of the query result. Callers outside this form can replace it, so it may be
        /// null before a query has run.
        /// </summary>
        public DataTable HeadData { get; set; }

        /// <summary>
        /// Detail rows of the query result. Like HeadData, it can be replaced from outside and may
        /// be null.
        /// </summary>
        public DataTable BodyData { get; set; }

        /// <summary>
        /// Invoice detail table. It is a public field, so any caller can reassign it without going
        /// through a property.
        /// </summary>
        public DataTable dtFPMX;

        private System.ComponentModel.IContainer components;
        private Panel panel1;
        private Button button1;
        private DateTimePicker dateTimePicker1;
        private DateTimePicker dateTimePicker2;
        private Label label1;
        private Label label2;
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private TableLayoutPanel tableLayoutPanel1;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        private Label label7;
        private Label label8;
        private Label label9;
        private Label label10;
        private TextBox textBox1;
        private TextBox textBox2;
        private TableLayoutPanel tableLayoutPanel2;
        private TextBox textBox3;
        private TextBox textBox4;
        private TextBox textBox5;
        private TextBox textBox6;
        private TextBox textBox7;
        private TextBox textBox8;
        private TextBox textBox9;
        private Label label11;
        private Label label12;
        private TextBox textBox10;
        private Label label13;
        private Label label14;
        private Label label15;
        private Label label16;
        private Label label17;
        private Label label18;
        private Label label19;
        private Label label20;
        private Label label21;
        private Label label22;
        private DateTimePicker dateTimePicker3;
        private DateTimePicker dateTimePicker4;
        private TextBox textBox11;
        private TextBox textBox12;
        private TextBox textBox13;
        private TextBox textBox14;
        private TextBox textBox15;
        private TextBox textBox16;
        private TextBox textBox17;
        private TableLayoutPanel tableLayoutPanel3;
        private TextBox textBox18;
        private Label label23;
        private Label label24;
        private Label label25;
        private Label label26;
        private Label label27;
        private Label label28;
        private Label label29;
        private Label label30;
        private TextBox textBox19;
        private TextBox textBox20;
        private TextBox textBox21;
        private TextBox textBox22;
        private TextBox textBox23;
        private Label label31;
        private TextBox textBox24;
        private DateTimePicker dateTimePicker5;
        private TextBox textBox25;
        private TextBox textBox26;
        private Button button2;
        private Button button3;
        private System.Windows.Forms.DataGridView dataGridView1;
        /// <summary>
        /// Protected so derived forms can bind their own data to this grid.
        /// </summary>
        protected System.Windows.Forms.DataGridView dgv_datalist;
        private TextBox textBox27;
        private TextBox textBox28;
        private Label label32;
        private Label label33;
        private Button button4;
        private SaveFileDialog saveFileDialog1;
        private CheckBox checkBox1;
        private Button button5;

        /// <summary>
        /// Runs once per type, before first use.
        /// </summary>
        static frm_PJ_FPCX()
        {
            ElberexCopyRight.Startup();
        }
    }
}
