/*
 * Imports export customs declarations and purchase declarations from a JSON interface file into
 * the ckbgd and jkbgd tables. The form reads the file named in textBox1 into ObjectJson. It turns
 * each list into a DataTable shaped by that table's mapping config and runs the importer's checks
 * row by row, listing failures in the grid. Validation and import each re-read the file, and
 * import re-runs validation and writes nothing unless no failures are found. The shared config,
 * handler and importer fields are replaced per table inside ValidateMsg, so GetDataSource and
 * SetImport must run only after config is set.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;

using Sky.Tax.Factory;
using Sky.Tax.Model;
using Sky.Framework;
using Sky.Tax.ImportHandler;
using Sky.Framework.UI;
using System.Data.SQLite;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Data.OleDb;
using Sky.Catch.RunTime;
using Sky.Tax.RunTime;
using Sky.Catch.Model;
using Sky.Tax.SysPermHelper;

namespace Sky.Tax.Extend.Client
{
    public partial class frmImportInterface : MyForm
    {
        #region Property...

        /// <summary>
        /// Handler
        /// </summary>
        SJDR handler;
        /// <summary>
        /// Exposes the same SJDR that SetImport stores in handler; only this form can assign it,
        /// and it holds the handler of the last table prepared.
        /// </summary>
        protected SJDR Handler
        {
            get;
            private set;
        }

        /// <summary>
        /// Assigned from SqlHelper.Instance() just before the inserts run.
        /// </summary>
        protected Sky.Tax.Factory.SqlHelper sqlHelper;

        /// <summary>
        /// Running total of records inserted by this form instance; each completed import adds its
        /// command count.
        /// </summary>
        int importIndex = 0;

        /// <summary>
        /// One serializer, reused by every ReadJson call.
        /// </summary>
        JsonSerializer jsonSerializer = new JsonSerializer();

        /// <summary>出口报关单、进货报关单的表</summary>
        const string TABLE_CKBGD = "ckbgd";
        /// <summary>
        /// These names go both to Config and SJDR for validation and into the generated INSERT
        /// statements, so a table's checks and its inserts always target the same name.
        /// </summary>
        const string TABLE_JKBGD = "jkbgd";
        #endregion End

        #region  Fields...
        TablesRemark tablesRemark;
        /// <summary>
        /// Replaced by ValidateMsg for the table being checked; GetDataSource and SetImport read
        /// it, so it must be assigned before either runs.
        /// </summary>
        Config config;
        /// <summary>
        /// Taken from the SJDR built in SetImport; it validates one DataRow per call.
        /// </summary>
        Importer importer;
        ColAttributeCollection colAttributes;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button button2;
        private Sky.Tax.UIControls.DataGridView dataGridView1;
        protected System.Windows.Forms.Panel panel1;
        protected System.Windows.Forms.Panel panel4;
        protected System.Windows.Forms.GroupBox groupBox1;
        protected internal System.Windows.Forms.Button btnEmport;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textBox3;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox textBox4;
        private System.Windows.Forms.Label label4;
        protected internal System.Windows.Forms.Button btn_ImportValidate;
        #endregion

        /// <summary>
        /// Runs once, before the type is first used, calling the same startup hook as every other
        /// type in this namespace.
        /// </summary>
        static frmImportInterface()
        {
            ElberexCopyRight.Startup();
        }

        public frmImportInterface()
        {
            InitializeComponent();
        }

        #region  Methods...

        #region  Method of ImportPublic...

        /// <summary>
        /// 获取insert语句
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="obj"></param>
        /// <param name="tablename"></param>
        /// <returns></returns>
        private string GetInsertCommand<T>(T obj, string tablename)
        {
            // Reflects over T's public properties, including those inherited from BaseData, but
            // not over the lowercase public fields, so only properties become columns. Column and
            // value lists grow in the same loop, so the nth column always lines up with the nth
            // value.
            System.Reflection.PropertyInfo[] properties = typeof(T).GetProperties();
            string sql = "insert into {0}({1}) values ({2});";
            StringBuilder columnList = new StringBuilder();
            StringBuilder valueList = new StringBuilder();
            foreach (System.Reflection.PropertyInfo t in properties)
            {
                columnList.AppendFormat("{0},", t.Name);
                // Values whose type name lowercases to decimal, double or int are written bare,
                // with null as 0. Everything else is quoted, with embedded single quotes doubled
                // and null as an empty string; for example Glh = A'1 becomes 'A''1'.
                if (t.PropertyType.Name.ToLower() == "decimal" || t.PropertyType.Name.ToLower() == "double" || t.PropertyType.Name.ToLower() == "int")
                {
                    valueList.AppendFormat("{0},", (t.GetValue(obj, null) == null) ? 0 : t.GetValue(obj, null));
                }
                else
                {
                    valueList.AppendFormat("'{0}',", (t.GetValue(obj, null) == null) ? "" : t.GetValue(obj, null).ToString().Replace("'", "''"));
                }
            }
            // Trailing commas are trimmed from both lists, so a string property a = x and a double
            // b = 0 give insert into ckbgd(a,b) values ('x',0);
            return string.Format(sql, tablename, columnList.ToString().Trim(','), valueList.ToString().Trim(','));
        }

        /// <summary>
        /// 获取校验信息
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="validatetable"></param>
        /// <param name="list"></param>
        /// <param name="alias"></param>
        /// <param name="tablename"></param>
        /// <param name="dh"></param>
        private void ValidateMsg<T>(DataTable validatetable, List<T> list, string alias, string tablename, string dh)
        {
            // Each call replaces the shared config with the given table's settings; the
            // GetDataSource and SetImport calls that follow read it, so this order must stay.
            config = new Config(tablename, tablename);

            // The returned rows carry columns named by the mapping's source columns, which are the
            // names the importer validates against.
            DataTable source = GetDataSource<T>(list);
            SetImport(tablename);
            foreach (DataRow item in source.Rows)
            {
                List<ValidateMessage> validateResults = new List<ValidateMessage>();
                // Every row is validated as index 0, so every message carries the same row marker.
                // When a message contains 源数据第1行, its first six characters are dropped below,
                // which strips that marker when it opens the message.
                ErrorType successed = importer.ValidateSource(item, config, 0, out validateResults);
                // Only failing messages are listed, one grid row each. A record with three
                // failures therefore adds three rows, and the count Validate returns counts
                // messages, not records.
                if (successed != ErrorType.SUCCESS && validateResults.Count > 0)
                {
                    foreach (ValidateMessage t in validateResults)
                    {
                        if (t.Result != ErrorType.SUCCESS)
                        {
                            // item[dh] needs a column named 关联号 in the source table; if the
                            // mapping yields none, the DataRow indexer throws.
                            validatetable.Rows.Add(alias, item[dh].ToString(), t.Message.Contains("源数据第1行") ? t.Message.Substring(6) : t.Message);
                        }
                    }
                }
                // 业务要求：报关单号和代理证明号不能同时存在
                if (source.Columns.Contains("报关单号") && source.Columns.Contains("代理证明号"))
                {
                    // Fails only when both values are non-empty text, and only runs when the
                    // mapping produced both columns. It is checked apart from the importer, so a
                    // row can get this message as well as importer messages.
                    if (!string.IsNullOrEmpty(item["报关单号"].ToString()) && !string.IsNullOrEmpty(item["代理证明号"].ToString()))
                    {
                        validatetable.Rows.Add(alias, item[dh].ToString(), "报关单号和代理证明号不能同时存在");
                    }
                }
            }
        }

        /// <summary>
        /// 取得导入前得数据源
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="list"></param>
        /// <returns></returns>
        public DataTable GetDataSource<T>(List<T> list)
        {
            // Needs config already set by ValidateMsg. One column is created per mapping entry
            // that has a source column, named first by its alias so that properties can be matched
            // to it.
            DataTable dt = new DataTable();
            foreach (MappingEntity entity in config.ConfigEntity.MappingEntities)
            {
                if (!string.IsNullOrEmpty(entity.SourceCol))
                {
                    DataColumn column = new DataColumn();
                    column.ColumnName = entity.Alias;
                    // A repeated alias makes Columns.Add throw, so aliases with a source column
                    // must be unique.
                    dt.Columns.Add(column);
                }
            }

            // Properties are matched by lowercased name against the alias columns. Properties with
            // no such column are skipped, and columns with no matching property stay DBNull.
            foreach (T item in list)
            {
                DataRow dr = dt.NewRow();
                System.Reflection.PropertyInfo[] properties = typeof(T).GetProperties();
                for (int i = 0; i < properties.Length; i++)
                {
                    if (dt.Columns.Contains(properties[i].Name.ToLower()))
                    {
                        // Null values become 0 for numeric type names and an empty string
                        // otherwise, the same rule GetInsertCommand uses.
                        if (properties[i].GetValue(item, null) == null)
                        {
                            if (properties[i].PropertyType.Name.ToLower() == "decimal" || properties[i].PropertyType.Name.ToLower() == "double" || properties[i].PropertyType.Name.ToLower() == "int")
                            {
                                dr[properties[i].Name.ToLower()] = 0;
                            }
                            else
                            {
                                dr[properties[i].Name.ToLower()] = "";
                            }
                        }
                        else
                        {
                            dr[properties[i].Name.ToLower()] = properties[i].GetValue(item, null);
                        }
                    }
                }
                dt.Rows.Add(dr);
            }

            // After filling, each alias column is renamed to its source column. For example, a
            // column aliased glh takes the source name the mapping gives, so the importer sees the
            // column names its config describes.
            foreach (MappingEntity entity in config.ConfigEntity.MappingEntities)
            {
                if (!string.IsNullOrEmpty(entity.SourceCol))
                {
                    foreach (DataColumn c in dt.Columns)
                    {
                        if (c.ColumnName.Equals(entity.Alias))
                        {
                            c.ColumnName = entity.SourceCol;
                        }
                    }
                }
            }
            return dt;
        }
        #endregion

        /// <summary>
        /// 准备一张表的导入:其导入处理(配置与校验)
        /// </summary>
        private void SetImport(string tablename)
        {
            // A new SJDR is built per table, and handler, Handler and importer all point to it;
            // after Validate checks both tables, they hold the jkbgd handler.
            handler = new SJDR(tablename);
            Handler = handler;
            importer = handler.Importer;
            // Reads config, so ValidateMsg must assign config before calling this.
            tablesRemark = config.TableRemark;
        }

        /// <summary>读出接口文件(JSON):出口报关单 CKDatas 与进货报关单 JHDatas</summary>
        private ObjectJson ReadJson()
        {
            try
            {
                // Reads the trimmed path in textBox1 as UTF-8; a null deserialization result is
                // replaced by an empty ObjectJson, so callers never get null from a readable file.
                using (System.IO.StreamReader reader = new System.IO.StreamReader(textBox1.Text.Trim(), Encoding.UTF8))
                using (JsonTextReader json = new JsonTextReader(reader))
                    return jsonSerializer.Deserialize<ObjectJson>(json) ?? new ObjectJson();
            }
            catch (Exception ex)
            {
                ShowMessage("接口数据文件不能读出：" + ex.Message);
                // Any open or parse error is shown to the user, and the null return tells both
                // click handlers to stop.
                return null;
            }
        }

        /// <summary>校验接口数据,不合的项列在表格中;返回不合的项数</summary>
        private int Validate(ObjectJson data)
        {
            // Three grid columns, for type, link number and message, filled by the two ValidateMsg
            // calls below.
            DataTable validatetable = new DataTable();
            validatetable.Columns.Add("类型");
            validatetable.Columns.Add("关联号");
            validatetable.Columns.Add("校验信息");
            // A missing list counts as empty. Export declarations are checked before purchase
            // declarations, and both use 关联号 as the link column.
            ValidateMsg(validatetable, data.CKDatas ?? new List<CKBGDData>(), "出口报关单", TABLE_CKBGD, "关联号");
            ValidateMsg(validatetable, data.JHDatas ?? new List<JKBGDData>(), "进货报关单", TABLE_JKBGD, "关联号");
            // The text boxes show the record count of each list and the number of failure rows,
            // using 0 for a missing list.
            textBox2.Text = (data.CKDatas == null ? 0 : data.CKDatas.Count).ToString();
            textBox3.Text = (data.JHDatas == null ? 0 : data.JHDatas.Count).ToString();
            textBox4.Text = validatetable.Rows.Count.ToString();
            dataGridView1.DataSource = validatetable;
            return validatetable.Rows.Count;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Picking a file only fills textBox1; nothing is read until validation or import.
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Filter = "接口数据文件(*.json;*.txt)|*.json;*.txt|所有文件(*.*)|*.*";
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    textBox1.Text = dialog.FileName;
            }
        }

        private void button2_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btn_ImportValidate_Click(object sender, EventArgs e)
        {
            // The file is read afresh on each click, so edits made since the last check are picked
            // up.
            ObjectJson data = ReadJson();
            if (data == null)
                return;
            int errors = Validate(data);
            ShowMessage(errors == 0 ? "校验通过" : string.Format("校验未通过，共{0}项", errors));
        }

        /// <summary>文件未给出 id、delstatus 的记录按新记录填写</summary>
        private static T NewRecord<T>(T item) where T : BaseData
        {
            // Mutates the item in place and returns it typed as T, so GetInsertCommand reflects on
            // CKBGDData or JKBGDData and not only on BaseData. A record with no id gets a new GUID
            // string, and a blank delstatus becomes 0; given values are kept.
            if (string.IsNullOrEmpty(item.ID))
                item.ID = Guid.NewGuid().ToString();
            if (string.IsNullOrEmpty(item.Delstatus))
                item.Delstatus = "0";
            return item;
        }

        /// <summary>校验通过后把各记录写入出口、进货报关单表(一个事务)</summary>
        private void btnEmport_Click(object sender, EventArgs e)
        {
            // Import reads and validates the file again instead of trusting an earlier check, so
            // even one failure row stops the import before any statement is built.
            ObjectJson data = ReadJson();
            if (data == null)
                return;
            if (Validate(data) > 0)
            {
                ShowMessage("校验未通过，数据未导入");
                return;
            }
            // One statement per record: all export declarations first, then all purchase
            // declarations.
            List<string> commands = new List<string>();
            foreach (CKBGDData item in data.CKDatas ?? new List<CKBGDData>())
                commands.Add(GetInsertCommand(NewRecord(item), TABLE_CKBGD));
            foreach (JKBGDData item in data.JHDatas ?? new List<JKBGDData>())
                commands.Add(GetInsertCommand(NewRecord(item), TABLE_JKBGD));
            sqlHelper = SqlHelper.Instance();
            // Values are written inline, so each statement gets an empty parameter array, and the
            // two arrays passed always have the same length.
            sqlHelper.ExecuteNonQuery(commands.ToArray(), commands.ConvertAll(c => new System.Data.Common.DbParameter[0]).ToArray());
            // Counts statements sent, which equals the number of records in both lists.
            importIndex += commands.Count;
            ShowMessage(string.Format("导入{0}条记录", commands.Count));
        }
        #endregion
    }
    #region  CKTSreturn...

    /// <summary>
    /// 提示返回异常信息实体
    /// </summary>
    public class CKTSReturn
    {
        /// <summary>
        /// The public fields _return and _error are separate members from the Return and Error
        /// properties, so setting one leaves the other unchanged.
        /// </summary>
        public string _return;
        public string _error;
        /// <summary>
        /// 返回信息
        /// </summary>
        public string Return { get; set; }
        /// <summary>
        /// 异常信息
        /// </summary>
        public string Error { get; set; }

        static CKTSReturn()
        {
            ElberexCopyRight.Startup();
        }
    }

    #endregion

    #region  ObjectJson...

    /// <summary>
    /// 导入json
    /// </summary>
    public class ObjectJson
    {
        /// <summary>
        /// These public fields sit beside the CKDatas and JHDatas properties; the form reads and
        /// writes only the properties.
        /// </summary>
        public List<CKBGDData> CkDatas;
        public List<JKBGDData> JhDatas;
        /// <summary>
        /// 出口报关单数据
        /// </summary>
        public List<CKBGDData> CKDatas { get; set; }
        /// <summary>
        /// 进货报关单数据
        /// </summary>
        public List<JKBGDData> JHDatas { get; set; }

        static ObjectJson()
        {
            ElberexCopyRight.Startup();
        }
    }

    #endregion

    #region  CKBGDData...

    /// <summary>
    /// 出口报关单
    /// </summary>
    public class CKBGDData : BaseData
    {
        /// <summary>
        /// 退税备货单类型_中文
        /// </summary>
        public string Tztslx_MC { get; set; }
        /// <summary>
        /// Each lowercase public field sits beside a property of the same name. The form's
        /// reflection reads properties only, so only the properties reach validation and the INSERT
        /// column list.
        /// </summary>
        public string tztslx_mc;
        /// <summary>
        /// 退税备货单类型
        /// </summary>
        public string Tztslx { get; set; }
        public string tztslx;
        /// <summary>
        /// 退税单ID
        /// </summary>
        public string Fk_hzb_id { get; set; }
        public string fk_hzb_id;
        /// <summary>
        /// 企业退税备货单ID
        /// </summary>
        public string Sb_hzb_id { get; set; }
        public string sb_hzb_id;
        /// <summary>
        /// 来源标记
        /// </summary>
        public string Source_flag { get; set; }
        public string source_flag;
        /// <summary>
        /// 关联号
        /// </summary>
        public string Glh { get; set; }
        public string glh;
        /// <summary>
        /// 商品项号
        /// </summary>
        public string Sbxh { get; set; }
        public string sbxh;
        public string Tsjgdm { get; set; }
        public string tsjgdm;
        /// <summary>
        /// 出口发票号
        /// </summary>
        public string Ckfph { get; set; }
        public string ckfph;
        /// <summary>
        /// 报关单号
        /// </summary>
        public string Bgdh { get; set; }
        public string bgdh;
        /// <summary>
        /// 出口日期
        /// </summary>
        public string Ckrq { get; set; }
        public string ckrq;
        /// <summary>
        /// 核销单编号
        /// </summary>
        public string Hxdh { get; set; }
        public string hxdh;
        public string Spdm { get; set; }
        public string spdm;
        /// <summary>
        /// 商品名称
        /// </summary>
        public string Spmc { get; set; }
        public string spmc;
        /// <summary>
        /// 计量单位_中文
        /// </summary>
        public string Jldw_mc { get; set; }
        public string jldw_mc;
        /// <summary>
        /// 计量单位
        /// </summary>
        public string Jldw { get; set; }
        public string jldw;
        /// <summary>
        /// 申报商品代码
        /// </summary>
        public string Sbspdm { get; set; }
        public string sbspdm;
        /// <summary>
        /// 出口数量
        /// </summary>
        public double Cksl { get; set; }
        /// <summary>
        /// The numeric properties are double, so unset values are 0 and are inserted unquoted.
        /// </summary>
        public double cksl;
        public double Mylaj { get; set; }
        public double mylaj;
        /// <summary>
        /// 退税率
        /// </summary>
        public double Tsl { get; set; }
        public double tsl;
        /// <summary>
        /// 已退增值税额
        /// </summary>
        public double Ytzzsse { get; set; }
        public double ytzzsse;
        /// <summary>
        /// 已退消费税额
        /// </summary>
        public double Ytxfsse { get; set; }
        public double ytxfsse;
        /// <summary>
        /// 出口价合计
        /// </summary>
        public double Ckjhje { get; set; }
        public double ckjhje;
        /// <summary>
        /// 代理证明号
        /// </summary>
        public string Dlzmh { get; set; }
        public string dlzmh;
        /// <summary>
        /// 电子底账标志
        /// </summary>
        public string Dzbqbz { get; set; }
        public string dzbqbz;
        /// <summary>
        /// 预期收汇证明号
        /// </summary>
        public string Yqshzmh { get; set; }
        public string yqshzmh;
        /// <summary>
        /// 备案单号
        /// </summary>
        public string Bahth { get; set; }
        public string bahth;

        /// <summary>
        /// Same startup hook as the other types here, run once before first use.
        /// </summary>
        static CKBGDData()
        {
            ElberexCopyRight.Startup();
        }
    }

    #endregion

    #region  JKBGDData...

    /// <summary>
    /// 进货报关单
    /// </summary>
    public class JKBGDData : BaseData
    {
        /// <summary>
        /// 关联号
        /// </summary>
        public string Glh { get; set; }
        /// <summary>
        /// As in CKBGDData, only the properties, not these lowercase fields, are read by the form's
        /// reflection.
        /// </summary>
        public string glh;
        /// <summary>
        /// 商品项号
        /// </summary>
        public string Sbxh { get; set; }
        public string sbxh;
        public string Tsjgdm { get; set; }
        public string tsjgdm;
        public string Sz { get; set; }
        public string sz;
        /// <summary>
        /// 进货凭证号
        /// </summary>
        public string Jhpzh { get; set; }
        public string jhpzh;
        /// <summary>
        /// 供方纳税人识别码
        /// </summary>
        public string Gfnsrsbh { get; set; }
        public string gfnsrsbh;
        /// <summary>
        /// 开票日期
        /// </summary>
        public string Kprq { get; set; }
        public string kprq;
        /// <summary>
        /// 申报商品代码
        /// </summary>
        public string Spdm { get; set; }
        public string spdm;
        /// <summary>
        /// 商品名称
        /// </summary>
        public string Spmc { get; set; }
        public string spmc;
        public string Pzspmc { get; set; }
        public string pzspmc;
        /// <summary>
        /// 计量单位_中文
        /// </summary>
        public string Jldw_mc { get; set; }
        public string jldw_mc;
        public string Pzjldw_mc { get; set; }
        public string pzjldw_mc;
        /// <summary>
        /// 计量单位
        /// </summary>
        public string Jldw { get; set; }
        public string jldw;
        /// <summary>
        /// 进货数量
        /// </summary>
        public double Sl { get; set; }
        public double sl;
        /// <summary>
        /// PzSl and the other double properties are written as bare numbers, with 0 when the file
        /// leaves them out.
        /// </summary>
        public double PzSl { get; set; }
        public double pzSl;
        /// <summary>
        /// 计税金额
        /// </summary>
        public double Jsje { get; set; }
        public double jsje;
        /// <summary>
        /// 已做销售数量
        /// </summary>
        public double Zssl { get; set; }
        public double zssl;
        /// <summary>
        /// 已做销售金额
        /// </summary>
        public double Zsse { get; set; }
        public double zsse;
        /// <summary>
        /// 退税率
        /// </summary>
        public double Tsl { get; set; }
        public double tsl;
        /// <summary>
        /// 已退税额
        /// </summary>
        public double Ytse { get; set; }
        public double ytse;
        /// <summary>
        /// 电子底账标志
        /// </summary>
        public string Dzbqbz { get; set; }
        public string dzbqbz;
        /// <summary>
        /// 来源标识
        /// </summary>
        public string Source_flag { get; set; }
        public string source_flag;
        /// <summary>
        /// 退税备货单类型_中文
        /// </summary>
        public string Tztslx_MC { get; set; }
        public string tztslx_mc;
        /// <summary>
        /// 退税备货单类型
        /// </summary>
        public string Tztslx { get; set; }
        public string tztslx;
        /// <summary>
        /// 退税单ID
        /// </summary>
        public string Fk_hzb_id { get; set; }
        public string fk_hzb_id;
        /// <summary>
        /// 企业退税备货单ID
        /// </summary>
        public string Sb_hzb_id { get; set; }
        public string sb_hzb_id;

        static JKBGDData()
        {
            ElberexCopyRight.Startup();
        }
    }

    #endregion

    #region  BaseData...

    /// <summary>
    /// 基础数据
    /// </summary>
    public class BaseData
    {
        /// <summary>
        /// ID
        /// </summary>
        public string ID { get; set; }
        /// <summary>
        /// NewRecord fills ID and Delstatus when empty. Because GetProperties includes inherited
        /// properties, every BaseData property is inserted with each export and purchase record.
        /// </summary>
        public string id;
        /// <summary>
        /// 业务创建人
        /// </summary>
        public string Adder { get; set; }
        public string adder;
        /// <summary>
        /// 业务创建时间
        /// </summary>
        public string Addtime { get; set; }
        public string addtime;
        /// <summary>
        /// 业务修改人
        /// </summary>
        public string Moder { get; set; }
        public string moder;
        /// <summary>
        /// 业务修改时间
        /// </summary>
        public string Modtime { get; set; }
        public string modtime;
        /// <summary>
        /// 删除
        /// </summary>
        public string Delstatus { get; set; }
        public string delstatus;
        /// <summary>
        /// 数据状态
        /// </summary>
        public string Datastatus { get; set; }
        public string datastatus;
        /// <summary>
        /// 预申报日期
        /// </summary>
        public string Ysbrq { get; set; }
        public string ysbrq;
        /// <summary>
        /// 正式申报日期
        /// </summary>
        public string Zssbrq { get; set; }
        public string zssbrq;
        /// <summary>
        /// 审核日期
        /// </summary>
        public string Shrq { get; set; }
        public string shrq;
        /// <summary>
        /// 打印日期(反馈日期)
        /// </summary>
        public string Fkrq { get; set; }
        public string fkrq;
        /// <summary>
        /// 海关企业代码
        /// </summary>
        public string Hgqydm { get; set; }
        public string hgqydm;
        /// <summary>
        /// 申报年月
        /// </summary>
        public string Sbny { get; set; }
        public string sbny;
        /// <summary>
        /// 批次
        /// </summary>
        public string PC { get; set; }
        public string pc;
        /// <summary>
        /// 部门代码
        /// </summary>
        public string Bmdm { get; set; }
        public string bmdm;
        /// <summary>
        /// 备注
        /// </summary>
        public string Bz { get; set; }
        public string bz;
        /// <summary>
        /// 扩展字段1
        /// </summary>
        public string Blzd1 { get; set; }
        public string blzd1;
        /// <summary>
        /// 扩展字段2
        /// </summary>
        public string Blzd2 { get; set; }
        public string blzd2;
        /// <summary>
        /// 扩展字段3
        /// </summary>
        public double Blzd3 { get; set; }
        /// <summary>
        /// Blzd3 and Blzd4 are double, so they default to 0 and are written unquoted, while the
        /// other extension fields are quoted text.
        /// </summary>
        public double blzd3;
        /// <summary>
        /// 扩展字段4
        /// </summary>
        public double Blzd4 { get; set; }
        public double blzd4;

        static BaseData()
        {
            ElberexCopyRight.Startup();
        }
    }
    #endregion
    /// <summary>
    /// Subclass of frmImport that adds only a components field and the same static startup call.
    /// </summary>
    public class frmImport_wm : frmImport
    {
        private System.ComponentModel.IContainer components;

        static frmImport_wm()
        {
            ElberexCopyRight.Startup();
        }
    }
}
