/*
 * Prints a fluid output and intake summary block at a fixed horizontal position, starting at
 * m_IntY. The parameterless m_mthSetPrintData copies the blood-loss, urine, blood and liquid
 * amounts from m_objDetail and forms two sums, so it must run before m_mthPrint for current
 * figures. m_mthPrint always draws the headings. The amounts, the per-drug liquid list and the
 * total appear only on the last page. After the list it records the bottom in m_intBottom. Liquid
 * entries are parsed from XML once and cached on each entry's m_objTag.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Collections;
using jalmeDor.Ana.ValueObject;

namespace jalmeDor.Ana.Control.Trend
{
    /// <summary>
    /// IO出入量打印
    /// </summary>
    public class clsOuputInputPrinter_sb : clsSubContentPrinter
    {
        //出量
        private decimal dmlBloodOut = 0;
        private decimal dmlUrine = 0;
        /// <summary>
        /// Sum of dmlBloodOut and dmlUrine, filled in by m_mthSetPrintData; m_mthPrint does not
        /// draw it.
        /// </summary>
        private decimal dmlTotal1 = 0;
        //入量
        private decimal dmlBooldIn = 0;
        private decimal dmlLiquid = 0;
        /// <summary>
        /// Sum of dmlBooldIn and dmlLiquid; m_mthPrint prints it as the total on the last page.
        /// </summary>
        private decimal dmlTotal2 = 0;

        public clsOuputInputPrinter_sb():base()
        {            
            m_penSubLine.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
        }

        #region IRecordSubContentPrinter 成员

        /// <summary>
        /// The collection overload does nothing here, so this printer gets its data only from
        /// m_objDetail through the parameterless overload.
        /// </summary>
        public override void m_mthSetPrintData(System.Collections.ICollection p_lstContent)
        {
        }

        public override void m_mthSetPrintData()
        {
            // If reading m_objDetail throws, the exception is swallowed: fields assigned before
            // the failure hold new values and the rest keep their previous ones.
            try
            {
                dmlBloodOut = m_objDetail.m_dmlBloodOut;
                dmlUrine = m_objDetail.m_dmlUrineAmount;
                // For example, 200 ml blood loss plus 300 ml urine gives dmlTotal1 = 500.
                dmlTotal1 = dmlBloodOut + dmlUrine;

                dmlBooldIn = m_objDetail.m_dmlBloodAmount;
                dmlLiquid = m_objDetail.m_dmlLiquidAmount;
                dmlTotal2 = dmlBooldIn + dmlLiquid;
            }
            catch
            {

            }
        }


        public override void m_mthPrint(System.Drawing.Graphics g, int intPageIndex)
        {
            Font fntPrintDescs = new Font("楷体_GB2312", 9);
            Font fntPrintDescs_Big = new Font("楷体_GB2312", 10);
            // True only on the last page: with 3 pages, index 2 gives 2 + 1 == 3.
            bool blnShowlist = (this.m_objPrintParam.IntTotalPageCount == this.m_objPrintParam.IntCurrentPageIndex + 1);
            // Overwrites any m_IntX set by the caller, so the block is always drawn at x = 500.
            m_IntX = 500;
            int intOffset = 12;
            int intY = m_IntY;
            intY += 5;
            g.DrawString("出    量", fntPrintDescs_Big, Brushes.Black, m_IntX + 120, intY);
            intY += 16;
            g.DrawString("失    血", fntPrintDescs, Brushes.Black, m_IntX + intOffset, intY);
            if (blnShowlist) g.DrawString(this.dmlBloodOut.ToString() + "ml", fntPrintDescs, Brushes.Black, m_IntX + intOffset+90, intY);
            g.DrawString("尿", fntPrintDescs, Brushes.Black, m_IntX + intOffset + 150, intY);
            if (blnShowlist)g.DrawString(this.dmlUrine.ToString() + "ml", fntPrintDescs, Brushes.Black, m_IntX + intOffset + 150 + 90, intY);
            intY +=15;
            g.DrawString("入    量", fntPrintDescs_Big, Brushes.Black, m_IntX + 120, intY);
            intY += 16;
            // Pages other than the last stop here, after the headings, so m_intBottom keeps its
            // earlier value.
            if (!blnShowlist) return;
            Dictionary<string, decimal> lstDosageInfo = new Dictionary<string, decimal>();//输液名称，dosage
            string drugName = string.Empty;
            clsAnaDrugsItemXML item = null;
            // Each element of m_lstLiquid is expected to be an ArrayList of
            // clsAnaSupplyLiquidInfo; other element types and other inner objects are skipped.
            foreach (object objLiquid in this.m_objDetail.m_lstLiquid)
            {
                ArrayList arrInfo = objLiquid as ArrayList;
                if (arrInfo == null) continue;
                foreach (object objInfo in arrInfo)
                {
                    decimal dmlDosage = 0;
                    clsAnaSupplyLiquidInfo infoLiquid = objInfo as clsAnaSupplyLiquidInfo;
                    if (infoLiquid == null) continue;
                    // The XML is parsed only the first time; the parsed item stays in m_objTag, so
                    // later prints and other printers reuse it.
                    if (infoLiquid.m_objTag == null)
                    {
                        item=new clsAnaDrugsItemXML(infoLiquid.strDescXML);
                        infoLiquid.m_objTag = item;
                    }
                    else
                    {
                        item = (clsAnaDrugsItemXML)infoLiquid.m_objTag;
                    }
                    drugName = item.strItemName;
                    // Entries with the same name are merged: two entries of 250 each give one line
                    // of 500ml.
                    if (lstDosageInfo.ContainsKey(drugName))
                    {
                        lstDosageInfo[drugName] += item.dmlDosage;
                    }
                    else
                    {                        
                        dmlDosage = item.dmlDosage;
                        lstDosageInfo.Add(drugName, dmlDosage);                        
                    }
                }
            }
            int intIndex = 0;
            int intXPos = 0;
            foreach (string strKey in lstDosageInfo.Keys)
            {
                // Entries go in two columns. Even indexes sit at m_IntX + 12 and odd ones at
                // m_IntX + 162, and y moves down 15 only after an odd entry. So with three
                // entries, entries 0 and 1 share a row and entry 2 starts the next one.
                bool blnchanged = intIndex % 2 == 1;
                if (blnchanged)
                {
                    intXPos=m_IntX + intOffset + 150;
                }
                else
                {
                    intXPos = m_IntX + intOffset;
                }
                g.DrawString(strKey, fntPrintDescs, Brushes.Black, intXPos, intY);
                g.DrawString(lstDosageInfo[strKey].ToString() + "ml", m_fntTiny, Brushes.Black, intXPos + 90, intY);
                if (blnchanged)
                {
                    intY += 15;
                }
                intIndex++;
            }

            // The total is placed at the fixed offset m_IntY + 140, not at intY, so its position
            // does not depend on how many list rows were drawn.
            g.DrawString("合    计", fntPrintDescs, Brushes.Black, m_IntX + intOffset + 150, m_IntY+140);
            g.DrawString(this.dmlTotal2.ToString() + "ml", fntPrintDescs, Brushes.Black, m_IntX + intOffset + 150 + 90, m_IntY+140);

            // The bottom is the y reached after the list rows; it does not include the total line
            // drawn at m_IntY + 140.
            m_intBottom = intY;

        }
        #endregion
    }
}
