using System;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Ris.Control;
using jalmeDor.Ris.ValueObject;

namespace jalmeDor.Ris.Base.Utility.Gui
{
    /// <summary>
    /// 报告图像选择项 (349 深圳版): a ctlImageSelect that carries its image record (p_objImageInfo / CurrentVO) and a
    /// "打印" tick box (m_cboPrint, in a bottom panel, so its Parent.Parent is this item) choosing the image for the
    /// printed report; m_cboPrint.Tag holds the group ("Doc" captured, "BS" others) that orders the strip.
    /// </summary>
    public class clsUcl_ImageSelect : ctlImageSelect
    {
        private readonly Panel m_pnlPrint = new Panel();
        public CheckBox m_cboPrint = new CheckBox();
        public clsRISImageInfo p_objImageInfo;

        public clsUcl_ImageSelect()
        {
            Height += 24;
            m_pnlPrint.Dock = DockStyle.Bottom;
            m_pnlPrint.Height = 24;
            m_cboPrint.Text = "打印";
            m_cboPrint.SetBounds(4, 2, 70, 20);
            m_pnlPrint.Controls.Add(m_cboPrint);
            Controls.Add(m_pnlPrint);
        }

        /// <summary>当前图像记录</summary>
        public object CurrentVO
        {
            get { return p_objImageInfo; }
            set { p_objImageInfo = value as clsRISImageInfo; }
        }
    }
}
