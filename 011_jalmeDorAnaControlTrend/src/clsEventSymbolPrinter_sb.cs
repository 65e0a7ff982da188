/*
 * Draws the lower band of a trend print: an anaesthesia-plane row, then a treatment-symbol row
 * holding both intra-operative events and numbered single-dose drugs. m_mthSetPrintData copies the
 * event list, and m_mthPrint rebuilds m_objDetail.m_lstSingleDesc for the page. It gathers events
 * and drug groups as clsPrintItem entries, sorts them with ItemComparer and spaces crowded ones
 * before drawing each through m_mthPrintItem.
 */
using System;
using System.Collections;
using System.Drawing.Drawing2D;
using System.Drawing;
using jalmeDor.Ana.ValueObject;
using System.Collections.Generic;
using System.Drawing.Printing;
namespace jalmeDor.Ana.Control.Trend
{
    /// <summary>
    /// 数据控制
    /// </summary>
    public class clsEventSymbolPrinter_sb : clsSubContentPrinter
    {
        /// <summary>
        /// 符号偏移量
        /// </summary>
        private const int c_intEventOffsetCellSize = 3;
        private List<clsAnaEventInfo> m_lstEvent = new List<clsAnaEventInfo>();

        /// <summary>
        /// 构造函数
        /// </summary>
        public clsEventSymbolPrinter_sb()
        {
            this.m_penSubLine.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
        }

        /// <summary>
        /// 获取打印数据
        /// </summary>
        /// <param name="p_lstContent">数据集合</param>
        public override void m_mthSetPrintData(ICollection p_lstContent)
        {
        }

        /// <summary>
        /// 获取打印数据
        /// </summary>
        public override void m_mthSetPrintData()
        {
            // Cleared first, so repeated calls do not duplicate events; items that are not
            // clsAnaEventInfo are skipped.
            this.m_lstEvent.Clear();
            if (this.m_objDetail.m_lstEvent != null)
            {
                foreach (object o in this.m_objDetail.m_lstEvent)
                {
                    clsAnaEventInfo objEvent = o as clsAnaEventInfo;
                    if (objEvent != null)
                    {
                        this.m_lstEvent.Add(objEvent);
                    }
                }
            }
        }

