/*
 * Binds a drop-down list to a table field. Rows of DataSource become SKYEntryItem entries, each
 * pairing a PC_Name_FIELD display text with a trimmed PC_Value_FIELD result value. ResultValue
 * keeps an explicitly loaded value until the user picks another item; when it is given empty, it
 * falls back to the bound row's field. After a new pick, the selected item's value is used. The
 * ISkyInput methods read and write by that value and report checks through ValidateSucceed and
 * ValidateFaile.
 */
using System.Windows.Forms;
using Sky.Framework;
using Sky.Framework.UI;
using Sky.Tax.RunTime.UI;
using Sky.Tax.RunTime;
using Sky.Tax.Factory;
using Sky.Tax.SysPermHelper;
namespace Sky.Tax.UIControls
{
    /// <summary>
    /// 数据输入控件(部署时不可用)
    /// </summary>
    public partial class ComboBox : System.Windows.Forms.ComboBox, ISkyInput
    {
        public ComboBox()
        {
            DependentControls_Value = new System.Collections.ArrayList();
            Attributes_Value = new AttributeCollection();
            // DropDownList lets the user only pick listed items, so the shown text always comes
            // from an item.
            this.DropDownStyle = ComboBoxStyle.DropDownList;
        }

        /// <summary>
        /// 用户另选一项时,结果值改取所选项
        /// </summary>
        protected override void OnSelectedIndexChanged(System.EventArgs e)
        {
            // Clears the loaded value before the base class raises SelectedIndexChanged, so
            // handlers reading ResultValue already get the newly selected item's value.
            ResultValue_Value = "";
            base.OnSelectedIndexChanged(e);
        }

        /// <summary>
        /// 数据源(PC_Name_FIELD 为显示名,PC_Value_FIELD 为结果值)的各行作为列表项
        /// </summary>
        private void FillItems()
        {
            this.Items.Clear();
            if (DataSource_Value == null)
                return;
            foreach (System.Data.DataRow row in DataSource_Value.Rows)
                this.Items.Add(new SKYEntryItem(Sky.Framework.Tools.StringTools.NoNUll(row["PC_Name_FIELD"]), Sky.Framework.Tools.StringTools.NoNUll(row["PC_Value_FIELD"]).Trim()));
        }

        #region ISkyInput 方法

        public void SetEnabled(bool enabled)
        {
            // AlwaysDisabled outweighs the request: SetEnabled(true) on an always-disabled box
            // still leaves it disabled.
            this.Enabled = enabled && !AlwaysDisabled;
        }

        public string GetValue()
        {
            return ResultValue == null ? "" : ResultValue.Trim();
        }

        /// <summary>
        /// 选中结果值等于给定值的一项;没有这一项时为不选
        /// </summary>
        public void SetValue(object value)
        {
            // Compares the trimmed text exactly, matching the trim FillItems applies to values.
            // With duplicate values the last matching item is selected, and no match leaves index
            // -1, which clears the selection.
            string v = Sky.Framework.Tools.StringTools.NoNUll(value).Trim();
            int index = -1;
            for (int i = 0; i < this.Items.Count; i++)
            {
                if (((SKYEntryItem)this.Items[i]).PC_Value == v)
                    index = i;
            }
            this.SelectedIndex = index;
        }

        public void SetNull()
        {
            this.SelectedIndex = -1;
        }

        public void SetNew(params object[] args)
        {
            SkyInputs.SetNew(this, args);
        }

        public void RefreshValue()
        {
            SkyInputs.RefreshValue(this);
        }

        /// <summary>
        /// 校验:必输的项必须选中一项
        /// </summary>
        public ErrorType Validate()
        {
            return SkyInputs.Report(this, IsMustInput && GetValue().Length == 0 ? "不能为空" : null, ValidateSucceed, ValidateFaile);
        }

        public void SetFieldsControl(FieldsControl control)
        {
            FieldsControl = control;
            string table, field;
            if (FieldsControl.SplitName(this.Name, out table, out field))
            {
                TableName_Value = table;
                FieldName = field;
            }
        }

        public void RefreshDependentValue()
        {
            SkyInputs.RefreshDependentValue(this);
        }

        #endregion

        static ComboBox()
        {
            ElberexCopyRight.Startup();
        }
    }
}
