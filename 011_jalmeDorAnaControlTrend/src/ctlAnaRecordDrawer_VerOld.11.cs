/*
 * A partial WinForms drawer control for an anaesthesia record that overrides its base class to
 * answer queries about the data it holds: body position text, liquid totals, semicolon-joined drug
 * and event summaries, and typed list copies of stored aerate, urine, event, drug, liquid and
 * parameter values. Setting the collection-end flag or end date stops or restarts the current-time
 * timer and recomputes the hour span drawn. Drug entries parse their description XML once and keep
 * the result in m_objTag, so later summaries reuse it. After m_mthUseMouseClick, a left click with
 * a selected parameter turns the cursor position into a time and value, stores it, and forwards a
 * save event to the owning record object.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Text;

using jalmeDor;
using jalmeDor.Ana.ValueObject;
using jalmeDor.Base.Global.Info;
using jalmeDor.Ana.Base.Utility;

namespace jalmeDor.Ana.Control.Trend
{
    internal partial class ctlAnaRecordDrawer_VerOld : ctlAnaRecordDrawerBase
    {

        #region 手术体

        /// <summary>
        /// 麻醉体位
        /// </summary>
        /// <returns></returns>
        public override string m_strGetBodyState()
        {
            // Builds a ';'-joined list of event names ending in "位", skipping events with a null
            // or empty ID. The duplicate test is a substring search, so a name already contained
            // anywhere in the built text is not added again. Example: events "侧卧位", "侧卧位" give
            // "侧卧位".
            string blhState = "";
            for (int i = 0; i < m_arlEvents.Count; i++)
            {
                clsAnaEventInfo objEvent = (clsAnaEventInfo)m_arlEvents[i];
                if (objEvent == null || objEvent.m_strID == null || objEvent.m_strID == "")
                    continue;
                if (objEvent.m_strName.Trim().EndsWith("位") && blhState.IndexOf(objEvent.m_strName) < 0)
                {
                    if (blhState != "")
                        blhState += ";";
                    blhState += objEvent.m_strName;
                }
            }
            // With no matching events, the fixed text "平卧位" is returned, so callers never get an
            // empty string.
            if (blhState == "") blhState = "平卧位";
            return blhState;
        }

		public override bool m_BlnIsStart
		{
			get {return m_blnIsStart;}
			set {m_blnIsStart=value;}
		}

		/// <summary>
		/// The field is assigned before branching, so m_dtmGetMaxEndDate already sees the new
		/// state. True stops the timer and spans the grid up to the collection end date. False
		/// restarts the timer and spans it to the current time.
		/// </summary>
		public override bool m_BlnCollectionIsEnd
		{
			get {return m_blnCollectionIsEnd;}
			set
			{
				m_blnCollectionIsEnd = value;
				if (m_blnCollectionIsEnd)
				{
					m_timCurrTimeLine.Stop();
					m_mthChangeTotalContainHours(this.m_DtmCollectionEndDate);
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
			get {return m_dtmCollectionEndDate;}
			set
			{
				// The span is only recomputed while collection is ended; otherwise the end date is
				// stored and the timer-driven path, which uses the current time, keeps control.
				m_dtmCollectionEndDate = value;
				if (m_blnCollectionIsEnd)
				{
					m_mthChangeTotalContainHours(m_dtmCollectionEndDate);
				}
			}
		}

        /// <summary>
        /// 根据当前至是否已经点击崩溃或正结束动作获取绘制图像最大时间长度
        /// </summary>
        /// <returns></returns>
        private DateTime m_dtmGetMaxEndDate()
        {
            // This gives the right edge for the drawn time range: the fixed end date once
            // collection has ended, else the local clock time.
            if (this.m_BlnCollectionIsEnd)
            {
                return this.m_DtmCollectionEndDate;
            }
            else
            {
                return System.DateTime.Now;
            }
        }


        /// <summary>
        /// Returns the pixel shift applied when drawing a parameter symbol, matched by exact
        /// string. The full-width "Ｘ" and ASCII "X" are separate cases, and unknown symbols get
        /// (0,0).
        /// </summary>
        private SizeF m_szGetCenterOffset(string strSymbol)
        {
            SizeF szSymbol = new SizeF(0, 0);
            if (strSymbol == "●")
                szSymbol = new SizeF(0 - 2, 0 - 1);
            else if (strSymbol == "∨")
                szSymbol = new SizeF(0 - 2, 0 - 4);
            else if (strSymbol == "∧")
                szSymbol = new SizeF(0 - 2, 0 + 1);
            else if (strSymbol == "Ｘ")
                szSymbol = new SizeF(0, 0 - 1);//调整到中心
            else if (strSymbol == "〇")
                szSymbol = new SizeF(0 - 2, 0 - 1);
            else if (strSymbol == "X")
                szSymbol = new SizeF(0, 0 - 1);//调整到中心
            else if (strSymbol == "CVP")
                szSymbol = new SizeF(0 - 6, 0 - 1);
            return szSymbol;
        }
        /// <summary>
        /// 判断参数值符号两端的绘制位置与中心格格线的偏移位置
        /// </summary>
        /// <param name="strSymbol"></param>
        /// <param name="szLeft"></param>
        /// <param name="szRight"></param>
        private void m_mthGetParamOffset(string strSymbol, out SizeF szLeft, out SizeF szRight)
        {
            // Every branch assigns both out values, so callers can use them unconditionally. Left
            // and right may differ, e.g. "●" gives left (2,3) and right (6,3); unknown symbols
            // give zero on both sides.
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

        private int m_intGetEventOffsetCellCount(clsAnaEventInfo p_objEvent)
        {
            // Pushes an event image down in 3-pixel steps until neither its top edge nor its
            // bottom edge (top plus m_intAnaEventImageGridSize) falls inside another event's box.
            // Each event's box starts at its minute position plus its own m_IntHeightCellCount*3,
            // and bounds are inclusive, so touching counts as overlap. Every entry in m_arlEvents
            // is checked, including p_objEvent if it is in the list. Example: 2 px per minute,
            // size 12, another event at minute 10 with count 0 (box 20–32); an event at minute 10
            // overlaps for counts 0–4 (Y 20–32) and returns 5 (Y 35).
            int iCellOffsetCount = 0;
            while (true)
            {
                float fltY = m_fltGridSizePerMinute * p_objEvent.m_IntMinutes + iCellOffsetCount * 3;
                bool blnhave = false;
                for (int k = 0; k < m_arlEvents.Count; k++)
                {
                    clsAnaEventInfo objInfo = (clsAnaEventInfo)m_arlEvents[k];
                    float fltTop = m_fltGridSizePerMinute * objInfo.m_IntMinutes + objInfo.m_IntHeightCellCount * 3;
                    if (fltY >= fltTop && fltY <= (fltTop + m_intAnaEventImageGridSize))
                    {
                        blnhave = true;
                        break;
                    }
                    else if (fltY + m_intAnaEventImageGridSize >= fltTop && fltY + m_intAnaEventImageGridSize <= (fltTop + m_intAnaEventImageGridSize))
                    {
                        blnhave = true;
                        break;
                    }
                }
                if (!blnhave)
                    break;
                iCellOffsetCount++;
            }
            return iCellOffsetCount;
        }
        #endregion


        #region Update

        /// <summary>
        /// 打开或关闭控件粉刷
        /// </summary>
        /// <param name="blnCanUpdate">True为开，False为关</param>
        public override void EnableUpdate(bool blnCanUpdate)
        {
            // A repeated call with the same state does nothing. Passing this control's handle to
            // the Win32 LockWindowUpdate suspends its painting, and passing 0 releases the lock.
            if (m_blnEnableUpdate == blnCanUpdate)
                return;
            try
            {
                if (blnCanUpdate)
                {
                    //Enable update
                    LockWindowUpdate(0);
                }
                else
                {
                    //Disable update
                    LockWindowUpdate((int)this.Handle);
                }
            }
            catch (Exception) { }
            // The flag is recorded even if the call threw, because the catch above swallows the
            // exception.
            m_blnEnableUpdate = blnCanUpdate;
        }

        #endregion

        #region 总结数据获取


        public override decimal m_dmlGetLiquidAmount()
        {
            // Adds dmlDosage for supply liquids with a non-blank ID whose item name does not
            // contain "型". Example: liquids of 500 and 250 where the 250 item's name contains "型"
            // give 500. The parsed item is cached in m_objTag for reuse by the summaries below.
            decimal dmlAmount = 0;
            string strMore100 = "型";
            for (int i = 0; i < m_arlSupplyLiquid.Count; i++)
            {
                clsAnaSupplyLiquidInfo objInfo = (clsAnaSupplyLiquidInfo)m_arlSupplyLiquid[i];
                if (objInfo.m_strID == null || objInfo.m_strID.Trim() == "")
                    continue;
                clsAnaDrugsItemXML objItemXML = null;
                if (objInfo.m_objTag != null)
                {
                    objItemXML = (clsAnaDrugsItemXML)objInfo.m_objTag;
                }
                else
                {
                    objItemXML = new clsAnaDrugsItemXML(objInfo.strDescXML);
                    objInfo.m_objTag = objItemXML;
                }
                if (objItemXML.strItemName.Trim().IndexOf(strMore100) < 0)
                {
                    dmlAmount += objItemXML.dmlDosage;
                }
            }
            return dmlAmount;
        }
        #endregion 总结数据获取


        /// <summary>
        /// 获取所有单次用药摘要
        /// </summary>
        /// <returns></returns>
        public override string m_strGetSummary_SingleDrug()
        {
            // Every name is followed by ';', so a non-empty result ends with ';' and an empty list
            // gives "". An entry that fails to cast or parse is skipped silently, as is one whose
            // m_objTag holds another type.
            StringBuilder sbDrug = new StringBuilder("");
            for (int i = 0; i < m_arlSingleDrug.Count; i++)
            {
                try
                {
                    clsAnaSingleDrugInfo objInfo = (clsAnaSingleDrugInfo)m_arlSingleDrug[i];
                    if (objInfo.m_objTag == null)//如果没有把info数据转换为xml数据关联的item，则进行转换，主要是为了提高运行效率，不需要反复转换
                    {
                        objInfo.m_objTag = new clsAnaDrugsItemXML(objInfo.strDescXML);
                    }
                    clsAnaDrugsItemXML objItem = (clsAnaDrugsItemXML)objInfo.m_objTag;
                    sbDrug.Append(objItem.strItemName + ";");
                }
                catch (Exception)
                {
                }
            }
            return sbDrug.ToString();
        }
        /// <summary>
        /// 获取所有持续用药摘要
        /// </summary>
        /// <returns></returns>
        public override string m_strGetSummary_ContinueDrug()
        {
            StringBuilder sbDrug = new StringBuilder("");
            for (int i = 0; i < m_arlContinueDrugs.Count; i++)
            {
                try
                {
                    // Each element is treated as an ArrayList and only its first entry's name is
                    // used. An element that is not an ArrayList, or an empty one, throws and is
                    // skipped. m_lstGetContinuous below accepts both shapes.
                    clsAnaContinueDrugInfo objInfo = (clsAnaContinueDrugInfo)((ArrayList)m_arlContinueDrugs[i])[0];
                    if (objInfo.m_objTag == null)//如果没有把info数据转换为xml数据关联的item，则进行转换，主要是为了提高运行效率，不需要反复转换
                    {
                        objInfo.m_objTag = new clsAnaDrugsItemXML(objInfo.strDescXML);
                    }
                    clsAnaDrugsItemXML objItem = (clsAnaDrugsItemXML)objInfo.m_objTag;
                    sbDrug.Append(objItem.strItemName + ";");
                }
                catch (Exception)
                {
                }
            }
            return sbDrug.ToString();
        }
        /// <summary>
        /// 获取所有外加液摘要
        /// </summary>
        /// <returns></returns>
        public override string m_strGetSummary_LiquidDrug()
        {
            StringBuilder sbDrug = new StringBuilder("");
            for (int i = 0; i < m_arlSupplyLiquid.Count; i++)
            {
                try
                {
                    clsAnaSupplyLiquidInfo objInfo = (clsAnaSupplyLiquidInfo)m_arlSupplyLiquid[i];
                    if (objInfo.m_objTag == null)//如果没有把info数据转换为xml数据关联的item，则进行转换，主要是为了提高运行效率，不需要反复转换
                    {
                        objInfo.m_objTag = new clsAnaDrugsItemXML(objInfo.strDescXML);
                    }
                    clsAnaDrugsItemXML objItem = (clsAnaDrugsItemXML)objInfo.m_objTag;
                    sbDrug.Append(objItem.strItemName + ";");
                }
                catch (Exception)
                {
                }
            }
            return sbDrug.ToString();
        }

        /// <summary>
        /// 获取所有事件摘要
        /// </summary>
        /// <returns></returns>
        public override string m_strGetSummary_AnaEvents()
        {
            // Unlike m_strGetBodyState, events are listed without an ID check and without removing
            // duplicates.
            StringBuilder sbEvents = new StringBuilder("");
            for (int i = 0; i < m_arlEvents.Count; i++)
            {
                try
                {
                    clsAnaEventInfo objInfo = (clsAnaEventInfo)m_arlEvents[i];
                    sbEvents.Append(objInfo.m_strName + ";");
                }
                catch (Exception)
                {
                }
            }
            return sbEvents.ToString();
        }
        #region 打印

        /// <summary>
        /// 添加一个打印器
        /// </summary>
        /// <param name="p_objPrinter"></param>
        public override void m_mthAddPrinter(clsSubContentPrinter p_objPrinter)
        {
        }
        /// <summary>
        /// Both print overrides have empty bodies, so adding a printer or initialising print data
        /// has no effect in this class.
        /// </summary>
        public override void m_mthInitPrintData(clsRecordPrintParam p_objPrintParam, Point ptOrigin)
        {
        }
        #endregion 打印

        /// <summary>
        /// Always reports initialised; assignments are ignored.
        /// </summary>
        public override bool m_BlnIsInit
        {
            get
            {
                return true;
            }
            set
            {
            }
        }

        public override List<clsAnaCollectionAerateParam> m_lstGetAerateParam()
        {
            // Each getter below returns a new list, so adding or removing entries does not change
            // the stored collection; an element of another type makes the cast throw.
            List<clsAnaCollectionAerateParam> lstResult = new List<clsAnaCollectionAerateParam>(m_arrAerate.Count);
            foreach (object objAerate in m_arrAerate)
            {
                lstResult.Add((clsAnaCollectionAerateParam)objAerate);
            }
            return lstResult;
        }

        public override List<clsCollectionUrineItem> m_lstGetUrine()
        {
            List<clsCollectionUrineItem> lstResult = new List<clsCollectionUrineItem>(m_arrUrine.Count);
            foreach (object objUrine in m_arrUrine)
            {
                lstResult.Add((clsCollectionUrineItem)objUrine);
            }
            return lstResult;
        }

        public override List<clsAnaEventInfo> m_lstGetEvent()
        {
            List<clsAnaEventInfo> lstResults = new List<clsAnaEventInfo>(m_arlEvents.Count);
            foreach (object objItem in m_arlEvents)
            {
                lstResults.Add((clsAnaEventInfo)objItem);
            }
            return lstResults;
        }

        public override List<clsAnaSingleDrugInfo> m_lstGetSingle()
        {
            List<clsAnaSingleDrugInfo> lstResults = new List<clsAnaSingleDrugInfo>(m_arlSingleDrug.Count);
            foreach (object objItem in m_arlSingleDrug)
            {
                lstResults.Add((clsAnaSingleDrugInfo)objItem);
            }
            return lstResults;

        }

        public override List<clsAnaContinueDrugInfo> m_lstGetContinuous()
        {
            List<clsAnaContinueDrugInfo> lstResults = new List<clsAnaContinueDrugInfo>(m_arlContinueDrugs.Count);
            // Flattens mixed storage: a drug stored directly is added, an ArrayList group adds
            // each drug inside it, and anything else is left out.
            foreach (object objItem in m_arlContinueDrugs)
            {
                if (objItem is clsAnaContinueDrugInfo)
                {
                    lstResults.Add((clsAnaContinueDrugInfo)objItem);
                }
                else if (objItem is ArrayList)
                {
                    foreach (object tmp in ((ArrayList)objItem))
                    {
                        if (tmp is clsAnaContinueDrugInfo)
                        {
                            lstResults.Add((clsAnaContinueDrugInfo)tmp);
                        }
                    }
                }
            }
            return lstResults;

        }

        public override List<clsAnaSupplyLiquidInfo> m_lstGetLiquid()
        {
            List<clsAnaSupplyLiquidInfo> lstResults = new List<clsAnaSupplyLiquidInfo>(m_arlSupplyLiquid.Count);
            foreach (object objItem in m_arlSupplyLiquid)
            {
                lstResults.Add((clsAnaSupplyLiquidInfo)objItem);
            }
            return lstResults;
        }

        public override List<clsAna_CollectionEqpParamValue> m_lstGetLifeParam()
        {
            List<clsAna_CollectionEqpParamValue> lstReturn = new List<clsAna_CollectionEqpParamValue>();
            // Produces one row per stored value, taking the parameter ID from the hashtable key.
            // The value becomes text through float.ToString, which uses the current culture's
            // format.
            foreach (string strParamID in _m_hasParams.Keys)
            {
                foreach (clsParamValueInfo objValue in ((clsParamTypeInfo)_m_hasParams[strParamID]).m_arlValueInfo)
                {
                    clsAna_CollectionEqpParamValue objItem = new clsAna_CollectionEqpParamValue();
                    objItem.m_dtmOperateDate = objValue.m_dtmOperateTime;
                    objItem.m_dtmParamDate = objValue.m_dtmParamTime;
                    objItem.m_strParamID = strParamID;
                    objItem.m_strParamValue = objValue.m_fltValue.ToString();
                    lstReturn.Add(objItem);
                }
            }
            return lstReturn;
        }
        public override List<string> DisplayedParamID
        {
            get { return m_lstDisplayedParamID; }
            set { m_lstDisplayedParamID = value; }
        }

		#region 右键修改参数

		/// <summary>
		/// Each call adds another subscription, so calling it twice makes a click handled twice;
		/// m_mthStopMouseClick removes one subscription per call.
		/// </summary>
		public override void m_mthUseMouseClick()
		{
			this.E_MouseHandler += new MouseEventHandler(ctlAnaesthesiaRecord_E_MouseHandler);
		}

		public override void m_mthStopMouseClick()
		{
			this.E_MouseHandler -= new MouseEventHandler(ctlAnaesthesiaRecord_E_MouseHandler);
		}

		// 在经典版本里使用此进入修改
		private void ctlAnaesthesiaRecord_E_MouseHandler(object sender, MouseEventArgs e)
		{
			// 1。首先验证当前在实例对象中确定选择的参数
			// 2。根据当前鼠标指定的y坐标系继续确定是通过此百分比计算出大致的时间和数值
			// 3。绘制过程中是已知单位时间及单位数值，按照参数绘制高度比例计算
			if (_objSelectParm == null)
				return;
			// Time comes from the x position past the description column: iSec =
			// totalHours/(width−descWidth)·(x−descWidth)·3600. Example: 4 h over 1040−80=960 px is
			// 15 s per pixel, so x=560 gives 480 px, 7200 s, and gridStart plus 2 h. The operate
			// time dtmOp comes from clsGetCurrentTime before any range check.
			if (e.Button == MouseButtons.Left)
			{
				DateTime dtmOp = new clsGetCurrentTime().m_dtmDateTimeNowFromDB();
				clsParamValueInfo objParmValueInfo = new clsParamValueInfo();
				int iStartDrawPoint;
				int iUnderLinePoint;
				iStartDrawPoint = 22 + m_intFirstLineHeight;
				iUnderLinePoint = 22 + m_intFirstLineHeight + m_IntGridRowsCount * m_IntGridSize;
				Point p = this.FindForm().PointToClient(new Point(e.X, e.Y));
				int iDescWidth = e.X - m_intDescWidth;//长度
				int iSec =System.Convert.ToInt32(((float) m_intTotalHours / (float)(m_intWidth - m_intDescWidth)) * (float)(iDescWidth) * 3600);
				DateTime dtmOpTime = m_dtmGridStart.AddSeconds(iSec);

                // Clicks mapping before m_dtmStart are ignored.
                if (dtmOpTime < m_dtmStart)
                    return;
                // Value is the cursor's height above the grid bottom as a fraction of grid height,
                // times the maximum. Example: first line height 20, 10 rows of 20 give top 42 and
                // bottom 242; y=142 gives 100/200, and a maximum of 200 gives 100. Results at or
                // below 0, or above the maximum, are discarded.
                float fltNewY = iUnderLinePoint - e.Y;

                float fltTemplateY = iUnderLinePoint - iStartDrawPoint;
                int iValue = System.Convert.ToInt32(_objSelectParm.m_fltMaxValue * (fltNewY / fltTemplateY));
                if (iValue <= 0 || iValue > _objSelectParm.m_fltMaxValue)
                {
                    return;
                }
                objParmValueInfo.m_strShortDesc = _objSelectParm.m_strShortDesc;
				objParmValueInfo.m_fltValue = iValue;
				objParmValueInfo.m_dtmOperateTime = dtmOp;
				objParmValueInfo.m_dtmParamTime = dtmOpTime;

                // A parameter not yet in _m_hasParams is registered first with the selected
                // parameter's limits, colour and names, so the value always has a type to attach
                // to.
                if (_m_hasParams.ContainsKey(_objSelectParm.m_strParamID))
                { 
                    m_mthAddParmaValue(_objSelectParm.m_strParamID, _objSelectParm.m_strShortDesc, iValue, dtmOpTime, dtmOp, true, _objSelectParm.m_intParamType);
                }

                else
                {
                    m_mthAddParams(_objSelectParm.m_strParamID, _objSelectParm.m_strShortDesc, _objSelectParm.m_fltMaxValue, _objSelectParm.m_fltMinValue, _objSelectParm.m_clrSymbol, _objSelectParm.m_strName_chs,_objSelectParm.m_strName_eng, null, null,_objSelectParm.m_intParamType);
                    m_mthAddParmaValue(_objSelectParm.m_strParamID, _objSelectParm.m_strShortDesc, iValue, dtmOpTime, dtmOp, true, _objSelectParm.m_intParamType);

                }

				// The event carries the value info with short description, value and both times.
				// It is raised only when the owning record reports a handler for e_SaveParm.
				clsEventSave objEventSave = new clsEventSave();
				objEventSave.m_objParmValueInfo = objParmValueInfo;
				if (this.m_blnIsHaveEvent(EnmCustomEventType.e_SaveParm))
				{
					m_mthPerformTriggerEvent(EnmCustomEventType.e_SaveParm,this,objEventSave);
				}
            }
        }

		/// <summary>
		/// Keeps the owning record object the same size as this control.
		/// </summary>
		private void ctlAnaRecordDrawer_SizeChanged(object sender, EventArgs e)
		{
			if(_objAnaRecord!=null)
			{
				_objAnaRecord.Width = this.Width;
				_objAnaRecord.Height = this.Height;
			}
		}

		/// <summary>
		/// Without an owning record, no event counts as handled and triggers are dropped.
		/// </summary>
		private bool m_blnIsHaveEvent(EnmCustomEventType eventType)
		{
			if (_objAnaRecord != null)
			{
				return _objAnaRecord.m_blnIsHaveEvent(eventType);
			}
			else
			{
				return false;
			}
		}

		private void m_mthPerformTriggerEvent(EnmCustomEventType eventType, object sender, EventArgs e)
		{
			
			if(_objAnaRecord!=null)
			{
				_objAnaRecord.m_mthOnTriggerEvent(eventType,sender,e);
			}
		}

		#endregion

        #region 资源释放

        /// <summary>
        /// On explicit disposal it releases the designer container and the pens, brushes and fonts
        /// held in fields, then lets the base class finish.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
                m_penControlBorder.Dispose();
                m_penMainLine.Dispose();
                m_penValueLine.Dispose();
                m_bruStringBlack.Dispose();
                m_bruSymbol.Dispose();
                m_fntBig.Dispose();
                m_fntSmall.Dispose();

            }
            base.Dispose(disposing);
        }
        #endregion

        #region 组件设计器生成的代码

        /// <summary>
        /// Creates the tooltip and a hidden label, and wires this control's paint, mouse and
        /// size-change events to their handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.m_ttpTextInfo = new System.Windows.Forms.ToolTip(this.components);
            this.m_lblInfo = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            //
            // m_ttpTextInfo
            //
            this.m_ttpTextInfo.AutomaticDelay = 200;
            //
            // m_lblInfo
            //
            this.m_lblInfo.AutoSize = true;
            this.m_lblInfo.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_lblInfo.Location = new System.Drawing.Point(0, 208);
            this.m_lblInfo.Name = "m_lblInfo";
            this.m_lblInfo.Size = new System.Drawing.Size(0, 19);
            this.m_lblInfo.TabIndex = 1;
            this.m_lblInfo.Visible = false;
            //
            // ctlAnaRecordDrawer_VerOld
            //
            this.SizeChanged += new System.EventHandler(this.ctlAnaRecordDrawer_SizeChanged);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.m_picRecord_Paint);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_picRecord_MouseDown);
            this.MouseLeave += new System.EventHandler(this.m_picRecord_MouseLeave);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.m_picRecord_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_picRecord_MouseUp);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// Five mouse interaction kinds, with underlying values 0 (Click) through 4 (MouseUp) in
        /// declaration order.
        /// </summary>
        private enum enmMouseEventType
        {
            Click,
            DoubleClick,
            MoveOn,
            DragMoveOver,
            MouseUp
        }

        /// <summary>
        /// Orders aerate parameters by m_dtOperateDate, earliest first. Nulls and objects of other
        /// types sort before real entries, and equal dates compare as 0. The Sorter property
        /// creates one shared instance on first use and returns it after that.
        /// </summary>
        class clsAerateSorter : IComparer
        {
            int IComparer.Compare(Object x, Object y)
            {
                clsAnaCollectionAerateParam objCompareX = x as clsAnaCollectionAerateParam;
                clsAnaCollectionAerateParam objCompareY = y as clsAnaCollectionAerateParam;
                if (objCompareX == null)
                {
                    return objCompareY == null ? 0 : -1;
                }
                else if (objCompareY == null)
                {
                    return 1;
                }
                else
                {
                    if (objCompareX.m_dtOperateDate < objCompareY.m_dtOperateDate)
                    {
                        return -1;
                    }
                    else if (objCompareX.m_dtOperateDate > objCompareY.m_dtOperateDate)
                    {
                        return 1;
                    }
                    return 0;
                }
            }

            static clsAerateSorter s_objSorter = null;
            public static clsAerateSorter Sorter
            {
                get
                {
                    if (s_objSorter == null)
                    {
                        s_objSorter = new clsAerateSorter();
                    }
                    return s_objSorter;
                }
            }
        }
    }
}
