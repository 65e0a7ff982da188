// 标签的设计器: 与其他有边框元件相同(选中, 对齐网格, 拖动). 175/047 共用 (见 DataSource/IDataSource.cs).
#if NURSEREPORT
namespace Base.Nurse.Report.Designer
#else
namespace talvaNex.Designer
#endif
{
	internal class LabelDesigner : jalmeDorShpaeDesigner
	{
		public LabelDesigner()
		{
		}
	}
}