        /// <summary>
        /// 打印对象 
        /// </summary>
        /// <param name="g">绘图对象</param>
        /// <param name="intPageIndex">页码</param>
        public override void m_mthPrint(Graphics g, int intPageIndex)
        {
            // Emptied on each print, so the list holds only the single-dose descriptions of the
            // page being drawn.
            this.m_objDetail.m_lstSingleDesc.Clear();
            System.DateTime dtStart = this.m_objGrid.m_dtmGridStart.AddHours(intPageIndex * this.m_objPrintParam.IntShowHours);
            System.DateTime dtEnd = dtStart.AddHours(this.m_objPrintParam.IntShowHours);
            
            System.Drawing.Pen penBlack = this.m_penMainLine;
            System.Drawing.Pen penSubLine = this.m_penSubLine;
            Pen penControlBorder = this.m_penControlBorder;
            System.Drawing.Font fntSmall = this.m_fntSmall;

            #region 麻醉平面
            this.m_IntX = this.m_objGrid.ptOrigin.X + this.m_objGrid.m_intDescWidth;
            this.m_intBottom = this.m_IntY;
            string strShowTitle = "麻醉平面";
            float fltAnePlaneX = this.m_objGrid.ptOrigin.X + clsSubContentPrinter.
                m_fltGetStartPosition(g, fntSmall, strShowTitle, this.m_objGrid.m_intDescWidth);
            g.DrawString(strShowTitle, fntSmall, this.m_bruStringBlack,
                fltAnePlaneX, this.m_intBottom + 2);
            // Minutes covered by one grid column, used as the window for merging doses; 4 hours
            // over 24 columns gives 10 minutes, with integer division dropping any remainder.
            int iSameEventTime = m_objPrintParam.IntShowHours * 60 / m_objGrid.IntGridColumnCount; //表格横坐标的分钟间距
            #endregion

            foreach (clsAnaEventInfo objItem in this.m_objDetail.m_lstAnePlane)
            {
                // Only plane entries flagged "2" are written, as their name text, placed by their
                // minute offset alone.
                if (this.InTimeArea(objItem, dtStart, dtEnd) && objItem.m_strEventFlag == "2")
                {
                    float fltX = this.m_IntX + this.m_objGrid.FltCellWidth / this.m_objPrintParam.IntInterval * objItem.m_IntMinutes;
                    g.DrawString(objItem.m_strName, this.m_fntMax, m_bruStringBlack,
                        fltX, this.m_intBottom);
                }
            }

            #region 治疗符号
            // The plane row takes m_intEachSupplyLiquidHeight, and its lower edge becomes the top
            // of the symbol row.
            this.m_intBottom += this.m_objGrid.m_intEachSupplyLiquidHeight;
            g.DrawLine(penControlBorder, this.m_objGrid.ptOrigin.X, this.m_intBottom,
                    this.m_objGrid.ptOrigin.X + this.m_objGrid.IntWidth,
                    this.m_intBottom);
            strShowTitle = "治疗符号";
            float fltX2 = this.m_objGrid.ptOrigin.X + clsSubContentPrinter.
                m_fltGetStartPosition(g, fntSmall, strShowTitle, this.m_objGrid.m_intDescWidth);
            g.DrawString(strShowTitle, fntSmall, this.m_bruStringBlack,
                fltX2, this.m_intBottom + 6);
            g.DrawLine(penControlBorder, this.m_objGrid.ptOrigin.X + this.m_objGrid.m_intDescWidth,
                            this.m_IntY,
                            this.m_objGrid.ptOrigin.X + this.m_objGrid.m_intDescWidth,
                            this.m_intBottom);
            // Top of the symbol row; every event and drug item is drawn at this Y.
            int intSupplyLiquidHeightY = this.m_intBottom;
            this.m_mthDrawGridLine(g, penBlack,
                                    penSubLine, fntSmall,
                                    dtStart, this.m_objGrid.ptOrigin.X + this.m_objGrid.m_intDescWidth,
                                    this.m_IntY, this.m_intBottom, false);
            #endregion

            // The symbol row is a fixed 22 pixels high.
            this.m_intBottom += 22;
            g.DrawLine(penControlBorder, this.m_objGrid.ptOrigin.X, this.m_intBottom,
                    this.m_objGrid.ptOrigin.X + this.m_objGrid.IntWidth,
                    this.m_intBottom);


            #region 术中事件
            List<clsPrintItem> m_lstPrintItem = new List<clsPrintItem>();
            clsPrintItem item=null;
            for (int i = 0; i < m_lstEvent.Count; i++)
            {
                clsAnaEventInfo objEventInfo = m_lstEvent[i];
                // Events flagged "2" are skipped here, and the scan goes on to the rest of the list.
                if (objEventInfo.m_strEventFlag == "2")
                {
                    continue;
                }
                if (this.InTimeArea(objEventInfo, dtStart, dtEnd))
                {
                    this.m_bruSymbol.Color = objEventInfo.m_clrPrintColor;
                    // Event X counts from the description column edge with
                    // m_IntSpaceBetweenStartHour added; events with no ID get the title "?", the
                    // others their small image.
                    float fltEventX = this.m_IntX + this.m_objGrid.FltCellWidth / this.m_objPrintParam.IntInterval *
                                                (objEventInfo.m_IntMinutes + m_IntSpaceBetweenStartHour);
                    item = new clsPrintItem();
                    item.m_strID = objEventInfo.m_strID;
                    item.m_intX = (int)fltEventX;
                    item.m_intY = intSupplyLiquidHeightY;
                    if (objEventInfo.m_strID == null || objEventInfo.m_strID == "")
                    {
                        item.m_strTitle = "?";
                    }
                    else
                    {
                        item.m_imgContent = objEventInfo.m_imgEventSymbolSmall;
                    }
                    m_lstPrintItem.Add(item);
                }

            }

            #endregion

            #region 术中用药
            int iCount = 0;     //单次给药从1开始
            clsAnaSingleDrugInfo objDrugInfo = null;
            List<clsPrintItem> lstSingleDrug = new List<clsPrintItem>();
            item = null;
            clsPrintItem itemLast = null;
            foreach (object o in this.m_objDetail.m_lstSingle)
            {
                objDrugInfo = o as clsAnaSingleDrugInfo;
                if (objDrugInfo != null && this.InTimeArea(objDrugInfo, dtStart, dtEnd))
                {
                    clsAnaDrugsItemXML drugsItem = (clsAnaDrugsItemXML)objDrugInfo.m_objTag;

                    if (lstSingleDrug.Count > 0)
                    {
                        itemLast = lstSingleDrug[lstSingleDrug.Count - 1];
                    }
                    // A dose less than one column's minutes after the group's first dose joins
                    // that group. With a 10 minute window, doses at 0, 7 and 12 minutes give one
                    // group for 0 and 7 and a new one at 12, since the group minute stays at 0.
                    if (itemLast != null && objDrugInfo.m_IntMinutes - itemLast.m_intMinute < iSameEventTime)
                    {
                        // A group takes the first ID it sees, so it is drawn with the marked brush
                        // once any of its doses has one.
                        if (string.IsNullOrEmpty(itemLast.m_strID)
                            && !string.IsNullOrEmpty(objDrugInfo.m_strID))
                        {
                            itemLast.m_strID = objDrugInfo.m_strID;
                        }
                        itemLast.m_strContent += ", " + m_strGetDescription(drugsItem);
                    }
                    else
                    {
                        iCount++;
                        item = new clsPrintItem();
                        item.m_strID = objDrugInfo.m_strID;
                        // Groups are numbered from 1 in the order they are opened on this page.
                        item.m_strTitle = this.m_strGetTagNumber(iCount, 1);
                        item.m_intX = (int)(m_IntX + m_objGrid.ptOffset.X + this.m_objGrid.FltCellWidth / m_objPrintParam.IntInterval * (objDrugInfo.m_IntMinutes + m_IntSpaceBetweenStartHour));
                        item.m_intMinute = objDrugInfo.m_IntMinutes;
                        item.m_intY = intSupplyLiquidHeightY;
                        item.m_strContent = m_strGetDescription(drugsItem);
                        lstSingleDrug.Add(item);
                    }
                }
            }
            m_lstPrintItem.AddRange(lstSingleDrug);
            // Drug groups and events are drawn in order of m_intMinute.
            m_lstPrintItem.Sort(new ItemComparer());
            foreach (clsPrintItem objItem in lstSingleDrug)
            {
                this.m_objDetail.m_lstSingleDesc.Add(objItem.m_strTitle + " " + objItem.m_strContent);
            }
            int intCount = m_lstPrintItem.Count;
            clsPrintItem nextItem = null;
            // An item less than one cell width after the one before it is pushed right by a cell
            // width, using the already moved position. With a cell width of 20, items at 100, 110
            // and 115 end at 100, 130 and 135.
            for (int i = 0; i < intCount; i++)
            {
                item = m_lstPrintItem[i];
                if ((i + 1) < intCount)
                {
                    nextItem = m_lstPrintItem[i + 1];
                    if ((nextItem.m_intX - item.m_intX) < m_objGrid.FltCellWidth)
                    {
                        nextItem.m_intX += (int)m_objGrid.FltCellWidth;
                    }
                }
                m_mthPrintItem(item, fntSmall, g);
            }
            #endregion
        }

