namespace Base.Nurse.Report.Designer
{
	/// <summary>
	/// 设计窗口请求宿主处理报表(新建, 保存, 另存, 打开).
	/// </summary>
	public delegate void ReportEventHandler(Report report);
}
