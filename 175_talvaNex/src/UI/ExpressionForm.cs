// 设计时编辑表达式的对话框 (表达式标签, 条形码, 富文本, 年龄, 分组条件). 175/047 共用 (见 DataSource/IDataSource.cs).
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
	/// 表达式是一段 C# 表达式. 左边的树列出可以引用的名称: 数据表的列(表名.列名), 报表变量,
	/// 以及 PageNumber, PageCount; 双击名称插入到光标处.
	/// </summary>
	public class ExpressionForm : Form
	{
		private TreeView tvNames = new TreeView();
		private TextBox txtExpression = new TextBox();
		private Button btnOK = new Button();
		private Button btnCancel = new Button();

		public ExpressionForm()
		{
			this.Text = "表达式";
			this.FormBorderStyle = FormBorderStyle.Sizable;
			this.StartPosition = FormStartPosition.CenterParent;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.ClientSize = new Size(560, 360);

			tvNames.SetBounds(8, 8, 200, 310);
			tvNames.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
			tvNames.DoubleClick += new EventHandler(tvNames_DoubleClick);
			txtExpression.Multiline = true;
			txtExpression.ScrollBars = ScrollBars.Both;
			txtExpression.AcceptsReturn = true;
			txtExpression.Font = new Font("Courier New", 10f);
			txtExpression.SetBounds(216, 8, 336, 310);
			txtExpression.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			btnOK.Text = "确定";
			btnOK.SetBounds(396, 326, 75, 25);
			btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			btnOK.DialogResult = DialogResult.OK;
			btnCancel.Text = "取消";
			btnCancel.SetBounds(477, 326, 75, 25);
			btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			btnCancel.DialogResult = DialogResult.Cancel;
			this.CancelButton = btnCancel;
			this.Controls.Add(tvNames);
			this.Controls.Add(txtExpression);
			this.Controls.Add(btnOK);
			this.Controls.Add(btnCancel);
		}

		private void FillNames(Report report)
		{
			TreeNode system = new TreeNode("System");
			system.Nodes.Add(new TreeNode("PageNumber"));
			system.Nodes.Add(new TreeNode("PageCount"));
			tvNames.Nodes.Add(system);
			if (report == null) return;
			TreeNode variants = new TreeNode("Variants");
			foreach (Variant v in report.Variants)
				variants.Nodes.Add(new TreeNode(v.Name));
			tvNames.Nodes.Add(variants);
			IDataSource ds = report.DataSource;
			for (int i = 0; i < ds.TableCount(); i++)
			{
				IDataTable table = ds.Table(i);
				TreeNode tn = new TreeNode(table.TableName());
				for (int j = 0; j < table.Columns().Count(); j++)
				{
					TreeNode cn = new TreeNode(table.Columns().Column(j).ColumnName());
					cn.Tag = table.TableName() + "." + table.Columns().Column(j).ColumnName();
					tn.Nodes.Add(cn);
				}
				tvNames.Nodes.Add(tn);
			}
		}

		private void tvNames_DoubleClick(object sender, EventArgs e)
		{
			TreeNode node = tvNames.SelectedNode;
			if (node == null || node.Nodes.Count > 0) return;
			string text = node.Tag is string ? (string)node.Tag : node.Text;
			txtExpression.SelectedText = text;
			txtExpression.Focus();
		}

		/// <summary>
		/// 编辑表达式. 确定时 expression 为新表达式并返回 true, 取消时不变.
		/// </summary>
		public static bool Execute(ref string expression, Report report)
		{
			using (ExpressionForm form = new ExpressionForm())
			{
				form.FillNames(report);
				form.txtExpression.Text = expression == null ? "" : expression;
				if (form.ShowDialog() == DialogResult.OK)
				{
					expression = form.txtExpression.Text;
					return true;
				}
			}
			return false;
		}
	}
}
