using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Base.Nurse.Report.Designer.UI
{
	/// <summary>
	/// 报表的 SQL 脚本: 每行一个数据表名(TableName)与它的查询(Sql, 参数以 ? 按顺序占位).
	/// 保存为带结构的 DataTable XML 放在报表的 SqlScript 中, 报表服务据此取数据.
	/// </summary>
	public class SqlForm : Form
	{
		private DataGridView dgvSql = new DataGridView();
		private Button btnOK = new Button();
		private Button btnCancel = new Button();
		private DataTable fTable = null;

		/// <summary>
		/// SqlScript 表的名称与列名.
		/// </summary>
		public const string c_strTableName = "SqlScript";
		public const string c_strTableNameColumn = "TableName";
		public const string c_strSqlColumn = "Sql";

		public SqlForm()
		{
			this.Text = "SqlScript";
			this.StartPosition = FormStartPosition.CenterParent;
			this.ShowInTaskbar = false;
			this.MinimizeBox = false;
			this.ClientSize = new Size(720, 420);
			dgvSql.SetBounds(8, 8, 704, 370);
			dgvSql.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			dgvSql.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
			btnOK.Text = "确定";
			btnOK.SetBounds(556, 386, 75, 25);
			btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			btnOK.DialogResult = DialogResult.OK;
			btnCancel.Text = "取消";
			btnCancel.SetBounds(637, 386, 75, 25);
			btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			btnCancel.DialogResult = DialogResult.Cancel;
			this.CancelButton = btnCancel;
			this.Controls.Add(dgvSql);
			this.Controls.Add(btnOK);
			this.Controls.Add(btnCancel);
		}

		/// <summary>
		/// 读 SqlScript 文本成表; 空文本或格式不对时为空表.
		/// </summary>
		public static DataTable ReadScript(string script)
		{
			DataTable table = new DataTable(c_strTableName);
			if (script != null && script.Trim() != "")
			{
				try
				{
					table.ReadXml(new StringReader(script));
				}
				catch (Exception)
				{
					table = new DataTable(c_strTableName);
				}
			}
			if (!table.Columns.Contains(c_strTableNameColumn)) table.Columns.Add(c_strTableNameColumn, typeof(string));
			if (!table.Columns.Contains(c_strSqlColumn)) table.Columns.Add(c_strSqlColumn, typeof(string));
			return table;
		}

		/// <summary>
		/// 表写成 SqlScript 文本(带结构, 以便 DataTable.ReadXml 读回).
		/// </summary>
		public static string WriteScript(DataTable table)
		{
			StringWriter writer = new StringWriter();
			table.WriteXml(writer, XmlWriteMode.WriteSchema);
			return writer.ToString();
		}

		/// <summary>
		/// 编辑报表的 SqlScript, 确定时写回并返回 true.
		/// </summary>
		public static bool Execute(Report report)
		{
			using (SqlForm form = new SqlForm())
			{
				form.fTable = ReadScript(report.SqlScript);
				form.dgvSql.DataSource = form.fTable;
				if (form.dgvSql.Columns.Contains(c_strSqlColumn))
				{
					form.dgvSql.Columns[c_strSqlColumn].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
					form.dgvSql.Columns[c_strSqlColumn].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
				}
				if (form.ShowDialog() != DialogResult.OK) return false;
				form.dgvSql.EndEdit();
				form.fTable.AcceptChanges();
				report.SqlScript = WriteScript(form.fTable);
				return true;
			}
		}
	}
}
