using System.ComponentModel;

namespace jalmeDor.Ipd.Bed.Gui
{
    /// <summary>
    /// 带提示文字的检索文本框: Base.Control 的 UCTextBoxEx (自绘边框, 空文本时显示提示), 提示文字由 Placeholder 设置
    /// </summary>
    public class TextBoxPlaceholderEx : jalmeDor.Base.Control.UCTextBoxEx
    {
        [Description("文本为空时显示的提示文字"), Category("自定义")]
        public string Placeholder
        {
            get { return this.EmptyTextTip; }
            set { this.EmptyTextTip = value; }
        }
    }
}
