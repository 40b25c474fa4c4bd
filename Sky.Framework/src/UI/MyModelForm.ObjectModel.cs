using System;
using System.Windows.Forms;
using Sky.Framework.ORMap;

namespace Sky.Framework.UI
{
	/// <summary>
	/// 模式窗体类:与设置模型绑定的窗体。控件的 Tag 为设置项名(文本框),
	/// 或"设置项名=值"(单选按钮:模型中此项为该值时选中)
	/// </summary>
	public partial class MyModelForm
	{
		/// <summary>窗体绑定的模型,窗体载入时由 LoadObjectModel 取得</summary>
		protected ObjectModel Model { get; private set; }

		/// <summary>窗体绑定的模型;没有模型时为 null</summary>
		protected virtual ObjectModel LoadObjectModel()
		{
			return null;
		}

		protected override void OnLoad(EventArgs e)
		{
			Model = LoadObjectModel();
			if (Model != null)
				BindModel(Controls, false);
			base.OnLoad(e);
		}

		/// <summary>把控件的输入写回模型并保存</summary>
		protected void SaveObjectModel()
		{
			BindModel(Controls, true);
			Model.Save();
		}

		private void BindModel(Control.ControlCollection controls, bool toModel)
		{
			foreach (Control c in controls)
			{
				string tag = c.Tag as string;
				if (!string.IsNullOrEmpty(tag))
				{
					string[] pair = tag.Split('=');
					RadioButton radio = c as RadioButton;
					if (radio != null && pair.Length == 2)
					{
						if (!toModel)
							radio.Checked = Model[pair[0]] == pair[1];
						else if (radio.Checked)
							Model[pair[0]] = pair[1];
					}
					else if (c is TextBox)
					{
						if (toModel)
							Model[tag] = c.Text;
						else
							c.Text = Model[tag];
					}
				}
				BindModel(c.Controls, toModel);
			}
		}
	}
}
