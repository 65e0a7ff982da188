namespace jalmeDor.Base.Global.Info
{
	/// <summary>
	/// 用于标识显示磁性工具窗体的位置
	/// </summary>
	public enum MagneticPosition:int
	{
		/// <summary>
		/// 左侧窗口
		/// </summary>
		Left = 0,

		/// <summary>
		/// 顶部窗口
		/// </summary>
		Top,
			/// <summary>
			/// 右侧窗口
			/// </summary>
		Right,
			/// <summary>
			/// 底部窗口
			/// </summary>
		Bottom,
	}
}
