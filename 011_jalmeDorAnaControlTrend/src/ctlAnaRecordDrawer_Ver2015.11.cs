/*
 * Keeps the ventilation and urine entries of an anesthesia record chart in the ArrayLists
 * m_arrAerate and m_arrUrine, and shows them on the control with hover and click events, tooltips
 * and drawn text. Add and update calls first convert each entry's time into whole minutes from
 * m_dtmGridStart, passing the time to m_mthChangeTotalContainHours on the way. They then store the
 * entry and call m_mthCheckDateTime; the control is repainted only when a refresh is asked for.
 * The same lists, together with m_arlSupplyLiquid, m_arlEvents and the drug lists shared with the
 * rest of the class, feed the totals, the body-position text, the RR visibility test, the text
 * summaries and the typed list copies. Parsed drug XML is cached on each item's m_objTag the first
 * time it is needed, so later calls reuse it. Two properties, the collection-ended flag and the
 * end date, work as a pair: they start or stop the current-time-line timer and choose which date
 * is passed to m_mthChangeTotalContainHours.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Text;
using System.Windows.Forms;
using jalmeDor.Ana.ValueObject;

namespace jalmeDor.Ana.Control.Trend
{
    /// <summary>
    /// 麻醉记录单绘制护士站控件
    /// </summary>
    internal partial class ctlAnaRecordDrawer_Ver2015 : ctlAnaRecordDrawerBase
    {
        #region ===通气记录相关方法===
        /// <summary>
        /// 清空所有通气项目
        /// </summary>
        public override long m_lngClearAllAerateItem(bool blnRefresh)
        {
            // The return value is 0 whether or not the list had entries. A caller that clears and
            // then re-adds many entries can pass false and repaint once at the end.
            m_arrAerate.Clear();
            if (blnRefresh == true)
            {
                this.Invalidate();
            }
            return 0;
        }

        /// <summary>
        /// 对外提供的增加通气项目方法
        /// </summary>
        /// <param name="objAerate"></param>
        /// <returns></returns>
        public override long m_lngAddAerateItem(clsAnaCollectionAerateParam objAerate)
        {
            // Always repaints, because it passes true to the overload that takes a refresh flag.
            return m_lngAddAerateItem(objAerate, true);
        }

        /// <summary>
        /// 对外提供的修改通气项目方法
        /// </summary>
        /// <param name="objAerate"></param>
        /// <returns></returns>
        public override long m_lngSetAreateItem(clsAnaCollectionAerateParam objAerate)
        {
            // Linear search for the first stored entry that m_blnEquals the argument. Only that
            // first match is updated, and the method returns 1; it returns 0 when nothing matches.
            // Any exception inside the loop body, such as a failed cast on an element of another
            // type, is swallowed and the search moves on to the next index.
            for (int i = 0; i < m_arrAerate.Count; i++)
            {
                try
                {
                    clsAnaCollectionAerateParam ap = (clsAnaCollectionAerateParam)m_arrAerate[i];
                    if (ap == null) continue;
                    if (ap.m_blnEquals(objAerate))
                    {
                        // Only frequency, VT, start date and end date are copied onto the stored
                        // entry; its other fields keep their old values.
                        ap.m_dmlF = objAerate.m_dmlF;
                        ap.m_dtOperateDate = objAerate.m_dtOperateDate;
                        ap.m_dmlVT = objAerate.m_dmlVT;
                        ap.m_dtpEndDate = objAerate.m_dtpEndDate;
                        // The minute offset has to be recomputed after the start date changes,
                        // because drawing and hit tests use m_IntMinutes. No repaint is requested
                        // here, so the caller must invalidate the control.
                        m_mthSetAerateMinutes(ref ap);
                        m_mthCheckDateTime(ap.m_dtOperateDate);
                        return 1;
                    }
                }
                catch (Exception e)
                {
                }
            }
            return 0;
        }

        /// <summary>
        /// 对外提供的减少通气项目方法
        /// </summary>
        /// <param name="objAerate"></param>
        /// <returns></returns>
        public override long m_lngDelAerateItem(clsAnaCollectionAerateParam objAerate)
        {
            // Removes only the first matching entry. Returning straight after RemoveAt means the
            // shift of the later indexes never affects the loop.
            for (int i = 0; i < m_arrAerate.Count; i++)
            {
                try
                {
                    clsAnaCollectionAerateParam ap = (clsAnaCollectionAerateParam)m_arrAerate[i];
                    if (ap == null) continue;
                    if (ap.m_blnEquals(objAerate))
                    {
                        m_arrAerate.RemoveAt(i);
                        return 1;
                    }
                }
                catch (Exception e)
                {
                }
            }
            return 0;
        }

        /// <summary>
        /// 设置通气的时间是距离本单子起始时间的绝对时间
        /// Date time of set is absolute time distance from the start time of the record
        /// </summary>
        /// <param name="objAerate"></param>
        private void m_mthSetAerateMinutes(ref clsAnaCollectionAerateParam objAerate)
        {
            DateTime dtmNow = objAerate.m_dtOperateDate;
            //改变总共包含的小时数
            m_mthChangeTotalContainHours(dtmNow);
            // Both times are formatted to the minute and parsed again, which drops seconds and
            // milliseconds. Grid start 08:00:59 and operate time 08:03:05 become 08:00 and 08:03,
            // so the offset is 3 minutes, not about 2.1. A time before the grid start gives a
            // negative offset.
            TimeSpan span = DateTime.Parse(objAerate.m_dtOperateDate.ToString("yyyy-MM-dd HH:mm")) - DateTime.Parse(m_dtmGridStart.ToString("yyyy-MM-dd HH:mm"));
            // The span is a whole number of minutes after the truncation above, so the cast to int
            // loses nothing.
            objAerate.m_IntMinutes = (int)span.TotalMinutes;
        }

        /// <summary>
        /// 鼠标停留在通气项目的时候触发事件
        /// </summary>
        private void m_mthMouseMoveOnAerate(clsAnaCollectionAerateParam objAerate)
        {
            // A null entry is ignored, so no event is raised for empty space.
            if (objAerate == null)
            {
                return;
            }
            // The argument object is built only when a handler is registered for this event type.
            // m_mthClearBaseDragMoveOverBasePiont runs before the event is raised.
            if (m_blnIsHaveEvent(EnmCustomEventType.e_MoveOnAerateItem))
            {
                m_mthClearBaseDragMoveOverBasePiont();
                clsAerateArgs args = new clsAerateArgs();
                args.m_objAerateparam = objAerate;
                
                //通知该项目收到了监测指标事件
                m_mthPerformTriggerEvent(EnmCustomEventType.e_MoveOnAerateItem, this, args);
            }
        }

        /// <summary>
        /// 鼠标单击停留在通气项目的时候触发事件
        /// </summary>
        private void m_mthMouseClickOnAerate(clsAnaCollectionAerateParam objAerate)
        {
            if (objAerate == null)
            {
                return;
            }
            // Same pattern as the hover path, but for the click event type.
            if (m_blnIsHaveEvent(EnmCustomEventType.e_ClickOnAerateItem))
            {
                m_mthClearBaseDragMoveOverBasePiont();
                clsAerateArgs args = new clsAerateArgs();
                args.m_objAerateparam = objAerate;

                //通知该项目收到了监测指标事件
                m_mthPerformTriggerEvent(EnmCustomEventType.e_ClickOnAerateItem, this, args);
            }
        }

        /// <summary>
        /// 显示通气项目提示框
        /// </summary>
        /// <param name="objAerate"></param>
        private void m_mthShowAerateItemToolTip(clsAnaCollectionAerateParam objAerate)
        {
            string EterdateStr = "";
            // A date whose unpadded "yyyy-M-d" form is "1900-1-1", or DateTime.MinValue, marks a
            // ventilation with no end. In that case the end-time line of the tooltip stays blank.
            if (objAerate.m_dtpEndDate.ToString("yyyy-M-d") != "1900-1-1" && objAerate.m_dtpEndDate != DateTime.MinValue)
            {
                EterdateStr = objAerate.m_dtpEndDate.ToString("HH:mm:ss");

            }
            // Builds a five-line tooltip: a title, then VT in ml, f in bpm, the start time and the
            // end time, joined with CRLF.
            string txtContain = "通气参数" + "\r\n" + "VT:" + objAerate.m_dmlVT.ToString() + "ml" + "\r\n" + "f :" + objAerate.m_dmlF.ToString() + "bpm" + "\r\n" + "开始时间:" + objAerate.m_dtOperateDate.ToString("HH:mm:ss") + "\r\n" + "结束时间:" + EterdateStr;

            //将信息赋予给提示控件，并显示text信息
            m_ttpTextInfo.SetToolTip(this, txtContain);
        }

        /// <summary>
        /// Lays out the label one row above and 12px left, then "V" with a subscript "T" placed 6px
        /// right and 4px lower, then the VT value, and the f line one row below. At (100,50) the
        /// label goes at (88,38), "V" at (100,50), "T" at (106,54), ":…ml" at (112,50) and "f:…" at
        /// (100,62). The custom format drops trailing zeros and keeps at most four decimals: 6.50
        /// prints as 6.5, and 0 prints no digits before the unit.
        /// </summary>
        private void DrawAerate(PointF ptPosition, Font fntDraw, Graphics g, decimal dmlVT, decimal dmlf, string p_strParamt)
        {
            Brush brush = Brushes.Black;
            float offsetx = ptPosition.X;
            float offsety = ptPosition.Y;
            g.DrawString("  " + p_strParamt + "\n", fntDraw, brush, offsetx - 12, offsety - 12);
            g.DrawString("V", fntDraw, brush, offsetx, offsety);
            offsetx += 6;
            g.DrawString("T",fntDraw, brush, offsetx, offsety + 4);
            offsetx += 6;
            g.DrawString(":"+ dmlVT.ToString("#########.####") + "ml", fntDraw, brush, offsetx, offsety);
            g.DrawString("f:" + dmlf.ToString("#########.####") + "bpm", fntDraw, brush, offsetx - 12, offsety + 12);
        }

        /// <summary>
        /// RR是否可见
        /// </summary>
        /// <param name="objRR"></param>
        /// <returns></returns>
        private bool m_blnRRVisible(clsParamValueInfo objRR)
        {
            // With no ventilation entries the RR value is always shown.
            if (m_arrAerate == null || m_arrAerate.Count <= 0)
            {
                return true;
            }
            else
            {
                // Sorts the shared m_arrAerate in place with clsAerateSorter.Sorter, so this check
                // also changes the stored order. It then walks from the last index down to the
                // first, and the first entry that decides stops the walk.
                m_arrAerate.Sort(clsAerateSorter.Sorter);
                for (int i = m_arrAerate.Count - 1; i >= 0; i--)
                {
                    clsAnaCollectionAerateParam ap = m_arrAerate[i] as clsAnaCollectionAerateParam;
                    if (ap != null)
                    {
                        // An open-ended entry that started before the RR time decides the result:
                        // the RR value is hidden when this entry's frequency is above 0 and shown
                        // otherwise. An open entry that starts at or after the RR time is passed
                        // over.
                        if (ap.m_dtpEndDate.ToString("yyyy-M-d") == "1900-1-1" || ap.m_dtpEndDate == DateTime.MinValue)
                        {
                            if ((ap.m_dtOperateDate < objRR.m_dtmParamTime))
                            {
                                if (ap.m_dmlF > 0)
                                {
                                    return false;
                                }
                                else
                                {
                                    return true;
                                }

                            }
                        }
                        else
                        {
                            // A closed entry whose start and end strictly enclose the RR time
                            // decides the same way as an open one. An RR time exactly on either
                            // boundary does not count as inside.
                            if (ap.m_dtOperateDate < objRR.m_dtmParamTime && ap.m_dtpEndDate > objRR.m_dtmParamTime)
                            {
                                if (ap.m_dmlF > 0)
                                {
                                    return false;
                                }
                                else
                                {
                                    return true;
                                }
                            }
                            else
                            {
                                // The RR time lies after this closed entry started but is not
                                // inside it. If the entry at the previous index ended before the
                                // RR time, the RR value lies in a gap and is shown. Index 0 has no
                                // previous entry, so the walk just ends there.
                                if (i != 0 && (m_arrAerate[i - 1] as clsAnaCollectionAerateParam).m_dtpEndDate < objRR.m_dtmParamTime && ap.m_dtOperateDate < objRR.m_dtmParamTime)
                                {
                                    return true;
                                }
                            }
                        }
                    }
                }
            }
            // Reached when no entry decides, for example when every entry starts after the RR
            // time.
            return true;
        }
        #endregion

        #region ===尿量记录相关方法===
        /// <summary>
        /// A null item returns 0 and changes nothing. Otherwise the minute offset is set before the
        /// item is stored, so the item never sits in the list with a stale m_IntMinutes. The method
        /// returns 1.
        /// </summary>
        public override long m_lngAddUrineItem(clsCollectionUrineItem objUrine, bool blnRefresh)
        {
            if (objUrine != null)
            {
                m_mthSetUrineMinutes(ref objUrine);
                m_arrUrine.Add(objUrine);
                //检查总共包含的小时信息
                m_mthCheckDateTime(objUrine.m_dtmOperateDate);
                if (blnRefresh == true)
                {
                    this.Invalidate();
                }
                return 1;
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Empties m_arrUrine only and returns 0; the refresh flag works as in the ventilation
        /// clear.
        /// </summary>
        public override long m_lngClearAllItem(bool blnRefresh)
        {
            //清空所有尿量项目
            m_arrUrine.Clear();
            if (blnRefresh == true)
            {
                this.Invalidate();
            }
            return 0;
        }

        /// <summary>
        /// 对外提供的增加尿量项目方法
        /// </summary>
        /// <param name="objUrine"></param>
        /// <returns></returns>
        public override long m_lngAddUrineItem(clsCollectionUrineItem objUrine)
        {
            // Always repaints, by passing true as the refresh flag.
            return m_lngAddUrineItem(objUrine, true);
        }

        /// <summary>
        /// 对外提供的修改尿量项目方法
        /// </summary>
        /// <param name="objUrine"></param>
        /// <returns></returns>
        public override long m_lngSetUrineItem(clsCollectionUrineItem objUrine)
        {
            // Same first-match search as the ventilation update, with exceptions swallowed.
            // Amount, date, description XML and m_objTag are copied, so the stored item takes the
            // caller's tag object. The offset is then recomputed without a repaint.
            for (int i = 0; i < m_arrUrine.Count; i++)
            {
                try
                {
                    clsCollectionUrineItem up = (clsCollectionUrineItem)m_arrUrine[i];
                    if (up == null) continue;
                    if (up.m_blnEquals(objUrine))
                    {
                        up.m_dmlUrineAmount = objUrine.m_dmlUrineAmount;
                        up.m_dtmOperateDate = objUrine.m_dtmOperateDate;
                        up.m_strDescXml = objUrine.m_strDescXml;
                        up.m_objTag = objUrine.m_objTag;
                        m_mthSetUrineMinutes(ref up);
                        //检查总共包含的小时信息
                        m_mthCheckDateTime(up.m_dtmOperateDate);
                        return 1;
                    }
                }
                catch (Exception e)
                {
                }
            }
            return 0;
        }

        /// <summary>
        /// 对外提供的删除尿量项目方法
        /// </summary>
        /// <param name="objUrine"></param>
        /// <returns></returns>
        public override long m_lngDelUrineItem(clsCollectionUrineItem objUrine)
        {
            // Removes the first match only and returns 1; it returns 0 when nothing matches.
            for (int i = 0; i < m_arrUrine.Count; i++)
            {
                try
                {
                    clsCollectionUrineItem up = (clsCollectionUrineItem)m_arrUrine[i];
                    if (up == null) continue;
                    if (up.m_blnEquals(objUrine))
                    {
                        m_arrUrine.RemoveAt(i);
                        return 1;
                    }
                }
                catch (Exception e)
                {
                }
            }
            return 0;
        }

        /// <summary>
        /// 或者最近一组持续用药的列表
        /// </summary>
        /// <returns></returns>
        public override ArrayList m_arlGetCoutinuesDrug()
        {
            // Each element of m_arlContinueDrugs is read as an ArrayList group, since the foreach
            // casts every element. The last item of each non-empty group is returned, one per
            // group, and empty groups are skipped.
            ArrayList arlShown = new ArrayList();
            foreach (ArrayList arlOldData in m_arlContinueDrugs)
            {
                if (arlOldData.Count > 0)
                {
                    arlShown.Add(arlOldData[arlOldData.Count - 1]);
                }
            }
            return arlShown;
        }
        /// <summary>
        /// 设置Urine的时间是距离本单子起始时间的绝对时间
        /// </summary>
        /// <param name="objUrine"></param>
        private void m_mthSetUrineMinutes(ref clsCollectionUrineItem objUrine)
        {
            DateTime dtmNow = objUrine.m_dtmOperateDate;
            //改变总共包含的小时数
            m_mthChangeTotalContainHours(dtmNow);
            // Minute-truncated offset from the grid start, computed the same way as for
            // ventilation: 08:00:59 to 08:03:05 gives 3.
            TimeSpan span = DateTime.Parse(objUrine.m_dtmOperateDate.ToString("yyyy-MM-dd HH:mm")) - DateTime.Parse(m_dtmGridStart.ToString("yyyy-MM-dd HH:mm"));
            objUrine.m_IntMinutes = (int)span.TotalMinutes;
        }

        /// <summary>
        /// 鼠标停留在尿量项目的时候触发事件
        /// </summary>
        private void m_mthMouseMoveOnUrine(clsCollectionUrineItem objUrine)
        {
            if (objUrine == null)
            {
                return;
            }
            // Raises the urine hover event only when a handler exists, after clearing the
            // drag-over base point.
            if (m_blnIsHaveEvent(EnmCustomEventType.e_MoveOnUrine))
            {
                m_mthClearBaseDragMoveOverBasePiont();
                clsUrineArgs args = new clsUrineArgs();
                args.m_objUrine = objUrine;
                //通知该项目收到了监测指标事件
                m_mthPerformTriggerEvent(EnmCustomEventType.e_MoveOnUrine, this, args);
            }
        }

        /// <summary>
        /// 鼠标单击停留在尿量项目的时候触发事件
        /// </summary>
        private void m_mthMouseClickOnUrine(clsCollectionUrineItem objUrine)
        {
            if (objUrine == null)
            {
                return;
            }
            // Click counterpart of the urine hover event.
            if (m_blnIsHaveEvent(EnmCustomEventType.e_ClickOnUrine))
            {
                m_mthClearBaseDragMoveOverBasePiont();
                clsUrineArgs args = new clsUrineArgs();
                args.m_objUrine = objUrine;

                //通知该项目收到了监测指标事件
                m_mthPerformTriggerEvent(EnmCustomEventType.e_ClickOnUrine, this, args);
            }
        }

        /// <summary>
        /// 显示尿量项目提示框
        /// </summary>
        /// <param name="objUrine"></param>
        private void m_mthShowUrineItemToolTip(clsCollectionUrineItem objUrine)
        {
            // Two lines: the amount with no unit, then the time to the second.
            string txtContain = "尿量:" + objUrine.m_dmlUrineAmount.ToString();
            txtContain = txtContain + "\r\n" + "时间:" + objUrine.m_dtmOperateDate.ToString("HH:mm:ss");
            //将信息赋予给提示控件，并显示text信息
            m_ttpTextInfo.SetToolTip(this, txtContain);
        }
        #endregion

        public override decimal m_dmlGetUrineAmount()
        {
            // Plain sum of every urine amount; an empty list gives 0.
            decimal dmlResult = 0;
            for (int i = 0; i < m_arrUrine.Count; i++)
            {
                dmlResult = dmlResult + (m_arrUrine[i] as clsCollectionUrineItem).m_dmlUrineAmount;
            }
            return dmlResult;
        }

        /// <summary>
        /// Blood total. Only liquid items whose parsed item name contains "型" count as blood. With
        /// dosage unit "U" (trimmed, any case), the amount is 200 per unit for names containing one
        /// of the listed blood-product words and 0 for other names. Any other unit adds the dosage
        /// as it stands. So 2 U of 红细胞 adds 400, and 150 in another unit adds 150.
        /// </summary>
        public override decimal m_dmlGetBloodAmount()
        {
            decimal dmlResult = 0;
            string strType = "型";
            try
            {
                for (int i = 0; i < m_arlSupplyLiquid.Count; i++)
                {
                    clsAnaSupplyLiquidInfo objDrugInfo = m_arlSupplyLiquid[i] as clsAnaSupplyLiquidInfo;
                    // Items without an ID are skipped, so they count toward neither the blood
                    // total nor the liquid total.
                    if (objDrugInfo.m_strID == null || objDrugInfo.m_strID.Trim() == "") continue;
                    clsAnaDrugsItemXML objDrug = null;
                    // A cached parse on m_objTag is reused; otherwise the description XML is
                    // parsed and stored back for later calls.
                    if (objDrugInfo.m_objTag != null)
                    {
                        objDrug = objDrugInfo.m_objTag as clsAnaDrugsItemXML;
                    }
                    else
                    {
                        objDrug = new clsAnaDrugsItemXML(objDrugInfo.strDescXML);
                        objDrugInfo.m_objTag = objDrug;
                    }
                    if (objDrug.strItemName.Trim().IndexOf(strType) >= 0)
                    {
                        if (objDrug.strDosageUnitName.Trim().ToUpper() == "U")
                        {
                            if (objDrugInfo.m_strName.Trim().Contains("红细胞") || objDrugInfo.m_strName.Trim().Contains("血浆") || objDrugInfo.m_strName.Trim().Contains("全血") || objDrugInfo.m_strName.Trim().Contains("自体血") || objDrugInfo.m_strName.Trim().Contains("白细胞"))
                            {
                                dmlResult += objDrug.dmlDosage * 200;
                            }
                            else
                            {
                                dmlResult += objDrug.dmlDosage * 0;
                            }
                        }
                        else
                        {
                            dmlResult += objDrug.dmlDosage;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Any exception returns 0 for the whole total and drops the partial sum.
                return 0;
            }
            return dmlResult;
        }

        /// <summary>
        /// Liquid total: the complement of the blood rule. Items whose name lacks "型" add their raw
        /// dosage with no unit conversion. Unlike the blood total, exceptions here are not caught.
        /// </summary>
        public override decimal m_dmlGetLiquidAmount()
        {
            decimal dmlResult = 0;
            string strType = "型";
            for (int i = 0; i < m_arlSupplyLiquid.Count; i++)
            {
                clsAnaSupplyLiquidInfo objDrugInfo = m_arlSupplyLiquid[i] as clsAnaSupplyLiquidInfo;
                if (objDrugInfo.m_strID == null || objDrugInfo.m_strID.Trim() == "") continue;
                clsAnaDrugsItemXML objDrug = null;
                if (objDrugInfo.m_objTag != null)
                {
                    objDrug = objDrugInfo.m_objTag as clsAnaDrugsItemXML;
                }
                else
                {
                    objDrug = new clsAnaDrugsItemXML(objDrugInfo.strDescXML);
                    objDrugInfo.m_objTag = objDrug;
                }
                if (objDrug.strItemName.Trim().IndexOf(strType) < 0)
                {
                    dmlResult += objDrug.dmlDosage;
                }
            }
            return dmlResult;
        }

        /// <summary>
        /// Joins with ";" the names of events that have an ID and end in "位", in list order. A name
        /// is skipped when it already occurs anywhere in the result, so a name contained in an
        /// earlier, longer one is also dropped. With no such events the result is "平卧位".
        /// </summary>
        public override string m_strGetBodyState()
        {
            string strResult = "";
            for (int i = 0; i < m_arlEvents.Count; i++)
            {
                clsAnaEventInfo objEventInfo = m_arlEvents[i] as clsAnaEventInfo;
                if (objEventInfo == null) continue;
                if (objEventInfo.m_strID == null || objEventInfo.m_strID == "") continue;
                if (objEventInfo.m_strName.Trim().EndsWith("位"))
                {
                    if (strResult.IndexOf(objEventInfo.m_strName) >= 0) continue;
                    if (strResult != "") strResult += ";";
                    strResult += objEventInfo.m_strName;
                }
            }
            if (strResult == "") strResult = "平卧位";
            return strResult;
        }

        public override bool m_BlnIsStart
        {
            get { return m_blnIsStart; }
            set { m_blnIsStart = value; }
        }

        /// <summary>
        /// The setter stores the flag first, because m_dtmGetMaxEndDate reads it through this
        /// property. Setting true stops the time-line timer and passes the collection end date.
        /// Setting false restarts the timer and passes DateTime.Now.
        /// </summary>
        public override bool m_BlnCollectionIsEnd
        {
            get
            {
                return m_blnCollectionIsEnd;
            }
            set
            {
                m_blnCollectionIsEnd = value;
                if (m_blnCollectionIsEnd)
                {
                    m_timCurrTimeLine.Stop();
                    m_mthChangeTotalContainHours(m_dtmCollectionEndDate);
                }
                else
                {
                    m_timCurrTimeLine.Start();
                    m_mthChangeTotalContainHours(m_dtmGetMaxEndDate());
                }
            }
        }

        public override DateTime m_DtmCollectionEndDate
        {
            get
            {
                return m_dtmCollectionEndDate;
            }
            // The new end date is passed on at once only while collection is marked ended.
            // Otherwise it is just stored and used when the flag is later set to true.
            set
            {
                m_dtmCollectionEndDate = value;
                if (m_blnCollectionIsEnd)
                {
                    m_mthChangeTotalContainHours(m_dtmCollectionEndDate);
                }
            }
        }

        /// <summary>
        /// 获取应该绘制到的最大的终止时间
        /// </summary>
        /// <returns></returns>
        private DateTime m_dtmGetMaxEndDate()
        {
            // Reads the properties rather than the fields, giving the fixed end date once
            // collection has ended and the current time while it is still running.
            if (m_BlnCollectionIsEnd)
            {
                return m_DtmCollectionEndDate;
            }
            else
            {
                return DateTime.Now;
            }
        }

        /// <summary>
        /// 获取图形图档应该的偏移量
        /// </summary>
        /// <param name="strSymbol"></param>
        /// <returns></returns>
        private SizeF m_szGetCenterOffset(string strSymbol)
        {
            // Pixel nudge applied to each chart glyph before drawing. The full-width "Ｘ" and the
            // ASCII "X" are separate cases with the same offset. Any other symbol gets (0,0).
            SizeF szSymbolOffset;
            if (strSymbol == "●")
            {
                szSymbolOffset = new SizeF(-2, -1);
            }
            else if (strSymbol == "∨")
            {
                szSymbolOffset = new SizeF(-2, -4);
            }
            else if (strSymbol == "∧")
            {
                szSymbolOffset = new SizeF(-2, 1);
            }
            else if (strSymbol == "Ｘ")
            {
                szSymbolOffset = new SizeF(0, -1);
            }
            else if (strSymbol == "〇")
            {
                szSymbolOffset = new SizeF(-2, -1);
            }
            else if (strSymbol == "X")
            {
                szSymbolOffset = new SizeF(0, -1);
            }
            else if (strSymbol == "CVP")
            {
                szSymbolOffset = new SizeF(-6, -1);
            }
            else
            {
                szSymbolOffset = new SizeF(0, 0);
            }
            return szSymbolOffset;
        }

        /// <summary>
        /// 获取左右方向指标相对于符号的偏移量
        /// </summary>
        /// <param name="strSymbol"></param>
        /// <param name="szLeft"></param>
        /// <param name="szRight"></param>
        private void m_mthGetParamOffset(string strSymbol, out SizeF szLeft, out SizeF szRight)
        {
            // Both out parameters are assigned on every branch, including (0,0) for unknown
            // symbols, so callers can use them without checks.
            if (strSymbol == "●")
            {
                szLeft = new SizeF(2, 3);
                szRight = new SizeF(6, 3);
            }
            else if (strSymbol == "∨")
            {
                szLeft = new SizeF(7, 8);
                szRight = new SizeF(7, 8);
            }
            else if (strSymbol == "∧")
            {
                szLeft = new SizeF(7, 2);
                szRight = new SizeF(7, 2);
            }
            else if (strSymbol == "Ｘ")
            {
                szLeft = new SizeF(6, 5);
                szRight = new SizeF(6, 5);
            }
            else if (strSymbol == "〇")
            {
                szLeft = new SizeF(3, 5);
                szRight = new SizeF(10, 5);
            }
            else if (strSymbol == "X")
            {
                szLeft = new SizeF(4, 5);
                szRight = new SizeF(4, 5);
            }
            else if (strSymbol == "CVP")
            {
                szLeft = new SizeF(9, 5);
                szRight = new SizeF(9, 5);
            }
            else
            {
                szLeft = new SizeF(0, 0);
                szRight = new SizeF(0, 0);
            }
        }

        /// <summary>
        /// 获取一个事件（绘制到本控件上的）的偏移格子数
        /// </summary>
        /// <param name="p_objEvent"></param>
        /// <returns></returns>
        private int m_intGetEventOffsetCellCount(clsAnaEventInfo p_objEvent)
        {
            // Finds how many 3px steps to shift an event image to the right so that it clears the
            // images of all events in m_arlEvents. Each existing image spans
            // m_intAnaEventImageGridSize from its minute position plus its own
            // m_IntHeightCellCount × 3px. The loop does not skip p_objEvent itself if it is in the
            // list.
            int intResult = 0;
            while (true)
            {
                float fltDrawX = m_fltGridSizePerMinute * p_objEvent.m_IntMinutes + intResult * 3f;
                bool blnIsOffset = false;
                //获取外面的判断是否偏移循环判断
                for (int i = 0; i < m_arlEvents.Count; i++)
                {
                    float fltStartX = m_fltGridSizePerMinute * (m_arlEvents[i] as clsAnaEventInfo).m_IntMinutes + (m_arlEvents[i] as clsAnaEventInfo).m_IntHeightCellCount * 3f;
                    // The candidate overlaps when its left edge or its right edge falls inside an
                    // existing span. Example with 1px per minute, width 12, event at minute 30 and
                    // one other event at minute 25 with zero shift, so its span is [25,37]: x is
                    // 30, 33, 36 (all overlap), then 39, whose edges 39 and 51 both lie outside
                    // the span, so the result is 3.
                    if (fltDrawX >= fltStartX && fltDrawX <= fltStartX + m_intAnaEventImageGridSize || fltDrawX + m_intAnaEventImageGridSize >= fltStartX && fltDrawX + m_intAnaEventImageGridSize <= fltStartX + m_intAnaEventImageGridSize)
                    {
                        blnIsOffset = true;
                        break;
                    }
                }
                //如果已经不偏移则退
                if (blnIsOffset == false)
                {
                    break;
                }
                intResult++;
            }
            return intResult;
        }

        /// <summary>
        /// Does nothing when the state is unchanged. Passing false calls LockWindowUpdate with this
        /// control's handle, and passing true calls it with 0. Exceptions are swallowed, and the
        /// flag is updated either way.
        /// </summary>
        public override void EnableUpdate(bool blnCanUpdate)
        {
            if (m_blnEnableUpdate == blnCanUpdate)
            {
                return;
            }
            try
            {
                // 不可见
                if (blnCanUpdate == false)
                {
                    LockWindowUpdate((int)(this.Handle));
                }
                    //可见
                else
                {
                    LockWindowUpdate(0);
                }
            }
            catch (Exception e)
            {
            }
            m_blnEnableUpdate = blnCanUpdate;
        }

        #region 麻醉记录单摘要获取相关方法

        public override string m_strGetSummary_SingleDrug()
        {
            // Item names from m_arlSingleDrug, each followed by ";", including after the last one.
            // The XML is parsed into m_objTag only when no tag is cached yet. An item that throws
            // is left out.
            StringBuilder strb = new StringBuilder("");
            for (int i = 0; i < m_arlSingleDrug.Count; i++)
            {
                try
                {
                    clsAnaSingleDrugInfo drugInfo = m_arlSingleDrug[i] as clsAnaSingleDrugInfo;
                    if (drugInfo.m_objTag == null)
                    {
                        drugInfo.m_objTag = new clsAnaDrugsItemXML(drugInfo.strDescXML);
                    }
                    clsAnaDrugsItemXML drug = (clsAnaDrugsItemXML)drugInfo.m_objTag;
                    strb.Append(drug.strItemName + ";");
                }
                catch (Exception e)
                {
                }
            }
            return strb.ToString();
        }

        public override string m_strGetSummary_ContinueDrug()
        {
            StringBuilder strb = new StringBuilder("");
            for (int i = 0; i < m_arlContinueDrugs.Count; i++)
            {
                try
                {
                    // Uses the first item of each continuous-drug group, whereas
                    // m_arlGetCoutinuesDrug uses the last. A group that is empty or not an
                    // ArrayList throws, and that group is skipped.
                    clsAnaContinueDrugInfo drugInfo = (clsAnaContinueDrugInfo)(m_arlContinueDrugs[i] as ArrayList)[0];
                    if (drugInfo.m_objTag == null)
                    {
                        drugInfo.m_objTag = new clsAnaDrugsItemXML(drugInfo.strDescXML);
                    }
                    clsAnaDrugsItemXML drug = (clsAnaDrugsItemXML)drugInfo.m_objTag;
                    strb.Append(drug.strItemName + ";");
                }
                catch (Exception e)
                {
                }
            }
            return strb.ToString();
        }

        public override string m_strGetSummary_LiquidDrug()
        {
            StringBuilder strb = new StringBuilder("");
            for (int i = 0; i < m_arlSupplyLiquid.Count; i++)
            {
                try
                {
                    // Summary of every liquid item's name, with the same parse-and-cache step;
                    // unlike the totals, it does not skip items without an ID.
                    clsAnaSupplyLiquidInfo drugInfo = m_arlSupplyLiquid[i] as clsAnaSupplyLiquidInfo;
                    if (drugInfo.m_objTag == null)
                    {
                        drugInfo.m_objTag = new clsAnaDrugsItemXML(drugInfo.strDescXML);
                    }
                    clsAnaDrugsItemXML drug = (clsAnaDrugsItemXML)drugInfo.m_objTag;
                    strb.Append(drug.strItemName + ";");
                }
                catch (Exception e)
                {
                }
            }
            return strb.ToString();
        }

        public override string m_strGetSummary_AnaEvents()
        {
            StringBuilder strb = new StringBuilder("");
            for (int i = 0; i < m_arlEvents.Count; i++)
            {
                try
                {
                    // A null entry fails inside the try and is left out of the summary.
                    clsAnaEventInfo eventInfo = m_arlEvents[i] as clsAnaEventInfo;
                    strb.Append(eventInfo.m_strName + ";");
                }
                catch (Exception e)
                {
                }
            }
            return strb.ToString();
        }

        #endregion

        #region 打印相关的方法

        public override void m_mthAddPrinter(clsSubContentPrinter p_objPrinter)
        {
        }

        public override void m_mthInitPrintData(clsRecordPrintParam p_objPrintParam, Point ptOrigin)
        {

        }

        #endregion

        #region 初始化标记

        public override bool m_BlnIsInit
        {
            // Always reports initialized; the setter discards the value.
            get { return true; }
            set { }
        }

        #endregion

        public override List<clsAnaCollectionAerateParam> m_lstGetAerateParam()
        {
            // A new list holding the same entry objects, so changing an item in it changes the
            // control's data. A stored element of another type makes the cast throw.
            List<clsAnaCollectionAerateParam> lstResult = new List<clsAnaCollectionAerateParam>(m_arrAerate.Count);
            foreach (Object obj in m_arrAerate)
            {
                lstResult.Add((clsAnaCollectionAerateParam)obj);
            }
            return lstResult;
        }

        public override List<clsCollectionUrineItem> m_lstGetUrine()
        {
            List<clsCollectionUrineItem> lstResult = new List<clsCollectionUrineItem>(m_arrUrine.Count);
            foreach (var obj in m_arrUrine)
            {
                lstResult.Add((clsCollectionUrineItem)obj);
            }
            return lstResult;
        }

        public override List<clsAnaEventInfo> m_lstGetEvent()
        {
            List<clsAnaEventInfo> lstResult = new List<clsAnaEventInfo>(m_arlEvents.Count);
            foreach (var obj in m_arlEvents)
            {
                lstResult.Add((clsAnaEventInfo)obj);
            }
            return lstResult;
        }

        public override List<clsAnaSingleDrugInfo> m_lstGetSingle()
        {
            List<clsAnaSingleDrugInfo> lstResult = new List<clsAnaSingleDrugInfo>(m_arlSingleDrug.Count);
            foreach (var obj in m_arlSingleDrug)
            {
                lstResult.Add((clsAnaSingleDrugInfo)obj);
            }
            return lstResult;
        }

        public override List<clsAnaContinueDrugInfo> m_lstGetContinuous()
        {
            // The source holds both single items and ArrayList groups. Groups are flattened in
            // order, and anything else is ignored. The capacity is the number of top-level
            // elements, not the number of items.
            List<clsAnaContinueDrugInfo> lstResult = new List<clsAnaContinueDrugInfo>(m_arlContinueDrugs.Count);
            foreach (var obj in m_arlContinueDrugs)
            {
                if (obj is clsAnaContinueDrugInfo)
                {
                    lstResult.Add((clsAnaContinueDrugInfo)obj);
                }
                else if (obj is System.Collections.ArrayList)
                {
                    foreach(var objItem in (ArrayList)obj)
                    if (objItem is clsAnaContinueDrugInfo)
                    {
                        lstResult.Add((clsAnaContinueDrugInfo)objItem);
                    }
                }
            }
            return lstResult;
        }

        public override List<clsAnaSupplyLiquidInfo> m_lstGetLiquid()
        {
            // Typed copy of the liquid list; the items themselves are not copied.
            List<clsAnaSupplyLiquidInfo> lstResult = new List<clsAnaSupplyLiquidInfo>(m_arlSupplyLiquid.Count);
            foreach (var obj in m_arlSupplyLiquid)
            {
                lstResult.Add((clsAnaSupplyLiquidInfo)obj);
            }
            return lstResult;
        }
    }
}
