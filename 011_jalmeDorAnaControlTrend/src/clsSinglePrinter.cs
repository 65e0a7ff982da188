/*
 * Draws the single-dose drug row of the trend grid. Its list of clsAnaSingleDrugInfo is filled
 * either from a given collection or from m_objDetail.m_lstSingle. m_mthPrint draws the row label
 * and bottom line and advances the grid's shared m_intCurrentYHeight. For each drug inside the
 * page's time window, it places a numbered tag at the drug's minute position and appends matching
 * text to m_objDetail.m_lstSingleDesc. Drugs without an ID and drugs with one are numbered
 * separately, with different tag styles and brushes. Grid and m_objPrintParam must be set first,
 * and identified drugs need a clsAnaDrugsItemXML already in m_objTag.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Collections;
using jalmeDor.Ana.ValueObject;

namespace jalmeDor.Ana.Control.Trend
{
    public class clsSinglePrinter : clsSubContentPrinter
    {
        /// <summary>
        /// A filtered copy of the source collection: elements that are not clsAnaSingleDrugInfo are
        /// dropped.
        /// </summary>
        private List<clsAnaSingleDrugInfo> m_lstSingle = new List<clsAnaSingleDrugInfo>();
        private const string c_strSingleDrugSignDesc = "单次用药";

        public clsSinglePrinter():base()
        {            
            m_penSubLine.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
        }


        #region IRecordSubContentPrinter 成员

        public override void m_mthSetPrintData(System.Collections.ICollection p_lstContent)
        {
            // A null collection leaves the previous list in place; a non-null one replaces it
            // completely.
            if (p_lstContent != null)
            {
                this.m_lstSingle.Clear();
                foreach (object obj in p_lstContent)
                {
                    clsAnaSingleDrugInfo infoSingle = obj as clsAnaSingleDrugInfo;
                    if (infoSingle == null) continue;
                    this.m_lstSingle.Add(infoSingle);
                }
            }
        }

        public override void m_mthSetPrintData()
        {
            if (this.m_objDetail.m_lstSingle != null)
            {
                this.m_lstSingle .Clear();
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
            // The description list is rebuilt on every print, so it holds only the current page's
            // entries after this call.
            this.m_objDetail.m_lstSingleDesc.Clear();
            Pen m_penMainLine = base.m_penMainLine;
            Font m_fntMax = this.m_fntSmall ;
            // Page window: with IntShowHours = 4, page 2 covers grid start + 8 h to + 12 h.
            // InTimeArea includes both ends, so a drug exactly on a boundary passes the filter for
            // both adjacent pages.
            DateTime dtmBegin = m_objGrid.m_dtmGridStart.AddHours(intPageIndex * m_objPrintParam.IntShowHours);
            DateTime dtmEnd = dtmBegin.AddHours(m_objPrintParam.IntShowHours);

            float y = m_objGrid.ptOrigin.Y + m_objGrid.m_intCurrentYHeight + 4;
            g.DrawString(string.Intern(c_strSingleDrugSignDesc), m_fntMax , m_bruStringBlack, m_objGrid.ptOrigin.X, y);
            
            g.DrawLine(m_penMainLine, m_objGrid.ptOrigin.X, m_objGrid.ptOrigin.Y + m_objGrid.m_intCurrentYHeight + m_objGrid.m_intSingleDrugHeight,
                 m_objGrid.ptOrigin.X + +m_objGrid.IntWidth, m_objGrid.ptOrigin.Y + m_objGrid.m_intCurrentYHeight + m_objGrid.m_intSingleDrugHeight);
            
            // Advances the shared row cursor so the next printer that uses m_intCurrentYHeight
            // draws below this row; the order in which printers run therefore decides the layout.
            m_objGrid.m_intCurrentYHeight += m_objGrid.m_intSingleDrugHeight;
            int intMarkIndex = 0;
            int intUnMarkIndex = 0;
            if (this.m_lstSingle.Count > 0)
            {
                for (int i = 0; i < m_lstSingle.Count; i++)
                {
                    clsAnaSingleDrugInfo infoSingle = m_lstSingle[i];
                    if (this.InTimeArea(infoSingle, dtmBegin, dtmEnd) == false) continue;
                    // The cast runs for every in-window drug. A null tag casts to null, which is
                    // dereferenced only in the identified branch; a tag of another type throws
                    // InvalidCastException.
                    clsAnaDrugsItemXML drug=(clsAnaDrugsItemXML)infoSingle.m_objTag;

                    // A null or empty ID selects tag type 0, a plain number such as "3". Otherwise
                    // type 1 is used. Example x: FltCellWidth 10 and IntInterval 5 give 2 units
                    // per minute, so m_IntMinutes 30 with offset 0 lands 60 units past the
                    // description column.
                    if (infoSingle.m_strID == null || infoSingle.m_strID == "")//未定用药
                    {
                        intUnMarkIndex++;
                        g.DrawString(m_strGetTagNumber(intUnMarkIndex, 0),  m_fntMax , m_bruUnMarkedBrush,
                                m_objGrid.ptOrigin.X + m_objGrid.ptOffset.X + m_objGrid.m_intDescWidth
                                + m_objGrid.FltCellWidth / m_objPrintParam.IntInterval * (infoSingle.m_IntMinutes + m_IntSpaceBetweenStartHour), y);
                        this.m_objDetail.m_lstSingleDesc.Add(m_strGetTagNumber(intUnMarkIndex, 0) + " 待定用药");  
                    }
                    else
                    {                        
                        intMarkIndex++;
                        g.DrawString(m_strGetTagNumber(intMarkIndex, 1),  m_fntMax , m_bruMarkedBrush,
                              m_objGrid.ptOrigin.X + m_objGrid.ptOffset.X + m_objGrid.m_intDescWidth
                              + m_objGrid.FltCellWidth / m_objPrintParam.IntInterval * (infoSingle.m_IntMinutes + m_IntSpaceBetweenStartHour), y);
                        // The identified description joins the tag, item name, dosage, unit and
                        // route; the undetermined branch adds only its tag and a fixed label.
                        this.m_objDetail.m_lstSingleDesc.Add(m_strGetTagNumber(intMarkIndex, 1) + drug.strItemName + " "
                            + drug.dmlDosage.ToString()+drug.strDosageUnitName+" "+drug.strRoute);  
                    }
                }
            }
        }
        #endregion
    }
}
