/*
 * Runs an unattended pass that executes pending inpatient orders for every ward and writes the
 * results back through the data layer. The parameterless entry point asks a service for the ward
 * list, reads the server time, loads system parameters with LoadThePARMVALUE and fetches the
 * special order category set, then calls the per-area overload once per ward. The per-area
 * overload loads orders, charges and patients into shared dictionaries and turns each order into
 * commit orders and execution objects. It drops orders whose current status forbids running,
 * builds nursing-level and lab/exam request data, and saves everything in one update before
 * sending application bills. Set_GUI_Apperance must run first because every step reports progress
 * through the viewer's background worker and reads the login info.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Reflection;
using System.Windows.Forms;
using jalmeDor.Base.Gui;
using jalmeDor.Base.ValueObject;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Pub.Utility;
using jalmeDor.Ipd.Nurse.Svc;
using jalmeDor.Ipd.Base.Svc;
using jalmeDor.Base.Global.Info;
using jalmeDor.Ipd.Base.Gui;
using jalmeDor.Base.Global.Data;
using jalmeDor.Pacs.ValueObject;
using jalmeDor.Mt.Interface.Client;
using jalmeDor.Lis.ValueObject;
using jalmeDor.Emr.ValueObject;
using clsORDERCHARGEDEPT_VO = jalmeDor.Ipd.ValueObject.clsORDERCHARGEDEPT_VO;

namespace jalmeDor.Ipd.Nurse.Gui
{
    internal partial class clsCtl_AutoOrderExecute:clsController_Base,IDisposable
    {
      
        /// <summary>
        /// Set only by Set_GUI_Apperance. Its background worker receives every progress report and
        /// its LoginInfo supplies the employee ID stamped on charges, execution records and nursing
        /// records, so the run fails if this is still null.
        /// </summary>
        private frmAutoExeOrder m_objViewer = null;

        #region 相关属性
        /// <summary>
        /// Data-access helper behind every fetch, status check and the final database update. It is
        /// created in the constructor and dropped by Dispose(true).
        /// </summary>
        private clsDcl_ExecuteOrder m_objManage = null;
        /// <summary>
        /// Second controller, used here only to confirm the executed orders and to work out lab
        /// discount prices.
        /// </summary>
        private clsCtl_OrderExecute m_objCtl = null;

        /// <summary>
        /// Executable orders of the current ward keyed by registration ID. Each per-area call
        /// replaces it, and patients rejected by the status check are removed from it before any
        /// processing.
        /// </summary>
        private Dictionary<string, List<clsBIHCanExecOrder>> m_gDicOrder = null;
        /// <summary>
        /// Charge items keyed by order ID. GetCommitOrderFromExecOrder looks up each order here,
        /// and an order with no entry simply gets no charges.
        /// </summary>
        private Dictionary<string, List<clsChargeForDisplay>> m_gDicChargeList = null;
        /// <summary>
        /// Patient details keyed by registration ID, loaded only for the patients that survive the
        /// status check. An order whose registration ID is missing here gets no execution record,
        /// because GetCommitOrderFromExecOrder returns before building anything.
        /// </summary>
        private Dictionary<string, clsBIHPatientInfo> m_gDicPatient = null;
        /// <summary>
        /// 是否从字典中发药
        /// </summary>
        private bool m_blPutMedicineFormDic = false;
        /// <summary>
        /// Filled from parameter "3057" split on '*', then passed to the order fetch.
        /// LoadThePARMVALUE appends to it on every call and never clears it.
        /// </summary>
        internal List<string> m_lstOrderDicIDFor3053 = new List<string>();
        /// <summary>
        /// Starts as local time but is overwritten with the server time at the start of each run.
        /// BindTheDateToExecVo compares its date with each order's post date.
        /// </summary>
        internal DateTime m_dtmSysDate = DateTime.Now;
        /// <summary>
        /// Insurance discount table. Keys have the form registrationID.Trim() + "*" +
        /// chargeItemID.Trim() and values are percentages, so an entry of 90 multiplies the unit
        /// price by 0.9.
        /// </summary>
        internal Dictionary<string, decimal> m_dtnDiscount = null;
        /// <summary>
        /// 可执行医嘱列表
        /// </summary>
        public List<clsBIHCanExecOrder> m_glstExecOrderList = null;
        /// <summary>
        /// Repair flag handed from GetTheSelectExecOrderArrItem to BindTheDateToExecVo through this
        /// field rather than a parameter. It therefore has to be set right before each
        /// GetCommitOrderFromExecOrder call, and it is copied into every execution object built
        /// during that call.
        /// </summary>
        public int m_intRepairEveVo = 0;
        /// <summary>
        /// Inner loop index of the current repair expansion. BindTheDateToExecVo appends it to the
        /// pass index to form m_strAUTOID_VCHR.
        /// </summary>
        public int m_intRepairEveVoCount = 0;
        /// <summary>
        /// Setting "1098", read with int.TryParse and so 0 when the text is not a number. When it
        /// is 1, the regular first pass of a multi-day first-time order posted today is skipped and
        /// the first catch-up pass is marked as the run's execution.
        /// </summary>
        internal int m_intOrderExecType = 0;

        /// <summary>
        /// Read from parameter "3033" split on ';' with blank entries dropped. BindTheDateToExecVo
        /// calls Contains on it for every pass, so LoadThePARMVALUE must have filled it before any
        /// order is built.
        /// </summary>
        internal List<string> m_glsNoChargeDeptID = null;   //不计费科室
        /// <summary>
        /// Threshold from setting "4006". The lab discount applies only when the count of
        /// qualifying lab charge items is strictly greater than this value: with 3, four qualifying
        /// items trigger it and three do not.
        /// </summary>
        public int m_intLisDiscountNum = 0;
        /// <summary>
        /// Setting "4007". It is written to NEWDISCOUNT_DEC of every lab charge item that gets the
        /// lab discount price.
        /// </summary>
        private decimal m_decLisDiscountMount = 0.0M;
        /// <summary>
        /// Becomes false only when setting "4008" is exactly "0"; any other text, including empty,
        /// turns the lab discount on.
        /// </summary>
        private bool m_blLisDiscount = false;
        /// <summary>
        /// Parameter "0013". A charge item qualifies for the lab discount when its invoice category
        /// ID is a substring of this text, not an exact entry in a list.
        /// </summary>
        public string m_strLisPARMVALUE_VCHR = "";
        /// <summary>
        /// Special order categories: lab, diet, medicine, and the frequency that means "no
        /// execution". If this is null after the fetch, every ward is reported with result 3 and no
        /// orders are processed.
        /// </summary>
        public clsSPECORDERCATE m_objSpecateVo = null;
        /// <summary>
        /// Parameter "1008". A patient pay type ID that occurs anywhere in this text changes the
        /// activation type from 4 to 3.
        /// </summary>
        public string m_strPARMVALUE_VCHR = "";
        /// <summary>
        /// Setting "1076", read with int.Parse, so text that is not a number throws during
        /// LoadThePARMVALUE. With value 1, every charge of a medicine order is activated without a
        /// separate confirmation.
        /// </summary>
        internal int m_intMedFlag = 1;
        /// <summary>
        /// Setting "1124" equal to "1". It decides confirmation only for medicine orders of execute
        /// type 3 when the rate type is 0 and m_intMedFlag is not 1.
        /// </summary>
        internal bool m_blnTMAff = false;
        /// <summary>
        /// Setting "1089". When true, every execution object is marked as received (ISINCEPT_INT
        /// 1), so its medicine dispensing details are built. LoadThePARMVALUE only ever sets this
        /// to true, so once on it stays on for the object's lifetime.
        /// </summary>
        internal bool m_blnRich = false;
        /// <summary>
        /// Setting "1127", read with int.Parse. Only the value 1 turns on the splitting of infusion
        /// usage charges into a first unit and a substitute item.
        /// </summary>
        internal int m_intSettingParm = 0;
        /// <summary>
        /// Infusion usage items from parameter "3062" split on ';'. They are passed to
        /// m_lngGetUsageInfo to get the charge items that are split per patient per day.
        /// </summary>
        internal List<string> m_lstIntravenousIinfusion = new List<string>();
        /// <summary>
        /// 普通护理
        /// </summary>
        private List<string> m_lstLevelNormal = new List<string>();
        /// <summary>
        /// 特级护理
        /// </summary>
        private List<string> m_lstLevelSpecial = new List<string>();
        /// <summary>
        /// 一级护理
        /// </summary>
        private List<string> m_lstLevelOne = new List<string>();
        /// <summary>
        /// 二级护理
        /// </summary>
        private List<string> m_lstLevelTwo = new List<string>();
        /// <summary>
        /// 三级护理
        /// </summary>
        private List<string> m_lstLevelThree = new List<string>();

        /// <summary>
        /// Setting "1071" equal to "1". It chooses between packing lab orders into interface
        /// objects for the database update and grouping them per patient to send through
        /// sendTheCheck.
        /// </summary>
        internal bool m_blnLisInterFace = false;
        /// <summary>
        /// Setting "1072" equal to "1". When on, exam orders of the departments in
        /// m_glsPacsExecDeptID become PACS interface objects instead of booking bills.
        /// </summary>
        internal bool m_blnPacsIntreFace = false;
        /// <summary>
        /// Parameter "0110" split on ';'. It is consulted only when the PACS interface is on; the
        /// per-area method calls Contains on it, so it must be loaded first.
        /// </summary>
        private List<string> m_glsPacsExecDeptID = null;

        /// <summary>
        /// true,发送标本信息到LIS，false,直接发送全部信息到LIS
        /// </summary>
        internal bool m_blSendLisBill = false;
        #endregion

      

        #region 构造析构函数
        /// <summary>
        /// Creates both helpers. The viewer and every parameter field stay unset until
        /// Set_GUI_Apperance and LoadThePARMVALUE run.
        /// </summary>
        public clsCtl_AutoOrderExecute()
        {
            m_objManage = new clsDcl_ExecuteOrder();
            m_objCtl = new clsCtl_OrderExecute();
        }
        #endregion


        #region IDisposable 成员

        /// <summary>
        /// Guards Dispose so that a second call, or the finalizer after an explicit Dispose, does
        /// nothing.
        /// </summary>
        private bool IsDisposed = false;
        /// <summary>
        /// After an explicit dispose the finalizer is suppressed, because the shared Dispose has
        /// already run.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// With Disposing true it drops the references to the data helper and both order and charge
        /// dictionaries. From the finalizer (false) it only sets the flag, so managed objects are
        /// left to the collector.
        /// </summary>
        protected void Dispose(bool Disposing)
        {
            //如果对象已经进行资源回收的处理 则返回 以免再次进行资源回收
            if (IsDisposed)
            {
                return;
            }
            if (Disposing)
            {
                this.m_objManage = null;
                if (this.m_gDicChargeList!=null)
                {
                    this.m_gDicChargeList = null;
                }
                if (this.m_gDicOrder!=null)
                {
                    this.m_gDicOrder = null;
                }
            }
            IsDisposed = true;
            return;
        }


        /// <summary>
        /// Safety net when Dispose was never called; it only marks the object as disposed.
        /// </summary>
        ~clsCtl_AutoOrderExecute()
        {
            Dispose(false);
        }
        #endregion

        /// <summary>
        /// The cast throws InvalidCastException for any form other than frmAutoExeOrder, because
        /// all progress reporting goes through that form's background worker.
        /// </summary>
        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            this.m_objViewer = (frmAutoExeOrder)frmMDI_Child_Base_in;
        }

        /// <summary>
        /// 自动执行所有病区的医嘱
        /// </summary>
        /// <returns>1完成，9没有获取到病区信息</returns>
        internal int AutoUpdateBihOrderConfirmer()
        {
            //获取所有的病区信息
            //自动发送病区信息

            List<clsAreaInfoVO> areaInfolist = null;
            // Negative progress codes carry run-level messages: -1 a status text, -2 the ward name
            // about to be processed, -3 a clsUploadResult for a finished ward. Positive values
            // between 3 and 50 come from the per-area overload.
            this.m_objViewer.m_bgwUploadData.ReportProgress(-1, "获取病区信息");
            Inf_clsHISDoctorAdviceNoTransation_Svc svc = null;
            try
            {
                // A failing service call is logged and swallowed, so areaInfolist stays null and
                // the method returns 9 just after this block.
                svc = clsServiceProxyFactory.Create<Inf_clsHISDoctorAdviceNoTransation_Svc>();
                svc.m_lngGetAreaID(this.objPrincipal, out areaInfolist, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                if (areaInfolist == null)
                    return 9;
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件(Inf_clsHISDoctorAdviceNoTransation_Svc.AutoUpdateBihOrderConfirmer)操作异常，" + ex.Message);

            }
            finally
            {
                svc = null;
            }
            if (areaInfolist == null)
            {
                return 9;
            }
            //获取服务器时间
            this.m_objViewer.m_bgwUploadData.ReportProgress(-1, "获取系统时间");
            clsGetCurrentTime objGetCurDate = new clsGetCurrentTime();
            // Server time replaces local time here so that the "posted today" test in
            // BindTheDateToExecVo uses the server's date.
            m_dtmSysDate = objGetCurDate.m_dtmDateTimeNow();
            this.m_objViewer.m_bgwUploadData.ReportProgress(-1, "获取系统参数与配置");
            // Parameters must be loaded before any ward runs, because the no-charge list, the PACS
            // department list and the nursing-level lists are all read during order building.
            LoadThePARMVALUE();

            Inf_clsBIHSPM_Svc SPMSvc = null;
            try
            {
                // If this fetch fails the error is only logged. With m_objSpecateVo null, each
                // ward is then reported with result 3 instead of being processed.
                SPMSvc = clsServiceProxyFactory.Create<Inf_clsBIHSPM_Svc>();
                SPMSvc.m_lngAddGetSPECORDERCATE(this.objPrincipal, out m_objSpecateVo, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件(Inf_clsBIHSPM_Svc.AutoUpdateBihOrderConfirmer)操作异常，" + ex.Message);
            }
            finally
            {
                if (SPMSvc != null)
                {
                    SPMSvc = null;
                }
            }
            clsUploadResult result = null;
            long lngRes = 0;
            // Each ward is processed and reported on its own, and the method returns 1 whatever
            // the individual results were. Example: if one ward returns 1 (nothing to run) and
            // another 0, both results are sent to the viewer and the return is still 1.
            foreach (clsAreaInfoVO objArea in areaInfolist)
            {
                this.m_objViewer.m_bgwUploadData.ReportProgress(-2, objArea.m_strDEPTNAME_VCHR);
                lngRes = this.m_objSpecateVo == null ? 3 : this.AutoUpdateBihOrderConfirmer(objArea.m_strDEPTID_CHR);
                result = new clsUploadResult();
                result.m_lngResult = lngRes;
                result.m_strAreaName = objArea.m_strDEPTNAME_VCHR;
                this.m_objViewer.m_bgwUploadData.ReportProgress(-3,result);
                
            }
            return 1;
        }


        /// <summary>
        /// 自动执行病区的医嘱
        /// </summary>
        /// <returns>0成功，1没有可执行的医嘱，2服务器连接中断，3操作异常</returns>
        internal int AutoUpdateBihOrderConfirmer(string p_strAreaID)
        {
            long lngRes = -1;
            this.m_objViewer.m_bgwUploadData.ReportProgress(3,"获取待执行医嘱......");
            // Fills m_gDicOrder and m_gDicChargeList for the ward. The return code is not checked,
            // so an empty or null order dictionary is the only thing that ends the call with 1.
            lngRes = this.m_objManage.m_lngAutoGetExecOrderAndPatientByArea(p_strAreaID, this.m_blPutMedicineFormDic, out m_gDicOrder, out m_gDicChargeList, m_lstOrderDicIDFor3053);
            if (m_gDicOrder == null || m_gDicOrder.Count <= 0)
            {
                return 1;
            }
            // Works on a copy of the keys so that the status check can remove registration IDs
            // from this list while the dictionary is cleaned separately.
            List<string> lstRegisterID = new List<string>(m_gDicOrder.Keys);
            List<string> lstRegIDRemove = null;
            this.m_objViewer.m_bgwUploadData.ReportProgress(10,"检查病人状态......");
            if (lstRegisterID.Count > 0)
            {

                //验证病人的状态是不是出院,或者没有上传住院号的  
                if (!this.m_blnCheckPatientStatus(ref lstRegisterID, out lstRegIDRemove))
                {
                    if (lstRegIDRemove != null)
                    {
                        foreach (string strRegID in lstRegIDRemove)
                        {
                            if (this.m_gDicOrder.ContainsKey(strRegID))
                            {
                                this.m_gDicOrder.Remove(strRegID);
                            }
                        }
                    }
                }
            }
            if (m_gDicOrder == null || m_gDicOrder.Count <= 0)
            {
                return 1;
            }
            this.m_objViewer.m_bgwUploadData.ReportProgress(13,"获取费用与折扣信息......");
            if (lstRegisterID != null && lstRegisterID.Count > 0)
            {
                // Patient details and insurance discounts are loaded only for the registration IDs
                // that passed the status check.
                m_objManage.m_lngAutoGetPatientChargeByRegID(lstRegisterID, out m_gDicPatient);
                this.m_objManage.m_lngGetInsChargeitem(lstRegisterID, out m_dtnDiscount);
            }
            // Flattens all orders of the ward into one list, patient by patient, and collects the
            // distinct order IDs that are later confirmed. Because each patient's orders are added
            // together, execution objects of the same patient stay next to each other, which the
            // infusion splitting below relies on.
            m_glstExecOrderList = new List<clsBIHCanExecOrder>();
            List<string> m_glstOrderID = new List<string>();
            foreach (string strRegID in m_gDicOrder.Keys)
            {
                this.m_glstExecOrderList.AddRange(m_gDicOrder[strRegID]);
                foreach (clsBIHCanExecOrder objExec in m_gDicOrder[strRegID])
                {
                    if (!m_glstOrderID.Contains(objExec.m_strOrderID))
                    {
                        m_glstOrderID.Add(objExec.m_strOrderID);
                    }
                }
            }
            List<clsCommitOrder> lstExecable = null;
            List<clsExecOrderVO> lstExecOrderVoList = null;
            this.m_objViewer.m_bgwUploadData.ReportProgress(15,"整合医嘱信息......");
            // Builds one or more commit orders per order and, as a side effect, the execution
            // object list. Repair orders expand into several entries.
            lstExecable = this.GetTheSelectExecOrderArrItem(ref lstExecOrderVoList);
            List<string> lstConfirmed = new List<string>();
            List<clsExecOrderVO> lstExecOrderVonConfirms = null;
            Dictionary<string, clsOrderStatusVO> dicStat = null;
            this.m_objViewer.m_bgwUploadData.ReportProgress(25, "检查医嘱状态......");
            //检查医嘱状态,医嘱已经被核对或被停止的医嘱不再执行
            this.m_objManage.m_lngConfirmCurrentOrder(m_glstOrderID, out dicStat);
            if (dicStat != null)
            {
                clsExecOrderVO execVo = null;
                string strOrderID = string.Empty;
                clsOrderStatusVO objStatus = null;
                int iCount = lstExecOrderVoList.Count;
                lstExecOrderVonConfirms = new List<clsExecOrderVO>(iCount);
                lstConfirmed = new List<string>(iCount);
                // Removes execution objects in place: after a removal, i and iCount both go down
                // by one, so the next element, which moved into the same index, is still examined.
                // Example: for [A, B, C] with A removed, i returns to 0, iCount becomes 2, and B
                // is checked next at index 0. Removed orders are collected in lstConfirmed so that
                // the nursing and lab loops skip them.
                for (int i = 0; i < iCount; i++)
                {
                    execVo = lstExecOrderVoList[i];
                    strOrderID = execVo.ORDERID_CHR;
                    // An order that the status query did not return at all is not executed.
                    if (!dicStat.ContainsKey(strOrderID))
                    {
                        lstExecOrderVonConfirms.Add(execVo);
                        lstConfirmed.Add(strOrderID);
                        lstExecOrderVoList.Remove(execVo);
                        m_glstOrderID.Remove(strOrderID);
                        i--;
                        iCount--;
                    }
                    else
                    {
                        objStatus = dicStat[strOrderID];
                        // Status 2 with an execution date equal to the server's current date means
                        // it was already executed today.
                        if (objStatus.m_intStatus == 2 && objStatus.m_dtmExecuteDate.Date == objStatus.m_dtmNow.Date)
                        {
                            lstExecOrderVonConfirms.Add(execVo);
                            lstConfirmed.Add(strOrderID);
                            lstExecOrderVoList.Remove(execVo);
                            m_glstOrderID.Remove(strOrderID);
                            i--;
                            iCount--;
                            continue;
                        }
                        //如果状态为已停止的医嘱,停止时间大于服务器时间,执行时间是今天的话,不再执行
                        if (objStatus.m_intStatus == 6 && objStatus.m_dtmFinish > objStatus.m_dtmNow && objStatus.m_dtmExecuteDate.Date == objStatus.m_dtmNow.Date)
                        {
                            lstExecOrderVonConfirms.Add(execVo);
                            lstConfirmed.Add(strOrderID);
                            lstExecOrderVoList.Remove(execVo);
                            m_glstOrderID.Remove(strOrderID);
                            i--;
                            iCount--;
                            continue;
                        }
                        // The status changed between the fetch and this check, so the execution
                        // object built from the old status no longer applies.
                        if (execVo.m_intStatus != objStatus.m_intStatus)
                        {
                            lstExecOrderVonConfirms.Add(execVo);
                            lstConfirmed.Add(strOrderID);
                            lstExecOrderVoList.Remove(execVo);
                            m_glstOrderID.Remove(strOrderID);
                            i--;
                            iCount--;
                        }

                    }
                }
                lstExecOrderVonConfirms.TrimExcess();
                lstConfirmed.TrimExcess();
            }
            // Every candidate was filtered out, so there is nothing to write and the ward counts
            // as having no executable orders.
            if (lstExecOrderVoList.Count <= 0)
            {
                return 1;
            }

            //更改病人的费用信息,主要是病人领药信息
            if (this.m_intSettingParm == 1)
            {
                clsBihPatientCharge_VO[] arrCharge = null;
                string[][] arrUsage = null;
                // arrUsage rows hold the usage charge item ID in column 0, and arrCharge holds the
                // substitute charge at the same index. A positive return with at least one
                // substitute enables the split below.
                lngRes = this.m_objManage.m_lngGetUsageInfo(this.m_lstIntravenousIinfusion, out arrCharge, out arrUsage);

                if (lngRes > 0 && arrCharge.Length != 0)
                {
                    List<clsBihPatientCharge_VO> lstPatChargeVO = new List<clsBihPatientCharge_VO>();
                    clsBihPatientCharge_VO VOPatientChargeVO = null;
                    clsBihPatientCharge_VO VOUsageTemp = new clsBihPatientCharge_VO();
                    clsBihPatientCharge_VO VONew = new clsBihPatientCharge_VO();
                    decimal decMedCount = 0.0M;
                    string strRegisterID = "";
                    int intOrderCount = lstExecOrderVoList.Count;
                    int intUsageCount = arrUsage.Length;
                    bool[] arrValid = new bool[intUsageCount];
                    bool blnIsMedicine = false;
                    // arrValid is refreshed only when the registration ID differs from the
                    // previous execution object, so it covers one patient's run of objects. Within
                    // that run a usage already charged today stays marked after the first order
                    // that charged it.
                    for (int i = 0; i < intOrderCount; i++)
                    {
                        strRegisterID = lstExecOrderVoList[i].m_objPatient.m_strRegisterID;
                        if (i > 0)
                        {
                            if (strRegisterID != lstExecOrderVoList[i - 1].m_objPatient.m_strRegisterID)
                            {
                                lngRes = m_objManage.m_lngGetPatientTodayUsageInfo(strRegisterID, arrUsage, out arrValid);
                            }
                        }
                        else if (i == 0)
                        {
                            lngRes = m_objManage.m_lngGetPatientTodayUsageInfo(strRegisterID, arrUsage, out arrValid);
                        }
                        if (lstExecOrderVoList[i].m_arrPatientChareVO == null)
                        {
                            continue;
                        }
                        for (int j = 0; j < lstExecOrderVoList[i].m_arrPatientChareVO.Length; j++)
                        {
                            VOPatientChargeVO = lstExecOrderVoList[i].m_arrPatientChareVO[j];
                            blnIsMedicine = false;
                            for (int ii = 0; ii < intUsageCount; ii++)
                            {
                                // Worked example with amount 3. Not yet charged today: the
                                // original item keeps amount 1 and a copy priced as arrCharge[ii]
                                // gets amount 2. Already charged: the whole 3 goes to the copy and
                                // the original is not kept. With amount 1 and not yet charged,
                                // only the original with amount 1 remains.
                                if (VOPatientChargeVO.ChargeItemID == arrUsage[ii][0])
                                {
                                    blnIsMedicine = true;
                                    if (arrValid[ii])
                                    {
                                        decMedCount = VOPatientChargeVO.Amount;
                                    }
                                    else
                                    {
                                        decMedCount = VOPatientChargeVO.Amount - 1;
                                        VOPatientChargeVO.Amount = 1;
                                        lstPatChargeVO.Add(VOPatientChargeVO);
                                        arrValid[ii] = true;
                                    }
                                    if (decMedCount > 0)
                                    {
                                        // Copies into a fresh object and allocates a new one
                                        // afterwards, so each added substitute is a separate
                                        // instance and the original charge keeps its own fields.
                                        VOPatientChargeVO.m_mthCopyTo(VOUsageTemp);
                                        VONew = VOUsageTemp;
                                        VONew.ChargeItemID = arrCharge[ii].ChargeItemID;
                                        VONew.ChargeItemName = arrCharge[ii].ChargeItemName;
                                        VONew.UnitPrice = arrCharge[ii].UnitPrice;
                                        VONew.SPEC_VCHR = arrCharge[ii].SPEC_VCHR;
                                        VONew.m_decDOSAGE_DEC = arrCharge[ii].m_decDOSAGE_DEC;
                                        VONew.m_strDOSAGEUNIT_CHR = arrCharge[ii].m_strDOSAGEUNIT_CHR;
                                        VONew.Amount = decMedCount;
                                        lstPatChargeVO.Add(VONew);
                                        VOUsageTemp = new clsBihPatientCharge_VO();
                                    }
                                }
                            }
                            // Charges that match no usage row are passed through unchanged.
                            if (!blnIsMedicine)
                            {
                                lstPatChargeVO.Add(VOPatientChargeVO);
                            }
                        }
                        // The rebuilt list replaces the object's charge array and is then cleared
                        // for the next execution object.
                        lstExecOrderVoList[i].m_arrPatientChareVO = lstPatChargeVO.ToArray();
                        lstPatChargeVO.Clear();
                    }
                    lstPatChargeVO.Clear();
                    VOPatientChargeVO = null;
                    VONew = null;
                    VOUsageTemp = null;
                }
            }
            //处理等级护理医嘱
            List<clsPatientNurseVO> lstPatientNurises = new List<clsPatientNurseVO>();
            List<string> lstNurOrders = new List<string>();
            int count = lstExecable.Count;
            clsCommitOrder order = null;
            //同一个病人是不是已经有设置过的等级护理
            string curId = "";
            Hashtable tempHash = new Hashtable();
            List<string> tempRegisterIDs = new List<string>();
            int tempCount = 0;
            this.m_objViewer.m_bgwUploadData.ReportProgress(30,"处理等级护理医嘱......");
            // Each commit order not filtered by status can add a type 1 record (level nursing,
            // with the order also noted in lstNurOrders) and a type 2 record (diet category). One
            // order can add both.
            for (int i = 0; i < count; i++)
            {
                order = lstExecable[i];
                if (lstConfirmed.Contains(order.m_strOrderID))
                {
                    continue;
                }
                if (!string.IsNullOrEmpty(order.m_strOrderDicID))
                {
                    if (this.m_lstLevelNormal.Contains(order.m_strOrderDicID) ||
                        this.m_lstLevelSpecial.Contains(order.m_strOrderDicID) ||
                        this.m_lstLevelOne.Contains(order.m_strOrderDicID) ||
                        this.m_lstLevelTwo.Contains(order.m_strOrderDicID) ||
                        this.m_lstLevelThree.Contains(order.m_strOrderDicID))
                    {
                        clsPatientNurseVO tempNurse = this.GetThePatientNurseVO(order);
                        tempNurse.m_intTYPE_INT = 1;
                        tempNurse.m_strORDERID_CHR = order.m_strOrderID;
                        this.m_mthSetTheNurseLevel(ref tempNurse);
                        lstPatientNurises.Add(tempNurse);
                        lstNurOrders.Add(order.m_strOrderID);
                    }
                }
                // The order category is compared after trimming both sides, so a null category on
                // the order throws here.
                if (order.m_strOrderDicCateID.Trim().Equals(this.m_objSpecateVo.m_strEATDICCATE.Trim()))
                {
                    clsPatientNurseVO tempNurse = this.GetThePatientNurseVO(order);
                    tempNurse.m_strORDERID_CHR = order.m_strOrderID;
                    tempNurse.m_intTYPE_INT = 2;
                    lstPatientNurises.Add(tempNurse);
                }
            }
            // Marks every charge of the level-nursing orders so the update can tell nursing
            // charges apart.
            this.SetTheNurseCharge(lstNurOrders, ref lstExecOrderVoList);
            //将同时下等级护理医嘱分别激活
            curId = "";
            tempHash = new Hashtable();
            tempRegisterIDs = new List<string>();
            tempCount = lstPatientNurises.Count;
            // All type 1 records start inactive. The hash keeps the last one seen for each
            // patient, and that one is then activated. Example: patient P gets level one and then
            // level two in this run; only the level two record ends up with m_intACTIVE_INT 1.
            for (int i = 0; i < tempCount; i++)
            {
                if (lstPatientNurises[i].m_intTYPE_INT == 1)
                {
                    curId = lstPatientNurises[i].m_strREGISTERID_CHR;
                    lstPatientNurises[i].m_intACTIVE_INT = 0;
                    if (tempHash.Contains(curId))
                    {
                        tempHash[curId] = lstPatientNurises[i];
                    }
                    else
                    {
                        tempHash.Add(curId, lstPatientNurises[i]);
                    }
                    if (!tempRegisterIDs.Contains(curId))
                    {
                        tempRegisterIDs.Add(curId);
                    }
                }
            }
            for (int i = 0; i < tempRegisterIDs.Count; i++)
            {
                if (tempHash.Contains(tempRegisterIDs[i]))
                {
                    ((clsPatientNurseVO)tempHash[tempRegisterIDs[i]]).m_intACTIVE_INT = 1;
                }
            }
            //对于特殊护理先下的继续激活
            tempCount = lstPatientNurises.Count;
            // Type 2 records follow the same rule by scanning forward: a later record of the same
            // patient deactivates the earlier one. With diet records X, Y, Z for one patient only
            // Z stays active.
            for (int i = 0; i < tempCount; i++)
            {
                if (lstPatientNurises[i].m_intTYPE_INT == 2)
                {
                    curId = lstPatientNurises[i].m_strREGISTERID_CHR;
                    lstPatientNurises[i].m_intACTIVE_INT = 1;
                    for (int j = i + 1; j < lstPatientNurises.Count; j++)
                    {
                        if (lstPatientNurises[j].m_intTYPE_INT == 2)
                        {
                            if (curId.Equals(lstPatientNurises[j].m_strREGISTERID_CHR))
                            {
                                lstPatientNurises[i].m_intACTIVE_INT = 0;
                                lstPatientNurises[j].m_intACTIVE_INT = 1;
                            }
                        }
                    }
                }
            }

            //获取需要发送申请单的医嘱
            List<clsCommitOrder> lstLisCheck = new List<clsCommitOrder>();
            Dictionary<int, clsLisInpatientInterface_VO> dicLis = null;
            Dictionary<int, clsPacsInpatientInterface_VO> dicPacs = null;
            Dictionary<string, List<clsCommitOrder>> dicLisOrders = null;
            this.m_objViewer.m_bgwUploadData.ReportProgress(35,"处理检查检验医嘱......");
            // The dictionaries are created only for the interfaces that are switched on, so dicLis
            // and dicPacs may reach the update call as null, while dicLisOrders exists only when
            // the LIS interface is off.
            if (this.m_blnLisInterFace)
            {
                dicLis = new Dictionary<int, clsLisInpatientInterface_VO>();
            }
            else
            {
                dicLisOrders = new Dictionary<string, List<clsCommitOrder>>();
            }
            if (this.m_blnPacsIntreFace)
            {
                dicPacs = new Dictionary<int, clsPacsInpatientInterface_VO>();
            }
            clsPacsInpatientInterface_VO objPacs=null;
            clsLisInpatientInterface_VO objLis=null;
            #region

            for (int i = 0; i < count; i++)
            {
                order = lstExecable[i];
                string strLisDicCate = this.m_objSpecateVo.m_strORDERCATEID_LIS_CHR;
                if (lstConfirmed.Contains(order.m_strOrderID))
                {
                    continue;
                }

                // A non-empty part name marks an exam order. Lab orders are recognised only by
                // their order category in the else branch.
                if (order.m_strPARTNAME_VCHR != "")
                {
                    //放射检查申请单
                    if (this.m_blnPacsIntreFace)
                    {
                        // Exam orders whose execution department is not a PACS department go to
                        // lstLisCheck, which is later sent through the booking path.
                        if (!this.m_glsPacsExecDeptID.Contains(order.m_strExecDeptID))
                        {
                            lstLisCheck.Add(order);
                        }
                        else
                        {
                            this.m_mthFillPacsApplyInfo(order, out objPacs);
                            // Keyed by the commit order index. Indexes come from a counter that
                            // grows for every commit order, so keys do not repeat within one ward.
                            dicPacs.Add(objPacs.m_intIndex, objPacs);
                        }
                    }
                    else
                    {
                        lstLisCheck.Add(order);
                    }
                }
                else
                {
                    if (order.m_strOrderDicCateID == strLisDicCate)
                    {
                        //检验申请单
                        if (this.m_blnLisInterFace)
                        {
                            this.m_mthFillLisApplyInfo(order, out objLis);
                            dicLis.Add(objLis.m_intIndex, objLis);
                        }
                        else
                        {
                            // Groups lab orders per patient, because sendTheCheck sends one
                            // application per call and takes its patient data from the first
                            // order.
                            if (dicLisOrders.ContainsKey(order.m_strRegisterID))
                            {
                                dicLisOrders[order.m_strRegisterID].Add(order);
                            }
                            else
                            {
                                List<clsCommitOrder> lstPatientLis = new List<clsCommitOrder>();
                                lstPatientLis.Add(order);
                                dicLisOrders.Add(order.m_strRegisterID, lstPatientLis);
                            }
                        }
                    }
                }
            }
            #endregion
            lstLisCheck.TrimExcess();
            //记入病人医嘱执行表,处理护理等级,计算与病人医嘱相关的费用
            try
            {
                this.m_objViewer.m_bgwUploadData.ReportProgress(40,"正在更新数据库......");
                // One call writes the execution objects, nursing records and interface requests.
                // -99 is mapped to result 2; any exception inside this block yields result 3.
                lngRes = this.m_objManage.m_lngUpdateBihOrderExecConfirmer(lstExecOrderVoList, lstPatientNurises, dicLis, dicPacs, null, 1);
                if (lngRes == -99)
                {
                    return 2;
                }
                List<string> lstErrOrderIDs = null;
                // The bill-sending branch runs only when this call returns false, and
                // lstErrOrderIDs then decides which lab orders are sent.
                bool blnRes = this.m_objCtl.ConfirmCurrentOrder(m_glstOrderID, out lstErrOrderIDs);
                if (!blnRes)
                {
                    this.m_objViewer.m_bgwUploadData.ReportProgress(45, "发送申请单......");
                    if (lstLisCheck.Count>0)
                    {
                        List<clsOrderBooking> objVos;
                        List<clsATTACHRELATION_VO> objAttVos;
                        // Fills booking and attachment objects for the exam orders, which are then
                        // stored in a separate update.
                        this.m_mthSendCheckApplyBill(lstLisCheck, lstErrOrderIDs, out objVos, out objAttVos);
                        //发送检查申请单.
                        this.m_objManage.m_lngUpdateBookingAndAttachRelation(objVos, objAttVos);
                    }
                    
                    // Grouped lab bills are sent here only when setting "1050" is "0" and the LIS
                    // interface is off; with the interface on, lab data went into the main update
                    // instead.
                    if (!this.m_blSendLisBill)
                    {
                        //发送检验申请单
                        if (!this.m_blnLisInterFace && dicLisOrders.Count > 0)
                        {
                            List<string> oids = null;
                            List<string> lstAllSimple = new List<string>();
                            foreach (string str in dicLisOrders.Keys)
                            {
                                List<clsCommitOrder> lst = dicLisOrders[str];
                                oids = new List<string>();
                                // Filters each patient's list in place, keeping orders that are in
                                // lstErrOrderIDs and in the lab category. The i-- after each
                                // removal re-examines the element that moved into the freed slot.
                                for (int i = 0; i < lst.Count; i++)
                                {
                                    //鉴定是否是已经处理与是否是需要发送的检验医嘱
                                    if (lstErrOrderIDs.Contains(lst[i].m_strOrderID) && lst[i].m_strOrderDicCateID == this.m_objSpecateVo.m_strORDERCATEID_LIS_CHR)
                                    {
                                        oids.Add(lst[i].m_strOrderID);
                                    }
                                    else
                                    {
                                        lst.Remove(lst[i]);
                                        i--;
                                    }
                                }


                                //将检验申请单按病人分类，并发送。
                                oids = new List<string>();
                                // A patient whose list became empty is still passed in; the bill
                                // builder returns -1 for an empty list, so nothing is sent for
                                // that patient.
                                sendTheCheck(ref lst, ref oids);
                                lstAllSimple.AddRange(oids);
                                oids = null;

                            }
                        }
                    }                 
                }
            }
            catch
            {
                return 3;
            }
            this.m_objViewer.m_bgwUploadData.ReportProgress(50,"完成");
            //删除引用
            lstLisCheck = null;
            m_glstOrderID = null;
            lstConfirmed = null;
            lstExecable = null;
            lstExecOrderVoList = null;
            lstPatientNurises = null;
            lstNurOrders = null;
            tempHash = null;
            tempRegisterIDs = null;
            return 0;

        }

      
        /// <summary>
        /// 获取需要执行的医嘱ARRAY
        /// </summary>
        /// <returns></returns>
        private List<clsCommitOrder> GetTheSelectExecOrderArrItem(ref List<clsExecOrderVO> p_glstExecOrderVOList)
        {
            // Also rebuilds the execution object list from scratch. CmtInt rises once per order
            // and once more per repair expansion, so indexes are unique. Example: a normal order
            // gets index 1; a following repair order with count 2 moves the counter to 2 and then
            // uses 3 and 4.
            int iCounts = this.m_glstExecOrderList.Count;
            List<clsCommitOrder> arr = new List<clsCommitOrder>(iCounts);
            p_glstExecOrderVOList = new List<clsExecOrderVO>(iCounts);
            clsBIHCanExecOrder order = null;
            int CmtInt = 0;
            for (int i = 0; i < iCounts; i++)
            {
                CmtInt = CmtInt + 1;
                order = (clsBIHCanExecOrder)this.m_glstExecOrderList[i];

                // A plain order gives one commit order with repair flag 0.
                if (order.m_intRepair == 0)
                {
                    this.m_intRepairEveVo = 0;
                    clsCommitOrder vocommitOrder = new clsCommitOrder();

                    // A commit order is added even when the patient is missing from m_gDicPatient;
                    // in that case it keeps only its default values and no execution object is
                    // built for it.
                    this.GetCommitOrderFromExecOrder(order, ref vocommitOrder, ref p_glstExecOrderVOList, CmtInt, 0);
                    arr.Add(vocommitOrder);

                }
                else if (order.m_intRepair == 1)//补差医嘱
                {
                    // A repair order gives m_intRepairCount commit orders, each with repair flag 1
                    // and serial m. Count 0 gives none.
                    this.m_intRepairEveVo = 1;
                    for (int m = 0; m < order.m_intRepairCount; m++)
                    {
                        CmtInt = CmtInt + 1;
                        this.m_intRepairEveVoCount = m;
                        clsCommitOrder commitOrder1 = new clsCommitOrder();
                        this.GetCommitOrderFromExecOrder(order, ref commitOrder1, ref p_glstExecOrderVOList, CmtInt, m);
                        arr.Add(commitOrder1);

                    }
                }
                else if (order.m_intRepair == 2)//长期医嘱中补差
                {
                    // Repair inside a long-term order gives count + 1 commit orders: the first is
                    // regular (flag 0) and the rest are repair (flag 1). Example: count 2 gives
                    // three entries with flags 0, 1, 1 and serials 0, 1, 2.
                    this.m_intRepairEveVo = 0;
                    for (int m = 0; m < order.m_intRepairCount + 1; m++)
                    {
                        CmtInt = CmtInt + 1;
                        this.m_intRepairEveVoCount = m;
                        clsCommitOrder commitOrder1 = new clsCommitOrder();
                        this.GetCommitOrderFromExecOrder(order, ref commitOrder1, ref p_glstExecOrderVOList, CmtInt, m);
                        arr.Add(commitOrder1);
                        m_intRepairEveVo = 1;
                    }
                }
            }
            return arr;
        }



        private void GetCommitOrderFromExecOrder(clsBIHCanExecOrder order, ref clsCommitOrder  p_objCommitOrder, ref List<clsExecOrderVO> p_glstExecOrderVO_List, int intIndex, int p_intS)
        {
            // Without patient details nothing is filled, and no execution object is added for this
            // order.
            if (this.m_gDicPatient == null || !this.m_gDicPatient.ContainsKey(order.m_strRegisterID))
            {
                return;
            }
            clsBIHPatientInfo ValuePatientInfo = this.m_gDicPatient[order.m_strRegisterID];
            clsChargeForDisplay[] objItems = null;
            if (m_gDicChargeList != null && m_gDicChargeList.ContainsKey(order.m_strOrderID))
            {
                // Works on an array copy of the order's charge list.
                objItems = this.m_gDicChargeList[order.m_strOrderID].ToArray();
            }
            int CmtInt = intIndex;
            p_objCommitOrder.intIndex = CmtInt;
            p_objCommitOrder.m_strCreator = order.m_strCreator;
            p_objCommitOrder.m_strCreatorID = order.m_strCreatorID;
            p_objCommitOrder.m_strCREATEAREA_ID = order.m_strCREATEAREA_ID;
            p_objCommitOrder.m_strCREATEAREA_Name = order.m_strCREATEAREA_Name;
            p_objCommitOrder.m_strCURAREAID_CHR = order.m_strCURAREAID_CHR;
            p_objCommitOrder.m_strCURAREAName = order.m_strCURAREAName;
            p_objCommitOrder.m_strCURBEDID_CHR = order.m_strCURBEDID_CHR;
            p_objCommitOrder.m_strCURBEDName = order.m_strCURBEDName;
            p_objCommitOrder.m_strDOCTORID_CHR = order.m_strDOCTORID_CHR;
            p_objCommitOrder.m_strDOCTOR_VCHR = order.m_strDOCTOR_VCHR;
            p_objCommitOrder.m_strOrderDicUserCode = order.m_strOrderDicUserCode;
            p_objCommitOrder.m_strOrderID = order.m_strOrderID;
            p_objCommitOrder.m_strName = order.m_strName;
            p_objCommitOrder.m_strOrderDicID = order.m_strOrderDicID;
            p_objCommitOrder.m_strPARTID_VCHR = order.m_strPARTID_VCHR;
            p_objCommitOrder.m_strSpec = order.m_strSpec;
            p_objCommitOrder.m_strUseunit = order.m_strDosageUnit;
            p_objCommitOrder.m_strPARTNAME_VCHR = order.m_strPARTNAME_VCHR;
            p_objCommitOrder.m_strOrderDicCateID = order.m_strOrderDicCateID;
            p_objCommitOrder.m_strOrderDicCateName = order.m_strOrderDicCateName;
            p_objCommitOrder.m_strAPPLYTYPEID_CHR = order.m_strAPPLYTYPEID_CHR;
            p_objCommitOrder.m_strLISAPPLYUNITID_CHR = order.m_strLISAPPLYUNITID_CHR;
            p_objCommitOrder.m_strSAMPLEID_VCHR = order.m_strSAMPLEID_VCHR;
            p_objCommitOrder.m_strSAMPLEName_VCHR = order.m_strSAMPLEName_VCHR;
            p_objCommitOrder.m_strDEPTID_CHR = order.m_strCREATEAREA_ID;
            p_objCommitOrder.m_strDEPTNAME_VCHR = order.m_strCREATEAREA_Name;
            p_objCommitOrder.m_strRegisterID = order.m_strRegisterID;
            p_objCommitOrder.m_strCHARGEDOCTORGROUPID = order.m_strCHARGEDOCTORGROUPID;

            p_objCommitOrder.m_dtmBirthDay = ValuePatientInfo.m_dtBorn;
            p_objCommitOrder.m_strPatientID = ValuePatientInfo.m_strPatientID;
            p_objCommitOrder.m_strExecDeptID = order.m_strExecDeptID;
            if (ValuePatientInfo != null)
            {
                p_objCommitOrder.m_strINPATIENTID_CHR = ValuePatientInfo.m_strInHjalririaNo;
                p_objCommitOrder.m_strAge = ValuePatientInfo.m_intAge.ToString();
                p_objCommitOrder.m_strPATIENTCARDID_CHR = ValuePatientInfo.m_strPATIENTCARDID_CHR;
                p_objCommitOrder.m_strDIAGNOSE_VCHR = ValuePatientInfo.m_strDiagnose;
                p_objCommitOrder.m_strPatientName = ValuePatientInfo.m_strPatientName;
                p_objCommitOrder.m_strsex_chr = ValuePatientInfo.m_strSex;
                p_objCommitOrder.m_strBedName = ValuePatientInfo.m_strBedName;
                p_objCommitOrder.m_strParentID = ValuePatientInfo.m_strPatientID;
                p_objCommitOrder.m_strAreaID = ValuePatientInfo.m_strAreaID;
                p_objCommitOrder.m_strAreaName = ValuePatientInfo.m_strAreaName;
                p_objCommitOrder.m_strBedID = ValuePatientInfo.m_strBedID;
                p_objCommitOrder.m_strBedName = ValuePatientInfo.m_strBedName;
            }

            // Items with flag 0 or 1 both add amount × unit price to the total, while the last
            // flag 0 item becomes the main item that supplies price, draw amount and charge ID.
            // Example: a flag 0 item 2 × 10 plus a flag 1 item 1 × 5 give a total of 25, with
            // price and ID from the first item. Items with other flags add nothing.
            if (objItems != null && objItems.Length != 0)
            {
                decimal decTemTotal;
                decTemTotal = 0;
                clsChargeForDisplay objItem1 = null;
                clsORDERCHARGEDEPT_VO objCCS = null;
                for (int i = 0; i < objItems.Length; i++)
                {
                    objCCS = objItems[i].m_objORDERCHARGEDEPT_VO;
                    if (objCCS.m_intFLAG_INT == 0)
                    {
                        objItem1 = objItems[i];
                        decTemTotal += objCCS.m_decAmount_dec * objCCS.m_decUnitprice_dec;
                    }
                    else if (objCCS.m_intFLAG_INT == 1)
                    {
                        decTemTotal += objCCS.m_decAmount_dec * objCCS.m_decUnitprice_dec;
                    }
                    objCCS = null;
                }
                if (objItem1 != null)
                {
                    p_objCommitOrder.m_dmlPrice = decimal.Parse(objItem1.m_dblPrice.ToString());
                    p_objCommitOrder.m_decTotalPrice = decTemTotal;
                    p_objCommitOrder.m_dmlGet = decimal.Parse(objItem1.m_dblDrawAmount.ToString());
                    p_objCommitOrder.m_strChargeITEMID_CHR = objItem1.m_strChargeID;
                    p_objCommitOrder.m_strCharegITEMName = objItem1.m_strName;
                }
            }

            // For orders in status 2, charge items with continue-use type 1 are left out.
            // Everything else is passed on to BindTheDateToExecVo.
            ArrayList arlist = new ArrayList();
            if (objItems != null && objItems.Length != 0)
            {
                for (int j = 0; j < objItems.Length; j++)
                {
                    if (objItems[j].m_intCONTINUEUSETYPE_INT == 1 && order.m_intStatus == 2)
                    {

                    }
                    else
                    {
                        arlist.Add(objItems[j]);
                    }
                }
            }
            clsChargeForDisplay[] arrItem = null;
            // arrItem stays null when no item survives, which BindTheDateToExecVo treats the same
            // as an order without charges.
            if (arlist.Count > 0)
            {
                arrItem = (clsChargeForDisplay[])arlist.ToArray(typeof(clsChargeForDisplay));
            }
            this.BindTheDateToExecVo(ValuePatientInfo, order, arrItem, ref p_glstExecOrderVO_List, intIndex, p_intS);

        }

        private void BindTheDateToExecVo(clsBIHPatientInfo m_objPatient, clsBIHCanExecOrder order,
            clsChargeForDisplay[] m_arrObjItem, ref List<clsExecOrderVO> p_glstExecOrderVO_List, int intIndex, int p_intS)
        {
            int intStatus = 0;
            int intRecuite = 0;
            int intIsMedicineDispensingDept = 0;
            int intDirectCharge = 0;
            int intExcType = 1;
            int intCharge = 0;
            string strPayType = "";
            int intCountCondition = 0;
            int m_intOrderCountForLis = 0;//折扣型医嘱计数
            decimal m_decChargeMedItemMoney = 0;
            decimal m_decChargeNoMedItemMoney = 0;
            // Pass 0 is the regular execution and passes 1 to m_intATTACHTIMES_INT are catch-up
            // executions. The break at the end stops after the first pass unless the order is
            // execute type 1 and first time (status 5). Example: ATTACHTIMES 2, status 5, type 1
            // gives three execution objects with i = 0, 1, 2.
            for (int i = 0; i <= order.m_intATTACHTIMES_INT; i++)
            {
                // Skips the regular pass of a multi-day first-time order posted on the server's
                // current date when catch-ups exist and setting "1098" is 1; the first catch-up
                // pass then carries the execution.
                if (this.m_intOrderExecType == 1 && order.m_intDays_Int > 1 && order.m_intStatus == 5 && i == 0 &&
                    order.m_dtPostdate.Date == this.m_dtmSysDate.Date && order.m_intATTACHTIMES_INT > 0)
                {
                    continue;
                }
                if (i > 0)
                {
                    intRecuite = 1;
                }
                // Status 5 marks the first execution, which ends up in ISFIRST_INT.
                if (order.m_intStatus == 5)//是第一次
                {
                    intStatus = 1;
                }
                decimal decLisTotalPrice = 0;
                List<clsLisDiscount_VO> m_objLisDiscount = null;
                Dictionary<string, decimal> m_dicLisDiscount = null;
                clsBihPatientCharge_VO[] m_arrChareVO = null;
                //判断这个医嘱是不是免计费科室医嘱
                if (this.m_glsNoChargeDeptID.Contains(order.m_strExecDeptID))
                {
                    m_arrChareVO = null;
                }
                //不执行医嘱不计费
                else if (order.m_intStatus == 2 && order.m_strExecFreqID == this.m_objSpecateVo.m_strCONFREQID_CHR)
                {
                    m_arrChareVO = null;
                }
                else if (jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria==enmHjalriria.其他民营医院 && intStatus==1 && i==0 && order.m_intExecuteType==1)
                {
                    m_arrChareVO = null;
                }
                else
                {
                    // Items with a unit price of 0 are dropped before the charge array is sized,
                    // so the array has exactly one entry per priced item.
                    if (m_arrObjItem != null && m_arrObjItem.Length != 0)
                    {
                        ArrayList arlistTemp = new ArrayList();
                        for (int ii = 0; ii < m_arrObjItem.Length; ii++)
                        {
                            if (m_arrObjItem[ii].m_objORDERCHARGEDEPT_VO.m_decUnitprice_dec != 0)
                            {
                                arlistTemp.Add(m_arrObjItem[ii]);
                            }
                        }//计费项目循环结束
                        m_arrChareVO = new clsBihPatientCharge_VO[arlistTemp.Count];

                        m_objLisDiscount = new List<clsLisDiscount_VO>(arlistTemp.Count);

                        for (int kk = 0; (kk < arlistTemp.Count) && (m_arrChareVO != null); kk++)// 初始化数组
                        {
                            clsChargeForDisplay m_OCarg = arlistTemp[kk] as clsChargeForDisplay;
                            m_arrChareVO[kk] = new clsBihPatientCharge_VO();
                            m_arrChareVO[kk].PchargeID = "";
                            m_arrChareVO[kk].RegisterID = order.m_strRegisterID;
                            m_arrChareVO[kk].ActiveDat = "";
                            m_arrChareVO[kk].OrderID = order.m_strOrderID;
                            m_arrChareVO[kk].OrderExecID = "";
                            m_arrChareVO[kk].m_intIPChargeFlag = m_OCarg.m_objORDERCHARGEDEPT_VO.m_intChargeflg;
                            m_arrChareVO[kk].CalcCateID = m_OCarg.m_objORDERCHARGEDEPT_VO.m_strItemIPCalcType_Chr;
                            m_arrChareVO[kk].InvCateID = m_OCarg.m_objORDERCHARGEDEPT_VO.m_strItemIpInvType_Chr;
                            m_arrChareVO[kk].ChargeItemID = m_OCarg.m_objORDERCHARGEDEPT_VO.m_strChargeitemid_chr;
                            m_arrChareVO[kk].ChargeItemName = m_OCarg.m_objORDERCHARGEDEPT_VO.m_strChargeitemname_chr;
                            m_arrChareVO[kk].Unit = m_OCarg.m_objORDERCHARGEDEPT_VO.m_strUnit_vchr;
                            decimal m_decDiscount = 0;
                            // Discount factor: an empty or missing table gives 1. Example:
                            // registration "R1", item "I1", key "R1*I1" with value 90 gives 0.9,
                            // so a unit price of 20 becomes 18 and the item is marked with
                            // discount flag 1.
                            if (this.m_dtnDiscount == null || this.m_dtnDiscount.Count <= 0)
                            {
                                m_decDiscount = 1;
                            }
                            else
                            {
                                string strKey = order.m_strRegisterID.Trim() + "*" + m_OCarg.m_objORDERCHARGEDEPT_VO.m_strChargeitemid_chr.Trim();
                                if (this.m_dtnDiscount.ContainsKey(strKey))
                                {
                                    m_decDiscount = (Convert.ToDecimal(this.m_dtnDiscount[strKey]))/100;
                                }
                                else
                                {
                                    m_decDiscount = 1;
                                }
                            }
                            m_arrChareVO[kk].UnitPrice = m_OCarg.m_objORDERCHARGEDEPT_VO.m_decUnitprice_dec*m_decDiscount;
                            if (m_decDiscount<1)
                            {
                                m_arrChareVO[kk].m_intDiscountFlag = 1;
                                m_arrChareVO[kk].NEWDISCOUNT_DEC = (decimal)100;
                            }
                            m_arrChareVO[kk].Amount = m_OCarg.m_objORDERCHARGEDEPT_VO.m_decAmount_dec;
                            m_arrChareVO[kk].m_decSINGLEAMOUNT_DEC = m_OCarg.m_objORDERCHARGEDEPT_VO.m_decSINGLEAMOUNT_DEC;
                            m_arrChareVO[kk].Discount = (decimal)100; 
                            // Only an exact "T" after trimming marks the item as self-pay.
                            if (m_OCarg.m_objORDERCHARGEDEPT_VO.m_strISSELFPAY_CHR.Trim().Equals("T"))
                            {
                                m_arrChareVO[kk].Ismepay = 1;
                            }
                            else
                            {
                                m_arrChareVO[kk].Ismepay = 0;
                            }
                            m_arrChareVO[kk].CreateType = 1;//病区电子医嘱
                            m_arrChareVO[kk].Creator = this.m_objViewer.LoginInfo.m_strEmpID;
                            m_arrChareVO[kk].CreateDat = "";
                            m_arrChareVO[kk].CHARGEDOCTORGROUPID_CHR = order.m_strCHARGEDOCTORGROUPID;
                            m_arrChareVO[kk].Status = 1;
                            m_arrChareVO[kk].ClacArea = m_OCarg.m_objORDERCHARGEDEPT_VO.m_strClacarea_chr;
                            m_arrChareVO[kk].CreateArea = m_OCarg.m_objORDERCHARGEDEPT_VO.m_strCreatearea_chr;
                            m_arrChareVO[kk].IsRich = m_OCarg.m_objORDERCHARGEDEPT_VO.m_intISRICH_INT;
                            m_arrChareVO[kk].CurAreaID = order.m_strCURAREAID_CHR;
                            m_arrChareVO[kk].CurBedID = order.m_strBedID;
                            m_arrChareVO[kk].PatientID = order.m_strPatientID;
                            m_arrChareVO[kk].INSURACEDESC_VCHR = m_OCarg.m_strYBClass.Trim();
                            m_arrChareVO[kk].SPEC_VCHR = m_OCarg.m_strSPEC_VCHR.Trim();
                            m_arrChareVO[kk].DoctorID = order.m_strDOCTORID_CHR;
                            m_arrChareVO[kk].Doctor = order.m_strDOCTOR_VCHR;
                            m_arrChareVO[kk].DoctorGroupID = order.m_strDOCTORGROUPID_CHR;
                            m_arrChareVO[kk].m_intITEMSRCTYPE_INT = m_OCarg.m_intITEMSRCTYPE_INT;
                            // The item's index in this array is stored as its dispensing request
                            // ID; CreateTheMedicineVos copies it into the dispensing detail ID.
                            m_arrChareVO[kk].m_strPUTMEDREQID_CHR = kk.ToString();
                            m_arrChareVO[kk].m_strITEMSRCID_VCHR = m_OCarg.m_objORDERCHARGEDEPT_VO.m_strITEMSRCID_VCHR;
                            m_arrChareVO[kk].m_intMEDICNETYPE_INT = m_OCarg.m_objORDERCHARGEDEPT_VO.m_intMEDICNETYPE_INT;
                            m_arrChareVO[kk].m_intPUTMEDTYPE_INT = m_OCarg.m_objORDERCHARGEDEPT_VO.m_intPOFLAG_INT;
                            // Regular (flag 0) items take dosage and unit from the order; other
                            // items take them from the charge configuration.
                            if (m_OCarg.m_objORDERCHARGEDEPT_VO.m_intFLAG_INT == 0)//正常的计费
                            {
                                m_arrChareVO[kk].m_decDOSAGE_DEC = order.m_dmlDosage;
                                m_arrChareVO[kk].m_strDOSAGEUNIT_CHR = order.m_strDosageUnit;
                            }
                            else
                            {
                                m_arrChareVO[kk].m_decDOSAGE_DEC = m_OCarg.m_objORDERCHARGEDEPT_VO.m_decDOSAGE_DEC;
                                m_arrChareVO[kk].m_strDOSAGEUNIT_CHR = m_OCarg.m_objORDERCHARGEDEPT_VO.m_strDOSAGEUNIT_CHR;
                            }

                            // An item counts toward the lab discount when the discount is on, the
                            // order is in the lab category, its invoice category is non-empty and
                            // found in the "0013" text, and it is not an add-on (plus flag 0). Its
                            // already discounted price is added to the running total.
                            if (m_blLisDiscount && order.m_strOrderDicCateID.Trim().Equals(this.m_objSpecateVo.m_strORDERCATEID_LIS_CHR.Trim())
                                && this.m_strLisPARMVALUE_VCHR.Contains(m_arrChareVO[kk].InvCateID)
                                && !m_arrChareVO[kk].InvCateID.Equals("")
                                && m_OCarg.m_objORDERCHARGEDEPT_VO.m_intPlusflag == 0)//医嘱计入检验医嘱的计数
                            {
                                m_intOrderCountForLis++;

                                //计算折后单价总和
                                decLisTotalPrice = decLisTotalPrice + m_arrChareVO[kk].UnitPrice;

                                clsLisDiscount_VO voLis = new clsLisDiscount_VO();
                                voLis.m_strItemID = m_arrChareVO[kk].ChargeItemID;
                                voLis.m_dclUnitPrice = m_arrChareVO[kk].UnitPrice;
                                m_objLisDiscount.Add(voLis);
                            }

                            m_arrChareVO[kk].CHARGEDOCTORID_CHR = order.m_strCreatorID;
                            m_arrChareVO[kk].CHARGEDOCTOR_VCHR = order.m_strCreator;
                            m_arrChareVO[kk].m_intPlusFlag = m_OCarg.m_objORDERCHARGEDEPT_VO.m_intPlusflag;
                            m_arrChareVO[kk].m_intINUREFLAG = m_OCarg.m_objORDERCHARGEDEPT_VO.m_intInureflag;
                            //判断医嘱是不是需要核对自费，如果是医嘱就不执行
                            if (m_arrChareVO[kk].Ismepay == 1 || m_arrChareVO[kk].IsRich == 1 || m_arrChareVO[kk].m_intINUREFLAG == 1)
                                m_arrChareVO[kk].NeedConfirm = 1;
                            else
                                m_arrChareVO[kk].NeedConfirm = 0;

                        }//for(计费项目)
                    }
                }
                // m_dicLisDiscount is filled only when the count exceeds the threshold. The
                // re-pricing below checks the same condition first, so it only reads the
                // dictionary after it has been filled.
                if (m_intOrderCountForLis > m_intLisDiscountNum)
                {
                    this.m_objCtl.m_mthLisDiscount(m_objLisDiscount, decLisTotalPrice, out m_dicLisDiscount);
                }
                //给p_objExecOrderVO这个vo传值
                clsExecOrderVO execOrderVo = new clsExecOrderVO();
                // With setting "1098" at 1, the catch-up pass that replaced a skipped regular pass
                // is marked with execution type 1.
                if (this.m_intOrderExecType == 1 &&
                    order.m_intDays_Int > 1 &&
                    order.m_intStatus == 5 &&
                    i == 1)//执行类型为当次，则执行要大于一天的医嘱
                {
                    execOrderVo.m_intOrderExecType = 1;
                }

                execOrderVo.intIndex = intIndex;
                execOrderVo.m_intStatus = order.m_intStatus;
                execOrderVo.m_intExecutype = order.m_intExecuteType;
                execOrderVo.ORDEREXECID_CHR = "";
                execOrderVo.ORDERID_CHR = order.m_strOrderID;
                execOrderVo.m_strOrderDicCateID = order.m_strOrderDicCateID;
                execOrderVo.CREATORID_CHR = this.m_objViewer.LoginInfo.m_strEmpID;
                execOrderVo.CREATOR_CHR = this.m_objViewer.LoginInfo.m_strEmpName;

                execOrderVo.EXECUTETIME_INT = order.m_intTIMES_INT;
                execOrderVo.EXECUTEDAYS_INT = order.m_intDays_Int;

                // Catch-up passes get the text "补次" and their pass number as serial instead of the
                // order's execution time.
                if (intRecuite > 0)
                {
                    execOrderVo.EXECUTEDATE_VCHR = "补次";
                    execOrderVo.m_intSerialNo = i;
                }
                else
                {
                    execOrderVo.EXECUTEDATE_VCHR = order.m_strExeTime;
                }

                execOrderVo.ISCHARGE_INT = 0;
                execOrderVo.ISINCEPT_INT = 0;
                execOrderVo.ISFIRST_INT = intStatus;
                execOrderVo.ISRECRUIT_INT = intRecuite;
                execOrderVo.STATUS_INT = 1;
                execOrderVo.m_strEXEAREAID_CHR = order.m_strAREAID_CHR;//执行病区ID
                execOrderVo.m_strEXEBEDID_CHR = order.m_strBedID;//执行床位ID
                execOrderVo.m_objPatient = m_objPatient;

                //确定激活方式与是否需要核对
                if (intIsMedicineDispensingDept == 1)
                {
                    intDirectCharge = 0;
                }
                if (intCharge == 1 || strPayType.ToUpper().Equals("T"))
                {
                    intDirectCharge = 0;
                }
                if (intIsMedicineDispensingDept == 0 && intCharge == 0 && !strPayType.ToUpper().Equals("T"))
                {
                    intDirectCharge = 1;
                }
                if (intDirectCharge == 0)
                {
                    intExcType = 3;
                }
                else if (intDirectCharge == 1)
                {
                    intExcType = 1;
                }
                if (intDirectCharge == 0 && intCharge == 1)
                {
                    intExcType = 3;
                }
                if (intDirectCharge == 0 && strPayType.Trim().Equals("T"))
                {
                    intExcType = 4;
                }
                if (intExcType == 4 && !this.m_strPARMVALUE_VCHR.Trim().Equals("") && this.m_strPARMVALUE_VCHR.Contains(m_objPatient.m_strPayTypeID))
                {
                    intExcType = 3;
                }
                if (intDirectCharge == 0)
                {
                    intCountCondition = 1;
                }
                else
                {
                    intCountCondition = 0;
                }

                bool MedicineOrder = false;//是不是药品医嘱
                bool isLisNeedConfirm = false;
                // An order counts as medicine when its category equals either of the two medicine
                // categories. isLisNeedConfirm true means its charges are activated directly:
                // always for a non-zero rate type or m_intMedFlag 1, and for execute type 3 only
                // when m_blnTMAff is set.
                if (order.m_strOrderDicCateID == this.m_objSpecateVo.m_strMID_MEDICINE_CHR || order.m_strOrderDicCateID == this.m_objSpecateVo.m_strORDERCATEID_MEDICINE_CHR)
                {
                    MedicineOrder = true;
                    if (order.m_intRateType != 0)
                    {
                        isLisNeedConfirm = true;
                    }
                    else if (m_intMedFlag == 1)
                    {
                        isLisNeedConfirm = true;
                    }
                    else
                    {
                        if (order.m_intExecuteType == 3)
                        {
                            isLisNeedConfirm = m_blnTMAff;
                        }
                        else
                        {
                            isLisNeedConfirm = false;
                        }
                    }
                }

                if (m_arrChareVO != null && m_arrChareVO.Length != 0)
                {
                    // Charges already flagged for confirmation stay pending (PStatus 0). The
                    // others are pending only for medicine orders without direct activation or for
                    // inure-flagged items. An activator is recorded only on charges that are
                    // activated directly.
                    for (int j = 0; j < m_arrChareVO.Length; j++)
                    {
                        if (m_arrChareVO[j].NeedConfirm == 0)
                        {
                            if (MedicineOrder)
                            {
                                if (!isLisNeedConfirm)
                                {
                                    m_arrChareVO[j].NeedConfirm = 1;
                                    m_arrChareVO[j].PStatus = 0;
                                }
                                else
                                {
                                    m_arrChareVO[j].NeedConfirm = 0;
                                    m_arrChareVO[j].PStatus = 1;
                                }
                            }
                            else
                            {
                                if (m_arrChareVO[j].m_intINUREFLAG == 1)
                                {
                                    m_arrChareVO[j].NeedConfirm = 1;
                                    m_arrChareVO[j].PStatus = 0;
                                }
                                else
                                {
                                    m_arrChareVO[j].NeedConfirm = 0;
                                    m_arrChareVO[j].PStatus = 1;
                                }
                            }
                            m_arrChareVO[j].ActivateType = intExcType;
                        }
                        else
                        {
                            m_arrChareVO[j].NeedConfirm = 1;
                            m_arrChareVO[j].PStatus = 0;
                            m_arrChareVO[j].ActivateType = intExcType;
                        }

                        if (m_arrChareVO[j].NeedConfirm == 0)
                        {
                            m_arrChareVO[j].Activator = this.m_objViewer.LoginInfo.m_strEmpID;
                        }
                        // Maps execute type to charge execution type: 1 → 1, 2 → 2, 3 → 4. A
                        // catch-up pass of a first-time type 1 order becomes 3 and its amount is
                        // reset to the single amount.
                        if (order.m_intExecuteType == 1 && intRecuite == 1 && intStatus == 1)
                        {
                            m_arrChareVO[j].OrderExecType = 3;
                            m_arrChareVO[j].Amount = m_arrChareVO[j].m_decSINGLEAMOUNT_DEC;
                        }
                        else if (order.m_intExecuteType == 1)
                        {
                            m_arrChareVO[j].OrderExecType = 1;
                        }
                        else if (order.m_intExecuteType == 2)
                        {
                            m_arrChareVO[j].OrderExecType = 2;
                        }
                        else if (order.m_intExecuteType == 3)
                        {
                            m_arrChareVO[j].OrderExecType = 4;
                        }
                        //重新修改折扣
                        if (m_intOrderCountForLis>m_intLisDiscountNum && this.m_blLisDiscount && order.m_strOrderDicCateID.Trim().Equals(
                            this.m_objSpecateVo.m_strORDERCATEID_LIS_CHR.Trim()) &&
                            this.m_strLisPARMVALUE_VCHR.Contains(m_arrChareVO[j].InvCateID) && !m_arrChareVO[j].InvCateID.Equals("") &&
                            m_arrChareVO[j].m_intPlusFlag == 0)//医嘱计入检验医嘱的计数
                        {
                            // Items missing from the discount dictionary keep their price but are
                            // still tagged with the discount rate and flag 2.
                            if (m_dicLisDiscount.ContainsKey(m_arrChareVO[j].ChargeItemID))
                            {
                                m_arrChareVO[j].UnitPrice = m_dicLisDiscount[m_arrChareVO[j].ChargeItemID];
                            }
                            m_arrChareVO[j].NEWDISCOUNT_DEC = this.m_decLisDiscountMount;
                            m_arrChareVO[j].m_intDiscountFlag = 2;
                        }
                        

                    }
                }
                
                execOrderVo.m_arrPatientChareVO = m_arrChareVO;
                execOrderVo.NEEDCONFIRM_INT = intCountCondition;
                // Type 1 orders with the "no execution" frequency carry no charges, need no
                // confirmation and are stored as received with the order's post date as creation
                // date.
                if (order.m_intExecuteType == 1 && this.m_objSpecateVo.m_strCONFREQID_CHR.Trim().Equals(order.m_strExecFreqID.Trim()))//不执行医嘱不计费&不生成待核对
                {
                    execOrderVo.m_arrPatientChareVO = null;
                    execOrderVo.NEEDCONFIRM_INT = 0;
                    execOrderVo.ISINCEPT_INT = 1;
                    execOrderVo.m_intOrderType = 1;
                    execOrderVo.CREATEDATE_DAT = order.m_dtPostdate;
                }
                // Anything that does not need confirmation is marked as received, which
                // CreateTheMedicineVos requires before it builds dispensing details.
                if (execOrderVo.NEEDCONFIRM_INT == 0)
                {
                    execOrderVo.ISINCEPT_INT = 1;
                }

                execOrderVo.m_decChargeMedItemMoney = m_decChargeMedItemMoney;
                execOrderVo.m_decChargeNoMedItemMoney = m_decChargeNoMedItemMoney;
                if (m_blnRich)
                {
                    if (execOrderVo.ISINCEPT_INT == 0)
                    {
                        execOrderVo.ISINCEPT_INT = 1;
                    }
                }
           
                // Reads the repair state set by GetTheSelectExecOrderArrItem; the repair serial is
                // stored only when the flag is 1.
                execOrderVo.m_intRepair = this.m_intRepairEveVo;
                if (this.m_intRepairEveVo == 1)
                {
                    execOrderVo.m_intSerialNo = p_intS;
                }
                // Pass index and repair loop index are concatenated as text, so i = 1 with repair
                // index 2 gives "12".
                execOrderVo.m_strAUTOID_VCHR = i.ToString() + this.m_intRepairEveVoCount;
                //设置其中的费用的发药VO
                this.CreateTheMedicineVos(order, execOrderVo, intRecuite);

                execOrderVo.m_intRecipenNo = order.m_intRecipenNo;
                execOrderVo.m_strOrderName = order.m_strName;

                execOrderVo.m_intOrderStatus = order.m_intStatus;
                execOrderVo.m_intReCalFlag = 0;
                execOrderVo.m_intRecipeNo2 = order.m_intRecipenNo2;
                //将要执行的医嘱传出
                p_glstExecOrderVO_List.Add(execOrderVo);

                // Only first-time orders of execute type 1 continue to the catch-up passes.
                if (order.m_intExecuteType != 1 || intStatus != 1)
                {
                    break;
                }

            }//for(补充医嘱)
        }


        /// <summary>
        /// 处理医嘱的发药VO
        /// </summary>
        /// <param name="order"></param>
        /// <param name="ExecVO"></param>
        private void CreateTheMedicineVos(clsBIHCanExecOrder order, clsExecOrderVO ExecVO,int p_intFlags)
        {
                ArrayList arlist = new ArrayList();
                #region 按医嘱新建发药VO
                // Dispensing details are built only for received execution objects, and only from
                // charges whose item source type is 1 and whose dispensing type is non-zero.
                if (ExecVO.ISINCEPT_INT == 1)//计入预交金的发药医嘱才能生成发药医嘱
                {
                    if (ExecVO.m_arrPatientChareVO != null && ExecVO.m_arrPatientChareVO.Length != 0)
                    {
                        for (int j = 0; j < ExecVO.m_arrPatientChareVO.Length; j++)
                        {
                            clsBihPatientCharge_VO curCharge = ExecVO.m_arrPatientChareVO[j];
                            if (curCharge.m_intITEMSRCTYPE_INT == 1 && ExecVO.m_arrPatientChareVO[j].m_intPUTMEDTYPE_INT != 0)
                            {
                                //则新建发药项目
                                clsT_Bih_Opr_Putmeddetail_VO objDetail = new clsT_Bih_Opr_Putmeddetail_VO();
                                // The detail ID is the charge's array index stored earlier as its
                                // request ID, which ties each detail to its charge inside this
                                // execution object.
                                objDetail.m_strPUTMEDDETAILID_CHR = ExecVO.m_arrPatientChareVO[j].m_strPUTMEDREQID_CHR;
                                objDetail.m_strDoctorID = order.m_strCreatorID;
                                objDetail.m_strAREAID_CHR = order.m_strAREAID_CHR;
                                objDetail.m_strDeptID = ExecVO.m_objPatient.m_strDeptID;
                                objDetail.m_intFeelResult = order.m_intFEEL_INT;
                                objDetail.m_strFeelDes = order.m_strFEELRESULT_VCHR;
                                objDetail.m_strRemark = order.m_strREMARK_VCHR;
                                objDetail.m_strBedID = ExecVO.m_strEXEBEDID_CHR;
                                objDetail.m_strPAIENTID_CHR = ExecVO.m_arrPatientChareVO[j].PatientID;
                                objDetail.m_strREGISTERID_CHR = ExecVO.m_arrPatientChareVO[j].RegisterID;
                                objDetail.m_strORDERID_CHR = ExecVO.m_arrPatientChareVO[j].OrderID;
                                objDetail.m_strORDEREXECID_CHR = "";
                                objDetail.m_intORDEREXECTYPE_INT = ExecVO.m_arrPatientChareVO[j].OrderExecType;
                                objDetail.m_intRECIPENO_INT = order.m_intRecipenNo2;
                                objDetail.m_intIPChargeFlag = ExecVO.m_arrPatientChareVO[j].m_intIPChargeFlag;
                                objDetail.m_dblDOSAGE_DEC = (double)(ExecVO.m_arrPatientChareVO[j].m_decDOSAGE_DEC);
                                objDetail.m_strDOSAGEUNIT_VCHR = ExecVO.m_arrPatientChareVO[j].m_strDOSAGEUNIT_CHR;
                                objDetail.m_strCHARGEITEMID_CHR = ExecVO.m_arrPatientChareVO[j].ChargeItemID;
                                objDetail.m_strMEDID_CHR = ExecVO.m_arrPatientChareVO[j].m_strITEMSRCID_VCHR;
                                objDetail.m_strMEDNAME_VCHR = ExecVO.m_arrPatientChareVO[j].ChargeItemName;
                                objDetail.m_intISRICH_INT = ExecVO.m_arrPatientChareVO[j].IsRich;
                                objDetail.m_strDOSETYPEID_CHR = order.m_strDosetypeID;
                                objDetail.m_strEXECFREQID_CHR = order.m_strExecFreqID;
                                objDetail.m_intEXECTIMES_INT = ExecVO.EXECUTETIME_INT;
                                objDetail.m_intEXECDAYS_INT = ExecVO.EXECUTEDAYS_INT;
                                objDetail.m_dblUNITPRICE_MNY = (double)(ExecVO.m_arrPatientChareVO[j].UnitPrice);
                                objDetail.m_strUNIT_VCHR = ExecVO.m_arrPatientChareVO[j].Unit;
                                objDetail.m_dblGET_DEC = (double)ExecVO.m_arrPatientChareVO[j].Amount;
                                objDetail.m_strMedSpec = order.m_strSpec;
                                objDetail.m_strCREATOR_CHR = this.m_objViewer.LoginInfo.m_strEmpID;
                                objDetail.m_strPCHARGEID_CHR = ExecVO.m_arrPatientChareVO[j].PchargeID;
                                objDetail.m_strEXECTIME_VCHR = ExecVO.EXECUTEDATE_VCHR;
                                objDetail.m_intNEEDCONFIRM_INT = ExecVO.NEEDCONFIRM_INT;
                                objDetail.m_intACTIVATETYPE_INT = ExecVO.m_arrPatientChareVO[j].ActivateType;

                                objDetail.m_intITEMSRCTYPE_INT = ExecVO.m_arrPatientChareVO[j].m_intITEMSRCTYPE_INT;
                                objDetail.m_intISRECRUIT_INT = ExecVO.ISRECRUIT_INT;
                                objDetail.m_intOUTGETMEDDAYS_INT = order.m_intOUTGETMEDDAYS_INT;
                                objDetail.m_intPUTMEDTYPE_INT = ExecVO.m_arrPatientChareVO[j].m_intPUTMEDTYPE_INT; //发药项目类型
                                objDetail.m_intMEDICNETYPE_INT = ExecVO.m_arrPatientChareVO[j].m_intMEDICNETYPE_INT; //药物类型
                                objDetail.m_intGroupNo = order.m_intRecipenNo;
                                // The medicine store is taken from the charge's calculation area.
                                objDetail.m_strMEDSTOREID_CHR = ExecVO.m_arrPatientChareVO[j].ClacArea;
                                arlist.Add(objDetail);
                            }
                        }
                    }

                }
                clsT_Bih_Opr_Putmeddetail_VO[] arrDetail = null;
                if (arlist.Count > 0)
                {
                    arrDetail = (clsT_Bih_Opr_Putmeddetail_VO[])arlist.ToArray(typeof(clsT_Bih_Opr_Putmeddetail_VO));
                }
                #endregion
                // Set to null when no charge qualified, so callers see null rather than an empty
                // array.
                ExecVO.m_arrPutmeddetail_VO = arrDetail;
        }

        /// <summary>
        /// 检查病人是否已经出院
        /// </summary>
        /// <param name="m_glstRegisterID"></param>
        /// <param name="p_lstRegIDRemove"></param>
        /// <returns></returns>
        private bool m_blnCheckPatientStatus(ref List<string> m_glstRegisterID, out List<string> p_lstRegIDRemove)
        {
            // Returns false with a null list when the service call fails, true when no patient is
            // flagged, and otherwise false with the distinct flagged IDs, which are also removed
            // from the list passed by reference.
            p_lstRegIDRemove = null;
            bool blnRes = false;
            Dictionary<string, string> dicReg = null;
            long lngRes = this.m_objManage.m_lngCheckPatientStatus(m_glstRegisterID, out dicReg);
            if (lngRes < 0)
            {
                return blnRes;
            }
            if (dicReg == null || dicReg.Count < 1)
            {
                blnRes = true;
            }
            else
            {
                p_lstRegIDRemove = new List<string>(dicReg.Count);
                foreach (string str in dicReg.Keys)
                {
                    if (m_glstRegisterID.Contains(str))
                    {
                        m_glstRegisterID.Remove(str);
                    }
                    //剔除出院的病人
                    if (!p_lstRegIDRemove.Contains(str))
                    {
                        p_lstRegIDRemove.Add(str);
                    }
                }
            }
            return blnRes;
        }

        /// <summary>
        /// 根据医嘱获取为病人下发护理医嘱的对象
        /// </summary>
        /// <param name="clsCommitOrder">医嘱对象</param>
        /// <returns>护理医嘱</returns>
        private clsPatientNurseVO GetThePatientNurseVO(clsCommitOrder clsCommitOrder)
        {
            // Defaults to active with the local time. The per-area method later overwrites the
            // active flag for level-nursing records.
            clsPatientNurseVO tempNurse = new clsPatientNurseVO();
            tempNurse.m_dtACTIVE_DAT = DateTime.Now;
            tempNurse.m_intACTIVE_INT = 1;
            tempNurse.m_strOPERATORID_CHR = this.m_objViewer.LoginInfo.m_strEmpID;
            tempNurse.m_strORDERDICID_CHR = clsCommitOrder.m_strOrderDicID;
            tempNurse.m_strOrderDicName = clsCommitOrder.m_strName.Trim();
            tempNurse.m_strREGISTERID_CHR = clsCommitOrder.m_strRegisterID;
            return tempNurse;
        }

        /// <summary>
        /// 设置护理医嘱的对应护理等级
        /// </summary>
        /// <param name="p_objPatientNurse">护理医嘱</param>
        private void m_mthSetTheNurseLevel(ref clsPatientNurseVO p_objPatientNurse)
        {
            // Unmatched IDs get -1, the same value as normal nursing, so the two cannot be told
            // apart by class alone.
            if (p_objPatientNurse == null)
            {
                return;
            }
            if (this.m_lstLevelNormal.Contains(p_objPatientNurse.m_strORDERDICID_CHR))
            {
                p_objPatientNurse.m_intNURSING_CLASS = -1;
            }
            else if (this.m_lstLevelSpecial.Contains(p_objPatientNurse.m_strORDERDICID_CHR))
            {
                p_objPatientNurse.m_intNURSING_CLASS = 0;
            }
            else if (this.m_lstLevelOne.Contains(p_objPatientNurse.m_strORDERDICID_CHR))
            {
                p_objPatientNurse.m_intNURSING_CLASS = 1;
            }
            else if (this.m_lstLevelTwo.Contains(p_objPatientNurse.m_strORDERDICID_CHR))
            {
                p_objPatientNurse.m_intNURSING_CLASS = 2;
            }
            else if (this.m_lstLevelThree.Contains(p_objPatientNurse.m_strORDERDICID_CHR))
            {
                p_objPatientNurse.m_intNURSING_CLASS = 3;
            }
            else
            {
                p_objPatientNurse.m_intNURSING_CLASS = -1;
            }

        }

        /// <summary>
        /// Sets PATIENTNURSE_INT to 1 on every charge of execution objects whose trimmed order ID
        /// is in the nursing order list; objects without charges are skipped.
        /// </summary>
        private void SetTheNurseCharge(List<string> p_glstNurOrders, ref List<clsExecOrderVO> p_glstExecutablePhysicianOrderList)
        {
            int iCount = p_glstNurOrders.Count;
            int iCounts = p_glstExecutablePhysicianOrderList.Count;
            clsExecOrderVO execOrderVO = null;
            if (iCount > 0 && iCounts > 0)
            {
                for (int i = 0; i < iCounts; i++)
                {
                    execOrderVO = p_glstExecutablePhysicianOrderList[i];
                    if (execOrderVO.m_arrPatientChareVO != null && execOrderVO.m_arrPatientChareVO.Length != 0)
                    {
                        if (p_glstNurOrders.Contains(execOrderVO.ORDERID_CHR.Trim()))
                        {
                            for (int j = 0; j < execOrderVO.m_arrPatientChareVO.Length; j++)
                            {
                                p_glstExecutablePhysicianOrderList[i].m_arrPatientChareVO[j].PATIENTNURSE_INT = 1;
                            }

                        }
                    }
                }
            }
        }


        /// <summary>
        /// 填充Pacs医嘱申请单
        /// </summary>
        /// <param name="p_objCommitOrder">医嘱</param>
        /// <param name="p_objPacs">Pacs医嘱申请单</param>
        private void m_mthFillPacsApplyInfo(clsCommitOrder p_objCommitOrder, out clsPacsInpatientInterface_VO p_objPacs)
        {
            // The index copied here is the key that puts this request into dicPacs.
            p_objPacs = new clsPacsInpatientInterface_VO();
            p_objPacs.m_intIndex = p_objCommitOrder.intIndex;
            p_objPacs.m_strDoctor = p_objCommitOrder.m_strDOCTOR_VCHR;          //申请医生
            p_objPacs.m_strDeptName = p_objCommitOrder.m_strDEPTNAME_VCHR;      //科室代码科室名
            p_objPacs.m_strPartName = p_objCommitOrder.m_strPARTNAME_VCHR;      //部位
            p_objPacs.m_strPatName = p_objCommitOrder.m_strPatientName;         //病人姓名
            p_objPacs.m_strPatSex = p_objCommitOrder.m_strsex_chr;              //性别
            p_objPacs.m_dtmBirthday = p_objCommitOrder.m_dtmBirthDay;           //生日
            p_objPacs.m_dclQuantity = p_objCommitOrder.m_decTotalPrice;         //收费总额
            p_objPacs.m_strInPatientID = p_objCommitOrder.m_strINPATIENTID_CHR;//住院号
            p_objPacs.m_strBedCode = p_objCommitOrder.m_strBedName;             //床位
            p_objPacs.m_strTelPhone = p_objCommitOrder.m_strTelPhone;           //病人联系电话
            p_objPacs.m_strOtherContract = p_objCommitOrder.m_strContract;      //紧急联系人
            p_objPacs.m_strPatientCardID = p_objCommitOrder.m_strPATIENTCARDID_CHR; //病人就诊卡号
            p_objPacs.m_intCharge = 0;                                          //项目是否已收费
            p_objPacs.m_strCardID = p_objCommitOrder.m_strCardID;               //身份证
            p_objPacs.m_strJob = p_objCommitOrder.m_strJob;                     //职业
            p_objPacs.m_intPatientType = 1;                                     //病人类型    
            p_objPacs.m_dtmChargeDate = DateTime.Now;
            p_objPacs.m_strCheckApply = "";
            p_objPacs.m_strPatientID = p_objCommitOrder.m_strPatientID;
            p_objPacs.m_strRegister = p_objCommitOrder.m_strRegisterID;
            p_objPacs.m_strOrderName = p_objCommitOrder.m_strName;
            p_objPacs.m_dclQuantity = p_objCommitOrder.m_decTotalPrice;
            // Age is set only when the patient is in m_gDicPatient.
            if (this.m_gDicPatient.ContainsKey(p_objCommitOrder.m_strRegisterID))
            {
                p_objPacs.m_strPatAge = m_gDicPatient[p_objCommitOrder.m_strRegisterID].m_strAge;
            }
            p_objPacs.m_strOrderExecDeptID = p_objCommitOrder.m_strExecDeptID;
            clsEMR_HIS_CheckRequisitionValue objCheckRequisitionValue=null;
            // The assembly is loaded from the application startup folder and its class is created
            // by name at run time, so member calls on obj are resolved only when they execute.
            Assembly objAssembly = Assembly.LoadFrom(Application.StartupPath + "\\Emr.AssistantTool.Gui.Interface.dll");
            //创建对象
            dynamic obj = objAssembly.CreateInstance("jalmeDor.Emr.AssistantTool.Gui.Interface.clsEMRPublicInfo");
            objCheckRequisitionValue = obj.m_objGetCheckReqValue(p_objCommitOrder.m_strRegisterID, p_objCommitOrder.m_strOrderID);
            obj = null;
            // Without a requisition from that component, the diagnosis comes from the patient
            // dictionary, which then needs the registration ID to be present.
            if (objCheckRequisitionValue == null)
            {
                p_objPacs.m_strDiagnose = m_gDicPatient[p_objCommitOrder.m_strRegisterID].m_strDiagnose;
            }
            else
            {
                p_objPacs.m_strSymptom = objCheckRequisitionValue.m_strCASESUMMARY_VCHR;
                p_objPacs.m_strDiagnose = objCheckRequisitionValue.m_strADMISSIONDIAGNOSIS_VCHR;
            }


        }
        /// <summary>
        /// 填充Lis医嘱申请单
        /// </summary>
        /// <param name="p_objCommitOrder">医嘱</param>
        /// <param name="p_objLis">Lis医嘱申请单</param>
        private void m_mthFillLisApplyInfo(clsCommitOrder p_objCommitOrder, out clsLisInpatientInterface_VO p_objLis)
        {
            // Fixed values mark a single inpatient item of type "HIS-ZY"; the price is the commit
            // order's total. Visit count and diagnosis are filled only when the patient is in
            // m_gDicPatient.
            p_objLis = new clsLisInpatientInterface_VO();
            p_objLis.m_dclPat_ItemPrice = p_objCommitOrder.m_decTotalPrice;
            p_objLis.m_dtmPat_Exec_DateTime = DateTime.Now;
            p_objLis.m_intIndex = p_objCommitOrder.intIndex;
            p_objLis.m_intPat_FC_Flag = 0;
            p_objLis.m_intPat_ItemNum = 1;
            p_objLis.m_intPat_Print_Flag = 0;
            if (this.m_gDicPatient.ContainsKey(p_objCommitOrder.m_strRegisterID))
            {
                p_objLis.m_intPat_Times = m_gDicPatient[p_objCommitOrder.m_strRegisterID].m_intInTimes;
                p_objLis.m_strPat_Diag = m_gDicPatient[p_objCommitOrder.m_strRegisterID].m_strMzdiagnose_vchr;
            }
            p_objLis.m_strPat_BedCode = p_objCommitOrder.m_strBedName;
            p_objLis.m_strPat_CardNo = p_objCommitOrder.m_strPATIENTCARDID_CHR;
            p_objLis.m_strPat_DeptCode = p_objCommitOrder.m_strDEPTID_CHR; //科室
            p_objLis.m_strPat_DeptName = p_objCommitOrder.m_strDEPTNAME_VCHR; 
            p_objLis.m_strPat_Doctor = p_objCommitOrder.m_strCreator; //开医嘱医生姓名
            p_objLis.m_strPat_Doctor_Code = p_objCommitOrder.m_strCreatorID; //医嘱医生id
            p_objLis.m_strPat_ItemCode = p_objCommitOrder.m_strOrderDicUserCode; //用药名称编号
            p_objLis.m_strPat_ItemName = p_objCommitOrder.m_strName; //录入人输入的名称
            p_objLis.m_strPat_Name = p_objCommitOrder.m_strPatientName; //病人姓名
            p_objLis.m_strPat_RCPT_NO = "";
            p_objLis.m_strPat_RegisterID_Chr = p_objCommitOrder.m_strRegisterID; //病人住院登记表注册主键id
            p_objLis.m_strPat_Sample = "";
            p_objLis.m_strPat_Sample_Num = 1; //用药数量
            p_objLis.m_strPat_Sex = p_objCommitOrder.m_strsex_chr;
            p_objLis.m_strPat_SF_Flag = 0;
            p_objLis.m_strPat_Type = "HIS-ZY";
            p_objLis.m_strPat_YZH = "";
            p_objLis.m_strPat_ZYH = p_objCommitOrder.m_strINPATIENTID_CHR;
            p_objLis.m_dtmPat_Birthday = p_objCommitOrder.m_dtmBirthDay;
            p_objLis.m_strPat_NurseUint_vchr = p_objCommitOrder.m_strAreaID;
            if (this.m_gDicPatient.ContainsKey(p_objCommitOrder.m_strRegisterID))
            {
                p_objLis.m_strPatAge =m_gDicPatient[p_objCommitOrder.m_strRegisterID].m_strAge;
            }
        }

        /// <summary>
        /// Returns false when the bill cannot be built, when the LIS client rejects it, or when no
        /// item array comes back. On success, the order IDs of items returned without an
        /// application ID are added to m_arrLisOrders without duplicates.
        /// </summary>
        public bool sendTheCheck(ref List<clsCommitOrder> SendCheckArr, ref List<string> m_arrLisOrders)
        {
            clsLisInterface objLisClient = new clsLisInterface();
            clsLisInfAppInfo_VO objLMVO;
            clsLIsInfApplyItem_VO[] itemArr_VO;
            List<clsCommitOrder> arrSendLis= SendCheckArr;
            long lngRes = this.m_mthSendTestApplyBillByCommit(arrSendLis, out  objLMVO, out  itemArr_VO);
            if (!(lngRes > 0))
            {

                return false;
            }
            else
            {
                string strResult = "";
                bool blnValue = objLisClient.m_blnCreateApplication(objLMVO, ref itemArr_VO, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria, ref strResult);
                if (blnValue)
                {
                    if (itemArr_VO != null)
                    {
                        for (int i = 0; i < itemArr_VO.Length; i++)
                        {
                            if (string.IsNullOrEmpty(itemArr_VO[i].m_strAPPLICATION_ID_CHR))
                            {
                                if (!m_arrLisOrders.Contains(itemArr_VO[i].m_strSOURCEITEMID_VCHR))
                                {
                                    m_arrLisOrders.Add(itemArr_VO[i].m_strSOURCEITEMID_VCHR);
                                }
                            }
                        }
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
            return true;
        }
        private void m_mthFillApplyInfo(clsCommitOrder p_objCommitOrder, out clsApplyRecord objApplyVO)
        {
            objApplyVO = new clsApplyRecord();
            objApplyVO.m_datApplyDate = DateTime.Now;
            objApplyVO.m_strAge = p_objCommitOrder.m_strAge;
            objApplyVO.m_strCardNO = p_objCommitOrder.m_strPATIENTCARDID_CHR;
            objApplyVO.m_strDiagnose = p_objCommitOrder.m_strDIAGNOSE_VCHR;

            objApplyVO.m_strDoctorName = p_objCommitOrder.m_strCreator;
            objApplyVO.m_strDoctorID = p_objCommitOrder.m_strCreatorID;
            objApplyVO.m_strName = p_objCommitOrder.m_strPatientName;
            objApplyVO.m_strSex = p_objCommitOrder.m_strsex_chr;
            objApplyVO.m_objAttachRelation.m_intSysFrom = 2;
            objApplyVO.m_strDeptID = p_objCommitOrder.m_strCREATEAREA_ID;
            objApplyVO.m_strDepartment = p_objCommitOrder.m_strCREATEAREA_Name;
            objApplyVO.m_strBedNO = p_objCommitOrder.m_strBedName;
            objApplyVO.m_strBIHNO = p_objCommitOrder.m_strINPATIENTID_CHR;
            objApplyVO.m_strDiagnosePart = p_objCommitOrder.m_strPARTID_VCHR;
            objApplyVO.m_intSubmitted = 1;
            objApplyVO.m_strPatientID = p_objCommitOrder.m_strPatientID;


        }


        /// <summary>
        /// 检验申请报告
        /// </summary>
        /// <param name="CommitArr">检验医嘱</param>
        /// <returns></returns>
        private long m_mthSendTestApplyBillByCommit(List<clsCommitOrder> CommitArr, out clsLisInfAppInfo_VO objLMVO, out clsLIsInfApplyItem_VO[] itemArr_VO)
        {
            // One application item per order. The execution department is fetched once per order
            // dictionary ID and cached in dic; an empty result falls back to the order's
            // department.
            List<clsLIsInfApplyItem_VO> itemArr = new List<clsLIsInfApplyItem_VO>();
            objLMVO = new clsLisInfAppInfo_VO();
            itemArr_VO = null;
            clsCommitOrder[] CommitArrItem = CommitArr.ToArray();
            int i = CommitArrItem.Length;
            clsLIsInfApplyItem_VO item;
            Dictionary<string, string> dic = new Dictionary<string, string>();
            for (int j = 0; j < i; j++)
            {
                item = new clsLIsInfApplyItem_VO();
                item.m_strSOURCEITEMID_VCHR = CommitArrItem[j].m_strOrderID;
                item.m_strORDERDICID_CHR = CommitArrItem[j].m_strOrderDicID;//也关联的
                item.m_strAPPLY_UNIT_ID_CHR = CommitArrItem[j].m_strLISAPPLYUNITID_CHR;
                item.m_intEMERGENCY_INT = 0;
                item.m_strItemName = CommitArrItem[j].m_strName;
                item.m_strSpec = CommitArrItem[j].m_strSpec;
                item.m_decTolPrice = CommitArrItem[j].m_decTotalPrice;
                item.m_decDiscount = CommitArrItem[j].m_decDiscount;
                item.m_strSampleTypeID = CommitArrItem[j].m_strSAMPLEID_VCHR;
                item.m_strRegisterID = CommitArrItem[j].m_strRegisterID;
                item.m_strHjalririaID = jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;
                item.m_intCHARGESTATUS_INT = 1;
                if (!dic.ContainsKey(CommitArrItem[j].m_strOrderDicID))
                {
                    string ss = string.Empty;
                    this.m_objManage.m_lngGetExecDeptID(CommitArrItem[j].m_strOrderDicID, out ss);
                    dic.Add(CommitArrItem[j].m_strOrderDicID, ss);
                }
                item.m_strExecDeptID = dic[CommitArrItem[j].m_strOrderDicID];

                if (string.IsNullOrEmpty(item.m_strExecDeptID))
                {
                    item.m_strExecDeptID = CommitArrItem[j].m_strDEPTID_CHR;
                }
                itemArr.Add(item);
            }

            if (!(itemArr.Count > 0))
            {
                itemArr.Add(new clsLIsInfApplyItem_VO());
            }
            itemArr_VO = itemArr.ToArray();
            // An empty input returns -1 after the item array has been set. Otherwise the header
            // takes its patient data from the first order, which is why callers group the orders
            // per patient.
            if (CommitArrItem.Length == 0)
            {

                return -1;
            }

            objLMVO.m_strInPatientID = CommitArrItem[0].m_strINPATIENTID_CHR;
            objLMVO.m_strPatientCardID = CommitArrItem[0].m_strPATIENTCARDID_CHR;
            objLMVO.m_enuPatientType = LisPatientType.Inpatient;
            objLMVO.m_strRegisterID = CommitArrItem[0].m_strRegisterID;
            objLMVO.m_strPatientName = CommitArrItem[0].m_strPatientName;
            objLMVO.m_strSex = CommitArrItem[0].m_strsex_chr;
            objLMVO.m_strBirthDate = CommitArrItem[0].m_dtmBirthDay.ToString("yyyy-MM-dd HH:mm:ss");
            objLMVO.m_strAgeReferenceDate = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            objLMVO.m_strAppDoctorID = CommitArrItem[0].m_strCreatorID;
            // Source type 1 uses the creating area as the applying department; any other source
            // uses the patient's current area.
            if (CommitArrItem[0].m_intSOURCETYPE_INT == 1)//根据医嘱的来源设置申请单的来源科室
            {
                objLMVO.m_strAppDeptID = CommitArrItem[0].m_strCREATEAREA_ID;
            }
            else
            {
                objLMVO.m_strAppDeptID = CommitArrItem[0].m_strCURAREAID_CHR;
            }
            objLMVO.m_strAppDate = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            objLMVO.m_strPATIENTID = CommitArrItem[0].m_strPatientID;
            objLMVO.m_strOperatorID = CommitArrItem[0].m_strCreatorID;
            if (itemArr_VO.Length != 0)
            {
                objLMVO.m_strSampleTypeID = CommitArrItem[0].m_strSAMPLEID_VCHR;
            }
            else
            {
                return 0;
            }
            return 1;
        }

        /// <summary>
        /// Reads hjalriria parameters and settings into fields. Only the infusion list is cleared
        /// first. The other lists get their values appended on every call, which the Contains
        /// lookups tolerate.
        /// </summary>
        internal void LoadThePARMVALUE()
        {
            m_strPARMVALUE_VCHR = clsGlobalParameterSettingTool.s_strGetSysParameterValue(
                "1008", jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR); 

            // "?" means the parameter is unset; any other value is split on '*' and appended.
            if (!clsGlobalParameterSettingTool.s_strGetSysParameterValue(
              "3057", jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR).
              Equals("?"))
            {
                m_lstOrderDicIDFor3053.AddRange(
                    clsGlobalParameterSettingTool.s_strGetSysParameterValue(
                    "3057", jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR).Split('*'));
            }
            m_strLisPARMVALUE_VCHR = clsGlobalParameterSettingTool.s_strGetSysParameterValue(
                "0013", jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR); 
            //静滴项目
            m_lstIntravenousIinfusion.Clear(); 
            m_lstIntravenousIinfusion.AddRange(clsGlobalParameterSettingTool.s_strGetSysParameterValue(
                "3062", jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR).Split(';'));
            m_lstLevelNormal.AddRange(clsGlobalParameterSettingTool.s_strGetSysParameterValue(
                "3027", jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR).Split('*'));
            m_lstLevelSpecial.AddRange(clsGlobalParameterSettingTool.s_strGetSysParameterValue(
                 "3028", jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR).Split('*'));
            m_lstLevelOne.AddRange(clsGlobalParameterSettingTool.s_strGetSysParameterValue(
                 "3029", jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR).Split('*'));
            m_lstLevelTwo.AddRange(clsGlobalParameterSettingTool.s_strGetSysParameterValue(
                 "3030", jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR).Split('*'));
            m_lstLevelThree.AddRange(clsGlobalParameterSettingTool.s_strGetSysParameterValue(
                 "3031", jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR).Split('*'));

            m_glsPacsExecDeptID = clsBIHPublic.m_glsGettoken
                (jalmeDor.Base.Global.Info.clsGlobalParameterSettingTool.s_strGetSysParameterValue("0110", jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), ";");
            m_glsNoChargeDeptID =
                clsBIHPublic.m_glsGettokenNoBlank(clsGlobalParameterSettingTool.s_strGetSysParameterValue("3033", jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), ';');
            // TryParse leaves 0 when the setting is not a number, which keeps the one-pass skip
            // rule off.
            int.TryParse(jalmeDor.Base.Global.Info.clsGlobalParameterSettingTool.s_strGetSysSettingValue("1098", jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), out m_intOrderExecType);

            int.TryParse(jalmeDor.Base.Global.Info.clsGlobalParameterSettingTool.s_strGetSysSettingValue("4006", jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), out m_intLisDiscountNum);
            decimal.TryParse(jalmeDor.Base.Global.Info.clsGlobalParameterSettingTool.s_strGetSysSettingValue("4007", jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), out m_decLisDiscountMount);
            if (clsGlobalParameterSettingTool.s_strGetSysSettingValue("4008", jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR).Equals("0"))
            {
                m_blLisDiscount = false;
            }
            else
            {
                m_blLisDiscount = true;
            }
            // int.Parse throws FormatException on non-numeric text, and the exception leaves the
            // parameterless entry point before any ward is processed.
            m_intMedFlag = int.Parse(jalmeDor.Base.Global.Info.clsGlobalParameterSettingTool.s_strGetSysSettingValue("1076", jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR));
            if (jalmeDor.Base.Global.Info.clsGlobalParameterSettingTool.s_strGetSysSettingValue("1124", jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR).Equals("1"))
            {
                m_blnTMAff = true;
            }
            else
            {
                m_blnTMAff = false;
            }
            // This flag and the two interface flags below are only ever switched on here, so on an
            // object that is reused they keep an earlier true value.
            if (jalmeDor.Base.Global.Info.clsGlobalParameterSettingTool.s_strGetSysSettingValue("1089", jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR).Equals("1"))
            {
                m_blnRich = true;
            }
            m_intSettingParm = int.Parse(jalmeDor.Base.Global.Info.clsGlobalParameterSettingTool.s_strGetSysSettingValue("1127", jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR));
            if (jalmeDor.Base.Global.Info.clsGlobalParameterSettingTool.s_strGetSysSettingValue("1071", jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR).Equals("1"))
            {
                m_blnLisInterFace = true;
            }
            if (jalmeDor.Base.Global.Info.clsGlobalParameterSettingTool.s_strGetSysSettingValue("1072", jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR).Equals("1"))
            {
                m_blnPacsIntreFace = true;
            }

            // Any value other than "0" makes the per-area method skip sending grouped lab bills.
            if (jalmeDor.Base.Global.Info.clsGlobalParameterSettingTool.s_strGetSysSettingValue("1050", jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR).Equals("0"))
            {
                m_blSendLisBill = false;
            }
            else
            {
                m_blSendLisBill = true;
            }
        }
    }
}
