// 设计时编辑数据网格各列的对话框. 175/047 共用 (见 DataSource/IDataSource.cs).
using System;
using System.Drawing;
using System.Windows.Forms;

#if NURSEREPORT
namespace Base.Nurse.Report.UI
#else
namespace talvaNex.UI
#endif
{
	/// <summary>
	/// 数据网格的列: 标题(Caption), 列名(Value), 表尾文本(Footer), 宽度(Width), 每行一列.
	/// </summary>
	public class DBGridColumns : Form
	{
		private DataGridView dgvColumns = new DataGridView();
		private Button btnOK = new Button();
		private Button btnCancel = new Button();

		public DBGridColumns()
		{
			this.Text = "网格列";
			this.StartPosition = FormStartPosition.CenterParent;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.ClientSize = new Size(480, 320);
			dgvColumns.SetBounds(8, 8, 464, 270);
			dgvColumns.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			dgvColumns.Columns.Add("Caption", "Caption");
			dgvColumns.Columns.Add("Value", "Value");
			dgvColumns.Columns.Add("Footer", "Footer");
			dgvColumns.Columns.Add("Width", "Width");
			btnOK.Text = "确定";
			btnOK.SetBounds(316, 286, 75, 25);
			btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			btnOK.DialogResult = DialogResult.OK;
			btnCancel.Text = "取消";
			btnCancel.SetBounds(397, 286, 75, 25);
			btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			btnCancel.DialogResult = DialogResult.Cancel;
			this.CancelButton = btnCancel;
			this.Controls.Add(dgvColumns);
			this.Controls.Add(btnOK);
			this.Controls.Add(btnCancel);
		}

		/// <summary>
		/// 编辑列. 确定时以表格中的行替换原来的列并返回 true; 宽度不是数字时取80.
		/// </summary>
		public static bool Execute(Component.DBGridColumns columns)
		{
			using (DBGridColumns form = new DBGridColumns())
			{
				foreach (Component.DBGridColumn c in columns)
					form.dgvColumns.Rows.Add(c.Caption, c.Value, c.Footer, c.Width.ToString());
				if (form.ShowDialog() != DialogResult.OK) return false;
				form.dgvColumns.EndEdit();
				columns.Clear();
				foreach (DataGridViewRow row in form.dgvColumns.Rows)
				{
					if (row.IsNewRow) continue;
					Component.DBGridColumn c = new Component.DBGridColumn();
					c.Caption = Convert.ToString(row.Cells[0].Value);
					c.Value = Convert.ToString(row.Cells[1].Value);
					c.Footer = Convert.ToString(row.Cells[2].Value);
					int width;
					c.Width = int.TryParse(Convert.ToString(row.Cells[3].Value), out width) ? width : 80;
					columns.Add(c);
				}
				return true;
			}
		}
	}
}
