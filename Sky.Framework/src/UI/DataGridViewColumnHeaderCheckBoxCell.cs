/*
 * DataGridView column header cell that carries a check box. It stores the box's alignment, checked
 * state, size, location and region, and declares a CheckBoxClicked event with a matching handler
 * field.
 */
using System.Windows.Forms;
using System.Drawing;
#pragma warning disable 1591
namespace Sky.Framework.UI
{
	/// <summary>
	/// 表格复选框单元
	/// </summary>
	public class DataGridViewColumnHeaderCheckBoxCell : DataGridViewColumnHeaderCell
	{

		bool _checked;
		
		Size _checkBoxSize;
		Point _checkBoxLocation;
		Rectangle _checkBoxRegion;
		Point _cellLocation;
		HorizontalAlignment _checkBoxAlignment;
		
		DataGridViewCheckBoxHeaderCellEvenHandler _checkBoxClickedHandler;
        public event DataGridViewCheckBoxHeaderCellEvenHandler CheckBoxClicked;

		public HorizontalAlignment CheckBoxAlignment
		{
			get;	set;
		}
		public bool Checked
		{
			get;set;
		}
		System.Windows.Forms.VisualStyles.CheckBoxState CheckBoxState
		{
			get;
		}
		
		static DataGridViewColumnHeaderCheckBoxCell()
		{
			ElberexCopyRight.Startup();
			
		}
		
		
	}
		
}
