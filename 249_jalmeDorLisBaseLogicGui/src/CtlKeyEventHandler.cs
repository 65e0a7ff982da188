using System.Windows.Forms;
namespace jalmeDor.Lis.Base.Logic.Gui
{
    /// <summary>
    /// 实现了控件回车事件后，向下一个控件移动焦点
    /// </summary>
    public delegate void CtlKeyEventHandler(object sender, KeyEventArgs e);
}
