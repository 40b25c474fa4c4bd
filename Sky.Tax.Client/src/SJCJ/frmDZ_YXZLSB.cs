/*
 * Declares a data-view form that exposes public path, name, message and dictionary fields plus a
 * database-access field, and runs the startup call in a static constructor.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Sky.Framework.Helper;
using Sky.Tax.Factory;
using Sky.Tax.Model;
using Sky.Tax.RunTime;
using Sky.Tax.RunTime.UI;

namespace Sky.Tax.Client.SJCJ
{
    //优先走流申报数据
    public class frmDZ_YXZLSB : FrmDataView
    {
        private System.ComponentModel.IContainer components;
        public string new_path;
        public string new_name;
        public IDatabaseAccess sqlHelper;
        public string showinfo;
        /// <summary>
        /// Starts null, so code that reads it must first assign a dictionary.
        /// </summary>
        public Dictionary<string, string> pcDic;

        static frmDZ_YXZLSB()
        {
            ElberexCopyRight.Startup();
        }
    }
}
