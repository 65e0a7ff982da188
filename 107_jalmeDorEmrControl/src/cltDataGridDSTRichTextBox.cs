using System.Drawing;
using System.Windows.Forms;

namespace jalmeDor.Emr.Control
{
    /// <summary>
    /// 记录表格中带修改痕迹(DST)的单元格值: 文本及其痕迹XML("&lt;root /&gt;" 为无痕迹)
    /// </summary>
    public class clsDSTRichTextBoxValue
    {
        /// <summary>
        /// 文本
        /// </summary>
        public string m_strText;
        /// <summary>
        /// 修改痕迹XML
        /// </summary>
        public string m_strDSTXml;
        /// <summary>
        /// 文本颜色(未设为 Color.Empty 时按列的前景色)
        /// </summary>
        public Color m_clrTextColor = Color.Empty;
        /// <summary>
        /// 是否属于带修改痕迹的小结行
        /// </summary>
        public bool m_blnUnderDST = false;

        public override string ToString()
        {
            return m_strText == null ? string.Empty : m_strText;
        }
    }

    /// <summary>
    /// 记录表格(DataGrid)的只读列: 单元格值为 clsDSTRichTextBoxValue, 显示其文本; 有修改痕迹且 m_BlnUnderLineDST 时文本加下划线
    /// </summary>
    public class cltDataGridDSTRichTextBox : DataGridTextBoxColumn
    {
        private Font m_fntText;
        private bool m_blnGobleSet = false;
        private bool m_blnUnderLineDST = true;
        private jalmeDor.Base.Control.ctlRichTextBox m_rtbBase = null;

        /// <summary>
        /// 列的编辑富文本框(列只读, 其只读等设置随列)
        /// </summary>
        public jalmeDor.Base.Control.ctlRichTextBox m_RtbBase
        {
            get
            {
                if (m_rtbBase == null)
                {
                    m_rtbBase = new jalmeDor.Base.Control.ctlRichTextBox();
                }
                return m_rtbBase;
            }
        }

        public cltDataGridDSTRichTextBox()
        {
            this.ReadOnly = true;
            this.NullText = string.Empty;
        }

        /// <summary>
        /// 单元格字体(未设时用表格的字体)
        /// </summary>
        public Font Font
        {
            get { return m_fntText; }
            set { m_fntText = value; }
        }

        /// <summary>
        /// 是否使用全局设置(字体、颜色按列统一设置)
        /// </summary>
        public bool m_BlnGobleSet
        {
            get { return m_blnGobleSet; }
            set { m_blnGobleSet = value; }
        }

        /// <summary>
        /// 有修改痕迹的文本是否加下划线
        /// </summary>
        public bool m_BlnUnderLineDST
        {
            get { return m_blnUnderLineDST; }
            set { m_blnUnderLineDST = value; }
        }

        protected override object GetColumnValueAtRow(CurrencyManager source, int rowNum)
        {
            object objValue = base.GetColumnValueAtRow(source, rowNum);
            clsDSTRichTextBoxValue objDST = objValue as clsDSTRichTextBoxValue;
            return objDST != null ? (object)objDST.ToString() : objValue;
        }

        protected override void Paint(Graphics g, Rectangle bounds, CurrencyManager source, int rowNum, Brush backBrush, Brush foreBrush, bool alignToRight)
        {
            object objValue = base.GetColumnValueAtRow(source, rowNum);
            clsDSTRichTextBoxValue objDST = objValue as clsDSTRichTextBoxValue;
            Font fntBase = m_fntText != null ? m_fntText : (this.DataGridTableStyle != null && this.DataGridTableStyle.DataGrid != null ? this.DataGridTableStyle.DataGrid.Font : System.Windows.Forms.Control.DefaultFont);
            bool blnDST = objDST != null && m_blnUnderLineDST && !string.IsNullOrEmpty(objDST.m_strDSTXml) && objDST.m_strDSTXml != "<root />";
            string strText = objDST != null ? objDST.ToString() : (objValue == null || objValue == System.DBNull.Value ? this.NullText : objValue.ToString());
            g.FillRectangle(backBrush, bounds);
            using (Font fnt = blnDST ? new Font(fntBase, fntBase.Style | FontStyle.Underline) : (Font)fntBase.Clone())
            using (StringFormat sf = new StringFormat())
            {
                sf.Alignment = this.Alignment == HorizontalAlignment.Center ? StringAlignment.Center : (this.Alignment == HorizontalAlignment.Right ? StringAlignment.Far : StringAlignment.Near);
                if (alignToRight)
                {
                    sf.FormatFlags |= StringFormatFlags.DirectionRightToLeft;
                }
                if (objDST != null && !objDST.m_clrTextColor.IsEmpty)
                {
                    using (Brush brText = new SolidBrush(objDST.m_clrTextColor))
                    {
                        g.DrawString(strText, fnt, brText, bounds, sf);
                    }
                }
                else
                {
                    g.DrawString(strText, fnt, foreBrush, bounds, sf);
                }
            }
        }
    }
}
