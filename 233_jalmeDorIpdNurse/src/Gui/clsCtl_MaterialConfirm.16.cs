/*
 * Part of the nurse-side controller for dispensing confirmation: it turns committed lab orders
 * into a lab test application, checks execution-time strings, and looks up the orders an area has
 * sent. sendTheCheck first calls m_mthSendTestApplyBillByCommit to build one patient header and
 * one item per order. It then passes both to the lab interface and adds to the caller's list the
 * order IDs of returned items that have no application ID. m_blnExecTimeValidate applies the
 * empty-input rules set by system settings and passes non-empty input to m_blnCheckFormat. Item
 * building uses the shared m_objManage field and the global hospital value.
 */
#region 命名空间

using System;
using System.Collections.Generic;
using System.Windows.Forms;

using jalmeDor.Base.Gui;
using System.Data;
using jalmeDor.Base.Global.Info;
using jalmeDor.Mt.Interface.Client;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Lis.ValueObject;
using jalmeDor.Emr.ValueObject;
using jalmeDor.Pacs.ValueObject;
using jalmeDor.Base.Global.Data;
using jalmeDor;
using Pub.PrintPreview;
using jalmeDor.Base.Login;
using System.Security.Cryptography;
#endregion

namespace jalmeDor.Ipd.Nurse.Gui
{
    /// <summary>
    /// 功能： 控制类。   配药核对主界面的检验处理、检验项目查询和病人关键信息的加载
    /// </summary>
    public partial class clsCtl_MaterialConfirm : clsController_Base, IDisposable
    {
        #region 检验
        /// <summary>
        /// 发送检验
        /// </summary>
        /// <param name="SendCheckArr"></param>
        public bool sendTheCheck(ref List<clsCommitOrder> SendCheckArr, ref List<String> m_arrLisOrders)
        {

            #region  检验开始
            // A new lab interface object is created on every call, so no state carries over
            // between sends.
            clsLisInterface m_objLis = new clsLisInterface();   //检验暂存接口

            clsLisInfAppInfo_VO Obj_VO;             //病人基础信息VO

            clsLIsInfApplyItem_VO[] itemArr_VO;     //检验明细VO

            List<clsCommitOrder> CommitArr = SendCheckArr;

            // The result is only a status: -1 when the order list is empty and 1 once the header
            // is filled. So a send of zero orders stops here with false, before the lab interface
            // is called.
            long TempRowidItem = m_mthSendTestApplyBillByCommit(CommitArr, out Obj_VO, out itemArr_VO);
            if (!(TempRowidItem > 0))
            {

                return false;
            }

            string m_strErrorMsg = "";

            //调用发送检验前接口
            if (m_objLis.m_blnCreateApplication(Obj_VO, ref itemArr_VO, clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria, ref m_strErrorMsg))
            {

                //发送成功将返回信息记录
                if (itemArr_VO != null)
                {
                    // The lab interface call may rewrite the item array through ref, so the scan
                    // runs over what it returned. The caller's m_arrLisOrders list is changed in
                    // place and keeps any IDs it held before.
                    for (int i = 0; i < itemArr_VO.Length; i++)
                    {
                        //判断申请单明细表申请单ID是否为空
                        if (string.IsNullOrEmpty(itemArr_VO[i].m_strAPPLICATION_ID_CHR))
                        {
                            // Only items whose application ID came back empty are recorded. The
                            // Contains check stops an order ID from being added twice, and the
                            // source ID "0" is never added.
                            if (!m_arrLisOrders.Contains(itemArr_VO[i].m_strSOURCEITEMID_VCHR) && itemArr_VO[i].m_strSOURCEITEMID_VCHR != "0")
                            {
                                m_arrLisOrders.Add(itemArr_VO[i].m_strSOURCEITEMID_VCHR);
                            }
                        }
                    }
                }

                // A successful call that returns an empty item array still counts as a failed
                // send.
                if (itemArr_VO.Length == 0)
                {
                    return false;
                }

            }
            else
            {

                return false;
            }




            #endregion


            // True only when the build step, the lab interface call and the non-empty item check
            // all pass.
            return true;
        }


