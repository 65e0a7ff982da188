using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;

namespace jalmeDor.Valrilor.UmsPlatPlatform.Utils
{
    /// <summary>
    /// 打印标题下的查询条件(名称: 值)
    /// </summary>
    public class DataGridViewPrintTitle
    {
        public string ParamName { get; set; }
        public string ParamValue { get; set; }
    }

    /// <summary>
    /// 表格打印: 每页打印标题(首页)、查询条件(首页)、列头和能放下的行; DrawDataGridView 在 PrintPage 里逐页调用,
    /// 还有下一页时返回 true
    /// </summary>
    public class DataGridViewPrinter
    {
        private readonly DataGridView m_dgv;
        private readonly PrintDocument m_doc;
        private readonly bool m_blnCenterOnPage;
        private readonly bool m_blnWithTitle;
        private readonly string m_strTitle;
        private readonly Font m_fntTitle;
        private readonly List<DataGridViewPrintTitle> m_lstParams;

        private int m_intCurrentRow;
        private int m_intPageNumber;

        public DataGridViewPrinter(DataGridView dgv, PrintDocument doc, bool centerOnPage, bool withTitle, string title, Font titleFont, List<DataGridViewPrintTitle> printParams)
        {
            m_dgv = dgv;
            m_doc = doc;
            m_blnCenterOnPage = centerOnPage;
            m_blnWithTitle = withTitle;
            m_strTitle = title;
            m_fntTitle = titleFont;
            m_lstParams = printParams ?? new List<DataGridViewPrintTitle>();
            m_doc.BeginPrint += delegate { m_intCurrentRow = 0; m_intPageNumber = 0; };
        }

        /// <summary>
        /// 画一页; 还有未打印的行时返回 true
        /// </summary>
        public bool DrawDataGridView(Graphics g)
        {
            Rectangle bounds = m_doc.DefaultPageSettings.Bounds;
            Margins margins = m_doc.DefaultPageSettings.Margins;
            float left = margins.Left;
            float top = margins.Top;
            float pageWidth = bounds.Width - margins.Left - margins.Right;
            float bottom = bounds.Height - margins.Bottom;

            List<DataGridViewColumn> columns = m_dgv.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).OrderBy(c => c.DisplayIndex).ToList();
            List<DataGridViewRow> rows = m_dgv.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow && r.Visible).ToList();
            Font font = m_dgv.Font;
            float rowHeight = font.GetHeight(g) + 8;

            float totalWidth = columns.Sum(c => (float)c.Width);
            float scale = totalWidth > pageWidth && totalWidth > 0 ? pageWidth / totalWidth : 1f;
            if (m_blnCenterOnPage && totalWidth * scale < pageWidth)
            {
                left += (pageWidth - totalWidth * scale) / 2;
            }

            m_intPageNumber++;
            float y = top;
            if (m_intPageNumber == 1)
            {
                if (m_blnWithTitle && !string.IsNullOrEmpty(m_strTitle))
                {
                    SizeF sz = g.MeasureString(m_strTitle, m_fntTitle);
                    g.DrawString(m_strTitle, m_fntTitle, Brushes.Black, margins.Left + (pageWidth - sz.Width) / 2, y);
                    y += sz.Height + 6;
                }
                string strParams = string.Join("    ", m_lstParams.Where(p => !string.IsNullOrEmpty(p.ParamName)).Select(p => p.ParamName + "：" + p.ParamValue).ToArray());
                if (strParams.Length > 0)
                {
                    SizeF sz = g.MeasureString(strParams, font, (int)pageWidth);
                    g.DrawString(strParams, font, Brushes.Black, new RectangleF(margins.Left, y, pageWidth, sz.Height));
                    y += sz.Height + 6;
                }
            }

            StringFormat sf = new StringFormat { LineAlignment = StringAlignment.Center, Trimming = StringTrimming.EllipsisCharacter, FormatFlags = StringFormatFlags.NoWrap };
            // 列头
            float x = left;
            foreach (DataGridViewColumn col in columns)
            {
                RectangleF rc = new RectangleF(x, y, col.Width * scale, rowHeight);
                g.FillRectangle(Brushes.LightGray, rc);
                g.DrawRectangle(Pens.Black, rc.X, rc.Y, rc.Width, rc.Height);
                g.DrawString(col.HeaderText, font, Brushes.Black, rc, sf);
                x += rc.Width;
            }
            y += rowHeight;

            while (m_intCurrentRow < rows.Count)
            {
                if (y + rowHeight > bottom)
                {
                    return true;
                }
                DataGridViewRow row = rows[m_intCurrentRow];
                x = left;
                foreach (DataGridViewColumn col in columns)
                {
                    RectangleF rc = new RectangleF(x, y, col.Width * scale, rowHeight);
                    g.DrawRectangle(Pens.Black, rc.X, rc.Y, rc.Width, rc.Height);
                    object value = row.Cells[col.Index].FormattedValue;
                    g.DrawString(value == null ? "" : value.ToString(), font, Brushes.Black, rc, sf);
                    x += rc.Width;
                }
                y += rowHeight;
                m_intCurrentRow++;
            }
            return false;
        }
    }
}
