/*
 * Prints urine amounts as a text row inside the grid rows. Items come either from a given
 * collection or from m_objDetail.m_lstUrine. m_mthPrint writes a row label when any items exist.
 * For each item it computes the whole-minute offset from grid start and stores it on the item. For
 * items within the page's time window, it also stores a grid-relative position and draws the
 * amount there.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Collections;
using jalmeDor.Ana.ValueObject;

namespace jalmeDor.Ana.Control.Trend
{
    public class clsUrineVolumePrinter : clsSubContentPrinter
    {
        private List<clsCollectionUrineItem> m_lstUrineItem = new List<clsCollectionUrineItem>();

        public clsUrineVolumePrinter()
            : base()
        {            
            m_penSubLine.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
        }


        #region IRecordSubContentPrinter 成员

        public override void m_mthSetPrintData(System.Collections.ICollection p_lstContent)
        {
            if (p_lstContent != null)
            {
                this.m_lstUrineItem.Clear();
                foreach (object obj in p_lstContent)
                {
                    // The `as` cast adds null for any element that is not a
                    // clsCollectionUrineItem, so the list keeps one entry per source element.
                    this.m_lstUrineItem.Add(obj as clsCollectionUrineItem);
                }
            }
        }

        public override void m_mthSetPrintData()
        {
            if (this.m_objDetail.m_lstUrine != null)
            {
                this.m_lstUrineItem.Clear();
                foreach (object obj in this.m_objDetail.m_lstUrine)
                {
                    this.m_lstUrineItem.Add(obj as clsCollectionUrineItem);
                }
            }
        }

        public override void m_mthPrint(System.Drawing.Graphics g, int intPageIndex)
        {
            Font m_fntMax = this.m_fntSmall;
            DateTime dtmBegin = this.m_objGrid.m_dtmGridStart.AddHours(intPageIndex * this.m_objPrintParam.IntShowHours);
            DateTime dtmEnd = dtmBegin.AddHours(this.m_objPrintParam.IntShowHours);
            // Row height measured from the grid origin: with a time height of 20, 10 rows and a
            // cell height of 15, y = 20 + 7.2 × 15 = 128.
            float y = m_objGrid.IntTimeHeight + (this.m_objGrid.m_IntGridRowsCount - 2.8F) * this.m_objGrid.FltCellHeight ;

            // The label is drawn whenever the list is non-empty, even if no item falls in this
            // page's window.
            if (m_lstUrineItem.Count > 0)
            {
                g.DrawString("尿量(ml)", m_fntMax, Brushes.Black, new PointF(m_objGrid.ptOrigin.X + 5, this.m_objGrid.ptOrigin.Y + y));
            }
            for (int i = 0; i < this.m_lstUrineItem.Count; i++)
            {
                clsCollectionUrineItem urine = m_lstUrineItem[i];                 
                // The minutes are computed before the time check, so items outside the page also
                // get m_IntMinutes updated.
                this.m_mthSetUrineMinutes(ref urine);
                if (this.InTimeArea(urine.m_dtmOperateDate, dtmBegin, dtmEnd) == false) continue;
                // x is relative to the grid origin: description width 60, cell width 10, interval
                // 5 and 30 minutes give 60 + 2 × 30 = 120.
                float x = this.m_objGrid.m_intDescWidth + this.m_objGrid.FltCellWidth / m_objPrintParam.IntInterval * urine.m_IntMinutes;
                urine.m_ptPostion = new PointF(x, y);
                // The "##" format rounds to whole numbers and prints an empty string for zero,
                // e.g. 125.6 → "126".
                g.DrawString(urine.m_dmlUrineAmount.ToString("##"), m_fntMax , Brushes.Blue,
                    m_objGrid.ptOrigin.X + m_objGrid.ptOffset.X + x,
                    m_objGrid.ptOrigin.Y + m_objGrid.ptOffset.Y + y); 
            }
        }

        /// <summary>
        /// Both times are cut to the minute through a formatted string before subtracting, so
        /// 08:07:45 minus 08:00:10 gives 7 minutes.
        /// </summary>
        private void m_mthSetUrineMinutes(ref clsCollectionUrineItem objUrine)
        {
            TimeSpan ts = DateTime.Parse(objUrine.m_dtmOperateDate.ToString("yyyy-MM-dd HH:mm")) - DateTime.Parse(m_objGrid.m_dtmGridStart.ToString("yyyy-MM-dd HH:mm"));
            objUrine.m_IntMinutes = (int)ts.TotalMinutes;
        }

        #endregion
    }
}
