/*
 * Loads single-dose drugs from m_objDetail.m_lstSingle like clsSinglePrinter, but its m_mthPrint
 * draws nothing. It only clears m_objDetail.m_lstSingleDesc and advances the grid's shared
 * m_intCurrentYHeight by the single-drug row height. Later printers are therefore still placed as
 * if the row had been drawn.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Collections;
using jalmeDor.Ana.ValueObject;

namespace jalmeDor.Ana.Control.Trend
{
    public class clsSinglePrinter_sb : clsSubContentPrinter
    {
        private List<clsAnaSingleDrugInfo> m_lstSingle = new List<clsAnaSingleDrugInfo>();
        private const string c_strSingleDrugSignDesc = "单次用药";

        public clsSinglePrinter_sb()
            : base()
        {
            m_penSubLine.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
        }


        #region IRecordSubContentPrinter 成员

        /// <summary>
        /// Ignores the supplied collection; only the parameterless overload fills m_lstSingle.
        /// </summary>
        public override void m_mthSetPrintData(System.Collections.ICollection p_lstContent)
        {

        }

        public override void m_mthSetPrintData()
        {
            if (this.m_objDetail.m_lstSingle != null)
            {
                this.m_lstSingle.Clear();
                foreach (object obj in this.m_objDetail.m_lstSingle)
                {
                    clsAnaSingleDrugInfo infoSingle = obj as clsAnaSingleDrugInfo;
                    if (infoSingle == null) continue;
                    this.m_lstSingle.Add(infoSingle);
                }
            }
        }

        public override void m_mthPrint(System.Drawing.Graphics g, int intPageIndex)
        {
            // Clearing here means the description list is always empty after this printer runs.
            this.m_objDetail.m_lstSingleDesc.Clear();
            Pen m_penMainLine = base.m_penMainLine;
            Font m_fntMax = this.m_fntSmall;
            DateTime dtmBegin = m_objGrid.m_dtmGridStart.AddHours(intPageIndex * m_objPrintParam.IntShowHours);
            DateTime dtmEnd = dtmBegin.AddHours(m_objPrintParam.IntShowHours);

            // Reserves the row's height in the shared cursor so that printers running afterwards
            // keep their vertical positions.
            m_objGrid.m_intCurrentYHeight += m_objGrid.m_intSingleDrugHeight;


        }
        #endregion
    }
}
