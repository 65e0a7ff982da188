// 设计时选择同一数据表中多个数据列的对话框 (图表的 Y 轴). 175/047 共用 (见 DataSource/IDataSource.cs).
using System;
using System.Collections;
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
	/// 先选数据表(给定了表时只能用该表), 再勾选其中的列.
	/// </summary>
	public class SelectFieldsForm : Form
	{
		private ComboBox cbTables = new ComboBox();
		private CheckedListBox clbColumns = new CheckedListBox();
		private Button btnOK = new Button();
		private Button btnCancel = new Button();
		private IDataSource fDataSource = null;

		public SelectFieldsForm()
		{
			this.Text = "选择字段";
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.StartPosition = FormStartPosition.CenterParent;
			this.MinimizeBox = false;
			this.MaximizeBox = false;
			this.ShowInTaskbar = false;
			this.ClientSize = new Size(300, 380);

			cbTables.DropDownStyle = ComboBoxStyle.DropDownList;
			cbTables.SetBounds(8, 8, 284, 21);
			cbTables.SelectedIndexChanged += new EventHandler(cbTables_SelectedIndexChanged);
			clbColumns.SetBounds(8, 36, 284, 298);
			clbColumns.CheckOnClick = true;
			btnOK.Text = "确定";
			btnOK.SetBounds(136, 344, 75, 25);
			btnOK.DialogResult = DialogResult.OK;
			btnCancel.Text = "取消";
			btnCancel.SetBounds(217, 344, 75, 25);
			btnCancel.DialogResult = DialogResult.Cancel;
			this.AcceptButton = btnOK;
			this.CancelButton = btnCancel;
			this.Controls.Add(cbTables);
			this.Controls.Add(clbColumns);
			this.Controls.Add(btnOK);
			this.Controls.Add(btnCancel);
		}

		private IDataTable SelectedTable
		{
			get { return cbTables.SelectedItem == null ? null : fDataSource.Table(cbTables.SelectedItem.ToString()); }
		}

		private void cbTables_SelectedIndexChanged(object sender, EventArgs e)
		{
			clbColumns.Items.Clear();
			IDataTable table = SelectedTable;
			if (table == null) return;
			for (int j = 0; j < table.Columns().Count(); j++)
				clbColumns.Items.Add(table.Columns().Column(j).ColumnName());
		}

		/// <summary>
		/// 选择数据列. 确定时返回 true, columns 为勾选的列(IColumn), dataTable 为它们所在的表.
		/// </summary>
		public static bool Execute(Report report, ArrayList current, IDataTable table, out ArrayList columns, out IDataTable dataTable)
		{
			columns = current;
			dataTable = table;
			if (report == null) return false;
			using (SelectFieldsForm form = new SelectFieldsForm())
			{
				form.fDataSource = report.DataSource;
				for (int i = 0; i < report.DataSource.TableCount(); i++)
				{
					string name = report.DataSource.Table(i).TableName();
					if (table == null || table.TableName() == name)
						form.cbTables.Items.Add(name);
				}
				// 当前的列所在的表优先.
				string selected = table != null ? table.TableName() : null;
				if (selected == null && current != null && current.Count > 0 && current[0] is IColumn && ((IColumn)current[0]).DataTable() != null)
					selected = ((IColumn)current[0]).DataTable().TableName();
				if (selected != null) form.cbTables.SelectedItem = selected;
				if (form.cbTables.SelectedIndex < 0 && form.cbTables.Items.Count > 0) form.cbTables.SelectedIndex = 0;
				if (current != null)
				{
					foreach (object o in current)
					{
						if (!(o is IColumn)) continue;
						int index = form.clbColumns.Items.IndexOf(((IColumn)o).ColumnName());
						if (index >= 0) form.clbColumns.SetItemChecked(index, true);
					}
				}
				if (form.ShowDialog() == DialogResult.OK && form.SelectedTable != null)
				{
					dataTable = form.SelectedTable;
					columns = new ArrayList();
					foreach (object name in form.clbColumns.CheckedItems)
					{
						IColumn column = dataTable.Columns().Column(name.ToString());
						if (column != null) columns.Add(column);
					}
					return true;
				}
			}
			return false;
		}
	}
}