        /// <summary>
        /// Text added to a drug group: a leading space, the name, then the dose and its unit with
        /// no space between them.
        /// </summary>
        private string m_strGetDescription(clsAnaDrugsItemXML objDrugXML)
        {
            return " " + objDrugXML.strItemName + " " + objDrugXML.dmlDosage.ToString() + objDrugXML.strDosageUnitName;
        }

        private void m_mthPrintItem(clsPrintItem objItem, Font p_fnt, Graphics g)
        {
            // Items without an ID show their title with the unmarked brush; items with an ID show
            // the title with the marked brush, or their image at 15 by 15 when there is no title.
            if (string.IsNullOrEmpty(objItem.m_strID))
            {
                g.DrawString(objItem.m_strTitle, p_fnt, this.m_bruUnMarkedBrush,
                   objItem.m_intX, objItem.m_intY);
            }
            else
            {
                if (objItem.m_strTitle != null)
                {
                    g.DrawString(objItem.m_strTitle, p_fnt, this.m_bruMarkedBrush,
                    objItem.m_intX, objItem.m_intY);
                }
                else if (objItem.m_imgContent != null)
                {
                    g.DrawImage(objItem.m_imgContent, objItem.m_intX, objItem.m_intY, 15, 15);
                }
            }
        }
    }

    /// <summary>
    /// Orders print items by m_intMinute, with a null item placed before any non-null one.
    /// </summary>
    class ItemComparer : IComparer<clsPrintItem>
    {
        #region IComparer<clsPrintItem> 成员

        public int Compare(clsPrintItem x, clsPrintItem y)
        {
            if (x == null)
            {
                if (y == null)
                {
                    return 0;
                }
                else
                {
                    return -1;
                }
            }
            if (y == null)
            {
                return 1;
            }
            return x.m_intMinute.CompareTo(y.m_intMinute);
        }

        #endregion
    }
    /// <summary>
    /// One symbol or label in the treatment-symbol row, with its drawing position, the minute used
    /// for grouping and sorting, and either a title or an image.
    /// </summary>
    class clsPrintItem
    {
        /// <summary>
        /// Minute offset of the first dose in a drug group; it is not set for event items.
        /// </summary>
        public int m_intMinute;
        public string m_strID;
        public string m_strContent;
        public string m_strTitle;
        public Image m_imgContent;
        public int m_intX;
        public int m_intY;
    }
}
