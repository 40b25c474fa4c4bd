/*
 * Helpers for dialogs that edit one summary row per table for the current company (TaxRunning
 * HGQYDM), a given sbny and a chosen batch pc. LayFrame and LayFields build the dialog, and
 * FillBatches fills the batch box from one table. Load and SaveBatch find their inputs by walking
 * the host's controls for MyTextBox names that FieldsControl.SplitName splits into a table and a
 * column. They group these inputs by table and read or write one row per table. Call Load after a
 * batch is chosen and SaveBatch with the same sbny and pc. Both re-query the row by company, sbny
 * and pc on every call, so no row identity is kept between them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Windows.Forms;
using Sky.Tax.Factory;
using Sky.Tax.RunTime;
using Sky.Tax.SysPermHelper;
using Sky.Tax.UIControls;

namespace Sky.Tax.Client.SJCJ
{
    /// <summary>
    /// 按批次编辑汇总表一行的对话框共用:宿主上名为 ctr_表名__列名 的输入,读出与写回
    /// 当前企业、申报年月、所选批次的那一行(各表一行,没有时保存即新增申报序号为 1 的一行)
    /// </summary>
    internal static class BatchRowEditor
    {
        /// <summary>
        /// Table names are formatted into the SQL text, while all values go through parameters.
        /// Rows whose delstatus is not 0 are ignored by every query here.
        /// </summary>
        private const string GET_PC_SQL_FORMAT = "select distinct pc from {0} where delstatus = 0 and hgqydm = @hgqydm and sbny = @sbny order by pc";
        /// <summary>
        /// rowid is exposed as id so that SaveBatch updates exactly the row that was shown; when a
        /// batch has several rows, the one with the lowest sbxh is used.
        /// </summary>
        private const string GET_ROW_SQL_FORMAT = "select rowid as id, * from {0} where delstatus = 0 and hgqydm = @hgqydm and sbny = @sbny and pc = @pc order by sbxh limit 1";
        private const string UPDATE_SQL_FORMAT = "update {0} set {1} where rowid = @id";
        private const string INSERT_SQL_FORMAT = "insert into {0} (sbny, pc, sbxh, hgqydm, delstatus, datastatus, {1}) values (@sbny, @pc, 1, @hgqydm, 0, '', {2})";

        /// <summary>
        /// 对话框的框架:上为申报年月(只读)与批次,中为各输入,下为提示与保存、取消、退出
        /// </summary>
        internal static void LayFrame(Form form, GroupBox fields, out GroupBox condition, out Label lblSbny, out MyTextBox sbny, out Label lblPc, out System.Windows.Forms.ComboBox pc,
            out Panel split, out Panel bottom, out Label msg, out Button save, out Button cancel, out Button exit)
        {
            condition = new GroupBox();
            lblSbny = new Label();
            sbny = new MyTextBox();
            lblPc = new Label();
            pc = new System.Windows.Forms.ComboBox();
            split = new Panel();
            bottom = new Panel();
            msg = new Label();
            save = new Button();
            cancel = new Button();
            exit = new Button();
            lblSbny.Location = new System.Drawing.Point(10, 22);
            lblSbny.Size = new System.Drawing.Size(70, 21);
            lblSbny.Text = "申报年月：";
            lblSbny.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            sbny.Location = new System.Drawing.Point(84, 22);
            sbny.Name = "txtCurrentSbny";
            sbny.ReadOnly = true;
            sbny.Size = new System.Drawing.Size(100, 21);
            lblPc.Location = new System.Drawing.Point(200, 22);
            lblPc.Size = new System.Drawing.Size(50, 21);
            lblPc.Text = "批次：";
            lblPc.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // DropDownList allows only listed batches to be chosen, so the text is either empty or
            // an existing batch.
            pc.DropDownStyle = ComboBoxStyle.DropDownList;
            pc.Location = new System.Drawing.Point(254, 22);
            pc.Name = "combCurrentPc";
            pc.Size = new System.Drawing.Size(100, 21);
            condition.Controls.AddRange(new Control[] { lblSbny, sbny, lblPc, pc });
            condition.Dock = DockStyle.Top;
            condition.Height = 56;
            condition.Text = "当前批次";
            split.Dock = DockStyle.Top;
            split.Height = 6;
            fields.Dock = DockStyle.Fill;
            fields.Text = "补录内容";
            msg.Location = new System.Drawing.Point(10, 10);
            msg.Name = "skyLabel_msg";
            msg.Size = new System.Drawing.Size(300, 21);
            msg.ForeColor = System.Drawing.Color.Red;
            save.Location = new System.Drawing.Point(320, 8);
            save.Name = "skybtn_save";
            save.Size = new System.Drawing.Size(70, 26);
            save.Text = "保存";
            cancel.Location = new System.Drawing.Point(396, 8);
            cancel.Name = "skybtn_cancel";
            cancel.Size = new System.Drawing.Size(70, 26);
            cancel.Text = "取消";
            // Exit's Cancel result together with form.CancelButton makes Esc close the dialog;
            // save and cancel have no result, so the caller must attach their handlers.
            exit.DialogResult = DialogResult.Cancel;
            exit.Location = new System.Drawing.Point(472, 8);
            exit.Name = "skybtn_exit";
            exit.Size = new System.Drawing.Size(70, 26);
            exit.Text = "退出";
            bottom.Controls.AddRange(new Control[] { msg, save, cancel, exit });
            bottom.Dock = DockStyle.Bottom;
            bottom.Height = 42;
            form.CancelButton = exit;
            // Docked controls are laid out from the last added to the first. The bottom panel
            // takes the bottom edge, condition takes the top, and split goes below it. Fields,
            // added first, fills what is left.
            form.Controls.Add(fields);
            form.Controls.Add(split);
            form.Controls.Add(condition);
            form.Controls.Add(bottom);
        }

        /// <summary>
        /// 标题与输入成对排成两栏;标题取输入所对的列的别名
        /// </summary>
        internal static int LayFields(Control box, int top, params Control[] labelInputPairs)
        {
            // Controls come in label and input pairs; an unpaired control at the end is ignored.
            for (int i = 0; i + 1 < labelInputPairs.Length; i += 2)
            {
                Control label = labelInputPairs[i], input = labelInputPairs[i + 1];
                // Pair n = i / 2 goes to column n % 2 and row n / 2: pairs 0 and 1 share row top,
                // and pair 2 starts at x 10, top + 30.
                int x = (i / 2) % 2 == 0 ? 10 : 280, y = top + (i / 4) * 30;
                string table, col;
                // If the input's name does not split into a table and a column, the label keeps
                // its own text.
                if (FieldsControl.SplitName(input.Name, out table, out col))
                    label.Text = Alias(table, col) + "：";
                label.Location = new System.Drawing.Point(x, y);
                label.Size = new System.Drawing.Size(120, 21);
                ((Label)label).TextAlign = System.Drawing.ContentAlignment.MiddleRight;
                input.Location = new System.Drawing.Point(x + 124, y);
                input.Size = new System.Drawing.Size(130, 21);
                box.Controls.Add(label);
                box.Controls.Add(input);
            }
            // Returns the y below the last row: 5 pairs need (5 + 1) / 2 = 3 rows, so the result
            // is top + 90.
            return top + ((labelInputPairs.Length / 2 + 1) / 2) * 30;
        }

        /// <summary>
        /// 宿主上的各输入,按表分组(键为表名,值为 列名 与 输入)
        /// </summary>
        private static Dictionary<string, List<KeyValuePair<string, Control>>> Inputs(Control host)
        {
            // Depth-first walk over the whole control tree using an explicit stack. Every child is
            // pushed, so inputs inside nested panels or group boxes are found.
            Dictionary<string, List<KeyValuePair<string, Control>>> tables = new Dictionary<string, List<KeyValuePair<string, Control>>>();
            Stack<Control> todo = new Stack<Control>();
            todo.Push(host);
            while (todo.Count > 0)
            {
                foreach (Control c in todo.Pop().Controls)
                {
                    string table, col;
                    // Only MyTextBox controls count; other controls with a matching name are
                    // neither loaded nor saved.
                    if (c is MyTextBox && FieldsControl.SplitName(c.Name, out table, out col))
                    {
                        if (!tables.ContainsKey(table))
                            tables[table] = new List<KeyValuePair<string, Control>>();
                        // Within a table, columns keep the order in which they were found, and
                        // SaveBatch relies on this to pair each input with its converted value.
                        tables[table].Add(new KeyValuePair<string, Control>(col, c));
                    }
                    todo.Push(c);
                }
            }
            return tables;
        }

        /// <summary>
        /// 批次选择框:一张表在当前企业、申报年月下已有的批次,先选第一个
        /// </summary>
        internal static void FillBatches(SqlHelper helper, System.Windows.Forms.ComboBox pc, string table, string sbny)
        {
            // Batches are read from one table only; other tables in the same dialog may have
            // different batches.
            foreach (DataRow row in helper.ExecuteDatatable(string.Format(GET_PC_SQL_FORMAT, table),
                helper.Parameter("@hgqydm", TaxRunning.Global.UserSetting.HGQYDM), helper.Parameter("@sbny", sbny)).Rows)
                pc.Items.Add(Convert.ToString(row[0]));
            // Selecting the first item raises SelectedIndexChanged, so a handler attached
            // beforehand runs at once.
            if (pc.Items.Count > 0)
                pc.SelectedIndex = 0;
        }

        /// <summary>
        /// 列的标题(列说明的别名,没有时为列名)
        /// </summary>
        internal static string Alias(string table, string col)
        {
            TablesRemark remark = TablesRemark.GetTableRemark(table);
            // A missing table description, or a column for which Cols returns null, falls back to
            // the raw column name.
            ColsRemark c = remark == null ? null : remark.Cols[col];
            return c == null ? col : c.Alias;
        }

        /// <summary>
        /// 读出所选批次的行显示在各输入;数值列按 scale 位小数显示(scale 小于 0 时照原样)
        /// </summary>
        internal static void Load(SqlHelper helper, Control host, string sbny, string pc, int scale)
        {
            foreach (KeyValuePair<string, List<KeyValuePair<string, Control>>> table in Inputs(host))
            {
                DataTable rows = Row(helper, table.Key, sbny, pc);
                foreach (KeyValuePair<string, Control> input in table.Value)
                {
                    // When the batch has no row, or the result lacks the column, the input shows
                    // empty text, because Convert.ToString(DBNull.Value) is an empty string.
                    object value = rows.Rows.Count == 0 || !rows.Columns.Contains(input.Key) ? DBNull.Value : rows.Rows[0][input.Key];
                    // Only decimal values are formatted: 12.5 with scale 2 shows as 12.50. Other
                    // types, and any scale below zero, use Convert.ToString.
                    input.Value.Text = value is decimal && scale >= 0 ? ((decimal)value).ToString("F" + scale) : Convert.ToString(value);
                }
            }
        }

        /// <summary>
        /// 所选批次的行(当前企业、申报年月;没有时为空表)
        /// </summary>
        private static DataTable Row(SqlHelper helper, string table, string sbny, string pc)
        {
            // The company comes from the global user setting, not from a parameter.
            return helper.ExecuteDatatable(string.Format(GET_ROW_SQL_FORMAT, table), helper.Parameter("@hgqydm", TaxRunning.Global.UserSetting.HGQYDM),
                helper.Parameter("@sbny", sbny), helper.Parameter("@pc", pc));
        }

        /// <summary>
        /// 各输入按其列的类型转换后写回所选批次的行,返回提示:已保存、请选择批次,或不合类型的输入(有时一张表也不写)
        /// </summary>
        internal static string SaveBatch(SqlHelper helper, Control host, string sbny, string pc)
        {
            // An empty pc means no batch is chosen, so nothing is read or written.
            if (pc.Length == 0)
                return "请选择批次";
            List<string> msgs = new List<string>();
            Dictionary<string, List<KeyValuePair<string, Control>>> tables = Inputs(host);
            // Per table, the converted values are stored in the same order as that table's inputs,
            // so index i matches input i.
            Dictionary<string, List<object>> values = new Dictionary<string, List<object>>();
            foreach (KeyValuePair<string, List<KeyValuePair<string, Control>>> table in tables)
            {
                TablesRemark remark = TablesRemark.GetTableRemark(table.Key);
                values[table.Key] = new List<object>();
                foreach (KeyValuePair<string, Control> input in table.Value)
                {
                    object value;
                    string error;
                    // Each input's table and column must be described in TablesRemark; the
                    // description supplies the type for conversion and the alias used in messages.
                    ColsRemark col = remark.Cols[input.Key];
                    if (!col.DataType.TryConvert(input.Value.Text, out value, out error))
                        msgs.Add(col.Alias + error);
                    // The value is added even when conversion fails, which keeps the indexes
                    // aligned while every error is collected.
                    values[table.Key].Add(value);
                }
            }
            // Any failed conversion stops the save before any table is written; the messages are
            // joined with a full-width semicolon.
            if (msgs.Count > 0)
                return string.Join("；", msgs.ToArray());
            foreach (KeyValuePair<string, List<KeyValuePair<string, Control>>> table in tables)
            {
                // The row is looked up again at save time, so the update targets whatever row
                // matches the batch at that moment.
                DataTable rows = Row(helper, table.Key, sbny, pc);
                List<string> cols = new List<string>(), sets = new List<string>(), names = new List<string>();
                List<DbParameter> ps = new List<DbParameter>();
                for (int i = 0; i < table.Value.Count; i++)
                {
                    cols.Add(table.Value[i].Key);
                    // Inputs for columns ckfph and je produce the cols ckfph, je, the names @p0,
                    // @p1 and the sets ckfph = @p0, je = @p1.
                    names.Add("@p" + i);
                    sets.Add(table.Value[i].Key + " = @p" + i);
                    ps.Add(helper.Parameter("@p" + i, values[table.Key][i]));
                }
                string sql;
                if (rows.Rows.Count > 0)
                {
                    // Updates only the input columns of the existing row, which is identified by
                    // its rowid.
                    ps.Add(helper.Parameter("@id", rows.Rows[0]["id"]));
                    sql = string.Format(UPDATE_SQL_FORMAT, table.Key, string.Join(", ", sets.ToArray()));
                }
                else
                {
                    // An insert also needs the key values the input columns lack: sbny, pc and the
                    // current company.
                    ps.AddRange(new[] { helper.Parameter("@sbny", sbny), helper.Parameter("@pc", pc), helper.Parameter("@hgqydm", TaxRunning.Global.UserSetting.HGQYDM) });
                    sql = string.Format(INSERT_SQL_FORMAT, table.Key, string.Join(", ", cols.ToArray()), string.Join(", ", names.ToArray()));
                }
                // Each table is written by its own call, after its own row lookup.
                helper.ExecuteNonQuery(new[] { sql }, ps.ToArray());
            }
            return "已保存";
        }
    }
}
