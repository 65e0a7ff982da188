namespace Base.Nurse.Report.Component
{
	/// <summary>
	/// 直线的样式, 由两端点决定 (Line.getLineStyle): 水平, '/' 斜线, 垂直, '\' 斜线.
	/// </summary>
	public enum StyleLine
	{
		StraightLine,
		ForwardSlash,
		VerticalLine,
		Backslash
	}
}
