// 数据带区的设计器: 选择逐行打印的数据表. 175/047 共用 (见 DataSource/IDataSource.cs).
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
#if NURSEREPORT
using Base.Nurse.Report.DataSource;
using Base.Nurse.Report.Component.Bands;
#else
using talvaNex.DataSource;
using talvaNex.Component.Bands;
#endif

#if NURSEREPORT
namespace Base.Nurse.Report.Designer
#else
namespace talvaNex.Designer
#endif
{
	internal class DataBandDesigner : BandDesigner
	{
		public DataBandDesigner()
		{
		}

		public override DesignerVerbCollection Verbs
		{
			get
			{
				DesignerVerbCollection verbs = new DesignerVerbCollection();
				verbs.Add(new DesignerVerb(Language.GetString("Menu.Properties"), new EventHandler(VerbProperties)));
				return verbs;
			}
		}

		/// <summary>
		/// 选择数据表, 带区标题随之显示表名.
		/// </summary>
		private void VerbProperties(object sender, EventArgs e)
		{
			DataBand band = this.Band as DataBand;
			if (band == null || band.Report == null) return;
			IDataTable table;
			if (UI.DataSourceForm.Execute(band.Report.DataSource, band.DataTable, out table))
			{
				band.DataTable = table;
				band.Invalidate();
			}
		}

		public override void DoDefaultAction()
		{
			VerbProperties(this, EventArgs.Empty);
		}
	}
}
