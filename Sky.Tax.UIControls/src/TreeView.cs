/*
 * Builds a flat tree from a DataTable: assigning DataSource clears the nodes, adds one top-level
 * node per row, then applies the expand options. The column names and expand flags are read only
 * during that rebuild. They must therefore be set before DataSource, and a later change takes
 * effect only when DataSource is assigned again.
 */
using System.Windows.Forms;
using System.Data;

namespace Sky.Tax.UIControls
{
    public class TreeView : System.Windows.Forms.TreeView
    {
        private bool _autoExpandAll;
        private bool _autoExpandFirstLay;
        private string _columnName;
        private string _columnText;
        private string _columnTag;
        private string _columnIcon;
        private DataTable _dataSource;

        static TreeView()
        {
            ElberexCopyRight.Startup();
        }

        /// <summary>
        /// 获取/设置是否默认展开所有结点
        /// </summary>
        public bool AutoExpandAll
        {
            get { return _autoExpandAll; }
            set { _autoExpandAll = value; }
        }

        /// <summary>
        /// 获取/设置是否默认展开所有的第一级结点
        /// </summary>
        public bool AutoExpandFirstLay
        {
            get { return _autoExpandFirstLay; }
            set { _autoExpandFirstLay = value; }
        }

        /// <summary>
        /// 获取或设置数据库字段名。
        /// </summary>
        public string ColumnName
        {
            get { return this._columnName; }
            set { this._columnName = value; }
        }

        /// <summary>
        /// 获取/设置在树结点显示的数据表列名
        /// </summary>
        public string ColumnText
        {
            get
            {
                // Only a null ColumnText falls back to ColumnName, not an empty one. Example:
                // ColumnName "code" with ColumnText unset shows the code column.
                return (this._columnText == null) ? this._columnName : this._columnText;
            }
            set { this._columnText = value; }
        }

        /// <summary>
        /// 获取/设置结点引用的数据表字段名
        /// </summary>
        public string ColumnTag
        {
            get { return this._columnTag; }
            set { this._columnTag = value; }
        }

        /// <summary>
        /// 获取/设置结点显示的图标
        /// </summary>
        public string ColumnIcon
        {
            get { return this._columnIcon; }
            set { this._columnIcon = value; }
        }

        /// <summary>
        /// 获取或设置数据源对象。
        /// </summary>
        public DataTable DataSource
        {
            get { return this._dataSource; }
            set
            {
                this._dataSource = value;
                // Every assignment rebuilds the tree; assigning null leaves it empty.
                FillNodes();
            }
        }

        /// <summary>
        /// 数据源的每一行为一个结点:文字取 ColumnText 列,Tag 取 ColumnTag 列(没有时为该行),图标取 ColumnIcon 列
        /// </summary>
        private void FillNodes()
        {
            // BeginUpdate and EndUpdate hold off repainting while all the nodes are replaced.
            BeginUpdate();
            Nodes.Clear();
            // Without a source or a text column no nodes are added, but the expand step still
            // runs.
            if (_dataSource != null && !string.IsNullOrEmpty(ColumnText))
            {
                foreach (DataRow row in _dataSource.Rows)
                {
                    TreeNode node = Nodes.Add(System.Convert.ToString(row[ColumnText]));
                    // Example: with ColumnTag empty, node.Tag is the DataRow itself; with
                    // ColumnTag "id", it is that row's id value.
                    node.Tag = string.IsNullOrEmpty(_columnTag) ? (object)row : row[_columnTag];
                    // The icon column's text becomes both the normal and the selected image key,
                    // which are looked up in the tree's ImageList.
                    if (!string.IsNullOrEmpty(_columnIcon))
                        node.ImageKey = node.SelectedImageKey = System.Convert.ToString(row[_columnIcon]);
                }
            }
            // ExpandAll takes precedence; first-level expansion applies only when it is off.
            if (_autoExpandAll)
                ExpandAll();
            else if (_autoExpandFirstLay)
            {
                foreach (TreeNode node in Nodes)
                    node.Expand();
            }
            EndUpdate();
        }
    }
}
