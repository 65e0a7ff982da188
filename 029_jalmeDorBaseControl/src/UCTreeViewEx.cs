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

        /// <summary>
        /// 节点按默认样式绘制(设计器设的自绘模式没有绘制事件)
        /// </summary>
        protected override void OnHandleCreated(System.EventArgs e)
        {
            this.DrawMode = TreeViewDrawMode.Normal;
            base.OnHandleCreated(e);
        }
    }
}
