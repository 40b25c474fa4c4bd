/*
 * Keeps a batch combo box and a column-filter combo box in step with a set of DataViewControls.
 * FillPC and FillValues refill the choices while keeping any typed text. SetPC and SetFilter push
 * a changed choice to every view and track the last applied values in ref strings owned by the
 * caller, so repeated events do nothing. Changing the batch clears the filter and rebuilds its
 * choices from the first view.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Sky.Tax.UIControls;

namespace Sky.Tax.Client.SJCJ
{
    /// <summary>
    /// 多个录入控件的窗体的工具栏选择框:批次与按列过滤的值来自录入控件的表
    /// </summary>
    internal static class ViewToolbar
    {
        /// <summary>
        /// 各录入控件当前企业、申报年月下已有的批次(去重、排序)重填选择框,保留已录的文字
        /// </summary>
        internal static void FillPC(ToolStripComboBox box, params DataViewControl[] views)
        {
            // SortedSet removes batches that several views share and keeps them in order; views
            // without a Manager add nothing.
            SortedSet<string> pcs = new SortedSet<string>();
            foreach (DataViewControl view in views)
            {
                if (view.Manager != null)
                    pcs.UnionWith(view.Manager.GetPCList());
            }
            Fill(box, pcs);
        }

        /// <summary>
        /// 录入控件已读出的记录(当前企业、申报年月、批次)中某列的值(去重、排序)重填选择框;第一项为空,即不过滤
        /// </summary>
        internal static void FillValues(ToolStripComboBox box, DataViewControl view, string col)
        {
            SortedSet<string> values = new SortedSet<string>();
            // The empty choice sorts before any other string, so it stays at the top as the
            // no-filter option.
            values.Add("");
            if (view.Manager != null && view.DataList != null && view.DataList.Columns.Contains(col))
            {
                foreach (DataRow row in view.DataList.Rows)
                {
                    // Deleted rows are skipped because reading their current values throws.
                    if (row.RowState != DataRowState.Deleted)
                        values.Add(Convert.ToString(row[col]).Trim());
                }
            }
            Fill(box, values);
        }

        private static void Fill(ToolStripComboBox box, IEnumerable<string> values)
        {
            // The text is saved and restored so that a refill does not wipe what the user typed.
            string text = box.Text;
            box.Items.Clear();
            foreach (string v in values)
                box.Items.Add(v);
            box.Text = text;
        }

        /// <summary>
        /// 列等于所选值的过滤条件;没有选值时不过滤
        /// </summary>
        internal static string Filter(string col, string value)
        {
            value = value == null ? "" : value.Trim();
            // The value "A'1" on column x gives x = 'A''1'; a blank or null value gives an empty
            // filter.
            return value.Length == 0 ? "" : string.Format("{0} = '{1}'", col, value.Replace("'", "''"));
        }

        /// <summary>
        /// 选择框的批次与上次不同时,各录入控件都显示这一批次的全部记录,按列过滤的选择框清空并按第一个录入控件重填
        /// </summary>
        internal static void SetPC(ref string oldPC, ref string oldFilter, ToolStripComboBox box, ToolStripComboBox values, string col, params DataViewControl[] views)
        {
            string pc = box.Text.Trim();
            if (pc == oldPC)
                return;
            oldPC = pc;
            foreach (DataViewControl view in views)
            {
                view.PC = pc;
                if (view.Manager != null)
                    view.Filter = string.Empty;
            }
            // Reset along with the views' filters, so the next SetFilter compares against an empty
            // filter and applies any real value.
            oldFilter = string.Empty;
            values.Text = string.Empty;
            // views[0] supplies the filter values, so at least one view must be passed.
            FillValues(values, views[0], col);
        }

        /// <summary>
        /// 过滤条件与上次不同时用于各录入控件
        /// </summary>
        internal static void SetFilter(ref string oldFilter, string filter, params DataViewControl[] views)
        {
            if (filter == oldFilter)
                return;
            oldFilter = filter;
            foreach (DataViewControl view in views)
                view.Filter = filter;
        }
    }
}
