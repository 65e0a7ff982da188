namespace jalmeDor.Med.Store.Rpt.Custom.Gui
{
    /// <summary>
	/// 类名：LocateMedicine
	/// 描述：药品定位委托
	/// </summary>
	public delegate void LocateMedicine(string p_strMedicineName, short p_intDirection);
}
