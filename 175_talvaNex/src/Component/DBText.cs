// 数据字段: 打印数据表当前行的一个列值. 175/047 共用 (见 DataSource/IDataSource.cs).
using System;
using System.ComponentModel;
using System.Drawing;
#if NURSEREPORT
using RD = Base.Nurse.Report.Designer;
using Base.Nurse.Report.DataSource;
#else
using RD = talvaNex.Designer;
using talvaNex.DataSource;
#endif

#if NURSEREPORT
namespace Base.Nurse.Report.Component
#else
namespace talvaNex.Component
#endif
{
	/// <summary>
	/// 数据字段: 设计时显示 [表名.列名], 打印时打印该列在数据表当前行的值.
	/// </summary>
	[Description("String.DBText")]
	[Designer(typeof(RD.DBTextDesigner))]
	public class DBText : TextShape
	{
		private IColumn fColumn = null;

		public DBText()
			: base()
		{
			this.DrawLeftBorder = false;
			this.DrawTopBorder = false;
			this.DrawRightBorder = false;
			this.DrawBottomBorder = false;
			this.ShowText = "DBText";
		}

		/// <summary>
		/// 绑定的数据列.
		/// </summary>
		[Browsable(false)]
		public IColumn Column
		{
			get { return fColumn; }
			set
			{
				fColumn = value;
				if (value == null)
					this.ShowText = "DBText";
				else
					this.ShowText = "[" + value.DataTable().TableName() + "." + value.ColumnName() + "]";
			}
		}

		public override string PrintText
		{
			get { return ColumnText(fColumn); }
		}

		/// <summary>
		/// 列在其数据表当前行的值的文本, DBNull 与没有列时为空串.
		/// </summary>
		internal static string ColumnText(IColumn column)
		{
			if (column == null || column.DataTable() == null) return "";
			object v = column.DataTable().DataValue(column.ColumnName());
			if (v == null || v is DBNull) return "";
			return v.ToString();
		}
	}
}
