using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

using jalmeDor.Ana.Base;
using jalmeDor.Ana.Base.Gui;
using jalmeDor.Ana.ValueObject;
using jalmeDor.Ana.Base.CommonInfo;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.ValueObject;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Gui;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Ana.Base.Utility;
using jalmeDor.Ana.Dict.Gui;
using jalmeDor.Base.Control.Receiver;
using jalmeDor.Ana.Control.Common;
using jalmeDor.Ana.Base.Common.Gui;
using jalmeDor.Ana.Control.Trend;
using frmCol = jalmeDor.Ana.Base.Common.Gui;
namespace jalmeDor.Ana.Opr.Doctor.Gui
{
    public partial class frmAnaesthesiaRecord : frmAneViewBase
    {
        #region 选择监护仪参数
        /// <summary>
        /// Fills m_lsvParameterList from the controller's parameter query, pre-checks rows
        /// according to m_strSetPar, then passes the checked parameter IDs to m_mthSetParamIDArr.
        /// An empty or null room ID shows a message and stops before the list is touched.
        /// </summary>
        private void m_mthSetDefaultSelectedParams(string p_strRoomID)
        {
            // Set before the room check, so the list moves into place even when the method returns
            // early.
            m_lsvParameterList.Location = new Point(630, 88);

            if (p_strRoomID == null || p_strRoomID == "")
            {
                clsMessageBox.Show("手术室不存在！");
                m_mthClearDragMoveOverBasePoint();

                return;
            }

            clsEquipmentParameterValue[] objParamValueArr = null;
            ListViewItem objLSVItem;
            string[] strDefaultParam;
            DataTable dtbOut = null;

            // With the database the monitor values come from the anaesthesia record service;
            // without it they come from the "MonitorParam" cache, and stay null when that cache or
            // its data source is missing.
            if (clsDBConnectionManager.IsDBAvailable)
            {
                Inf_clsAnaesthesiaRecordSvc objSrv = clsServiceProxyFactory.Create<Inf_clsAnaesthesiaRecordSvc>();
                objSrv.m_lngGetMonitorAllParam(out objParamValueArr, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            else
            {
                CacheManager objCa = CacheFactory.GetCacheManager("MonitorParam");
                if (objCa != null && objCa.DataSource != null)
                {
                    objParamValueArr = (clsEquipmentParameterValue[])objCa.DataSource;
                }
            }

            strDefaultParam = m_strGetParamIDArr();

            // Cleared first so a repeated call rebuilds the list instead of appending duplicate
            // rows.
            m_lsvParameterList.Items.Clear();

            #region 数据来自数据库
            // A null table leaves the list empty; the try block below then returns without
            // changing the selected IDs.
            m_objController.m_lngQueryAnaParm(out dtbOut);

            if (dtbOut != null)
            {
                foreach (DataRow dr in dtbOut.Rows)
                {
                    // The first column has no text; the Chinese and English descriptions fill the
                    // next two columns.
                    objLSVItem = new ListViewItem("");
                    objLSVItem.SubItems.Add(dr["paramchinesedesc"].ToString().Trim());
                    objLSVItem.SubItems.Add(dr["paramenglishdesc"].ToString().Trim());

                    //默认显示参数
                    if (m_strSetPar == "1")
                    {
                        // Mode "1" checks every row except "平均压" and "心率", mode "2" every row
                        // except "平均压" and "脉搏", mode "3" checks all rows, and any other value
                        // leaves all rows unchecked.
                        objLSVItem.Checked = true;
                        if (dr["paramchinesedesc"].ToString().Trim() == "平均压")
                        {
                            objLSVItem.Checked = false;
                        }
                        if (dr["paramchinesedesc"].ToString().Trim() == "心率")
                        {
                            objLSVItem.Checked = false;
                        }

                    }
                    else if (m_strSetPar == "2")
                    {
                        objLSVItem.Checked = true;
                        if (dr["paramchinesedesc"].ToString().Trim() == "平均压")
                        {
                            objLSVItem.Checked = false;
                        }
                        if (dr["paramchinesedesc"].ToString().Trim() == "脉搏")
                        {
                            objLSVItem.Checked = false;
                        }
                    }
                    else if (m_strSetPar == "3")
                    {
                        objLSVItem.Checked = true;

                    }
                    // The Tag object is what later handlers cast back to read strParamID, so every
                    // row must carry one.
                    clsEquipmentParameter objEquiTag = new clsEquipmentParameter();
                    objEquiTag.strParamChineseDesc = dr["paramchinesedesc"].ToString().Trim();
                    objEquiTag.strParamEnglishDesc = dr["paramenglishdesc"].ToString().Trim();
                    objEquiTag.strParamID = dr["param_id"].ToString().Trim();

                    objLSVItem.Tag = objEquiTag;

                    m_lsvParameterList.Items.Add(objLSVItem);
                }
            }
            #endregion

            try
            {
                // No checked row, or no row at all, leaves the parameter ID array set earlier
                // unchanged.
                if ((m_lsvParameterList.CheckedItems.Count == 0) || !(m_lsvParameterList.Items.Count > 0))
                {
                    return;
                }
                // Example: 6 rows with 4 checked give an array of 4 IDs, in CheckedItems order.
                string[] strParamIDArr = new string[m_lsvParameterList.CheckedItems.Count];

                for (int i = 0; i < strParamIDArr.Length; i++)
                {
                    strParamIDArr[i] = ((clsEquipmentParameter)m_lsvParameterList.CheckedItems[i].Tag).strParamID;
                }
                m_mthSetParamIDArr(strParamIDArr);
            }
            catch (Exception e)
            {
            }
        }

        /// <summary>
        /// True when the trimmed strOne equals a trimmed element, stopping at the first hit, so "
        /// A1" matches "A1 ". A null strOne or strSet gives false; every element must be non-null
        /// because each is trimmed.
        /// </summary>
        private bool m_blnInSet(string strOne, string[] strSet)
        {
            bool blnResult = false;
            if (strOne == null) return blnResult;
            if (strSet == null) return blnResult;

            for (int i = 0; i < strSet.Length; i++)
            {
                if (strOne.Trim() == strSet[i].Trim())
                {
                    blnResult = true;
                    break;
                }
            }

            return blnResult;
        }

        /// <summary>
        /// Same test for a value object: its m_strParam_ID is compared, trimmed, with each
        /// strParamID, and a null argument on either side gives false.
        /// </summary>
        private bool m_blnInSet(clsEquipmentParameterValue objOne, clsEquipmentParameter[] objSet)
        {
            bool blnResult = false;
            if (objSet == null) return blnResult;
            if (objOne == null) return blnResult;

            for (int i = 0; i < objSet.Length; i++)
            {
                if (objOne.m_strParam_ID.Trim() == objSet[i].strParamID.Trim())
                {
                    blnResult = true;
                    break;
                }
            }

            return blnResult;
        }

        /// <summary>
        /// Applies the picker: it needs at least one checked row, a current monitor ID and a
        /// database, otherwise it returns with the panel still open. It then sets the displayed IDs
        /// and brings the per-monitor default domain in line with the checks, so checked IDs are
        /// added when absent and unchecked IDs removed when present.
        /// </summary>
        private void m_cmdParamClose_Click(object sender, EventArgs e)
        {
            if ((m_lsvParameterList.CheckedItems.Count == 0) || !(m_lsvParameterList.Items.Count > 0))
            {
                return;
            }

            if (string.IsNullOrEmpty(m_strCurrentMonitorID))
            {
                return;
            }
            if (!clsDBConnectionManager.IsDBAvailable)
            {
                return;
            }
            // The cursor is restored on both the success and the exception path; the catch also
            // clears the drag mode flag.
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                string[] strParamIDArr = new string[m_lsvParameterList.CheckedItems.Count];
                for (int i = 0; i < strParamIDArr.Length; i++)
                {
                    strParamIDArr[i] = ((clsEquipmentParameter)m_lsvParameterList.CheckedItems[i].Tag).strParamID;
                }

                //设置只显示的参数
                m_mthSetParamIDArr(strParamIDArr);

                foreach (ListViewItem objLSV in m_lsvParameterList.Items)
                {
                    if (objLSV.Checked)
                    {
                        if (!m_objDomain.m_blnIsInDefaultParamDomain(m_strCurrentMonitorID, ((clsEquipmentParameter)objLSV.Tag).strParamID))
                            m_objDomain.m_mthAddToDefaultValueDomain(m_strCurrentMonitorID, ((clsEquipmentParameter)objLSV.Tag).strParamID);
                    }
                    else
                    {
                        if (m_objDomain.m_blnIsInDefaultParamDomain(m_strCurrentMonitorID, ((clsEquipmentParameter)objLSV.Tag).strParamID))
                            m_objDomain.m_lngDelDomain(m_strCurrentMonitorID, ((clsEquipmentParameter)objLSV.Tag).strParamID);
                    }
                }
                m_gpbParamSelect.Visible = false;

                // Reruns the collection-period handler with null sender and args, so that handler
                // must not depend on either.
                m_cboCollectionPeriod_SelectedIndexChanged(null, null);
            }
            catch (Exception ex)
            {
                clsPublic.ShowDetailExceptionDialog(ex);
                m_mthClearDragMoveOverBasePoint();
                Cursor.Current = Cursors.Default;
            }
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// 设置初始RR
        /// </summary>
        public void m_mthSetDefaultRR(float p_fltDefaultRR)
        {
            // Keeps the value in m_fltDefaultRR; the "DefalutRR" device parameter is set only when
            // m_objData already exists.
            m_fltDefaultRR = p_fltDefaultRR;
            if (m_objData != null)
            {
                m_objData.m_mthSetDeviceParam("DefalutRR", 10);
            }
        }

        /// <summary>
        /// 初始化呼吸频率
        /// </summary>
        private void m_mthCheckDefaultRR()
        {
            // Without a database or a current state the default is applied at once. Otherwise gas
            // info is queried only when m_intAutoRR is 0, and the default is applied only when
            // that query returns a positive result and a non-null object.
            if (!clsDBConnectionManager.IsDBAvailable || m_objCurrentState == null)
            {
                m_mthSetDefaultRR(10);
                return;
            }
            try
            {
                if (m_objCurrentState.m_intAutoRR == 0)
                {
                    clsAnaGasValue objDB = null;
                    long lngRes = m_objDomain.m_lngGetGasInfoByPatient(10, out objDB);
                    if (lngRes > 0 && objDB != null)
                    {
                        m_mthSetDefaultRR(10);
                    }
                }
            }
            catch (Exception e)
            {
                clsPublic.ShowDetailExceptionDialog(e);
                m_mthClearDragMoveOverBasePoint();
            }
        }

        /// <summary>
        /// （清除拖放模式标志）与事件界面刷新控件存在冲突，为清除事件界面刷新控件的拖放模式
        /// 标志，添加了此方法
        /// </summary>
        private void m_mthClearDragMoveOverBasePoint()
        {
            // Every error path in this file calls this, so m_ArdAnaesthesiaRecord must already
            // exist by the time any of them can run.
            m_ArdAnaesthesiaRecord.m_mthClearBaseDragMoveOverBasePiont();
        }


        /// <summary>
        /// F3 runs the query button's handler with null args; every other key falls through
        /// unchanged.
        /// </summary>
        private void frmAnaesthesiaRecord_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.F3:       // 数据打开
                    m_btnQuery_Click(null, null);
                    break;
                default:
                    break;
            }
        }