        /// <summary>
        /// 组合 发送检验 申请单
        /// </summary>
        /// <param name="CommitArr">传入检验医嘱</param>
        /// <param name="objLMVO">输出检验申请单VO</param>
        /// <param name="itemArr_VO">输出检验申请单明细VO</param>
        /// <returns>增加信息行号（不是检验医嘱RowID！）</returns>
        private Int64 m_mthSendTestApplyBillByCommit(List<clsCommitOrder> CommitArr, out clsLisInfAppInfo_VO objLMVO, out clsLIsInfApplyItem_VO[] itemArr_VO)
        {
            // Builds one item per order, then fills the header from the first order only. All
            // orders in one call are treated as one patient's application.
            List<clsLIsInfApplyItem_VO> list = new List<clsLIsInfApplyItem_VO>();


            objLMVO = new clsLisInfAppInfo_VO();
            itemArr_VO = null;


            // Every element is later cast to clsBIHOrder, so each order passed in must be that
            // type or the cast throws.
            clsCommitOrder[] m_arrOrders = CommitArr.ToArray();
            int intLen = m_arrOrders.Length;

            clsLIsInfApplyItem_VO objLM = null;

            // Caches the execution department by order dictionary ID, so m_objManage is asked once
            // per distinct ID. For example, three orders sharing one dictionary ID cause a single
            // lookup.
            Dictionary<string, string> dic_ExecDeptID = new Dictionary<string, string>();

            for (int i = 0; i < intLen; i++)
            {
                objLM = new clsLIsInfApplyItem_VO();

                objLM.m_strSOURCEITEMID_VCHR = ((clsBIHOrder)m_arrOrders[i]).m_strOrderID;
                objLM.m_strORDERDICID_CHR = ((clsBIHOrder)m_arrOrders[i]).m_strOrderDicID;

                objLM.m_strAPPLY_UNIT_ID_CHR = ((clsBIHOrder)m_arrOrders[i]).m_strLISAPPLYUNITID_CHR;//申请机构ID
                // Every item is sent as non-urgent and with charge status 1, whatever the order
                // holds.
                objLM.m_intEMERGENCY_INT = 0;//加急标识
                objLM.m_strItemName = ((clsBIHOrder)m_arrOrders[i]).m_strName;
                objLM.m_strSpec = ((clsBIHOrder)m_arrOrders[i]).m_strSpec;//规格
                objLM.m_decTolPrice = m_arrOrders[i].m_decTotalPrice;//总价 
                objLM.m_decDiscount = m_arrOrders[i].m_decDiscount;//折扣
                objLM.m_strSampleTypeID = ((clsBIHOrder)m_arrOrders[i]).m_strSAMPLEID_VCHR;
                objLM.m_strRegisterID = ((clsBIHOrder)m_arrOrders[i]).m_strRegisterID;//登记ID
                objLM.m_strHjalririaID = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;//医院ID
                objLM.m_intCHARGESTATUS_INT = 1;



                if (!dic_ExecDeptID.ContainsKey(((clsBIHOrder)m_arrOrders[i]).m_strOrderDicID))
                {
                    string m_strTemp = string.Empty;
                    m_objManage.m_lngGetExecDeptID(((clsBIHOrder)m_arrOrders[i]).m_strOrderDicID, out  m_strTemp);

                    dic_ExecDeptID.Add(((clsBIHOrder)m_arrOrders[i]).m_strOrderDicID, m_strTemp);
                }

                objLM.m_strExecDeptID = dic_ExecDeptID[((clsBIHOrder)m_arrOrders[i]).m_strOrderDicID];
                
                // If the lookup yields null or an empty string, the order's own department ID is
                // used instead.
                if (objLM.m_strExecDeptID ==null || objLM.m_strExecDeptID == "")
                {
                    objLM.m_strExecDeptID = m_arrOrders[i].m_strDEPTID_CHR;
                }
                
                list.Add(objLM);
            }

            // When there are no orders, one blank item is added, so itemArr_VO always has at least
            // one element after this point.
            if (!(list.Count > 0))
            {
                list.Add(new clsLIsInfApplyItem_VO());
            }

            //将list转换成Array
            itemArr_VO = list.ToArray();

            // The header is skipped for empty input, and objLMVO is left as a freshly constructed
            // object.
            if (m_arrOrders.Length == 0)
            {
                return -1;
            }

            objLMVO.m_strInPatientID = m_arrOrders[0].m_strINPATIENTID_CHR;
            objLMVO.m_strPatientCardID = m_arrOrders[0].m_strPATIENTCARDID_CHR;

            objLMVO.m_enuPatientType = LisPatientType.Inpatient;        //病人类型 住院病人
 
            objLMVO.m_strRegisterID = ((clsBIHOrder)m_arrOrders[0]).m_strRegisterID;
            objLMVO.m_strPatientName = m_arrOrders[0].m_strPatientName;
            objLMVO.m_strSex = m_arrOrders[0].m_strsex_chr;
            // Dates go out as "yyyy-MM-dd HH:mm:ss". The age reference date and the application
            // date both use the current time, not the order time.
            objLMVO.m_strBirthDate = m_arrOrders[0].m_dtmBirthDay.ToString("yyyy-MM-dd HH:mm:ss");
            objLMVO.m_strAgeReferenceDate = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            objLMVO.m_strAppDoctorID = ((clsBIHOrder)m_arrOrders[0]).m_strCreatorID;
            // Source type 1 takes the order's creating area as the applying department. Any other
            // value takes the patient's current area.
            if (((clsBIHOrder)m_arrOrders[0]).m_intSOURCETYPE_INT == 1)//医生站的医嘱
            {
                objLMVO.m_strAppDeptID = ((clsBIHOrder)m_arrOrders[0]).m_strCREATEAREA_ID;
            }
            else
            {
                //采用病人当前的科室返回
             objLMVO.m_strAppDeptID = ((clsBIHOrder)m_arrOrders[0]).m_strCURAREAID_CHR;

            }
            objLMVO.m_strAppDate = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            objLMVO.m_strPATIENTID = ((clsBIHOrder)m_arrOrders[0]).m_strPatientID;
            objLMVO.m_strOperatorID = ((clsBIHOrder)m_arrOrders[0]).m_strCreatorID;
            objLMVO.m_strBedNO = m_arrOrders[0].m_strBedName;
            objLMVO.m_strDiagnose = m_arrOrders[0].m_strDIAGNOSE_VCHR;
            if (itemArr_VO.Length != 0)
            {
                objLMVO.m_strSampleTypeID = ((clsBIHOrder)m_arrOrders[0]).m_strSAMPLEID_VCHR;
            }
            else
            {
                return 0;
            }
            return 1;
        }
        #endregion
        #region 内部方法

