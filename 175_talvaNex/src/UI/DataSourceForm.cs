// 设计时选择数据表的对话框 (数据带区, 数据网格). 175/047 共用 (见 DataSource/IDataSource.cs).
using System;
using System.Drawing;
using System.Windows.Forms;
#if NURSEREPORT
using Base.Nurse.Report.DataSource;
#else
using talvaNex.DataSource;
#endif

#if NURSEREPORT
namespace Base.Nurse.Report.UI
#else
namespace talvaNex.UI
#endif
{
	/// <summary>
	/// 选择数据源中的一个数据表, 第一项"(无)"表示不绑定.
	/// </summary>
	public class DataSourceForm : Form
	{
		private ListBox lbTables = new ListBox();
		private Button btnOK = new Button();
		private Button btnCancel = new Button();

		public DataSourceForm()
		{
			this.Text = "选择数据表";
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.StartPosition = FormStartPosition.CenterParent;
			this.MinimizeBox = false;
			this.MaximizeBox = false;
			this.ShowInTaskbar = false;
			this.ClientSize = new Size(260, 300);
			lbTables.SetBounds(8, 8, 244, 250);
			lbTables.DoubleClick += new EventHandler(lbTables_DoubleClick);
			btnOK.Text = "确定";
			btnOK.SetBounds(96, 266, 75, 25);
			btnOK.DialogResult = DialogResult.OK;
			btnCancel.Text = "取消";
			btnCancel.SetBounds(177, 266, 75, 25);
			btnCancel.DialogResult = DialogResult.Cancel;
			this.AcceptButton = btnOK;
			this.CancelButton = btnCancel;
			this.Controls.Add(lbTables);
			this.Controls.Add(btnOK);
			this.Controls.Add(btnCancel);
		}

		private void lbTables_DoubleClick(object sender, EventArgs e)
		{
			if (lbTables.SelectedIndex >= 0) this.DialogResult = DialogResult.OK;
		}

		/// <summary>
		/// 选择数据表. 确定时返回 true, dataTable 为所选的表(选"(无)"时为null).
		/// </summary>
		public static bool Execute(IDataSource dataSource, IDataTable current, out IDataTable dataTable)
		{
			dataTable = current;
			using (DataSourceForm form = new DataSourceForm())
			{
				form.lbTables.Items.Add("(无)");
				form.lbTables.SelectedIndex = 0;
				if (dataSource != null)
				{
					for (int i = 0; i < dataSource.TableCount(); i++)
					{
						string name = dataSource.Table(i).TableName();
						form.lbTables.Items.Add(name);
						if (current != null && current.TableName() == name) form.lbTables.SelectedIndex = form.lbTables.Items.Count - 1;
					}
				}
				if (form.ShowDialog() == DialogResult.OK && form.lbTables.SelectedIndex >= 0)
				{
					dataTable = form.lbTables.SelectedIndex == 0 ? null : dataSource.Table(form.lbTables.SelectedItem.ToString());
					return true;
				}
			}
			return false;
		}
	}
}
