namespace Base.Nurse.Report.Designer
{
	/// <summary>
	/// 直线的设计器: 与其他有边框元件相同(选中, 对齐网格, 拖动).
	/// </summary>
	internal class LineDesigner : jalmeDorShpaeDesigner
	{
		public LineDesigner()
		{
		}
	}
}
