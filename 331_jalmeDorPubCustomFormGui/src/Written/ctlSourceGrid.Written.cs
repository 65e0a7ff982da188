// ctlSourceGrid(自定义表单表格)缺少的部分: 表头行列数, 文字超出时的单元格模式及其属性名, 打印范围/起始行属性,
// 打印用的度量与页眉/标题/页脚绘制(GridPrintDocument 一类的助手), infPublicFuntion 的另两个 Draw 与
// MakeSpecialControlXml(写出 ConfigMe 读取的 NewVision 格式: 表格属性 + 每个起始单元格一个 Cell 节点).
// 树中没有这些成员; 按 ctlSourceGrid.*.cs 与 clsSourceGridMemento 的调用写成.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;

namespace jalmeDor.Pub.CustomForm.Gui
{
    public partial class ctlSourceGrid
    {
        /// <summary>文字超出单元格时的处理(CellTextChangedMode 的取值)</summary>
        public static class enumCellTextChangedMode
        {
            /// <summary>0 不做处理</summary>
            public const int 单元格大小不变化 = 0;
            /// <summary>1 自动增高</summary>
            public const int 增加单元格大小 = 1;
            /// <summary>2 超出范围后在第二行同格子显示</summary>
            public const int 单元格大小随着文字变化 = 2;
        }

        #region 表头与模式属性
        private int _headRow = 0;
        private int _headColumns = 0;

        /// <summary>表头行数(打印时每页重复)</summary>
        public int HeadRow { get { return _headRow; } set { _headRow = value; } }
        /// <summary>表头列数</summary>
        public int HeadColumns { get { return _headColumns; } set { _headColumns = value; } }

        public int 单元格自动拉伸模式0为不做处理1为自动增高2为超出范围后在第二行同格子显示
        {
            get { return CellTextChangedMode; }
            set { CellTextChangedMode = value; }
        }

        public bool 超出范围后在第二行同格子显示第二行是否能编辑
        {
            get { return CellTextChangedWhen2CanEdior; }
            set { CellTextChangedWhen2CanEdior = value; }
        }

        /// <summary>打印范围</summary>
        public SourceGrid.Range RangeToPrint { get { return m_RangeToPrint; } set { m_RangeToPrint = value; } }
        /// <summary>从第几行开始打印</summary>
        public int PrintRowStart { get { return printRowStart; } set { printRowStart = value; } }
        #endregion

        #region 打印度量与页眉页脚
        /// <summary>按表格的配置准备打印(表格即打印对象)</summary>
        private void GridPrintDocument(ctlSourceGrid p_objGrid)
        {
            m_Grid = p_objGrid;
        }

        private float GetColumnWidth(Graphics g, int p_intColumn)
        {
            return m_Grid.Columns[p_intColumn].Width;
        }

        private float GetRowHeight(Graphics g, int p_intRow)
        {
            return m_Grid.Rows[p_intRow].Height;
        }

        private static float s_fltTextHeight(Graphics g, string p_strText, Font p_fntText)
        {
            if (string.IsNullOrEmpty(p_strText)) return 0F;
            return g.MeasureString(p_strText, p_fntText ?? SystemFonts.DefaultFont).Height;
        }

        private float GetHeaderHeight(Graphics g) { return s_fltTextHeight(g, m_PageHeaderText, m_PageHeaderFont); }
        private float GetTitleHeight(Graphics g) { return s_fltTextHeight(g, m_PageTitleText, m_PageTitleFont); }
        private float GetFooterHeight(Graphics g) { return s_fltTextHeight(g, m_PageFooterText, m_PageFooterFont); }

        private static void s_mthDrawPageText(Graphics g, RectangleF p_rect, string p_strText, Font p_fntText, int p_intPageNo, int p_intPageCount)
        {
            if (string.IsNullOrEmpty(p_strText) || p_rect.Height <= 0) return;
            string strText = p_strText.Replace("[PageNo]", p_intPageNo.ToString()).Replace("[PageCount]", p_intPageCount.ToString());
            StringFormat sf = new StringFormat();
            sf.Alignment = StringAlignment.Center;
            sf.LineAlignment = StringAlignment.Center;
            g.DrawString(strText, p_fntText ?? SystemFonts.DefaultFont, Brushes.Black, p_rect, sf);
        }