        /// <summary>
        /// Passes the tab control's key events on, with the same sender and args, to the record
        /// control's key handler.
        /// </summary>
        private void tabMain_KeyDown(object sender, KeyEventArgs e)
        {
            m_ArdAnaesthesiaRecord_KeyDown(sender, e);
        }

        private void m_ArdAnaesthesiaRecord_KeyDown(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// 添加新的麻醉项目.
        /// <param name="p_enmItem">项目的类型</param>
        /// </summary>
        private void m_mthAddAnaItem(enmOperationAnaItem p_enmItem)
        {
            // One clsSystemTime reading supplies the time for the database write, the list row and
            // the record item, so all three match. Event, Liquid and SingleDrug write to the
            // buffer database first and return with no screen change when the result is 0 or less;
            // ContinueDrug and RecycleBlood are only added on screen.
            DateTime dtmResult = clsSystemTime.m_dtmNow;
            clsAnaPublicInfo objInfo = null;
            ListViewItem lsiItem;
            string strTime = dtmResult.ToString("HH:mm:ss");
            long lngRes;

            //系统自身事件
            switch (p_enmItem)
            {
                case enmOperationAnaItem.Event:
                    objEvent.m_dtmEventDate = dtmResult;
                    //写缓冲库
                    lngRes = objAnaEventDomain.m_lngAddHotKeyEvent2DB(m_ObjCurrentPatient, m_dtmOpenDate, dtmResult);
                    //写成功后再显示
                    if (lngRes <= 0) return;

                    // Each case switches m_tbcAnaItem to its own page (0 events, 1 liquids, 2
                    // continuous drugs, 3 single drugs, 4 recycle) so the new row is visible.
                    objInfo = new clsAnaEventInfo();

                    objInfo.m_DtmOperateTime = m_dtmOpenDate;
                    ((clsAnaEventInfo)objInfo).m_dtmEventDate = dtmResult;
                    ((clsAnaEventInfo)objInfo).m_strEventFlag = "0";
                    objInfo.m_strID = "";

                    ((TabControl)m_tbcAnaItem).SelectedIndex = 0;

                    // The row number is the current count plus one, so with 3 events already
                    // listed the new row shows "4".
                    lsiItem = new ListViewItem(Convert.ToInt32(m_lsvEvent.Items.Count + 1).ToString());
                    lsiItem.SubItems.Add(strTime);
                    lsiItem.SubItems.Add(objInfo.m_strName);

                    m_lsvEvent.Items.Add(lsiItem);
                    break;
                case enmOperationAnaItem.Liquid:
                    objEvent.m_dtmEventDate = dtmResult;
                    //写缓冲库
                    lngRes = objLiquidDomain.m_lngAddHotKeyLiquid(m_ObjCurrentPatient, m_dtmOpenDate, dtmResult);

                    //写成功后再显示
                    if (lngRes <= 0) return;

                    objInfo = new clsAnaSupplyLiquidInfo();
                    ((clsAnaSupplyLiquidInfo)objInfo).strAddDrugDate = dtmResult.ToString();
                    ((TabControl)m_tbcAnaItem).SelectedIndex = 1;

                    lsiItem = new ListViewItem(Convert.ToInt32(m_lsvSupplyLiquid.Items.Count + 1).ToString());
                    lsiItem.SubItems.Add(strTime);
                    lsiItem.SubItems.Add(objInfo.m_strName);
                    lsiItem.SubItems.Add("");
                    lsiItem.SubItems.Add("");

                    m_lsvSupplyLiquid.Items.Add(lsiItem);
                    break;
                case enmOperationAnaItem.ContinueDrug:
                    objInfo = new clsAnaContinueDrugInfo();
                    ((TabControl)m_tbcAnaItem).SelectedIndex = 2;

                    lsiItem = new ListViewItem(Convert.ToInt32(m_lsvContinueDrug.Items.Count + 1).ToString());
                    lsiItem.SubItems.Add(strTime);
                    lsiItem.SubItems.Add(objInfo.m_strName);

                    m_lsvContinueDrug.Items.Add(lsiItem);
                    break;
                case enmOperationAnaItem.SingleDrug:
                    objEvent.m_dtmEventDate = dtmResult;

                    lngRes = objDrugDomain.m_lngAddHotKeyDrug(m_ObjCurrentPatient, m_dtmOpenDate, dtmResult);

                    //写成功后再显示
                    if (lngRes <= 0) return;

                    objInfo = new clsAnaSingleDrugInfo();
                    ((clsAnaSingleDrugInfo)objInfo).strAddDrugDate = dtmResult.ToString();

                    ((TabControl)m_tbcAnaItem).SelectedIndex = 3;

                    lsiItem = new ListViewItem(Convert.ToInt32(m_lsvSingleDrug.Items.Count + 1).ToString());
                    lsiItem.SubItems.Add(strTime);
                    lsiItem.SubItems.Add(objInfo.m_strName);
                    lsiItem.SubItems.Add(((clsAnaSingleDrugInfo)objInfo).m_strName);
                    lsiItem.SubItems.Add("");

                    m_lsvSingleDrug.Items.Add(lsiItem);

                    // Only the single-drug and recycle lists are re-sorted after the add.
                    m_mthSortListView(enmOperationAnaItem.SingleDrug);
                    break;
                case enmOperationAnaItem.RecycleBlood:
                    objInfo = new clsRecycleOutBodyInfo();

                    ((TabControl)m_tbcAnaItem).SelectedIndex = 4;

                    lsiItem = new ListViewItem(Convert.ToInt32(m_lsvRecycle.Items.Count + 1).ToString());
                    lsiItem.SubItems.Add(strTime);
                    lsiItem.SubItems.Add(objInfo.m_strName);

                    m_lsvRecycle.Items.Add(lsiItem);
                    m_mthSortListView(enmOperationAnaItem.RecycleBlood);
                    break;
                // Any other item type returns here, before objInfo, still null, would be used
                // below.
                default:
                    return;
            }

            // For events this replaces the open date set above, so every item type ends with
            // operate and system time equal to the moment it was added.
            objInfo.m_DtmOperateTime = dtmResult;
            objInfo.m_dtmSystemTime = dtmResult;

            //此处是添加
            m_ArdAnaesthesiaRecord.m_mthAddAnaItem(objInfo);

            // Tag is set after the record control has the item, and links the list row to that
            // same object.
            lsiItem.Tag = objInfo;

            m_ArdAnaesthesiaRecord.Size = new Size(962, 568);
        }
        #endregion

        #region 手术敏感参数更改，选择采集的参数
        /// <summary>
        /// Toggles the parameter picker. Hiding it this way reloads the check states through
        /// m_mthReloadItemCheckState, whereas the cancel button only hides it.
        /// </summary>
        private void m_ArdAnaesthesiaRecord_e_ClickOnSampleParamsList(object sender, EventArgs e)
        {
            if (m_gpbParamSelect.Visible)
            {
                m_gpbParamSelect.Visible = false;
                m_gpbParamSelect.SendToBack();
                m_mthReloadItemCheckState();
            }
            else
            {
                m_gpbParamSelect.Visible = true;
                m_gpbParamSelect.BringToFront();
            }
        }
        #endregion

        #region 药物跨参数线改变时数据修改界面

        /// <summary>
        /// Opens the change dialog for the values a drug marker was dragged across. Read-only mode
        /// and the m_blnIsDruging re-entry flag block it, and the args must be a
        /// clsParamValueArrArg or the cast throws.
        /// </summary>
        private void m_ArdAnaesthesiaRecord_e_DrugMoveOverParamValue(object sender, EventArgs e)
        {
            if (IsReadOnly || m_blnIsDruging) return;
            m_blnIsDruging = true;

            clsParamValueArg[] objArr =
                ((clsParamValueArrArg)e).m_objParamValueArr;
            if (objArr == null || objArr.Length == 0) { m_blnIsDruging = false; return; }

            m_lsvSelectedChangeParams.Items.Clear();

            for (int i = 0; i < objArr.Length; i++)
            {
                // Columns: row number, parameter name, old value, old time, new value, new time;
                // the old and new pairs start equal.
                ListViewItem objLSV = new ListViewItem(Convert.ToInt16(i + 1).ToString());

                objLSV.SubItems.Add(objArr[i].m_strParamString);
                objLSV.SubItems.Add(objArr[i].m_fltValue.ToString());
                objLSV.SubItems.Add(objArr[i].m_dtmParamTime.ToString("yyyy-MM-dd HH:mm"));
                objLSV.SubItems.Add(objArr[i].m_fltValue.ToString());
                objLSV.SubItems.Add(objArr[i].m_dtmParamTime.ToString("yyyy-MM-dd HH:mm"));

                // Tag keeps the original value and time, which the delete and modify handlers send
                // as the old values even after the row text has been edited.
                objLSV.Tag = objArr[i];

                objLSV.Checked = true;
                m_lsvSelectedChangeParams.Items.Add(objLSV);

                //最多显示12个
                if (i == 11) break;
            }

            m_gpbSelectedChangeParams.Visible = true;
            m_gpbSelectedChangeParams.BringToFront();

            if (m_lsvSelectedChangeParams.Items.Count > 0)
            {
                try
                {
                    // Selecting the first row raises SelectedIndexChanged, which moves the editors
                    // onto that row and loads its values.
                    m_lsvSelectedChangeParams.Items[0].Selected = true;
                }
                catch { }
            }

            m_mthSetm_txtParamsValueFocus();
            m_blnIsDruging = false;
        }

        /// <summary>
        /// Deletes the checked values; with nothing checked it just hides the dialog. With a
        /// database the in-memory values are removed only after the domain delete succeeds; offline
        /// they are removed and m_mthStore is called. Both paths then reload and repaint, even
        /// after a failed database delete.
        /// </summary>
        private void m_cmdDeleteParams_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            if (!(m_lsvSelectedChangeParams.CheckedItems.Count > 0))
            {
                m_gpbSelectedChangeParams.Visible = false;
                Cursor.Current = Cursors.Default;
                return;
            }
            //删除选中的项目..............
            clsParamValueArg[] objValueArr = new clsParamValueArg[m_lsvSelectedChangeParams.CheckedItems.Count];
            for (int i = 0; i < m_lsvSelectedChangeParams.CheckedItems.Count; i++)
            {
                objValueArr[i] = new clsParamValueArg();
                objValueArr[i] = (clsParamValueArg)m_lsvSelectedChangeParams.CheckedItems[i].Tag;
            }

            long lngRes = 0;

            if (clsDBConnectionManager.IsDBAvailable)
            {
                lngRes = m_objDomain.m_lngDeleteMonitorParamCollection(objValueArr, m_objSetting);
                if (lngRes > 0)
                {
                    for (int j = 0; j < objValueArr.Length; j++)
                    {
                        DeleteParamValue(objValueArr[j].m_objParamID, objValueArr[j].m_dtmParamTime, objValueArr[j].m_fltValue);
                    }
                }
                else
                {
                    clsMessageBox.Show("删除错误！");
                    m_mthClearDragMoveOverBasePoint();
                }
            }
            else
            {
                for (int j = 0; j < objValueArr.Length; j++)
                {
                    DeleteParamValue(objValueArr[j].m_objParamID, objValueArr[j].m_dtmParamTime, objValueArr[j].m_fltValue);
                }
                m_mthStore();
            }
            m_mthClearAllParams();
            m_mthGetCollectedParam();

            m_ArdAnaesthesiaRecord.Invalidate();
            m_gpbSelectedChangeParams.Visible = false;

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Parses each time with DateTime.Parse, which throws on text it cannot read, and returns
        /// false at the first time for which m_lngDeterminStartTime gives 0. An empty array gives
        /// true.
        /// </summary>
        private bool m_bolCheckParamsTimeValidate(string[] p_strParamTimeArr)
        {
            bool bolRes = true;
            long lngDetermin = 0;
            for (int i = 0; i < p_strParamTimeArr.Length; i++)
            {
                lngDetermin = m_lngDeterminStartTime(DateTime.Parse(p_strParamTimeArr[i]));
                if (lngDetermin == 0)
                {
                    bolRes = false;
                    return bolRes;
                }
            }
            return bolRes;
        }

        private void m_cmdModifyParams_Click(object sender, EventArgs e)
        {
            // Copies any pending edit from the editors into the selected row first, because the
            // loop below reads only the row text.
            m_mthSetChangedParams();
            Cursor.Current = Cursors.WaitCursor;

            if (!(m_lsvSelectedChangeParams.CheckedItems.Count > 0))
            {
                m_gpbSelectedChangeParams.Visible = false;
                Cursor.Current = Cursors.Default;
                return;
            }

            //修改选中的项目..............
            clsParamValueArg[] objValueArr = new clsParamValueArg[m_lsvSelectedChangeParams.CheckedItems.Count];
            float[] fltValueArr = new float[m_lsvSelectedChangeParams.CheckedItems.Count];
            string[] strTimeArr = new string[m_lsvSelectedChangeParams.CheckedItems.Count];

            for (int i = 0; i < m_lsvSelectedChangeParams.CheckedItems.Count; i++)
            {
                objValueArr[i] = new clsParamValueArg();
                objValueArr[i] = (clsParamValueArg)m_lsvSelectedChangeParams.CheckedItems[i].Tag;

                // Columns 4 and 5 hold the new value and time; the originals come from Tag.
                string strValue = m_lsvSelectedChangeParams.CheckedItems[i].SubItems[4].Text.Trim();
                string strTime = m_lsvSelectedChangeParams.CheckedItems[i].SubItems[5].Text.Trim();
                decimal dmlValue;
                if (!decimal.TryParse(strValue, out dmlValue))
                {
                    Cursor.Current = Cursors.Default;
                    return;
                }
                // The new value is parsed as decimal and stored as float.
                fltValueArr[i] = (float)dmlValue;
                // Empty or non-numeric text in the new-value column stops the batch
                // here, before anything is written.
                strTimeArr[i] = strTime;
            }

            // An out-of-range time returns here with the dialog still open, and nothing is
            // written.
            if (!m_bolCheckParamsTimeValidate(strTimeArr))
            {
                return;
            }
            // This clears the form field m_strMonitorID, not just the argument, so later readers
            // of the field see it empty.
            m_strMonitorID = "";

            long lngRes = 0;
            if (clsDBConnectionManager.IsDBAvailable)
            {
                lngRes = m_objDomain.m_lngUpdateMonitorParamCollection(objValueArr, m_objSetting,
                    fltValueArr, strTimeArr, m_strMonitorID);
                if (lngRes > 0)
                {
                    for (int j = 0; j < objValueArr.Length; j++)
                    {
                        // Arguments: parameter ID, the operate time twice, old then new parameter
                        // time, old then new value, and true.
                        UpdateParamValue(objValueArr[j].m_objParamID, objValueArr[j].m_dtmOperateTime,
                            objValueArr[j].m_dtmOperateTime, objValueArr[j].m_dtmParamTime, Convert.ToDateTime(strTimeArr[j]),
                            objValueArr[j].m_fltValue, fltValueArr[j], true);
                    }
                }
                else
                {
                    clsMessageBox.Show("修改错误！");
                    m_mthClearDragMoveOverBasePoint();
                }
            }
            else
            {
                for (int j = 0; j < objValueArr.Length; j++)
                {
                    UpdateParamValue(objValueArr[j].m_objParamID, objValueArr[j].m_dtmOperateTime,
                            objValueArr[j].m_dtmOperateTime, objValueArr[j].m_dtmParamTime, Convert.ToDateTime(strTimeArr[j]),
                            objValueArr[j].m_fltValue, fltValueArr[j], true);
                }
                m_mthStore();
            }
            m_mthClearAllParams();
            m_mthGetCollectedParam();

            m_ArdAnaesthesiaRecord.Invalidate();

            Cursor.Current = Cursors.Default;
            m_gpbSelectedChangeParams.Visible = false;
        }

        /// <summary>
        /// Clicking a column header checks every row when none is checked and otherwise unchecks
        /// all; with 1 of 5 checked, all 5 become unchecked.
        /// </summary>
        private void m_lsvSelectedChangeParams_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            if (!(m_lsvSelectedChangeParams.CheckedItems.Count > 0))
            {
                for (int i = 0; i < m_lsvSelectedChangeParams.Items.Count; i++)
                {
                    m_lsvSelectedChangeParams.Items[i].Checked = true;
                }
            }
            else
            {
                for (int i = 0; i < m_lsvSelectedChangeParams.Items.Count; i++)
                {
                    m_lsvSelectedChangeParams.Items[i].Checked = false;
                }
            }
        }

