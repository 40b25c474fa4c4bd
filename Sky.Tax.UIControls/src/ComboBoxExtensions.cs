/*
 * Fills a combo box with the first-column values of a business-database query, skipping null
 * values. It then selects the first item, or clears the text when nothing came back.
 */
using System;
using System.Data;
using Sky.Tax.Factory;

namespace Sky.Tax.UIControls
{
    /// <summary>
    /// 下拉框的取值
    /// </summary>
    public static class ComboBoxExtensions
    {
        /// <summary>
        /// 以业务库中查询结果第一列的各值为下拉项,并选中第一项(没有结果时清空)
        /// </summary>
        public static void AddValueItem(this System.Windows.Forms.ComboBox comboBox, string sql)
        {
            // Items are cleared first, so calling this again replaces the list instead of
            // appending to it.
            comboBox.Items.Clear();
            foreach (DataRow row in SqlHelper.Create().ExecuteDatatable(sql).Rows)
            {
                if (row[0] != DBNull.Value)
                    comboBox.Items.Add(Convert.ToString(row[0]));
            }
            if (comboBox.Items.Count > 0)
                comboBox.SelectedIndex = 0;
            else
                comboBox.Text = "";
        }
    }
}