        private void DrawHeader(Graphics g, RectangleF p_rect, int p_intPageNo, int p_intPageCount) { s_mthDrawPageText(g, p_rect, m_PageHeaderText, m_PageHeaderFont, p_intPageNo, p_intPageCount); }
        private void DrawTitle(Graphics g, RectangleF p_rect, int p_intPageNo, int p_intPageCount) { s_mthDrawPageText(g, p_rect, m_PageTitleText, m_PageTitleFont, p_intPageNo, p_intPageCount); }
        private void DrawFooter(Graphics g, RectangleF p_rect, int p_intPageNo, int p_intPageCount) { s_mthDrawPageText(g, p_rect, m_PageFooterText, m_PageFooterFont, p_intPageNo, p_intPageCount); }

        /// <summary>用单元格自己的视图画单元格</summary>
        private void DrawCell(Graphics g, SourceGrid.CellContext p_objContext, RectangleF p_rect)
        {
            if (p_objContext.Cell == null || p_objContext.Cell.View == null) return;
            using (DevAge.Drawing.GraphicsCache cache = new DevAge.Drawing.GraphicsCache(g))
            {
                p_objContext.Cell.View.DrawCell(p_objContext, cache, p_rect);
            }
        }

        /// <summary>
        /// 预算总页数: 表头行在每页重复, 其余行按页面可用高度分页
        /// </summary>
        private int PrecalculatePageCount(PrintPageEventArgs e)
        {
            if (m_RangeToPrint.IsEmpty()) return 0;
            float fltAvailable = e.MarginBounds.Height - m_HeaderHeight - m_FooterHeight;
            float fltHead = 0F;
            for (int i = 0; i < _headRow && i < m_Grid.Rows.Count; i++) fltHead += GetRowHeight(e.Graphics, i);
            int intPages = 1;
            float fltUsed = m_TitleHeight + fltHead;
            for (int r = Math.Max(m_RangeToPrint.Start.Row, _headRow); r <= m_RangeToPrint.End.Row && r < m_Grid.Rows.Count; r++)
            {
                float fltRow = GetRowHeight(e.Graphics, r);
                if (fltUsed + fltRow > fltAvailable && fltUsed > fltHead)
                {
                    intPages++;
                    fltUsed = fltHead;
                }
                fltUsed += fltRow;
            }
            return intPages;
        }

        /// <summary>斜线表头文字的倾角(度): 对边 p_dblOpposite, 斜边 p_dblHypotenuse, 邻边 p_dblAdjacent</summary>
        private float forAngle(double p_dblOpposite, double p_dblHypotenuse, double p_dblAdjacent)
        {
            if (p_dblHypotenuse == 0) return 0F;
            return (float)(Math.Atan2(p_dblOpposite, p_dblAdjacent) * 180.0 / Math.PI);
        }
        #endregion

        #region infPublicFuntion
        public void Draw(PrintPageEventArgs e, ref bool p_blnNeedTurnPage)
        {
            string strGridName = this.Name;
            Draw(e, ref p_blnNeedTurnPage, ref strGridName);
        }

        public void Draw(PrintPageEventArgs e, ref bool p_blnNeedTurnPage, float LastTop, out float thistop, Control tcl)
        {
            string strGridName = this.Name;
            Draw(e, ref p_blnNeedTurnPage, ref strGridName);
            thistop = LastTop + this.Height + (tcl.Top - this.Top + this.Height);
        }

        /// <summary>
        /// 写出表格的配置(ConfigMe 读取的 NewVision 格式)
        /// </summary>
        public void MakeSpecialControlXml(XmlTextWriter p_objWriter)
        {
            p_objWriter.WriteAttributeString("NewVision", "1");
            p_objWriter.WriteAttributeString("FixedGridWidthHeight", FixedGridWidthHeight.ToString());
            p_objWriter.WriteAttributeString("FixedGridHeight", FixedGridHeight.ToString());
            p_objWriter.WriteAttributeString("CellTextChangedWhen2CanEdior", CellTextChangedWhen2CanEdior.ToString());
            p_objWriter.WriteAttributeString("CellTextChangedMode", CellTextChangedMode.ToString());
            p_objWriter.WriteAttributeString("TEXT", this.Text ?? string.Empty);
            p_objWriter.WriteAttributeString("PRINTMODE", PrintMode.ToString());
            p_objWriter.WriteAttributeString("GridMiddle", GridMiddle.ToString());
            p_objWriter.WriteAttributeString("HeadRow", _headRow.ToString());
            p_objWriter.WriteAttributeString("HeadColumns", _headColumns.ToString());
            p_objWriter.WriteAttributeString("ForRowAutoCaculate", ForRowAutoCaculate.ToString());
            p_objWriter.WriteAttributeString("ForColumnAutoCaculate", ForColumnAutoCaculate.ToString());
            p_objWriter.WriteAttributeString("ColumnsCount", this.ColumnsCount.ToString());
            p_objWriter.WriteAttributeString("RowsCount", this.RowsCount.ToString());
            for (int r = 0; r < this.RowsCount; r++)
            {
                for (int c = 0; c < this.ColumnsCount; c++)
                {
                    REsizableCell cell = this[r, c] as REsizableCell;
                    if (cell == null || cell.Range.Start != new SourceGrid.Position(r, c))
                        continue;
                    m_mthWriteCellXml(p_objWriter, cell, r, c);
                }
            }
        }

