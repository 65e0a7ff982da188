/*
 * Prints urine amounts in a band just below the vital-signs rows. m_mthPrint sets m_IntY from the
 * vital-signs top plus the rows' total height, and m_IntX at the edge of the description column.
 * For each item it computes the whole-minute offset from grid start. For items in the page window,
 * it stores an absolute position on the item and draws the amount there. Only the parameterless
 * m_mthSetPrintData loads items, from m_objDetail.m_lstUrine.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Collections;
using jalmeDor.Ana.ValueObject;

namespace jalmeDor.Ana.Control.Trend
{
    public class clsUrineVolumePrinter_sb : clsSubContentPrinter
    {
        private List<clsCollectionUrineItem> m_lstUrineItem = new List<clsCollectionUrineItem>();

        public clsUrineVolumePrinter_sb()
            : base()
        {
            m_penSubLine.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
        }


        #region IRecordSubContentPrinter 成员

        /// <summary>
        /// Ignores the supplied collection; items come only from m_objDetail.
        /// </summary>
        public override void m_mthSetPrintData(System.Collections.ICollection p_lstContent)
        {
        }


        public override void m_mthSetPrintData()
        {
            if (this.m_objDetail.m_lstUrine != null)
            {
                this.m_lstUrineItem.Clear();
                foreach (object obj in this.m_objDetail.m_lstUrine)
                {
                    // Elements that are not clsCollectionUrineItem are added as null entries.
                    this.m_lstUrineItem.Add(obj as clsCollectionUrineItem);
                }
            }
        }

        public override void m_mthPrint(System.Drawing.Graphics g, int intPageIndex)
        {
            // Band top, for example: vital-signs top 100, cell height 15 and 10 rows give 100 +
            // 150 + 2 = 252.
            m_IntY = (int)(m_objGrid.m_intVitalSignsTop + m_objGrid.FltCellHeight * m_objGrid.m_IntGridRowsCount + 2);
            m_IntX = m_objGrid.ptOrigin.X + m_objGrid.m_intDescWidth;

            Font m_fntMax = this.m_fntSmall;
            DateTime dtmBegin = this.m_objGrid.m_dtmGridStart.AddHours(intPageIndex * this.m_objPrintParam.IntShowHours);
            DateTime dtmEnd = dtmBegin.AddHours(this.m_objPrintParam.IntShowHours);
            float y = 0;
            for (int i = 0; i < this.m_lstUrineItem.Count; i++)
            {
                clsCollectionUrineItem urine = m_lstUrineItem[i];
                this.m_mthSetUrineMinutes(ref urine);
                if (this.InTimeArea(urine.m_dtmOperateDate, dtmBegin, dtmEnd) == false) continue;
                // The variable y holds the horizontal position: m_IntX plus offset plus the
                // per-minute width times minutes. It is absolute, unlike clsUrineVolumePrinter,
                // which stores origin-relative positions.
                y = m_IntX + m_objGrid.ptOffset.X + m_objGrid.FltCellWidth / m_objPrintParam.IntInterval * urine.m_IntMinutes;
                urine.m_ptPostion = new PointF(y, m_IntY);
                // Uses the default decimal text, so zero prints "0" and stored decimal places are
                // kept, e.g. "150.00".
                g.DrawString(urine.m_dmlUrineAmount.ToString(), m_fntMax, Brushes.Blue, y, m_IntY);
            }
        }

        private void m_mthSetUrineMinutes(ref clsCollectionUrineItem objUrine)
        {
            // The minute values are truncated through a formatted string, matching
            // clsUrineVolumePrinter: 08:07:45 minus 08:00:10 gives 7.
            TimeSpan ts = DateTime.Parse(objUrine.m_dtmOperateDate.ToString("yyyy-MM-dd HH:mm")) - DateTime.Parse(m_objGrid.m_dtmGridStart.ToString("yyyy-MM-dd HH:mm"));
            objUrine.m_IntMinutes = (int)ts.TotalMinutes;
        }

        #endregion
    }
}
