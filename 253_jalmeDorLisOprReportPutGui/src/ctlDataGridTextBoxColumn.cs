using System;
using System.Drawing;
using System.Windows.Forms;

namespace jalmeDor.Lis.Opr.ReportPut.Gui
{
    /// <summary>
    /// 单元格绘制参数: 处理函数可替换该行的背景/前景画刷
    /// </summary>
    public class clsColumnPaintEventArgs : EventArgs
    {
        /// <summary>
        /// 行号
        /// </summary>
        public int RowNum;
        /// <summary>
        /// 背景画刷
        /// </summary>
        public Brush BackBrush;
        /// <summary>
        /// 前景(文字)画刷
        /// </summary>
        public Brush ForeBrush;

        public clsColumnPaintEventArgs(int p_intRowNum, Brush p_objBackBrush, Brush p_objForeBrush)
        {
            RowNum = p_intRowNum;
            BackBrush = p_objBackBrush;
            ForeBrush = p_objForeBrush;
        }
    }

    public delegate void dlgColumnPaintEventHandler(object p_objSender, clsColumnPaintEventArgs e);

    /// <summary>
    /// DataGrid 文本列: 绘制每个单元格前触发 evtColumnPaintEvent, 由处理函数决定该行的颜色
    /// </summary>
    public class ctlDataGridTextBoxColumn : DataGridTextBoxColumn
    {
        /// <summary>
        /// 单元格绘制事件
        /// </summary>
        public event dlgColumnPaintEventHandler evtColumnPaintEvent;

        protected override void Paint(Graphics g, Rectangle bounds, CurrencyManager source, int rowNum, Brush backBrush, Brush foreBrush, bool alignToRight)
        {
            if (evtColumnPaintEvent != null)
            {
                clsColumnPaintEventArgs objArgs = new clsColumnPaintEventArgs(rowNum, backBrush, foreBrush);
                evtColumnPaintEvent(this, objArgs);
                backBrush = objArgs.BackBrush;
                foreBrush = objArgs.ForeBrush;
            }
            base.Paint(g, bounds, source, rowNum, backBrush, foreBrush, alignToRight);
        }
    }
}
