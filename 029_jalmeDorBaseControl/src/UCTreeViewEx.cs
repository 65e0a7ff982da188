using System.Windows.Forms;

namespace jalmeDor.Base.Control
{
    /// <summary>
    /// 树控件(极简风格): 双缓冲绘制, 展开折叠时不闪烁
    /// </summary>
    public class UCTreeViewEx : TreeView
    {
        public UCTreeViewEx()
        {
            this.DoubleBuffered = true;
        }
    }
}
