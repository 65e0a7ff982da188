using System.Windows.Forms;

namespace jalmeDor.Base.Control
{
    /// <summary>
    /// 单元格上按下鼠标的参数: 鼠标位置(X, Y)及所在行列
    /// </summary>
    public class clsDGTextMousePressEventArgs : MouseEventArgs
    {
        public int m_intRowNumber;
        public int m_intColNumber;

        public clsDGTextMousePressEventArgs(MouseEventArgs p_objMouse, int p_intRowNumber, int p_intColNumber)
            : base(p_objMouse.Button, p_objMouse.Clicks, p_objMouse.X, p_objMouse.Y, p_objMouse.Delta)
        {
            m_intRowNumber = p_intRowNumber;
            m_intColNumber = p_intColNumber;
        }
    }
}
