using System;
using System.Windows.Forms;
using Sybase.DataWindow;

namespace jalmeDor.Pub.PrintPreview
{
    /// <summary>
    /// 数据窗打印预览(可调显示比例)：打印时若调用者给了打印方法，则把所选比例(字串)交给它打印，
    /// 否则直接打印数据窗
    /// </summary>
    public class DWPrintPreview : frmPrintDialog
    {
        private readonly Action<string> m_actPrint;

        public DWPrintPreview(DataWindowControl p_dwcSource)
            : this(p_dwcSource, null)
        {
        }

        /// <param name="p_actPrint">打印方法，参数为所选显示比例</param>
        public DWPrintPreview(DataWindowControl p_dwcSource, Action<string> p_actPrint)
            : base(p_dwcSource)
        {
            m_actPrint = p_actPrint;
        }

        /// <summary>
        /// 有打印方法则按所选比例交给它打印，否则打印数据窗
        /// </summary>
        protected override void m_mthPrint()
        {
            if (m_actPrint != null)
            {
                m_actPrint(m_cboZoom.SelectedItem.ToString());
            }
            else
            {
                base.m_mthPrint();
            }
        }
    }
}
