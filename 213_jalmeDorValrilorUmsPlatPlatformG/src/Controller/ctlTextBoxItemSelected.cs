namespace jalmeDor.Valrilor.UmsPlatPlatform.Gui.Controller
{
    /// <summary>
    /// 下拉检索文本框: 029 Base.Control 的 ctlTextBoxItemSelected, 加一个附加标记 Tag2
    /// (报表条件控件放条件名称, 打印/传参时读回)
    /// </summary>
    public class ctlTextBoxItemSelected : jalmeDor.Base.Control.ctlTextBoxItemSelected
    {
        /// <summary>
        /// 附加标记
        /// </summary>
        public object Tag2 { get; set; }
    }
}
