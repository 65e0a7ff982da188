/*
 * Gives the inpatient order-entry screen its back-end calls and builds its outgoing drug-review
 * payloads. Most methods create a fresh clsDcl_InputOrder, forward their arguments, dispose it,
 * and return its long result code with the out values it filled in. The others read the patient
 * from m_frmInput.m_ctlPatient and the clsBIHOrder stored in the Tag of each m_frmInput.m_dtvOrder
 * row. They keep only medicine orders and turn them into an interaction-check object,
 * clsRationalUseDrugs calls or internet-hospital post objects. CheckUseMedGrade walks the same
 * grid to enforce prescribing grade, and two helpers write a log line or load an insurance
 * reminder assembly by reflection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using jalmeDor;
using System.Collections;
using jalmeDor.Pub.Utility;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Base.Global.Info;
using jalmeDor.Ums.Interface;
using System.Data;
namespace jalmeDor.Ipd.Doctor.Gui
{
    public partial class clsBIHOrderInputDomain : jalmeDor.Base.Gui.clsDomainController_Base
    {
        #region 入院开医嘱调用后台业务处理类函数
        /// <summary>
        /// Hands arrOutOrder to the data-control layer and returns its result code unchanged.
        /// p_objVOArr ends up as whatever that call assigns.
        /// </summary>
        internal long m_lngGetOutOrder(ArrayList arrOutOrder, out clsBIHOrder[] p_objVOArr)
        {
            long lngRes = 0;
            // An out parameter must be assigned on every path, so it gets a default here; the
            // data-control call overwrites it.
            p_objVOArr = null;

            clsDcl_InputOrder objDcl = new clsDcl_InputOrder();
            lngRes = objDcl.m_lngDclGetOutOrder(arrOutOrder, out p_objVOArr);
            // The data-control object is disposed as soon as its one call returns, so no instance
            // outlives the method. An exception thrown by the call skips this line, because there
            // is no try/finally.
            objDcl.Dispose();
            objDcl = null;
            return lngRes;
        }
        /// <summary>
        /// 查询数据
        /// </summary>
        /// <param name="PARMCODE_CHR"></param>
        /// <param name="m_dtPARMVALUE_VCHR"></param>
        /// <returns></returns>
        internal long LoadThePARMVALUE(ArrayList PARMCODE_CHR, out System.Data.DataTable m_dtPARMVALUE_VCHR)
        {
            // Starts the table at null; the data-control call replaces it with the parameter
            // values it loads for the codes in PARMCODE_CHR.
            m_dtPARMVALUE_VCHR = null;
            long lngRes = 0;
            clsDcl_InputOrder objDcl = new clsDcl_InputOrder();
            lngRes = objDcl.LoadThePARMVALUE(PARMCODE_CHR, out m_dtPARMVALUE_VCHR);
            objDcl.Dispose();
            objDcl = null;
            return lngRes;
        }
        #endregion

        /// <summary>
        /// 获取医技用法信息
        /// </summary>
        /// <param name="strLong"></param>
        /// <param name="strTemp"></param>
        /// <param name="m_glsLongUsage"></param>
        /// <param name="m_glsTempUsage"></param>
        /// <returns></returns>
        public long m_lngGetIVDdefUsage(string strLong, string strTemp, out List<string> m_glsLongUsage, out List<string> m_glsTempUsage)
        {
            // Both usage lists start null and are replaced by the data-control call. strLong and
            // strTemp are passed through unchanged.
            m_glsLongUsage = null;
            m_glsTempUsage = null;
            long lngRes = 0;
            clsDcl_InputOrder objDcl = new clsDcl_InputOrder();
            lngRes = objDcl.m_lngDclGetIVDdefUsage(strLong, strTemp, out m_glsLongUsage, out m_glsTempUsage);
            objDcl.Dispose();
            objDcl = null;
            return lngRes;

        }

        /// <summary>
        /// 根据药房和药品查询药房的库存数或入库价录入界面限价判断
        /// </summary>
        /// <returns></returns>
        public long m_lngGetMedStoreByDoctorWorkStation(string m_strMedStordID, string m_strItemID, decimal m_dclGetMed, out bool blnFlag, out string m_strExecDeptID)
        {
            // blnFlag defaults to false and the department to null; the call sets both from its
            // stock or price check for the requested quantity m_dclGetMed.
            blnFlag = false;
            m_strExecDeptID = null;
            long lngRes = 0;
            clsDcl_InputOrder objDcl = new clsDcl_InputOrder();
            lngRes = objDcl.m_lngDclGetMedStoreByDoctorWorkStation(m_strMedStordID, m_strItemID, m_dclGetMed, out blnFlag, out m_strExecDeptID);
            objDcl.Dispose();
            objDcl = null;
            return lngRes;
        }

        /// <summary>
        /// 根据药房和药品查询药房的库存数或入库价录入界面限价判断
        /// </summary>
        /// <param name="m_gDicStoreMedList"></param>
        /// <param name="m_dtStoreMedResult"></param>
        /// <returns></returns>
        public long m_lngGetMedStoreByDoctorWorkStationWithArr(Dictionary<string,List<string>> m_gDicStoreMedList, out System.Data.DataTable m_dtStoreMedResult)
        {
            // Each key of the dictionary carries a list of strings; the whole batch goes to the
            // back end in one call and comes back as a single DataTable.
            m_dtStoreMedResult = null;
            long lngRes = 0;
            clsDcl_InputOrder objDcl = new clsDcl_InputOrder();
            lngRes = objDcl.m_lngDclGetMedStoreByDoctorWorkStationWithArr(m_gDicStoreMedList, out m_dtStoreMedResult);
            objDcl.Dispose();
            objDcl = null;
            return lngRes;
        }

        /// <summary>
        /// Overload that takes clsBIHOrderStore lists instead of strings and returns one
        /// clsBIHOrderStore per string key instead of a DataTable.
        /// </summary>
        public long m_lngGetMedStoreByDoctorWorkStationWithArr(Dictionary<string, List<clsBIHOrderStore>> m_gDicStoreMedList, out Dictionary<string, clsBIHOrderStore> m_gDicStoreMedResult)
        {
            m_gDicStoreMedResult = null;
            long lngRes = 0;
            clsDcl_InputOrder objDcl = new clsDcl_InputOrder();
            lngRes = objDcl.m_lngDclGetMedStoreByDoctorWorkStationWithArr(m_gDicStoreMedList, out m_gDicStoreMedResult);
            objDcl.Dispose();
            objDcl = null;
            return lngRes;
        }
        /// <summary>
        /// Same shape as the overload above, but routed to the _ForMulitProduce data-control
        /// method.
        /// </summary>
        public long m_lngGetMedStoreByDoctorWorkStationWithArr_ForMulitProduce(Dictionary<string, List<clsBIHOrderStore>> m_gDicStoreMedList, out Dictionary<string, clsBIHOrderStore> m_gDicStoreMedResult)
        {
            m_gDicStoreMedResult = null;
            long lngRes = 0;
            clsDcl_InputOrder objDcl = new clsDcl_InputOrder();
            lngRes = objDcl.m_lngDclGetMedStoreByDoctorWorkStationWithArr_ForMulitProduce(m_gDicStoreMedList, out m_gDicStoreMedResult);
            objDcl.Dispose();
            objDcl = null;
            return lngRes;
        }
        /// <summary>
        /// String-list form of the _ForMulitProduce lookup; like the overload above, it still
        /// returns clsBIHOrderStore objects keyed by string.
        /// </summary>
        public long m_lngGetMedStoreByDoctorWorkStationWithArr_ForMulitProduce(Dictionary<string, List<string>> m_gDicStoreMedList, out Dictionary<string, clsBIHOrderStore> m_gDicStoreMedResult)
        {
            m_gDicStoreMedResult = null;
            long lngRes = 0;
            clsDcl_InputOrder objDcl = new clsDcl_InputOrder();
            lngRes = objDcl.m_lngDclGetMedStoreByDoctorWorkStationWithArr_ForMulitProduce(m_gDicStoreMedList, out m_gDicStoreMedResult);
            objDcl.Dispose();
            objDcl = null;
            return lngRes;
        }
        /// <summary>
        /// Differs from m_lngGetMedStoreByDoctorWorkStation only in the extra p_objMedChangeVO out
        /// value. That value comes from the six-argument overload of the data-control method.
        /// </summary>
        public long m_lngGetMedStoreByDoctorWorkStation_ForMulitProduce(string m_strMedStordID, string m_strItemID, decimal m_dclGetMed, out bool blnFlag, out string m_strExecDeptID, out clsMedChange_VO p_objMedChangeVO)
        {
            blnFlag = false;
            m_strExecDeptID = null;
            p_objMedChangeVO = null;
            long lngRes = 0;
            clsDcl_InputOrder objDcl = new clsDcl_InputOrder();
            lngRes = objDcl.m_lngDclGetMedStoreByDoctorWorkStation(m_strMedStordID, m_strItemID, m_dclGetMed, out blnFlag, out m_strExecDeptID, out p_objMedChangeVO);
            objDcl.Dispose();
            objDcl = null;
            return lngRes;
        }

        /// <summary>
        /// 获取医嘱就诊费用信息

        /// </summary>
        /// <param name="p_strOrderID"></param>
        /// <param name="p_objMedVOArr"></param>
        /// <returns></returns>
        public long m_lngGetOrderCharge(ArrayList p_strOrderID, out List<clsBlankOrderMed_VO> p_objMedVOArr)
        {
            // The ArrayList of order IDs is passed as is; the charge lines come back as a List of
            // clsBlankOrderMed_VO.
            p_objMedVOArr = null;
            long lngRes = 0;
            clsDcl_InputOrder objDcl = new clsDcl_InputOrder();
            lngRes = objDcl.m_lngDclGetOrderCharge(p_strOrderID, out p_objMedVOArr);
            objDcl.Dispose();
            objDcl = null;
            return lngRes;
        }
        #region 恢复停止
        /// <summary>
        /// All IDs in p_strOrderIDArr go to the back end in one call, and the single result code
        /// covers the whole array.
        /// </summary>
        internal long m_lngRecoverStopOrder(string[] p_strOrderIDArr)
        {
            long lngRes = 0;
            clsDcl_InputOrder objDcl = new clsDcl_InputOrder();
            lngRes = objDcl.m_lngDclRecoverStopedOrder(p_strOrderIDArr);
            objDcl.Dispose();
            objDcl = null;
            return lngRes;
        }
        #endregion

        #region 获取组套医嘱执行科室
        /// <summary>
        /// Looks up the execution department for one order dictionary ID; p_strExecDeptID stays
        /// null unless the call sets it.
        /// </summary>
        internal long m_lngGetOrderExecDeptID(string p_strOrderDicID, out string p_strExecDeptID)
        {
            p_strExecDeptID = null;
            long lngRes = 0;
            clsDcl_InputOrder objDcl = new clsDcl_InputOrder();
            lngRes = objDcl.m_lngDclGetOrderExecDeptID(p_strOrderDicID, out p_strExecDeptID);
            objDcl.Dispose();
            objDcl = null;
            return lngRes;
        }
        #endregion

        /// <summary>
        /// Maps a medicine ID to the value returned in p_strMedicinestdid; the default is null.
        /// </summary>
        internal long m_lngGetMedicinestdid(string p_strMedicineId, out string p_strMedicinestdid)
        {
            p_strMedicinestdid = null;
            long lngRes = 0;
            clsDcl_InputOrder objDcl = new clsDcl_InputOrder();
            lngRes = objDcl.m_lngDclGetMedicinestdid(p_strMedicineId, out p_strMedicinestdid);
            objDcl.Dispose();
            objDcl = null;
            return lngRes;
        }
        #region 判断医嘱是否已发生
        /// <summary>
        /// Forwards the order, register ID, ID dictionary, operator and patient, and adds the
        /// global hjalriria setting as an extra argument.
        /// </summary>
        internal long m_lngReformingOrder(clsBIHOrder order, string p_strRegisterID, Dictionary<string, string> p_gdicOrderIDs, string p_strEmpID, string p_strEmpName, clsBIHPatientInfo objPatient)
        {
            long lngRes = 0;
            clsDcl_InputOrder objDcl = new clsDcl_InputOrder();
            // The current hjalriria setting from global configuration is passed along with the
            // order.
            lngRes = objDcl.m_lngDclReformingOrder(order, p_strRegisterID, p_gdicOrderIDs, p_strEmpID, p_strEmpName, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria, objPatient);
            objDcl.Dispose();
            objDcl = null;
            return lngRes;
        }
        #endregion
        /// <summary>
        /// 通过医嘱ID获取收费项目ID
        /// </summary>
        /// <param name="p_strOrderId"></param>
        /// <returns></returns>
        internal string m_strGetChargeItemIdByOrderId(string p_strOrderId)
        {
            // Unlike most wrappers here, this one returns the looked-up string itself rather than
            // a result code. It starts as string.Empty before the call replaces it.
            string m_strRESULT = string.Empty;
            clsDcl_InputOrder objDcl = new clsDcl_InputOrder();
            m_strRESULT = objDcl.m_strDclGetChargeItemIdByOrderId(p_strOrderId);
            objDcl.Dispose();
            objDcl = null;
            return m_strRESULT;
        }

        /// <summary>

        /// 相互作用数据组织 下达医嘱执行数据
        /// </summary>
        /// <returns></returns>
        internal jalmeDor.Base.ValueObject.clsIncompatibility_VO_Sellanor m_objMarkDTHlyyVO(int m_int)
        {
            // Without a loaded patient there is nothing to describe, so the caller gets null
            // instead of a partly filled object.
            clsBIHPatientInfo objPatient = m_frmInput.m_ctlPatient.m_objPatient;
            if (objPatient == null)
            {
                return null;
            }

            jalmeDor.Base.ValueObject.clsIncompatibility_VO_Sellanor vo = new jalmeDor.Base.ValueObject.clsIncompatibility_VO_Sellanor();
            vo.m_strJob_Number = m_frmInput.LoginInfo.m_strEmpNo;
            // Uses m_dtmDateTimeNow, while m_hisUserInfoVO and clsFileStream use
            // m_dtmDateTimeNowFromDB.
            vo.m_dtPrescriptionDate = new clsGetCurrentTime().m_dtmDateTimeNow();
            vo.m_strInHos_Code = objPatient.m_strInHjalririaNo;
            vo.m_strDoctor_Name = m_frmInput.LoginInfo.m_strEmpName;
            vo.m_strDoctor_Type = "1";
            vo.m_strDepartment_Code = objPatient.m_strDeptID;
            vo.m_strDepartment_Name = objPatient.m_strDeptName;
            // The case ID and the in-hospital code both carry m_strInHjalririaNo.
            vo.m_strCase_ID = objPatient.m_strInHjalririaNo;
            // An unset birth date (DateTime.MinValue) is sent as new DateTime().AddDays(1), which
            // is 0001-01-02 00:00, and never as MinValue itself.
            vo.m_dtBirthDate = (objPatient.m_dtBorn == DateTime.MinValue) ? new DateTime().AddDays(1) : objPatient.m_dtBorn;
            vo.m_strPatrent_Name = objPatient.m_strPatientName;
            vo.m_strPatrent_Sex = objPatient.m_strSex;
            // Weight is sent as text with a "g" suffix; for example, 3500 becomes "3500g".
            vo.m_strWeight = objPatient.m_intWeight.ToString() + "g";
            vo.m_strBed_NO = objPatient.m_strBedName;
            jalmeDor.Base.ValueObject.clsICD10_Sellanor clsICD = new jalmeDor.Base.ValueObject.clsICD10_Sellanor();
            clsICD.m_strType = "0"; //临床诊断
            // No separate ICD code is read here, so the diagnosis text fills both the code and the
            // name of the single diagnosis entry.
            clsICD.m_strIcd10Code = objPatient.m_strMzdiagnose_vchr;
            clsICD.m_strIcd10Name = objPatient.m_strMzdiagnose_vchr;
            vo.m_lstICD10Arr.Add(clsICD);

            List<jalmeDor.Base.ValueObject.clsPrescriptionInfo_Sellanor> allist = new List<jalmeDor.Base.ValueObject.clsPrescriptionInfo_Sellanor>();
            // Walks every grid row in display order; each qualifying row adds one
            // clsPrescriptionInfo_Sellanor to vo.
            foreach (DataGridViewRow row in m_frmInput.m_dtvOrder.Rows)
            {
                jalmeDor.Base.ValueObject.clsPrescriptionInfo_Sellanor vos = new jalmeDor.Base.ValueObject.clsPrescriptionInfo_Sellanor();
                // Rows with no Tag carry no order and are skipped.
                if (row.Tag == null)
                    continue;
                //获取医嘱信息
                clsBIHOrder order = row.Tag as clsBIHOrder;
                // Only orders flagged as medicine are sent for the interaction check.
                if (!order.m_blnMedinceFlag)//不是药品不传
                {
                    continue;
                }
                // With m_int equal to 0, every status except -1 is included. With any other value,
                // only orders whose status is 0 are included.
                if (m_int == 0)
                {
                    if (order.m_intStatus == -1) continue;
                }
                else
                {
                    if (order.m_intStatus != 0) continue;
                }
                // An order with m_intFEEL_INT equal to 2 adds an allergy entry coded "Y" plus the
                // charge item ID, for example "Y123". This runs before the date filter below, so
                // an order skipped by that filter can still add its allergy entry.
                if (order.m_intFEEL_INT == 2)
                {
                    jalmeDor.Base.ValueObject.clsAllergic_Sellanor clsAller = new jalmeDor.Base.ValueObject.clsAllergic_Sellanor();
                    clsAller.m_strAllergicCode = "Y"+order.m_strCHARGEITEMID_CHR;
                    clsAller.m_strAllergicName = order.m_strName;
                    vo.m_lstAllergicArr.Add(clsAller);
                }
                // The 7-day window is set by the date part of now minus 7 days. If today is the
                // 10th, the cutoff is the 3rd. A long-term order that stopped on the 2nd is
                // skipped, one that stopped on the 3rd is kept, and one with no stop date is
                // always kept. A temporary order is judged the same way by its start date.
                if (order.m_intExecuteType == 1)
                {
                    vos.m_strType = "L";//长期医嘱
                    if (order.m_dtStopdate != DateTime.MinValue && new clsGetCurrentTime().m_dtmDateTimeNow().AddDays(-7).Date > order.m_dtStopdate.Date) continue;
                }
                else { vos.m_strType = "T"; if (new clsGetCurrentTime().m_dtmDateTimeNow().AddDays(-7).Date > order.m_dtStartDate.Date) continue; }
                vos.m_strPrescriptionID = order.m_strOrderID;
                vos.m_strType = (order.m_intExecuteType == 1) ? "L" : "T";
                // Marked as current only when the order status is 1; every other status that
                // passed the filter is sent as not current.
                vos.m_blnIsCurrent = (order.m_intStatus == 1) ? true : false;
                // The group number links orders given together; it is sent as the text form of
                // m_intRecipenNo.
                vos.m_strGroup_Number = order.m_intRecipenNo.ToString();                                          //医嘱组号
                vos.m_strGeneral_Name = order.m_mednormalname_vchr;
                vos.m_strMedicine_Name = order.m_strName;
                // For this hjalriria setting the medicine ID goes into the license-number field.
                // All other settings send the charge item ID.
                if (jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == jalmeDor.Base.Global.Data.enmHjalriria.Datongshiyiyuan)
                {
                    vos.m_strLicense_Number = order.m_strMEDICINEID_CHR;
                }
                else
                    vos.m_strLicense_Number = order.m_strCHARGEITEMID_CHR;                                              //批准文号
                // Dose, frequency ID, day count, unit and route are copied as text or ID without
                // conversion.
                vos.m_strSingle_Dose = order.m_dmlDosage.ToString();                                                //每次剂量
                vos.m_strFrequency = order.m_strExecFreqID;                                                          //频率


                vos.m_strDays = order.m_intFreqTime.ToString();                                                    //用药天数
                vos.m_strUnit = order.m_strDosageUnit;                                                               //单位
                vos.m_strAdminister_Drugs = order.m_strDosetypeID;                                                  //途径
                vos.m_dtUseMed_BeginDateTime = order.m_dtStartDate;                                                //开始用药日期
                // An unset stop date goes out as DateTime.MinValue, because no substitution is
                // made here.
                vos.m_dtUseMed_EndDateTime = order.m_dtStopdate;                                                   //结束用药日期
                vos.m_dtPrescriptionDatetime = order.m_dtCreatedate;                                               //医嘱日期
                vo.m_lstPrescriptionInfo.Add(vos);
            }
            // Returned even when no row qualified; in that case the prescription list is simply
            // empty.
            return vo;


        }
        /// <summary>
        /// 根据医护人员技术职称名称查询技术职称代码
        /// </summary>
        /// <returns></returns>
        public string m_strGetDoctRankID(string p_strDoctRankName)
        {
            // Returns the rank code that the data-control layer finds for the given title name; it
            // starts as string.Empty.
            string m_stresult = string.Empty;
            clsDcl_InputOrder objDcl = new clsDcl_InputOrder();
            m_stresult = objDcl.m_strDclGetDoctRankID(p_strDoctRankName);
            objDcl.Dispose();
            objDcl = null;
            return m_stresult;
        }
        /// <summary>
        /// 合理用药数据组织 (ums方法)
        /// </summary>
        /// <returns></returns>
        internal int m_objMarkHJYHlyy(int m_int)
        {
            // The rational-drug component is driven in a fixed order: clear, set diagnosis, set
            // each order, then check. Orders are sent only if the clear call returns 1.
            if (clsRationalUseDrugs.ClearPatientOrderInfo() == 1)
            {
                clsBIHPatientInfo objPatient = m_frmInput.m_ctlPatient.m_objPatient;
                if (objPatient == null)
                {
                    // A missing patient returns -1, the same value as a failed review, so callers
                    // treat it as a block.
                    return -1;
                }
                /**********************  传入患者诊断    以及  所有的医嘱信息  **********************/
                clsRationalUseDrugs.SetPatientDiagnosisInfo(objPatient.m_strPatientID, objPatient.m_intInTimes.ToString(), objPatient.m_strMzdiagnose_vchr, "", "");
                // One time helper is reused for every row's 7-day cutoff.
                clsGetCurrentTime lsgettime = new clsGetCurrentTime();
                // Uses the same Tag, medicine, status and 7-day filters as m_objMarkDTHlyyVO, so
                // both checks see the same set of orders for a given m_int.
                foreach (DataGridViewRow row in m_frmInput.m_dtvOrder.Rows)
                {
                    if (row.Tag == null)
                        continue;
                    //获取医嘱信息
                    clsBIHOrder order = row.Tag as clsBIHOrder;
                    if (!order.m_blnMedinceFlag)//不是药品不传
                    {
                        continue;
                    }
                    if (m_int == 0)
                    {
                        if (order.m_intStatus == -1) continue;
                    }
                    else
                    {
                        if (order.m_intStatus != 0) continue;
                    }
                    if (order.m_intExecuteType == 1)
                    {
                        if (order.m_dtStopdate != DateTime.MinValue && lsgettime.m_dtmDateTimeNow().AddDays(-7).Date > order.m_dtStopdate.Date) continue;
                    }
                    else { if (lsgettime.m_dtmDateTimeNow().AddDays(-7).Date > order.m_dtStartDate.Date) continue; }
                    int lngType = 0;
                    // The component's order type is 2 for long-term orders (m_intExecuteType 1)
                    // and 1 for all others.
                    lngType = (order.m_intExecuteType == 1) ? 2 : 1;
                    string doctorNo = string.Empty;
                    // The prescriber's user code is looked up per row from m_strCreatorID, with a
                    // new data-control object created and disposed each time.
                    clsDcl_InputOrder lsdl = new clsDcl_InputOrder();
                    lsdl.m_mthDclGetDoUserID(order.m_strCreatorID, out doctorNo);
                    lsdl.Dispose();
                    lsdl = null;
                    /**********************  传入医嘱信息  **********************/
                    clsRationalUseDrugs.SetPatientOrderInfo(order.m_strCHARGEITEMID_CHR
                        , order.m_strCHARGEITEMNAME_CHR
                        , order.m_dtStartDate.ToShortDateString()                                               //开始日期
                        , order.m_dtStopdate.ToShortDateString()                                                //停止日期
                        , order.m_dtStartDate.ToString("HH:mm:ss")                                              //开始时间
                        , order.m_dtStopdate.ToString("HH:mm:ss")                                               //停止时间
                        , "0"                                                                                   //医嘱状态 正常0 停止1
                        , lngType                                                                                //医嘱类型1临时2长期
                        , 0                                                                                     //医嘱加急
                        , order.m_intRecipenNo2.ToString()                                                      //医嘱序号
                        , doctorNo                                                                              //医师编码
                        , order.m_strCREATEAREA_ID                                                              //科室编码
                        , order.m_intRecipenNo.ToString()                                                       //医嘱组号
                        , order.m_dmlDosage.ToString()                                                          //每次剂量
                        , order.m_strDosageUnit                                                                 //剂量单位
                        , ""                                                                                    //剂宜

                        , ""                                                                                    //备注
                        );

                }
                // After every order has been sent, one check call judges the whole set; a result
                // of 0 means the review failed.
                int flag = clsRationalUseDrugs.CheckPatientOrderInfo("", "");
                if (flag == 0)
                {
                    // A failed review shows a message box and returns -1, which tells the caller
                    // to stop.
                    MessageBox.Show("亥吉亚合理用药审核未通过。", "系统提示");
                    return -1;
                }
                else return 1;
            }
            else
            {
                // If the clear call does not return 1, a message is shown but the method still
                // returns 1, so the caller carries on as if the review had passed.
                MessageBox.Show("亥吉亚合理用药审核失败", "系统提示");
                return 1;
            }
        }

        /// <summary>
        /// 互联网医院账号
        /// </summary>
        /// <returns></returns>
        internal jalmeDor.Base.ValueObject.clsHisInfoPost_VO_User m_hisUserInfoVO()
        {
            // Builds the patient and prescriber header for the internet-hospital post. Fields with
            // no source here are sent as empty strings.
            jalmeDor.Base.ValueObject.clsHisInfoPost_VO_User vo = new jalmeDor.Base.ValueObject.clsHisInfoPost_VO_User();
            clsBIHPatientInfo objPatient = m_frmInput.m_ctlPatient.m_objPatient;
            clsGetCurrentTime ltime = new clsGetCurrentTime();
            if (objPatient == null)
            {
                // Returns null when no patient is loaded; the time helper created above is then
                // not used.
                return null;
            }
            vo.m_strDepartment_Code = objPatient.m_strAreaID;
            vo.m_strDepartment_Name = objPatient.m_strAreaName;
            vo.m_strBed_NO = objPatient.m_strBedName;
            vo.m_strPresType = "";                                                    //处方类型
            vo.m_strPresSource = "住院";                                              //处方来源门诊住院体检
            // The prescription date uses database time, formatted as "yyyy-MM-dd HH:mm:ss".
            vo.m_dtPrescriptionDate = ltime.m_dtmDateTimeNowFromDB().ToString("yyyy-MM-dd HH:mm:ss");//处方日期
            vo.m_strPayflag = objPatient.m_strPayTypeName;                            //医保标志(医保类型过滤医保甲类乙类)
            vo.m_strPatientID = objPatient.m_strPatientID;
            // The prescription source and number are fixed values: "住院" and "Z0".
            vo.m_strOutpatRecipeID = "Z0";                               //处方编号
            vo.m_strPatrent_Name = objPatient.m_strPatientName;          //患者姓名
            vo.m_strSiagnose = objPatient.m_strMzdiagnose_vchr;          //诊断
            vo.m_strPatientHomeAddress = "";                             //患者家庭住址
            vo.m_strIDcard = "";                                         //身份证号
            vo.m_strPatientTelephoneNo = objPatient.m_strHOMEPHONE_VCHR; //联系电话
            vo.m_strPatientAge = objPatient.m_strAge;                    //年龄
            vo.m_strPatrent_Sex = objPatient.m_strSex;                   //性别
            vo.m_strHeight = "";                                         //身高
            vo.m_strWeight = objPatient.m_intWeight.ToString();          //体重
            vo.m_strBirthWeight = "";                                    //出生体重
            vo.m_strLiver_Clean = "";                                    //肝功能
            vo.m_strAllergicArr = "";                                    //过敏药品
            vo.m_strPregnancy = "";                                      // 是否是妊娠
            vo.m_strTimeOfPreg = "";                                     // 妊娠时间
            vo.m_strBreastFeeding = "";                                  //是否哺乳期 
            vo.m_strDialysis = "";                                       //是否透析
            vo.m_strProxName = "";                                       // 代办人
            vo.m_strProxIDCard = "";                                     // 代办人身份证号
            // Doctor number and name come from the patient record, not from the logged-in user.
            vo.m_strJob_Number = objPatient.m_strDOCTORNO_CHR;               //医师编码
            vo.m_strDoctor_Name = objPatient.m_strDOCTOR_VCHR;               //医师姓名
            vo.m_strDoctor_Type = "";                                    //医师类型
            vo.m_strPharmChkId = "";                                     //药品审核药师编码
            vo.m_strPharmChkName = "";                                   //药品审核药师姓名
            vo.m_strPharmDelvId = "";                                    //调配、发药药师编码
            vo.m_strPharmDelvName = "";                                  //调配、发药药师姓名
            vo.m_strPharmDelvTitle = "";                                 //调配/发药药师职称
            vo.m_strTotalAmount = "";                                    //费用总额
            vo.m_strIncisionType = "";                                   //医保是否切分类型
            vo.m_strScr = "";                                            //血清肌酐值（单位μmol/L）
            vo.m_strAlt = "";                                            //ALT
            vo.m_strAst = "";                                            //血清转氨酶AST
            vo.m_strBoacterioscopy_Effect = "";                          //细菌镜检检查结果
            vo.m_strInpatientID = objPatient.m_strInHjalririaNo;          //住院流水号
            // The in-patient count field receives the admission count m_intInTimes as text.
            vo.m_strInPatientCount = objPatient.m_intInTimes.ToString();           //病案号（住院号）
            vo.m_strInDepartment = objPatient.m_strDeptName;             //患者所住科室
            vo.m_strInPatientDate = objPatient.m_dtInHjalriria.ToString("yyyy-MM-dd HH:mm:ss");
            return vo;
        }

        /// <summary>
        /// 互联网医院处方药品明细
        /// </summary>
        /// <returns></returns>
        internal List<jalmeDor.Base.ValueObject.clsHisInfoPost_VO> m_hisHisInfoPost()
        {
            // Builds one detail object per medicine order in the grid, in row order, to pair with
            // the header from m_hisUserInfoVO.
            List<jalmeDor.Base.ValueObject.clsHisInfoPost_VO> lstInfo = new List<jalmeDor.Base.ValueObject.clsHisInfoPost_VO>();
            for (int i = 0; i < m_frmInput.m_dtvOrder.Rows.Count; i++)
            {
                DataGridViewRow row = m_frmInput.m_dtvOrder.Rows[i];
                if (row.Tag == null)
                    continue;
                clsBIHOrder order = row.Tag as clsBIHOrder;
                if (!order.m_blnMedinceFlag)//不是药品不传
                {
                    continue;
                }
                // Only status -1 is excluded. Unlike the two review methods, there is no 7-day
                // date filter here.
                if (order.m_intStatus == -1) continue;
                jalmeDor.Base.ValueObject.clsHisInfoPost_VO vo = new jalmeDor.Base.ValueObject.clsHisInfoPost_VO();
                vo.m_strItemID = order.m_strCHARGEITEMID_CHR;
                vo.m_strItemname = order.m_strName;
                vo.m_strRegName = order.m_mednormalname_vchr;
                vo.m_strItemspec = order.m_strSpec;
                vo.m_strPackage = order.m_dmlPACKQTY_DEC.ToString();
                // The total quantity is the issue quantity plus one-use quantity times attach
                // times. For example, with m_dmlGet 2, m_dmlOneUse 0.5 and m_intATTACHTIMES_INT 4,
                // it is 2 + 0.5 × 4 = 4.
                vo.m_decTolQty = order.m_dmlGet + order.m_dmlOneUse * order.m_intATTACHTIMES_INT;
                vo.m_strUnit = order.m_strGetunit;
                // No price is looked up, so unit price and total price are always sent as 0.
                vo.m_decPrice = 0m;
                vo.m_decTolPrice = 0m;
                vo.m_strRowNo = order.m_intRecipenNo2.ToString();
                vo.m_blFirstUse = "";
                vo.m_strPrepForm = "";
                vo.m_strUsageID = order.m_strDosetypeName;
                vo.m_strAdminArea = "";
                vo.m_strFrequency = order.m_strExecFreqName;
                vo.m_decDosage = order.m_dmlDosageRate;
                vo.m_strDosageunit = order.m_strDosageUnit;
                vo.m_strType = order.m_strExecuteTypeName;
                vo.m_strDESC_VCHR = "";
                vo.m_strAdminGoal = "治疗";
                vo.m_strnurseName = "";
                vo.m_dteStartTime = order.m_dtStartDate.ToString("yyyy-MM-dd HH:mm:ss");
                // An unset finish date formats as "0001-01-01 00:00:00" and is then sent as an
                // empty string; any other date is sent formatted.
                vo.m_dteEndTime = (order.m_dtFinishDate.ToString("yyyy-MM-dd HH:mm:ss") == "0001-01-01 00:00:00") ? "" : order.m_dtFinishDate.ToString("yyyy-MM-dd HH:mm:ss");
                lstInfo.Add(vo);
            }
            return lstInfo;
        }
        /// <summary>
        /// 记录日志
        /// </summary>
        /// <param name="str_bui"></param>
        public void clsFileStream(string str_bui)
        {
            // Each log line is stamped with database time, followed by ":", the message and CRLF.
            clsGetCurrentTime ls_Gtime = new clsGetCurrentTime();                                                       //获取服务器时间   
            // If the log file does not exist it is created; otherwise the line is appended.
            // Windows paths ignore letter case, so both spellings refer to the same file. The
            // folder must already exist, or FileStream throws.
            if (System.IO.File.Exists("D:\\code\\clsHisInfoPost.txt") == false)
            {
                System.IO.FileStream fs_out = new System.IO.FileStream("d:\\code\\clsHisInfoPost.txt", System.IO.FileMode.Create, System.IO.FileAccess.Write);
                System.IO.StreamWriter writer = new System.IO.StreamWriter(fs_out);
                writer.Write(ls_Gtime.m_dtmDateTimeNowFromDB().ToString() + ":" + str_bui + "\r\n");
                writer.Close();
                fs_out.Close();
            }
            else
            {

                // Append mode adds to the end of the file, so earlier lines are kept.
                System.IO.FileStream fs_out = new System.IO.FileStream("d:\\code\\clsHisInfoPost.txt", System.IO.FileMode.Append, System.IO.FileAccess.Write);
                System.IO.StreamWriter writer = new System.IO.StreamWriter(fs_out);
                writer.Write(ls_Gtime.m_dtmDateTimeNowFromDB().ToString() + ":" + str_bui + "\r\n");
                writer.Close();
                fs_out.Close();
            }
        }
        /// <summary>
        /// 获取抗菌用药对应科室和医生信息
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public long m_lngGetInfectAliasInfo(out System.Data.DataTable dt)
        {
            // Returns the anti-infective alias table loaded by the data-control layer; dt stays
            // null unless the call fills it.
            long m_lngRes = 0;
            dt = null;
            clsDcl_InputOrder m_objDcl = new clsDcl_InputOrder();
            m_lngRes = m_objDcl.m_lngDclGetInfectAliasInfo(out dt);
            m_objDcl.Dispose();
            m_objDcl = null;
            return m_lngRes;
        }
        /// <summary>
        /// 医嘱修改 自备药标识点为true时修改，把备注（第一个输入框）的内容存到医嘱表的医嘱备注中
        /// </summary>
        /// <param name="p_strDeleteOrderIDArr"></param>
        /// <param name="strOrderDec">医嘱备注 第二个输入框（第一个输入框是自备药备注）</param>
        /// <returns></returns>
        internal long m_lngUpdateOrderDec(string[] p_strDeleteOrderIDArr, string strOrderDec)
        {
            // Writes strOrderDec as the remark of every order ID in the array, in one back-end
            // call.
            long lngRes = 0;

            clsDcl_InputOrder objDcl = new clsDcl_InputOrder();
            lngRes = objDcl.m_lngDclUpdateOrderDec(p_strDeleteOrderIDArr, strOrderDec);
            objDcl.Dispose();
            objDcl = null;
            return lngRes;
        }
        /// <summary>
        /// 查询当前医嘱号医嘱备注
        /// </summary>
        /// <param name="p_strOrderID"></param>
        /// <returns></returns>
        internal long m_lngGetOrderDec(string p_strOrderID, out string strOrderDec)
        {
            long lngRes = 0;
            // The remark defaults to string.Empty and is replaced by the stored remark for
            // p_strOrderID.
            strOrderDec = string.Empty;
            clsDcl_InputOrder objDcl = new clsDcl_InputOrder();
            lngRes = objDcl.m_lngDclGetOrderDec(p_strOrderID, out strOrderDec);
            objDcl.Dispose();
            objDcl = null;
            return lngRes;
        }

        /// <summary>
        /// 删除特殊药品

        /// </summary>
        /// <param name="m_strOrderID"></param>
        /// <returns></returns>
        public long m_lngDeleteSpecialMed(string[] m_strOrderID)
        {
            // Passes all given order IDs to the back end in one delete call and returns its result
            // code.
            long lngRes = 0;
            clsDcl_InputOrder objDcl = new clsDcl_InputOrder();
            lngRes = objDcl.m_lngDclDeleteSpecialMed(m_strOrderID);
            objDcl.Dispose();
            objDcl = null;
            return lngRes;
        }

        /// <summary>
        /// 检查药品权限，有不允许者返回Ｆａｌｓｅ
        /// </summary>
        /// <returns></returns>
        public bool CheckUseMedGrade()
        {
            // Stops at the first order the doctor may not prescribe and returns false. The denial
            // message has already been shown by m_lngGetUseMedGrade, so at most one message
            // appears per call.
            for (int i = 0; i < m_frmInput.m_dtvOrder.RowCount; i++)
            {

                clsBIHOrder objOrder = (clsBIHOrder)m_frmInput.m_dtvOrder.Rows[i].Tag;
                // Only status 0 orders are checked; orders with any other status pass without a
                // check.
                if (objOrder.m_intStatus == 0)
                {
                    string strOrderName = objOrder.m_strCHARGEITEMNAME_CHR.Trim();
                    // When the charge item name is blank after trimming, the dictionary name is
                    // used in the message instead.
                    if (string.IsNullOrEmpty(strOrderName))
                    {
                        strOrderName = objOrder.m_strDicName;
                    }
                    if (m_lngGetUseMedGrade(objOrder.m_strCHARGEITEMID_CHR, strOrderName) == false)
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// 药品权限检查
        /// </summary>
        /// <param name="p_strItemID"></param>
        /// <param name="p_strItemName"></param>
        /// <returns>不允许开具时返回False</returns>
        private bool m_lngGetUseMedGrade(string p_strItemID, string p_strItemName)
        {
            // The permission flag defaults to false, so anything the call leaves unset counts as a
            // denial.
            bool m_bool = false;
            string m_strRequest = string.Empty;
            string m_strResult = string.Empty;
            clsDcl_InputOrder objDcl = new clsDcl_InputOrder();
            // Checks the logged-in user's technical rank against the charge item. The call also
            // returns the grade the item needs and the grades this rank may prescribe.
            objDcl.m_lngDclGetUseMedGrade(m_frmInput.LoginInfo.m_strTechnicalRank, p_strItemID, out m_bool, out m_strRequest, out m_strResult);
            objDcl.Dispose();
            objDcl = null;
            // On denial, the message names the item, the grade it requires and the grades this
            // rank may prescribe.
            if (m_bool == false)
            {
                clsMessageBox.Show("【" + p_strItemName + "】是" + m_strRequest + "药品，您没有开具的权限。\n可以开具的权限有：" + m_strResult);
            }
            return m_bool;
        }
        /// <summary>
        /// 查询医护人员信息
        /// </summary>
        /// <param name="p_strFindCode"></param>
        /// <param name="p_arrDoctor"></param>
        /// <returns></returns>
        public long m_lngDclFindDoctor(string p_strFindCode, out clsBIHDoctor[] p_arrDoctor)
        {
            // Starts at -1 and goes through clsDcl_CommitOrder rather than clsDcl_InputOrder,
            // unlike the other lookups here.
            long m_lngRes = -1;
            p_arrDoctor = null;
            clsDcl_CommitOrder m_dcl = new clsDcl_CommitOrder();
            m_lngRes = m_dcl.m_lngDclFindDoctor(p_strFindCode, out p_arrDoctor);
            m_dcl.Dispose();
            m_dcl = null;

            return m_lngRes;
        }
        /// <summary>
        /// 逆向外部HIS医嘱
        /// </summary>
        /// <param name="p_strRegisterID"></param>
        /// <param name="p_strOrderID"></param>
        /// <param name="p_strHandlersID"></param>
        /// <param name="p_strHandlers"></param>
        /// <returns></returns>
        public long m_lngRevokeOutHisOrder(string p_strRegisterID, string p_strOrderID, string p_strHandlersID, string p_strHandlers)
        {
            // Forwards the register ID, order ID and handler to the back end and returns its
            // result code.
            long m_lngRes = 0;
            clsDcl_InputOrder m_DclInput = new clsDcl_InputOrder();
            m_lngRes = m_DclInput.m_lngRevokeOutHisOrder(p_strRegisterID, p_strOrderID, p_strHandlersID, p_strHandlers);
            m_DclInput.Dispose();
            m_DclInput = null;
            return m_lngRes;
        }
        /// <summary>
        /// 根据收费项目ID获取医保编码
        /// </summary>
        /// <param name="p_strItemID"></param>
        /// <param name="dtReuslt"></param>
        public void m_mthGetstrInsuranceIdByMedid(string p_strItemID, out DataTable dtReuslt)
        {
            // The result table comes straight from the data-control call. This wrapper does not
            // dispose the object.
            clsDcl_InputOrder objDcl = new clsDcl_InputOrder();
            objDcl.m_mthGetstrInsuranceIdByItemId(p_strItemID, out dtReuslt);
        }

        /// <summary>
        /// 提示住院社医保自助审核
        /// </summary>
        /// <param name="p_objPatient"></param>
        public void m_blnRemindZHYBZNSH(clsBIHPatientInfo p_objPatient)
        {
            // The insurance assembly is loaded by file name from the application's startup folder,
            // so the reminder works only if that file is present there.
            System.Reflection.Assembly SzybAssembly = System.Reflection.Assembly.LoadFrom(System.Windows.Forms.Application.StartupPath + "\\Ins.RENLERA.Gui.dll");
            // CreateInstance returns null when the type name is not found in the assembly; the
            // dynamic call on the next line would then throw.
            dynamic objSZYBController = SzybAssembly.CreateInstance("jalmeDor.Ins.RENLERA.Gui.Controller.clsCtl_SZYBController");
            // The dynamic call is bound at run time. It passes the patient's register ID and true,
            // and a mismatch in method name or arguments throws only when this line runs.
            objSZYBController.m_mthRemindOpdPatientInfo(p_objPatient.m_strRegisterID, true);
        }

    }

}