        #region 1.0根据病人日期查找发送检验医嘱 m_lngFindSendArea
        /// <summary>
        /// 查找本科室发 送的医嘱
        /// </summary>
        /// <returns></returns>
        internal Int64 m_lngFindSendArea(string m_strAreaID, out DataTable m_dtItem)
        {

            Int64 m_lngRes = 0;


            // The local variable hides the class field of the same name. A new data-access object
            // is made for each query, and its return code and table are passed back unchanged.
            clsDcl_OrderNurseConfirm m_objManage = new clsDcl_OrderNurseConfirm();
            m_lngRes = m_objManage.m_lngFindSendArea(m_strAreaID, out m_dtItem);

            return m_lngRes;



        }
        #endregion
        #endregion
        #region 静态方法 执行时间格式检验 m_blnExecTimeValidate
        /// <summary>
        /// 执行时间格式检验
        /// </summary>
        /// <param name="p_intExecuteType">执行类型</param>
        /// <param name="p_strInputExecTimes">执行时间</param>
        /// <param name="p_intFreqExecTimes">执行时间</param>
        /// <returns></returns>
        public static bool m_blnExecTimeValidate(int p_intExecuteType, string p_strInputExecTimes, int p_intFreqExecTimes, string p_strOrderName, out bool p_blnIsDateTimeNow)
        {
            // The flag is false unless the empty-time branch below asks the caller to use the
            // current time.
            p_blnIsDateTimeNow = false;
            if (p_intExecuteType == (int)enmExecuteType.Time || p_intExecuteType == (int)enmExecuteType.Timing)
            {
                // Only an exactly empty string counts as empty here. Blank text with spaces goes
                // to the format check.
                if (p_strInputExecTimes == string.Empty)
                {
                    //若使用摆药机设置则执行时间不能为空
                    if (clsGlobalParameterSettingTool.s_strGetSysSettingValue("1500", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "1"
                        || clsGlobalParameterSettingTool.s_strGetSysSettingValue("1501", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "1")
                    {

                        // The example hint is the next whole hour. Called at 14:25, it shows
                        // "15:00".
                        MessageBox.Show("已启用摆药机功能，【" + p_strOrderName + "】的执行时间不能为空。格式为\"HH:mm\"，例如："
                            + DateTime.Now.AddHours(1).ToString("HH:00"));
                        return false;
                    }
                    else
                    {
                        //长期医嘱，时间按当时时间提取
                        if (clsGlobalParameterSettingTool.s_strGetSysSettingValue("1151", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) != "1")
                        {
                            // With setting "1151" not equal to "1", an empty time is accepted, and
                            // the caller is told through the out flag to use the current time.
                            p_blnIsDateTimeNow = true;
                        }
                        else
                        {
                            // With setting "1151" equal to "1", an empty time is rejected only for
                            // the Time type. The Timing type passes with the flag still false.
                            if (p_intExecuteType == (int)enmExecuteType.Time)
                            {
                                MessageBox.Show("【" + p_strOrderName + "】的执行时间不能为空。");
                                return false;
                            }
                        }

                        
                    }
                }
                else
                {
                    // Non-empty input for these two types must pass the format and count check in
                    // m_blnCheckFormat.
                    bool blnResult = clsCtl_MaterialConfirm.m_blnCheckFormat(p_intExecuteType, p_strInputExecTimes, p_intFreqExecTimes);
                    if (!blnResult)
                    {
                        MessageBox.Show("【" + p_strOrderName + "】的执行时间设置错误。格式为\"HH:mm\"，例如："
                            + DateTime.Now.AddHours(1).ToString("HH:00"));
                        return false;
                    }
                }
            }
            else
            {
                // All other execution types require a time and get no current-time fallback.
                if (p_strInputExecTimes == string.Empty)
                {
                    MessageBox.Show("【" + p_strOrderName + "】的执行时间不能为空。");
                    return false;
                }

                bool blnResult = clsCtl_MaterialConfirm.m_blnCheckFormat(p_intExecuteType, p_strInputExecTimes, p_intFreqExecTimes);
                if (!blnResult)
                {
                    MessageBox.Show("【" + p_strOrderName + "】的执行时间设置错误。");
                    return false;
                }
            }

            return true;

        }
        #endregion

        #region 私有方法 //执行时间格式检验，仅执行时间部分m_blnCheckFormat
        /// <summary>
        /// 执行时间格式检验，仅执行时间部分
        /// </summary>
        /// <returns></returns>
        public static bool m_blnCheckFormat(int p_intExecuteType, string p_strInputExecTime, int p_intFreqExecTimes)
        {
            bool blnResult = false;
            string strActualExecTime = "";

            // Entries may be split by an ASCII or a full-width semicolon. A trailing separator
            // makes an empty last entry, which fails to parse, so "8:00;" is rejected.
            string[] strOldExecTimes = p_strInputExecTime.Split(';', '；');

            if (strOldExecTimes.Length == 0)
            {
                return blnResult;
            }

            string[] strResult = null;
            int intTemp = strOldExecTimes.Length;
            int intHour;
            int intMinute;
            int intSep = 0;
            int intFreqTemp = 0;
            for (int i = 0; i < intTemp; i++)
            {
                // A full-width colon is changed to ':' before the split, so "8：30" is read as
                // 8:30.
                strOldExecTimes[i] = strOldExecTimes[i].Replace('：', ':');

                strResult = strOldExecTimes[i].Split(':');
                // Counts every entry, and the total must equal the expected frequency at the end.
                intFreqTemp++;

                // An entry with two colons, such as "8:30:00", fails the whole check.
                if (strResult.Length > 2)
                {
                    return blnResult;
                }
                else if (strResult.Length == 1)
                {
                    // A bare hour must parse as 0 to 23. For example, "8" passes and "24" fails.
                    if (int.TryParse(strResult[0], out intHour))
                    {
                        if (intHour < 0 || intHour > 23)
                        {
                            return blnResult;
                        }
                    }
                    else
                    {
                        return blnResult;
                    }

                    strActualExecTime += strResult[0] + ":00" + ';';
                }
                else if (strResult.Length == 2)
                {
                    // An hour:minute entry needs an hour of 0 to 23 and a minute of 0 to 59.
                    // Minutes need not be two digits, so "8:5" passes.
                    if (int.TryParse(strResult[0], out intHour))
                    {
                        if (intHour < 0 || intHour > 23)
                        {
                            return blnResult;
                        }
                    }
                    else
                    {
                        return blnResult;
                    }

                    if (int.TryParse(strResult[1], out intMinute))
                    {
                        if (intMinute < 0 || intMinute > 59)
                        {
                            return blnResult;
                        }
                    }
                    else
                    {
                        return blnResult;
                    }

                    strActualExecTime += strOldExecTimes[i] + ";";
                }
                else
                {
                    continue;
                }

            }

            // The number of entries must match p_intFreqExecTimes. "8；12:30" passes with 2 but
            // fails with 3, even though each time is valid.
            if (intFreqTemp!= p_intFreqExecTimes)
            {
               return false;
            }

            return true;

        }
        #endregion

        #region 私有委托 临时办法 运行时错误 私有委托m_fillTheDatagridview
        /// <summary>
        /// 临时办法 运行时错误
        /// </summary>
        private delegate void filltheDatagridview();
        #endregion
    }
}
