namespace jalmeDor.Base.Global.Info
{
    /// <summary>
    /// 院友名牌控件(ExtendCardSupporter)相對於院友名牌TextBox的顯示位置
    /// Read by clsPatientExtendCard.SetupExtendCardSupporter; a value it does not list gets the
    /// Left layout.
    /// </summary>
    public enum EnmExtendCardDefaultLocation
    {
        Left,
        Top,
        Right,
        Buttom,
        TopLeft,
        挂号界面
    }
}
