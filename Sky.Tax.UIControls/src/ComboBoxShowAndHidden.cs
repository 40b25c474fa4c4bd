/*
 * Adds type-ahead lookup to a code combo box. The code table set through Source becomes the
 * combo's items. Typing filters the rows whose code starts with the typed text into a list box
 * placed under the combo on the same form. Clicking a list row, or leaving the combo, sets the
 * combo's value and raises Resolved with the row found, or null. The three small subclasses fix
 * the code and name column names for particular combo boxes.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Sky.Tax.UIControls
{
    /// <summary>
    /// 代码选择框的下拉查找:代码表的各行为选择框的列表项(代码 名称);录入时列出代码以所录文字开头的行,
    /// 单击一行即选中;离开选择框时按所录代码找到其行,没有这一代码时为不选。
    /// 找到或没有找到都引发 Resolved(没有时行为 null)。
    /// 列表放在选择框所在的窗体上、选择框之下,不另开窗口,录入的焦点留在选择框
    /// </summary>
    public class ComboBoxShowAndHidden
    {
        private readonly ComboBox _owner;
        private readonly string _codeCol;
        private readonly string _nameCol;
        /// <summary>
        /// Fixed 360 by 180 size. It is added to the owner's form only when it is first shown.
        /// </summary>
        private readonly ListBox _list = new ListBox();
        private DataTable _source;
        private DataView _view;
        /// <summary>
        /// Kept in step with _list.Items: entry i is the row displayed at list index i, so a click
        /// can map back to its DataRow.
        /// </summary>
        private readonly System.Collections.Generic.List<DataRow> _shown = new System.Collections.Generic.List<DataRow>();

        public event EventHandler<ComboBoxResolvedEventArgs> Resolved;

        public ComboBoxShowAndHidden(ComboBox owner, string codeCol, string nameCol)
        {
            _owner = owner;
            _codeCol = codeCol;
            _nameCol = nameCol;
            _list.Size = new Size(360, 180);
            _list.TabStop = false;
            // IndexFromPoint returns -1 for clicks below the last item, and those clicks are
            // ignored.
            _list.MouseClick += delegate(object sender, MouseEventArgs e)
            {
                int index = _list.IndexFromPoint(e.Location);
                if (index >= 0)
                    Choose(_shown[index]);
            };
            _list.Visible = false;
            // DropDown style lets the user type. TextUpdate fires on user edits, not when code
            // sets Text.
            owner.DropDownStyle = ComboBoxStyle.DropDown;
            owner.TextUpdate += delegate { ShowMatches(); };
            owner.Leave += Owner_Leave;
        }

        /// <summary>
        /// 代码表:选择框的列表项随之重填
        /// </summary>
        public DataTable Source
        {
            get { return _source; }
            set
            {
                _source = value;
                // PC_Name_FIELD receives the 'code name' text and PC_Value_FIELD receives the raw
                // code of each row.
                DataTable items = new DataTable();
                items.Columns.Add("PC_Name_FIELD");
                items.Columns.Add("PC_Value_FIELD");
                if (value != null)
                {
                    foreach (DataRow row in value.Rows)
                        items.Rows.Add(RowText(row), row[_codeCol]);
                }
                _owner.DataSource = items;
                // Filtering uses a separate DataView, so the table's DefaultView is left alone. A
                // null Source makes ShowMatches return at once.
                _view = value == null ? null : new DataView(value);
            }
        }

        /// <summary>
        /// 一行的显示:代码 名称
        /// </summary>
        private string RowText(DataRow row)
        {
            // Trim drops the trailing space when there is no name column. For example, code '8471'
            // alone gives '8471', and with a name it gives '8471 Computers'.
            return (Convert.ToString(row[_codeCol]) + " " + (_nameCol == null ? "" : Convert.ToString(row[_nameCol]))).Trim();
        }

        /// <summary>
        /// 列出代码以所录文字开头的行
        /// </summary>
        private void ShowMatches()
        {
            if (_source == null)
                return;
            string text = _owner.Text.Trim();
            // Escaping makes the typed text literal inside the LIKE filter. Quotes are doubled,
            // and [, % and * are wrapped in brackets; '[' is replaced first so the brackets added
            // afterwards are not escaped again. Typing 84% gives like '84[%]%', which matches
            // codes starting with '84%'. Empty text clears the filter and lists every row.
            _view.RowFilter = text.Length == 0 ? "" : string.Format("[{0}] like '{1}%'", _codeCol, text.Replace("'", "''").Replace("[", "[[]").Replace("%", "[%]").Replace("*", "[*]"));
            _list.BeginUpdate();
            _list.Items.Clear();
            _shown.Clear();
            foreach (DataRowView row in _view)
            {
                _shown.Add(row.Row);
                _list.Items.Add(RowText(row.Row));
            }
            _list.EndUpdate();
            // With no matching row the list is hidden rather than shown empty.
            if (_view.Count == 0)
            {
                Close();
                return;
            }
            Form form = _owner.FindForm();
            // A combo that is not yet on a form has nowhere to host the list, so nothing is shown.
            if (form == null)
                return;
            // The list joins the form's controls on first use and stays there afterwards.
            if (_list.Parent != form)
                form.Controls.Add(_list);
            // Converts the combo's bottom-left corner into form coordinates, so the list sits
            // right under the combo even inside nested containers.
            _list.Location = form.PointToClient(_owner.PointToScreen(new Point(0, _owner.Height)));
            _list.Visible = true;
            // Raises the list above sibling controls that would otherwise cover it.
            _list.BringToFront();
        }

        private void Close()
        {
            _list.Visible = false;
        }

        private void Choose(DataRow row)
        {
            Close();
            // Focus returns to the combo so the user can keep typing.
            _owner.SetValue(row[_codeCol]);
            _owner.Focus();
            OnResolved(row);
        }

        /// <summary>
        /// 按所录代码(或所选项)找到代码表中的行;单击下拉查找的一行时不在此处理
        /// </summary>
        private void Owner_Leave(object sender, EventArgs e)
        {
            // Clicking the list takes focus away from the combo before MouseClick fires. While the
            // cursor is over the visible list, this handler returns, so Choose handles the click
            // instead of resolving half-typed text.
            if (_list.Visible && _list.ClientRectangle.Contains(_list.PointToClient(Cursor.Position)))
                return;
            Close();
            // The selected item's value is used only when the text still equals that item's string
            // form. Otherwise the trimmed typed text is taken as the code.
            string code = _owner.SelectedIndex >= 0 && _owner.Text == _owner.Items[_owner.SelectedIndex].ToString()
                ? _owner.GetValue() : _owner.Text.Trim();
            DataRow found = null;
            // A missing table or an empty code leaves found null, which clears the combo.
            if (_source != null && code.Length > 0)
            {
                foreach (DataRow row in _source.Rows)
                {
                    // Stored codes are trimmed before comparison, so a stored 'A01 ' matches typed
                    // 'A01'. The comparison is case-sensitive.
                    if (Convert.ToString(row[_codeCol]).Trim() == code)
                    {
                        found = row;
                        break;
                    }
                }
            }
            if (found == null)
            {
                // No match clears both the value and the text, so an unknown code is not left in
                // the box.
                _owner.SetNull();
                _owner.Text = "";
            }
            else
                _owner.SetValue(found[_codeCol]);
            // Resolved is raised in both cases, with null when nothing matched.
            OnResolved(found);
        }

        private void OnResolved(DataRow row)
        {
            if (Resolved != null)
                Resolved(this, new ComboBoxResolvedEventArgs(row));
        }
    }

    public class ComboBoxResolvedEventArgs : EventArgs
    {
        public ComboBoxResolvedEventArgs(DataRow row)
        {
            Row = row;
        }

        /// <summary>找到的代码表行;没有这一代码时为 null</summary>
        public DataRow Row { get; private set; }
    }

    /// <summary>出口商品代码选择框(ComboBox_CKSPDM)的下拉查找</summary>
    public class ComboBox_CKSPDMShowAndHidden : ComboBoxShowAndHidden
    {
        public ComboBox_CKSPDMShowAndHidden(ComboBox owner) : base(owner, "spdm", null) { }
    }

    /// <summary>进区设备代码选择框(ComboBox_JQSDQDM)的下拉查找</summary>
    public class ComboBox_JQSDQDMShowAndHidden : ComboBoxShowAndHidden
    {
        public ComboBox_JQSDQDMShowAndHidden(ComboBox owner) : base(owner, "spdm", "spmc") { }
    }

    /// <summary>配置商品代码选择框(ComboBox_PZSPDM)的下拉查找</summary>
    public class ComboBox_PZSPDMShowAndHidden : ComboBoxShowAndHidden
    {
        public ComboBox_PZSPDMShowAndHidden(ComboBox owner) : base(owner, "spdm", "spmc") { }
    }
}
