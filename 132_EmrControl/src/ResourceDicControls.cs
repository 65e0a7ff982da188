namespace EmrControl
{
    /// <summary>
    /// 多列下拉框: 即 Base.ResourceDic.MutiColunmComboBox (样式见 Base.ResourceDic 的 Themes/Generic.xaml),
    /// 供以 EmrControl 命名空间引用它的界面使用。
    /// </summary>
    public class MutiColunmComboBox : Base.ResourceDic.MutiColunmComboBox
    {
    }

    /// <summary>
    /// 忙碌提示: 即 Base.ResourceDic.BusyIndicator, 供以 EmrControl 命名空间引用它的界面使用。
    /// </summary>
    public class BusyIndicator : Base.ResourceDic.BusyIndicator
    {
    }
}
