// 数据带区: 对数据表的每一行打印一次 (主, 明细, 子明细数据带区的基类). 175/047 共用 (见 DataSource/IDataSource.cs).
using System;
using System.ComponentModel;
#if NURSEREPORT
using RD = Base.Nurse.Report.Designer;
using Base.Nurse.Report.DataSource;
#else
using RD = talvaNex.Designer;
using talvaNex.DataSource;
#endif

#if NURSEREPORT
namespace Base.Nurse.Report.Component.Bands
#else
namespace talvaNex.Component.Bands
#endif
{
	/// <summary>
	/// 数据带区: DataTable 为空时只打印一次.
	/// </summary>
	[Designer(typeof(RD.DataBandDesigner))]
	public abstract class DataBand : Band
	{
		private IDataTable fDataTable = null;

		protected DataBand()
			: base()
		{
		}

		/// <summary>
		/// 逐行打印的数据表.
		/// </summary>
		[Browsable(false)]
		public IDataTable DataTable
		{
			get { return fDataTable; }
			set
			{
				fDataTable = value;
				Invalidate();
			}
		}

		/// <summary>
		/// 数据表名称, 保存报表时以它保存 DataTable; 设置时在报表的数据源中按名称查找.
		/// </summary>
		[Browsable(false)]
		public string DataTableName
		{
			get { return fDataTable == null ? "" : fDataTable.TableName(); }
			set
			{
				if (value == null || value == "" || this.Report == null)
					this.DataTable = null;
				else
					this.DataTable = this.Report.DataSource.Table(value);
			}
		}
	}
}
