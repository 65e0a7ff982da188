// 子页的设计器: 双击打开子页. 175/047 共用 (见 DataSource/IDataSource.cs).
using System;
using System.ComponentModel;
using System.ComponentModel.Design;

#if NURSEREPORT
namespace Base.Nurse.Report.Designer
#else
namespace talvaNex.Designer
#endif
{
	internal class SubPageDesigner : jalmeDorShpaeDesigner
	{
		public SubPageDesigner()
		{
		}

		/// <summary>
		/// 双击时引发子页的 OnDesigner, 由设计窗口打开或新建子页.
		/// </summary>
		public override void DoDefaultAction()
		{
			Component.SubPage sub = this.Component as Component.SubPage;
			if (sub != null) sub.Designer();
		}
	}
}
