// 设计时选择数据列的对话框. 175/047 共用 (见 DataSource/IDataSource.cs).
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
	/// 选择一个数据列: 树的第一层为报表数据源中的表, 第二层为表的列.
	/// </summary>
	public class SelectFieldForm : Form
	{
		private TreeView tvFields = new TreeView();
		private Button btnOK = new Button();
		private Button btnCancel = new Button();

		public SelectFieldForm()
		{
			this.Text = "选择字段";
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.StartPosition = FormStartPosition.CenterParent;
			this.MinimizeBox = false;
			this.MaximizeBox = false;
			this.ShowInTaskbar = false;
			this.ClientSize = new Size(300, 380);

			tvFields.SetBounds(8, 8, 284, 326);
			tvFields.HideSelection = false;
			tvFields.DoubleClick += new EventHandler(tvFields_DoubleClick);
			btnOK.Text = "确定";
			btnOK.SetBounds(136, 344, 75, 25);
			btnOK.Click += new EventHandler(btnOK_Click);
			btnCancel.Text = "取消";
			btnCancel.SetBounds(217, 344, 75, 25);
			btnCancel.DialogResult = DialogResult.Cancel;
			this.AcceptButton = btnOK;
			this.CancelButton = btnCancel;
			this.Controls.Add(tvFields);
			this.Controls.Add(btnOK);
			this.Controls.Add(btnCancel);
		}

		/// <summary>
		/// 列出数据源的表和列, 选中当前的列.
		/// </summary>
		internal static void FillTree(TreeView tree, IDataSource dataSource, IColumn current)
		{
			tree.Nodes.Clear();
			if (dataSource == null) return;
			for (int i = 0; i < dataSource.TableCount(); i++)
			{
				IDataTable table = dataSource.Table(i);
				TreeNode tn = new TreeNode(table.TableName());
				tn.Tag = table;
				tree.Nodes.Add(tn);
				for (int j = 0; j < table.Columns().Count(); j++)
				{
					IColumn column = table.Columns().Column(j);
					TreeNode cn = new TreeNode(column.ColumnName());
					cn.Tag = column;
					tn.Nodes.Add(cn);
					if (current != null && current.DataTable() != null
						&& current.DataTable().TableName() == table.TableName() && current.ColumnName() == column.ColumnName())
					{
						tree.SelectedNode = cn;
					}
				}
			}
		}

		private void tvFields_DoubleClick(object sender, EventArgs e)
		{
			if (tvFields.SelectedNode != null && tvFields.SelectedNode.Tag is IColumn)
				btnOK_Click(sender, e);
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			if (tvFields.SelectedNode == null || !(tvFields.SelectedNode.Tag is IColumn))
			{
				MessageBox.Show(this, "请选择一个字段.", this.Text);
				return;
			}
			this.DialogResult = DialogResult.OK;
		}

		/// <summary>
		/// 选择数据列. 确定时返回 true, column 为所选的列; 取消时 column 为原来的列.
		/// </summary>
		public static bool Execute(Report report, IColumn current, out IColumn column)
		{
			column = current;
			using (SelectFieldForm form = new SelectFieldForm())
			{
				FillTree(form.tvFields, report == null ? null : report.DataSource, current);
				form.tvFields.ExpandAll();
				if (form.ShowDialog() == DialogResult.OK)
				{
					column = (IColumn)form.tvFields.SelectedNode.Tag;
					return true;
				}
			}
			return false;
		}
	}
}