        /// <summary>
        /// Lets through only the digits 0 to 9, "." and backspace (char 8), which returns before
        /// Handled is set. Everything else, including "-", is swallowed, so negative values cannot
        /// be typed.
        /// </summary>
        private void m_txtParamsValue_KeyPress(object sender, KeyPressEventArgs e)
        {
            bool bolHandled = true;
            for (int i = 0; i <= 9; i++)
            {
                if (e.KeyChar.ToString() == i.ToString())
                {
                    bolHandled = false;
                    break;
                }
            }

            if (e.KeyChar.ToString() == ".".ToString())
            {
                bolHandled = false;
            }

            if (e.KeyChar == Convert.ToChar(8)) // 退格键
                return;

            if (e.KeyChar.ToString() == Keys.Back.ToString()) //退格按键
                return;

            e.Handled = bolHandled;
        }

        /// <summary>
        /// Moves both editors onto the selected row, at 42 plus 17 pixels per row (row index 3
        /// gives 93), then loads that row. With no selection it only refocuses the value box.
        /// </summary>
        private void m_lsvSelectedChangeParams_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!(m_lsvSelectedChangeParams.SelectedItems.Count > 0))
            {
                m_mthSetm_txtParamsValueFocus();
            }
            else
            {
                int intPoint = 42 + m_lsvSelectedChangeParams.SelectedItems[0].Index * 17;
                m_txtParamsValue.Top = intPoint;
                m_dtpParamsTime.Top = intPoint;

                m_mthGetChangingParams();
            }
        }

        /// <summary>
        /// Escape hides the dialog without saving; Right and Return move to the time picker; Down
        /// and Up move one row only when the target height still falls inside the list area.
        /// </summary>
        private void m_txtParamsValue_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Escape:
                    m_gpbSelectedChangeParams.Visible = false;
                    break;
                case Keys.Right:
                    m_dtpParamsTime.Focus();
                    break;
                case Keys.Down:
                    if (!m_bolCheckListViewArea(m_txtParamsValue.Location.Y + 17)) return;
                    m_mthSetSelectedItem(1);
                    break;
                case Keys.Up:
                    if (!m_bolCheckListViewArea(m_txtParamsValue.Location.Y - 17)) return;
                    m_mthSetSelectedItem(-1);
                    break;
                case Keys.Return:
                    m_dtpParamsTime.Focus();
                    break;
            }
        }

        /// <summary>
        /// Leaving either editor writes its value back into the selected row.
        /// </summary>
        private void m_txtParamsValue_Leave(object sender, EventArgs e)
        {
            m_mthSetChangedParams();
        }

        private void m_dtpParamsTime_Leave(object sender, EventArgs e)
        {
            m_mthSetChangedParams();
        }

        /// <summary>
        /// Return in the time picker moves to the next row, and that step writes the current edits
        /// back first.
        /// </summary>
        private void m_dtpParamsTime_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Escape:
                    m_gpbSelectedChangeParams.Visible = false;
                    break;
                case Keys.Left:
                    m_mthSetm_txtParamsValueFocus();
                    break;
                case Keys.Return:
                    if (!m_bolCheckListViewArea(m_txtParamsValue.Location.Y + 17)) return;
                    m_mthSetSelectedItem(1);
                    break;
            }
        }

        private void m_lsvSelectedChangeParams_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Escape:
                    m_gpbSelectedChangeParams.Visible = false;
                    break;
            }
        }

        /// <summary>
        /// True when p_intY lies between the list's Top plus 20 and that plus 17 pixels per item;
        /// with Top 20 and 4 items the band is 40 to 108.
        /// </summary>
        private bool m_bolCheckListViewArea(int p_intY)
        {
            int i = m_lsvSelectedChangeParams.Items.Count;
            if (p_intY >= m_lsvSelectedChangeParams.Top + 20
                && p_intY <= m_lsvSelectedChangeParams.Top + 20 + 17 * i)
            {
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Saves the current edits, deselects the current row and steps one row down for a positive
        /// argument or up otherwise. Stepping past either end reselects the original row. With no
        /// selection SelectedItems[0] throws, and the catch swallows it.
        /// </summary>
        private void m_mthSetSelectedItem(int p_intChange)
        {
            try
            {
                int intIndexUp = m_lsvSelectedChangeParams.SelectedItems[0].Index;

                int intIndex = intIndexUp;
                m_mthSetChangedParams();
                m_lsvSelectedChangeParams.Items[intIndex].Selected = false;

                if (p_intChange > 0) intIndex++;
                else intIndex--;

                if (intIndex < 0 || intIndex + 1 > m_lsvSelectedChangeParams.Items.Count)
                {
                    m_lsvSelectedChangeParams.Items[intIndexUp].Selected = true;
                    return;
                }

                m_lsvSelectedChangeParams.Items[intIndex].Selected = true;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Loads the selected row's value and time text into the editors; the time text is the
        /// "yyyy-MM-dd HH:mm" form written into the row, and a row must be selected.
        /// </summary>
        private void m_mthGetChangingParams()
        {
            m_txtParamsValue.Text = m_lsvSelectedChangeParams.SelectedItems[0].SubItems[2].Text;
            m_dtpParamsTime.Value = Convert.ToDateTime(m_lsvSelectedChangeParams.SelectedItems[0].SubItems[3].Text);

            m_mthSetm_txtParamsValueFocus();
        }

        /// <summary>
        /// Writes the editors into both the old and new column pairs; the true original values stay
        /// in the row's Tag.
        /// </summary>
        private void m_mthSetChangedParams()
        {
            if (!(m_lsvSelectedChangeParams.SelectedItems.Count > 0)) return;

            m_lsvSelectedChangeParams.SelectedItems[0].SubItems[2].Text = m_txtParamsValue.Text.Trim();
            m_lsvSelectedChangeParams.SelectedItems[0].SubItems[3].Text = m_dtpParamsTime.Value.ToString("yyyy-MM-dd HH:mm");

            m_lsvSelectedChangeParams.SelectedItems[0].SubItems[4].Text = m_txtParamsValue.Text.Trim();
            m_lsvSelectedChangeParams.SelectedItems[0].SubItems[5].Text = m_dtpParamsTime.Value.ToString("yyyy-MM-dd HH:mm");
        }

        #endregion

        private void m_lsvSelectedChangeParams_MouseUp(object sender, MouseEventArgs e)
        {
            m_mthSetm_txtParamsValueFocus();
        }

        /// <summary>
        /// DoEvents processes pending window messages between Select and Focus, so other handlers
        /// may run in between. SelectAll lets typing replace the whole value.
        /// </summary>
        private void m_mthSetm_txtParamsValueFocus()
        {
            m_txtParamsValue.Select();
            Application.DoEvents();
            m_txtParamsValue.Focus();
            m_txtParamsValue.SelectAll();
        }

        private void m_txtParamsValue_KeyUp(object sender, KeyEventArgs e)
        {
        }

        #region 更改下的选择监护仪参数
        /// <summary>
        /// Hides the picker without applying it and without restoring the previous checks.
        /// </summary>
        private void m_cmdCancelDisplay_Click(object sender, EventArgs e)
        {
            m_gpbParamSelect.Visible = false;
        }

        /// <summary>
        /// Same check-all or uncheck-all toggle as the change dialog's header click, applied to the
        /// parameter picker.
        /// </summary>
        private void m_lsvParameterList_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            if (!(m_lsvParameterList.CheckedItems.Count > 0))
            {
                for (int i = 0; i < m_lsvParameterList.Items.Count; i++)
                {
                    m_lsvParameterList.Items[i].Checked = true;
                }
            }
            else
            {
                for (int i = 0; i < m_lsvParameterList.Items.Count; i++)
                {
                    m_lsvParameterList.Items[i].Checked = false;
                }
            }
        }

        #endregion

        #region 记尿

        private void m_evtCtlRecord_MoveOnUrine(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Opens the urine dialog modally for the clicked entry; read-only mode ignores the click,
        /// and the args must be clsUrineArgs.
        /// </summary>
        private void m_evtCtlRecord_ClickOnUrine(object sender, EventArgs e)
        {
            if (IsReadOnly) return;
            clsCollectionUrineItem objUrine =
            (clsCollectionUrineItem)((clsUrineArgs)e).m_objUrine;

            new frmAnaUrineSet(m_objSetting, m_ArdAnaesthesiaRecord, objUrine).ShowDialog();
        }

        private void m_lblAddUrine_Click(object sender, EventArgs e)
        {
            if (IsReadOnly) return;
            // Passing null opens the same dialog for a new entry.
            new frmAnaUrineSet(m_objSetting, m_ArdAnaesthesiaRecord, null).ShowDialog();
        }

        #endregion

        /// <summary>
        /// In recovery mode urine entries come from the stored content. Otherwise, with a database,
        /// they come from the domain along with the blood-out amount, which is applied only when
        /// its query succeeds. Only the first entry's amount becomes M_dmlUrineOut; with no entries
        /// the totals stay as they were and the control is still repainted.
        /// </summary>
        private void m_mthLoadUrineItems()
        {
            clsCollectionUrine[] arrItems = null;
            if (m_blnIsRecover)
            {
                arrItems = m_objStoreContent.m_lstUrine.ToArray();
            }
            else if (clsDBConnectionManager.IsDBAvailable)
            {
                long lngRes = m_objDomain.m_lngGetUrineInfo(m_intAnaesthesiaID, out arrItems);
                decimal dmlBloodOut;
                dmlBloodOut = 0;
                //出血量赋值
                lngRes = m_objDomain.m_lngQueryBloodOut(m_intAnaesthesiaID, out dmlBloodOut);
                if (lngRes > 0)
                {
                    m_ArdAnaesthesiaRecord.m_dmlBloodOut = dmlBloodOut;
                }
            }

            if (arrItems != null && arrItems.Length > 0)
            {
                m_ArdAnaesthesiaRecord.M_dmlUrineOut = arrItems[0].m_dmlUrineAmount;
            }
            m_ArdAnaesthesiaRecord.Invalidate();
        }

        /// <summary>
        /// Unlike the urine load, the database is checked before recovery mode here. Each parameter
        /// is added with false as the second argument. An exception shows one message, and
        /// parameters already added stay in place.
        /// </summary>
        private void m_mthLoadAerateItems()
        {
            clsAnaCollectionAerateParam[] arrAerate = null;

            try
            {
                if (clsDBConnectionManager.IsDBAvailable)
                {
                    Inf_clsAnaCollectionAerateParamQuerySvc objSvc = clsServiceProxyFactory.Create<Inf_clsAnaCollectionAerateParamQuerySvc>();
                    long lngRes = objSvc.m_lngGetAllAerateParams(m_objSetting.m_strInPatientID, m_objSetting.m_dtmInPatientDate, m_objSetting.m_dtmOpenDate, out arrAerate, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                }
                else if (m_blnIsRecover)
                {
                    arrAerate = m_objStoreContent.m_lstAerateParam.ToArray();
                }

                if (arrAerate != null)
                {
                    for (int i = 0; i < arrAerate.Length; i++)
                    {
                        m_ArdAnaesthesiaRecord.m_lngAddAerateItem(arrAerate[i], false);
                    }
                }
            }
            catch
            {
                clsMessageBox.Show("系统在读取通气参数时发生错误");
            }
        }
    }
}
