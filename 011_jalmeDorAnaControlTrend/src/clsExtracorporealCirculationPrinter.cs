/*
 * Draws the extracorporeal circulation row of a record page: a labelled row added to the grid's
 * running m_intCurrentYHeight, with one shaded bar per circulation period in the page's time
 * window. Records are read as alternating start and end times. m_mthPrint keeps those inside the
 * window and adds bounds at the page start, page end or m_objDetail.m_DtmLastOperate where a
 * period crosses it. It then pairs the bounds into bars placed by minute offsets.
 * m_mthSetPrintData fills the list first; m_intGetMinutes gives added bounds minute values on the
 * records' scale.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Collections;
using jalmeDor.Ana.ValueObject;

namespace jalmeDor.Ana.Control.Trend
{
    /// <summary>
    /// 体外循环打印类。
    /// </summary>
    public class clsExtracorporealCirculationPrinter : clsSubContentPrinter
    {
        #region 文字常量
        /// <summary>
        /// 体外循环
        /// </summary>
        const string c_strRecycleOutBody = "体外循环";
        #endregion

        #region 成员变量
        /// <summary>
        /// 体外循环的高度。
        /// </summary>
        private int m_intRecycleOutBodyHeight;

        /// <summary>
        /// 体外循环记录列表。
        /// </summary>
        private List<clsRecycleOutBodyInfo> m_lstRecycleOutBody
            = new List<clsRecycleOutBodyInfo>();
        #endregion

        #region 构造和初始化函数
        /// <summary>
        /// 建立一个体外循环打印类对象
        /// </summary>
        public clsExtracorporealCirculationPrinter()
        {
            m_penSubLine.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
        }

        /// <summary>
        /// 函数说明：初始化体外循环的打印数据(重载函数)。
        /// </summary>
        /// <param name="p_lstContent">体外循环记录集合.</param>
        public override void m_mthSetPrintData(ICollection p_lstContent)
        {
            // Replaces the whole list. Elements that are not clsRecycleOutBodyInfo are stored as
            // null, and a null collection leaves the list empty.
            m_lstRecycleOutBody.Clear();

            if (p_lstContent != null)
            {
                foreach (object var in p_lstContent)
                {
                    clsRecycleOutBodyInfo objRecysleOutBody = var as clsRecycleOutBodyInfo;
                    m_lstRecycleOutBody.Add(objRecysleOutBody);
                }
            }
        }

        /// <summary>
        /// The foreach casts each element of m_objDetail.m_lstRecycleOutBody to clsAnaEventInfo, so
        /// each must be one. It is kept as clsRecycleOutBodyInfo, or as null if it is not that
        /// type. A null source leaves the list empty.
        /// </summary>
        public override void m_mthSetPrintData()
        {
            m_lstRecycleOutBody.Clear();

            if (m_objDetail.m_lstRecycleOutBody != null)
            {
                foreach (clsAnaEventInfo var in m_objDetail.m_lstRecycleOutBody)
                {
                    clsRecycleOutBodyInfo objRecysleOutBody = (object)var as clsRecycleOutBodyInfo;
                    m_lstRecycleOutBody.Add(objRecysleOutBody);
                }
            }
        }

        /// <summary>
        /// Cuts both times to whole minutes before subtracting from m_objDetail.m_DtmStart. For
        /// example, start 08:00:45 and end 09:30:10 give 90 minutes, where the raw difference would
        /// truncate to 89.
        /// </summary>
        int m_intGetMinutes(DateTime dtEnd)
        {
            return (int)(DateTime.Parse(dtEnd.ToString("yyyy-MM-dd HH:mm")) - DateTime.Parse(m_objDetail.m_DtmStart.ToString("yyyy-MM-dd HH:mm"))).TotalMinutes;
        }
        #endregion

        #region 打印函数
        /// <summary>
        /// 打印术中记录中的体外循环部分
        /// </summary>
        /// <param name="g"></param>
        /// <param name="intPageIndex"></param>
        public override void m_mthPrint(Graphics g, int intPageIndex)
        {
            Pen objPenBlackLine = m_penMainLine;
            Font fntPrintSmall = m_fntSmall;

            // Same page window as the other printers: page n covers IntShowHours starting n *
            // IntShowHours after the grid start.
            DateTime dtmStart = m_objGrid.m_dtmGridStart.AddHours(intPageIndex * m_objPrintParam.IntShowHours);
            DateTime dtmEnd = dtmStart.AddHours(m_objPrintParam.IntShowHours);
            //1. 打印“体外循环”
            //1.1. 打印文本
            #region 打印文本
            if (m_lstRecycleOutBody.Count > 0)
            {
                // The label and the row's bottom line appear only when records exist.
                g.DrawString(c_strRecycleOutBody, fntPrintSmall, m_bruStringBlack, m_objGrid.ptOrigin.X, m_objGrid.ptOrigin.Y + m_objGrid.m_intCurrentYHeight + 4);
                g.DrawLine(objPenBlackLine, m_objGrid.ptOrigin.X, m_objGrid.ptOrigin.Y + m_objGrid.m_intCurrentYHeight + m_intRecycleOutBodyHeight - 1, m_objGrid.ptOrigin.X + m_objGrid.IntWidth, m_objGrid.ptOrigin.Y + m_objGrid.m_intCurrentYHeight + m_intRecycleOutBodyHeight - 1);
            }
            // The cursor advances by the row height whether or not any record exists.
            m_objGrid.m_intCurrentYHeight += m_intRecycleOutBodyHeight;
            #endregion
            //2. 打印内容
            #region 打印轴
            if (m_lstRecycleOutBody.Count > 0)
            {
                //1. 准备数据
                ArrayList arlRecycleOutBodyTimeArea = new ArrayList();
                // Counts of records lying before the page start and after the page end. Their
                // parity shows whether a period is still open across the window.
                int intRecycleOutBodyLTPageStartTime = 0;
                int intRecycleOutBodyGTPageEndTime = 0;
                //1.1. 把有用数据加入到ArrayList,记录开始结束时间不在此页的记录数
                for (int i = 0; i < m_lstRecycleOutBody.Count; i++)
                {
                    clsRecycleOutBodyInfo objRecysleOutBody = m_lstRecycleOutBody[i] as clsRecycleOutBodyInfo;
                    // A record outside the window is counted as before if earlier than dtmStart,
                    // and as after otherwise.
                    if (InTimeArea(objRecysleOutBody.m_DtmOperateTime, dtmStart, dtmEnd))
                    {
                        arlRecycleOutBodyTimeArea.Add(objRecysleOutBody);
                    }
                    else
                    {
                        if (objRecysleOutBody.m_DtmOperateTime < dtmStart)
                        {
                            ++intRecycleOutBodyLTPageStartTime;
                        }
                        else
                        {
                            ++intRecycleOutBodyGTPageEndTime;
                        }
                    }
                }

                //1.2. 处理体外循环前半段位于本页,后半段位于下一页和本页内体外监控记录不匹配问题
                if (intRecycleOutBodyLTPageStartTime % 2 == 1)
                {
                    // An odd count before the page means a period began earlier and is still open,
                    // so a start bound at dtmStart goes first. For example, records 07:50 and
                    // 09:00 on a page from 08:00 to 12:00 become bounds 08:00 and 09:00.
                    clsRecycleOutBodyInfo objRecysleOutBody = new clsRecycleOutBodyInfo();
                    objRecysleOutBody.m_DtmOperateTime = dtmStart;
                    objRecysleOutBody.m_IntMinutes = m_intGetMinutes(dtmStart);
                    arlRecycleOutBodyTimeArea.Insert(0, objRecysleOutBody);
                }
                //增加时间
                if (arlRecycleOutBodyTimeArea.Count % 2 == 1)
                {
                    //前半段位于本页,后半段位于下一页和本页记录不匹配问题
                    if (intRecycleOutBodyGTPageEndTime > 0)
                    {
                        // Still odd and records follow: the open period runs past the page, so it
                        // ends at dtmEnd. For example, records 10:00 and 13:00 on that page give
                        // one bar from 10:00 to 12:00.
                        clsRecycleOutBodyInfo objRecysleOutBody = new clsRecycleOutBodyInfo();
                        objRecysleOutBody.m_DtmOperateTime = dtmEnd;
                        objRecysleOutBody.m_IntMinutes = m_intGetMinutes(dtmEnd);
                        arlRecycleOutBodyTimeArea.Add(objRecysleOutBody);
                    }
                    //时间跨度到下一天
                    else
                    {
                        // No later records: the period closes at m_DtmLastOperate if that is later
                        // than the last bound. Otherwise the list stays odd.
                        if (((clsRecycleOutBodyInfo)arlRecycleOutBodyTimeArea[arlRecycleOutBodyTimeArea.Count - 1]).m_DtmOperateTime < m_objDetail.m_DtmLastOperate)
                        {
                            clsRecycleOutBodyInfo objRecysleOutBody = new clsRecycleOutBodyInfo();
                            objRecysleOutBody.m_DtmOperateTime = m_objDetail.m_DtmLastOperate;
                            objRecysleOutBody.m_IntMinutes = m_intGetMinutes(objRecysleOutBody.m_DtmOperateTime);
                            arlRecycleOutBodyTimeArea.Add(objRecysleOutBody);
                        }
                    }
                }

                //2. 打印体外循环
                SolidBrush objSolidBrush
                    = new SolidBrush(Color.FromArgb(200,255,255,150));
                Pen objPen = new Pen(Color.Black, 2);
                // fltTop and fltTimeScaleOffsetY share the same base below the drug and liquid
                // areas, at 5 and 15 pixels down, so each bar is 10 pixels high.
                float fltTop = m_objGrid.ptOrigin.Y + m_objGrid.ptOffset.Y + m_objGrid.m_intContinueDrug + m_objGrid.m_intAllContinueDrugsHeight + m_objGrid.m_intSingleDrugHeight + m_objGrid.m_intSupplyLiquidHeight + 5;
                float fltTimeScaleOffsetY = m_objGrid.ptOrigin.Y + m_objGrid.ptOffset.Y + m_objGrid.m_intContinueDrug + m_objGrid.m_intAllContinueDrugsHeight + m_objGrid.m_intSingleDrugHeight + m_objGrid.m_intSupplyLiquidHeight + 15;

                // Bounds are paired in order, 0 with 1, 2 with 3 and so on. With 5 bounds, 2 bars
                // are drawn and the last bound is handled below.
                for (int i = 0; i < arlRecycleOutBodyTimeArea.Count / 2; i++)
                {
                    clsRecycleOutBodyInfo objRecysleOutBodyStart = (clsRecycleOutBodyInfo)arlRecycleOutBodyTimeArea[i * 2];
                    clsRecycleOutBodyInfo objRecysleOutBodyEnd = (clsRecycleOutBodyInfo)arlRecycleOutBodyTimeArea[i * 2 + 1];
                    // FltCellWidth / IntInterval is pixels per minute. For example, cell width 20,
                    // interval 15, 90 minutes and m_IntSpaceBetweenStartHour 0 put the bar 120
                    // pixels right of the description column.
                    float fltStart = m_objGrid.ptOrigin.X + m_objGrid.ptOffset.X + m_objGrid.m_intDescWidth + m_objGrid.FltCellWidth / m_objPrintParam.IntInterval * (objRecysleOutBodyStart.m_IntMinutes + m_IntSpaceBetweenStartHour);
                    float fltEnd = m_objGrid.ptOrigin.X + m_objGrid.ptOffset.X + m_objGrid.m_intDescWidth + m_objGrid.FltCellWidth / m_objPrintParam.IntInterval * (objRecysleOutBodyEnd.m_IntMinutes + m_IntSpaceBetweenStartHour);
                    // Very short or reversed spans are widened to 3 pixels so they stay visible.
                    if (fltEnd - fltStart < 3) fltEnd = fltStart + 3;
                    g.FillRectangle(objSolidBrush, fltStart, fltTop, fltEnd - fltStart, fltTimeScaleOffsetY - fltTop);
                    g.DrawRectangle(objPen, fltStart, fltTop, fltEnd - fltStart, fltTimeScaleOffsetY - fltTop);
                }
                // A bound left without a partner is drawn as a 3-pixel mark at its time.
                if (arlRecycleOutBodyTimeArea.Count % 2 == 1)
                {
                    clsRecycleOutBodyInfo objRecysleOutBodyStart = (clsRecycleOutBodyInfo)arlRecycleOutBodyTimeArea[arlRecycleOutBodyTimeArea.Count - 1];
                    float fltStart = m_objGrid.ptOrigin.X + m_objGrid.ptOffset.X + m_objGrid.m_intDescWidth + m_objGrid.FltCellWidth / m_objPrintParam.IntInterval * (objRecysleOutBodyStart.m_IntMinutes + m_IntSpaceBetweenStartHour);
                    g.FillRectangle(objSolidBrush, fltStart, fltTop, 3, fltTimeScaleOffsetY - fltTop);
                    g.DrawRectangle(objPen, fltStart, fltTop, 3, fltTimeScaleOffsetY - fltTop);
                }
            }
            #endregion
        }
        #endregion
    }
}
