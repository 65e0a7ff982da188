/*
 * Loads the orders a ward can execute, decides for each order whether it is due, and gathers
 * patients' prepayment balances. LoadTheDate checks that a ward is chosen, shows a progress window
 * and stores the current time in m_dtmSysDate. It can reload department time spans, fetches orders
 * through m_lngGetCanExecuteOrderByArea and rebinds the list by bed. CanExecOrder reads
 * m_dtmSysDate and viewer settings to accept or reject one order. m_lngGetPatientChargeByRegID
 * fills or extends the shared m_gDicPatient cache and can add virtual and insurance prepayment
 * amounts to it.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Windows.Forms;
using jalmeDor;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Control;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Ipd.Base.Svc;
using jalmeDor.Ipd.Base.Gui;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.ValueObject;
using jalmeDor.Pub.Utility;



namespace jalmeDor.Ipd.Nurse.Gui
{
    public partial class clsCtl_MaterialConfirm : clsController_Base, IDisposable
    {
        #region private
        /// <summary>
        /// Returns true only when the order's status, type and dates all allow execution now.
        /// </summary>
        private bool CanExecOrder(clsBIHCanExecOrder m_BIHCanExecOrder)
        {
            // 判断是否此类医嘱可以执行
            // 实际每次是检索未中止（未打印误打印的医嘱）的医嘱，如果执行日期为0000时表示可以执行若不为0000则是双签收
            BindTheExecData(m_BIHCanExecOrder);
            // Stays false, so unknown execute types, and long-term orders without a start date,
            // are rejected.
            Boolean m_flag = false;

            // Status 6 passes only if the finish date is after midnight of today's system date.
            // With the system time at 10:00 on day D, a finish at 08:00 on D still passes.
            if (m_BIHCanExecOrder.m_intStatus == 2 || m_BIHCanExecOrder.m_intStatus == 5 || (m_BIHCanExecOrder.m_intStatus == 6 && m_BIHCanExecOrder.m_dtFinishDate > m_dtmSysDate.Date))
            {
                //只取请求已经通过或待确认或已经泄嘱的医嘱或者由待确认停嘱完成医嘱并且应停止时间大于当前时间
            }
            else
                return false;
            
            TimeSpan m_tsSpan;
            int m_intDays = 0;

            switch (m_BIHCanExecOrder.m_intExecuteType)
            {
                // TimeSpan.Days truncates toward zero, so an execute date less than a full day
                // from today in either direction (for example 23 hours) gives 0 and is rejected.
                case 1: //普通医嘱
                    // 判断是否到了执行日期
                    m_tsSpan = m_BIHCanExecOrder.m_dtExecutedate - m_BIHCanExecOrder.m_dtToday;
                    // 如果==0基本判断读取的是上一条长期医嘱，避免多次执行。
                    if (m_tsSpan.Days == 0)
                        return false;
                    // 判断当前日期开始日期
                    m_tsSpan = m_BIHCanExecOrder.m_dtToday - m_BIHCanExecOrder.m_dtStartDate;

                    // Only a start a full day or more after today rejects the order. A start five
                    // hours later gives Days 0 and passes.
                    if (m_tsSpan.Days < 0)
                    {
                        //表示执行日期在开始日期之前  不能执行
                        return false;
                    }
                    // Status 5 orders skip the finish-date and interval checks once the date
                    // checks pass.
                    if (m_BIHCanExecOrder.m_intStatus == 5)//泄嘱的医嘱
                        return true;

                    if (m_BIHCanExecOrder.m_intStatus == 2)//待医生确认的医嘱 需要判断是否立即执行该医嘱
                    {
                        // For a single-frequency order, m_intFEQContinous decides the result: 0
                        // rejects and 1 accepts. Any other value falls through to the finish and
                        // interval checks.
                        if (m_BIHCanExecOrder.m_strExecFreqID.Trim().Equals(m_objSpecateVo.m_strCONFREQID_CHR.Trim()))//如果频率为单次 需要判断是否需要立即执行
                        {
                            if (m_objViewer.m_intFEQContinous == 0)//不可执行
                            {
                                return false;
                            }
                            else if (m_objViewer.m_intFEQContinous == 1)//可执行
                            {
                                return true;
                            }
                        }
                    }
                    // A MinValue finish date means there is no finish date. Otherwise the order is
                    // rejected only when it finished a whole day or more before today: -1.5 days
                    // gives Days -1 and is rejected, while -0.5 days gives 0 and passes.
                    m_tsSpan = m_BIHCanExecOrder.m_dtFinishDate - m_BIHCanExecOrder.m_dtToday;
                    m_intDays = m_tsSpan.Days;
                    if (m_objViewer.m_intOrderExecType == 1)
                    { m_intDays -= 1; }
                    // 判断是否超出结束时间
                    if (m_BIHCanExecOrder.m_dtFinishDate != DateTime.MinValue && m_tsSpan.Days < 0)
                    {
                        // 表示超出结束时间 不能执行
                        return false;
                    }

                    // An interval of zero or less is treated as 1, so the order is due every day.
                    int m_intINTERNAL_Int;
                    // 先判断频率间隔（，如果频率存在有频率时没有间隔）
                    if (m_BIHCanExecOrder.m_intDays_Int <= 0)
                        m_intINTERNAL_Int = 1;
                    else
                        m_intINTERNAL_Int = m_BIHCanExecOrder.m_intDays_Int;

                    // A MinValue start date skips this block and reaches the break, which returns
                    // false.
                    if (m_BIHCanExecOrder.m_dtStartDate != DateTime.MinValue)
                    {
                        // 如果当前执行医嘱中有开始时间和停止时间
                        // 首先判断是否长期医嘱
                        // 需要判断医嘱执行的日期是否超出开始日期并且是否在结束日期的范围内
                        // 如果是2007－9－1 12：00：00==》到2007-9-2 15:00:00==》为一天那么如果时间在2007-9-3 00000：00：00
                        // 则为已经超过时间
                        // 用dtStartDate 与执行日期相处

                        m_tsSpan = m_BIHCanExecOrder.m_dtToday - m_BIHCanExecOrder.m_dtExecutedate;

                        // Days since the last execution date. The order is due when this count is
                        // a multiple of the interval. With an interval of 2, a count of 4 is due
                        // and 3 is not. When the execution detail equals the start detail, attach
                        // times are positive and the viewer queries by date, one day is added
                        // first.
                        m_intDays = m_tsSpan.Days;
                        if (m_BIHCanExecOrder.m_dtmExecDateDetial == m_BIHCanExecOrder.m_dtmStartDateDetial)
                        {
                            if (m_BIHCanExecOrder.m_intATTACHTIMES_INT > 0)
                            {
                                if (m_objViewer.m_intOrderExecType == 1)//如果为按日期查询，加上1天，保证没有延后
                                { m_intDays += 1; }
                            }
                        }
                        // 当前日期与
                        if (m_intDays % m_intINTERNAL_Int == 0)
                        {
                            // 当前时间到了替换的时间则执行
                            return true;
                        }
                        else
                        {
                            //时间未到 表示没有到可执行时间
                            return false;
                        }
                    }
                    break;
                // Temporary orders are executed only as status 5. Any other status is rejected.
                case 2://临时医嘱
                       // 临时医嘱中的泄嘱
                    if (m_BIHCanExecOrder.m_intStatus == 5)
                        return true;
                    return false;// 已经执行的不允许执行
                // Same rule as temporary orders: only status 5 passes.
                case 3://需听麻醉描述
                    if (m_BIHCanExecOrder.m_intStatus == 5)
                        return true;
                    return false;// 已经执行的不允许执行
            }
            // Reached after a case 1 break or an unlisted execute type, so the result is false.
            return m_flag;
        }

        #region 代码整理
        /// <summary>
        /// 获取合约单位病人的预缴金
        /// </summary>
        /// <param name="p_lstRegID">病人标识列表</param>
        /// <param name="p_intAllFlags">是否完全刷新 0表示增量</param>
        internal void m_lngGetPatientChargeByRegID(List<string> p_lstRegID, int p_intAllFlags)
        {
            // 0 means incremental. Any other value reloads every ID given.
            if (p_intAllFlags == 0)
            {
                #region 增量
                // Iterates over a copy so that IDs can be removed from the caller's list.
                // Afterwards that list holds only the IDs not yet cached.
                foreach (string p_strRegID in new List<string>(p_lstRegID))
                {
                    if (m_gDicPatient != null)
                    {
                        if (m_gDicPatient.ContainsKey(p_strRegID))
                        {
                            p_lstRegID.Remove(p_strRegID);
                        }
                    }
                }
                // When every ID is already cached, the method returns before the prepayment
                // adjustments.
                if (p_lstRegID.Count <= 0) { return; }
                Dictionary<string, clsBIHPatientInfo> p_gDic = null;
                long p_lngRes = m_objManage.m_lngGetPatientChargeByRegID(m_blnShare, m_intOverDraftMode, 
                    m_lstOrderCateIDFor3035, m_intMedicineOnly, m_lstOrderCateIDFor3036, p_lstRegID, out p_gDic);
                // Only IDs new to the cache are added, so existing entries keep their earlier
                // values.
                if (p_lngRes > 0 && p_gDic != null)
                {
                    if (m_gDicPatient == null)
                    { 
                        m_gDicPatient = new Dictionary<string,clsBIHPatientInfo>(); 
                    }
                    foreach (string p_strRegID in p_gDic.Keys)
                    {
                        if (!m_gDicPatient.ContainsKey(p_strRegID))
                        {
                            m_gDicPatient.Add(p_strRegID, p_gDic[p_strRegID]);
                        }                      
                    }
                }
                #endregion
            }
            else
            {
                #region 全部
                // Full mode replaces m_gDicPatient with whatever dictionary the service returns.
                long lngRes = m_objManage.m_lngGetPatientChargeByRegID(m_blnShare, m_intOverDraftMode, m_lstOrderCateIDFor3035, m_intMedicineOnly, m_lstOrderCateIDFor3036, p_lstRegID, out m_gDicPatient);
                #endregion
            }

            if (clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.PFCMS82z))
            {
                Inf_clsCommonQuery m_objCommonQueryService = clsServiceProxyFactory.Create<Inf_clsCommonQuery>();

                foreach (string p_strRegID in m_gDicPatient.Keys)
                {
                    // In incremental mode, entries cached earlier are skipped, so their amounts
                    // are not added a second time.
                    if (p_intAllFlags == 0 && !p_lstRegID.Contains(p_strRegID)) { continue; }

                    if (m_blnIsUseVirtualPrepay)
                    {
                        DataTable m_dtbPatientVirtualPrepay = null;
                        m_objCommonQueryService.m_lngGetCanUseVirtualPrepay(objPrincipal, p_strRegID, out m_dtbPatientVirtualPrepay, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                        if (m_dtbPatientVirtualPrepay != null && m_dtbPatientVirtualPrepay.Rows.Count > 0)
                        {
                            // Sums the balancetotal column over all returned rows and adds the
                            // total to the pre-money, prepay and usable amounts.
                            decimal m_decMoney = clsCommon.ConvertObjToDecimal(m_dtbPatientVirtualPrepay.Compute("sum(balancetotal)", ""));
                            m_gDicPatient[p_strRegID].m_decPreMoney += m_decMoney;
                            m_gDicPatient[p_strRegID].m_decPrePayMoney += m_decMoney;
                            m_gDicPatient[p_strRegID].m_dcmMoneyCanUse += m_decMoney;
                        }
                    }
                    // The insurance query receives m_decPreMoney after any virtual amount has been
                    // added, so the two steps must stay in this order. Its result raises prepay
                    // and usable money but not m_decPreMoney.
                    decimal m_dcmTjMoney = 0;

                    //医保预交金处理
                    m_objCommonQueryService.m_lngGetYbPrepayCanTjMoney_Obdatix(objPrincipal, p_strRegID.ToString(), m_gDicPatient[p_strRegID].m_strPayTypeID, m_gDicPatient[p_strRegID].m_decPreMoney, out m_dcmTjMoney, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                    m_gDicPatient[p_strRegID].m_decPrePayMoney += m_dcmTjMoney;
                    m_gDicPatient[p_strRegID].m_dcmMoneyCanUse += m_dcmTjMoney;
                }
                m_objCommonQueryService = null;
            }
        }
        #endregion

        /// <summary>
        /// 获取系统设置参数1077 是否控制药品的库存 0:不控制(默认) 1:控制
        /// </summary>
        internal void m_mthGetSysSetting1077()
        {
            // Reads parameter 1077 for the current hospital ID.
            string _strParameterNO = "1077";
            string _strValue = clsGlobalParameterSettingTool.s_strGetSysSettingValue(_strParameterNO, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            // Values other than "0" and "1" leave m_blnCheckMedicineKC unchanged. An empty value
            // shows the message and also leaves the flag as it was.
            if (!string.IsNullOrEmpty(_strValue))
            {
                if (_strValue == "0")
                {
                    m_blnCheckMedicineKC = false;
                }
                else if (_strValue == "1")
                {
                    m_blnCheckMedicineKC = true;
                }
            }
            else
            {
                MessageBox.Show("获取功能配置参数1077失败！\n将采用默认设置，医嘱执行时控制药品库存量", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// 获取病人麻醉方式
        /// </summary>
        internal long m_lngGetAnesthesia(out string p_strAnesthesia)
        {
            // Passes the manager's result code and anesthesia text straight through.
            return m_objManage.m_lngGetAnesthesia(out p_strAnesthesia);
        }
        #endregion
        #region public
        /// <summary>
        /// The order of steps matters: the ward is validated, the grid is cleared and controls are
        /// disabled before the search. Controls are re-enabled only after the list is rebound.
        /// </summary>
        internal void LoadTheDate()
        {
            // 重置显示界面
            if (m_objViewer.m_txtArea.SelectedValue == null || m_objViewer.m_txtArea.SelectedValue.Trim().Equals(""))
            {
                UCMessageBoxEx.Show("病区必须选！", "提示框！", MessageBoxButtons.OK);
                m_objViewer.m_txtArea.Focus();
                return;
            }
            // Returns early with a prompt when no ward is selected, before any state changes.
            m_objViewer.m_dtvChangeList.Rows.Clear();
            m_mthSetEnabledFalse();
            m_intState = 3;
            m_frmSearchOrder = new frmSearchOrderProgress();
            m_frmSearchOrder.m_mthShowWindow("正在检索医嘱，请稍候.......");
            // Lets the progress window paint before the blocking query runs.
            Application.DoEvents();
            m_objViewer.Cursor = Cursors.WaitCursor;

            //当前时间
            clsGetCurrentTime currenttime = new clsGetCurrentTime();
            // Taken once per load. CanExecOrder's status-6 check compares against this value.
            m_dtmSysDate = currenttime.m_dtmDateTimeNow();
            if (m_objViewer.m_blnReCalFlag)      //是否要重新计算医嘱执行时间
            {
                // Department time spans are refetched only when the viewer asks for execution
                // times to be recalculated.
                m_objManage.m_lngGetTimeSpan(out m_gDicDeptDefTS);
            }

            // 查询出所需要执行的医嘱
            m_lngGetCanExecuteOrderByArea();
            m_frmSearchOrder.lblInfo.Text = "检索医嘱完成！";
            m_frmSearchOrder.Refresh();
            // Keeps the completion message visible for half a second.
            System.Threading.Thread.Sleep(500);
            bool m_blBed = false;
            // Index 1 of m_cboCode selects filtering by bed.
            if (m_objViewer.m_cboCode.SelectedIndex == 1)
            { m_blBed = true; }
            else
            { m_blBed = false; }
            refreshTheDataByBed(m_blBed);
            m_frmSearchOrder.lblInfo.Text = "正在过滤皮试医嘱。";
            m_frmSearchOrder.Refresh();
            ControlTheButton();
            // The progress window is closed, disposed and cleared so that the next load creates a
            // new one.
            m_frmSearchOrder.Close();
            m_frmSearchOrder.Dispose();
            m_frmSearchOrder = null;
            Application.DoEvents();
            // Called with false after the window closes, while refreshTheDataByBed calls it with
            // true.
            OrderListSelect(false);
            m_mthSetEnabledTrue();
        }
        /// <summary>
        /// 获得当前病区要执行的医嘱
        /// </summary>
        public void m_lngGetCanExecuteOrderByArea()
        {
            // The no-put-medicine timer is off while the ward query runs and is switched back on
            // afterward.
            m_objViewer.m_timCheckNoPutMed.Enabled = false;
            // Fills the order list, re-execute dictionary and charge list for the selected ward,
            // using the department time spans loaded in LoadTheDate.
            long m_lngRes = m_objManage.m_lngGetExecOrderAndPatientByArea(m_objViewer.m_txtArea.SelectedValue, m_intTempPOTimeLimit,
                                                                            m_objViewer.m_blPutMedicineFormDic, m_objViewer.m_int1126,out m_glsOrder, out m_gDicReExecute,
                                                                            out m_gDicChargeList, m_gDicDeptDefTS, m_lstOrderDicIDFor3053);
            // Set after each query, whatever the returned code.
            EOstate = true;
            m_objViewer.m_timCheckNoPutMed.Enabled = true;
        }

        /// <summary>
        /// 刷新数据
        /// </summary>
        /// <param name="m_blBed">根据床位号过滤</param>
        internal void refreshTheDataByBed(bool m_blBed)
        {
            // The counter is raised only while the order list is rebound, then lowered before
            // OrderListSelect(true) runs.
            _intOrderListSelectUseTime++;
            //加载病人医嘱信息
            if (m_objViewer.m_cboCode.SelectedIndex == 1 && m_blBed)
            {
                // When the bed box's Tag is not a clsBIHBed, nothing is rebound. The same happens
                // when m_blBed is true but the combo index is not 1.
                if (m_objViewer.m_txtBedNo2.Tag is clsBIHBed)
                {
                    BindTheBihOrderList(((clsBIHBed)m_objViewer.m_txtBedNo2.Tag).m_strBedID);
                }                
            }
            else if (!m_blBed)
            {
                // An empty bed ID binds the list with no bed filter.
                BindTheBihOrderList("");
            }
            _intOrderListSelectUseTime--;
            OrderListSelect(true);           
        }




        #endregion
    }
}
