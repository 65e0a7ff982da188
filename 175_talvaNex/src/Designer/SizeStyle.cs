// 设计时拖动选择框的哪一部分: 八个控制点之一, 整体移动, 或没有. 175/047 共用 (见 DataSource/IDataSource.cs).
#if NURSEREPORT
namespace Base.Nurse.Report.Designer
#else
namespace talvaNex.Designer
#endif
{
	internal enum SizeStyle
	{
		None,
		LeftTop,
		Top,
		RightTop,
		Right,
		RightBottom,
		Bottom,
		LeftBottom,
		Left,
		Move
	}
}