        private void m_mthWriteCellXml(XmlTextWriter p_objWriter, REsizableCell cell, int r, int c)
        {
            DevAge.Windows.Forms.RichText rtValue = cell.Value as DevAge.Windows.Forms.RichText;
            p_objWriter.WriteStartElement("Cell");
            p_objWriter.WriteAttributeString("XmlCellType", "1");
            p_objWriter.WriteAttributeString("CellRowIndex", r.ToString());
            p_objWriter.WriteAttributeString("CellColumnIndex", c.ToString());
            p_objWriter.WriteAttributeString("CellColumnSpan", cell.ColumnSpan.ToString());
            p_objWriter.WriteAttributeString("CellRowSpan", cell.RowSpan.ToString());
            p_objWriter.WriteAttributeString("CellHeight", this.Rows[r].Height.ToString());
            p_objWriter.WriteAttributeString("CellWidth", this.Columns[c].Width.ToString());
            p_objWriter.WriteAttributeString("CellText", rtValue != null ? rtValue.Rtf : DevAge.Windows.Forms.RtfConverter.ToRtf(cell.DisplayText ?? string.Empty));
            p_objWriter.WriteAttributeString("align", cell.View.TextAlignment.ToString());
            p_objWriter.WriteAttributeString("isHeadCell", cell.isSlashHeader.ToString());
            p_objWriter.WriteAttributeString("str1", cell.Str1 ?? string.Empty);
            p_objWriter.WriteAttributeString("str2", cell.Str2 ?? string.Empty);
            p_objWriter.WriteAttributeString("str3", cell.Str3 ?? string.Empty);
            p_objWriter.WriteAttributeString("IsBackSlash", cell.IsBackSlash.ToString());
            if (cell.isSlashHeader)
            {
                Font fntHead = cell.HeadFont ?? this.Font;
                p_objWriter.WriteAttributeString("headfont", fntHead.Name);
                p_objWriter.WriteAttributeString("headfontsize", fntHead.Size.ToString());
            }
            p_objWriter.WriteAttributeString("控件计算值", cell.控件计算值 ?? string.Empty);
            p_objWriter.WriteAttributeString("DisplayForSpan", cell.DisplayForSpan.ToString());
            p_objWriter.WriteAttributeString("IsSignForInfo", cell.IsSignForInfo.ToString());
            p_objWriter.WriteAttributeString("CellsType", cell.CellsType.ToString());
            p_objWriter.WriteAttributeString("IsAutographCell", cell.IsAutographCell.ToString());
            p_objWriter.WriteAttributeString("max", cell.max.ToString());
            p_objWriter.WriteAttributeString("min", cell.min.ToString());
            using (StringWriter sw = new StringWriter())
            {
                new XmlSerializer(typeof(List<string>)).Serialize(sw, cell.Items ?? new List<string>());
                p_objWriter.WriteAttributeString("items", sw.ToString());
            }
            p_objWriter.WriteAttributeString("分组", cell.分组 ?? string.Empty);
            p_objWriter.WriteAttributeString("控件类型", cell.控件类型 ?? string.Empty);
            p_objWriter.WriteAttributeString("计算公式", cell.计算公式 ?? string.Empty);
            p_objWriter.WriteAttributeString("变量名", cell.变量名 ?? string.Empty);
            p_objWriter.WriteEndElement();
        }
        #endregion
    }
}
