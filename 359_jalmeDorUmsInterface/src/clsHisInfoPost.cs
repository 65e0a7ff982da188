/*
 * Builds and sends prescription-check requests to an external service. The static IPService reads
 * system setting 9111 once and caches it. runxxxxx and runGetPrescription pass that value, plus
 * their own input, to HisInfoPost.NHHisInfoPost. m_strConversionXML turns one
 * clsHisInfoPost_VO_User and a list of clsHisInfoPost_VO into a root element holding an optional
 * pharPres, one patient element and a prescriptions element, and m_strConversionOrderId joins the
 * order IDs of the same list. CallWithTimeout runs a two-string delegate on another thread and
 * waits for at most a given time.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Text;
using System.Security;
using System.Xml.Serialization;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Ums.Interface
{
    public class clsHisInfoPost
    {
        /// <summary>
        /// Cache for setting 9111, shared by every caller in the process. It stays empty until
        /// IPService first finds a non-blank value and is never reset, so a later change to the
        /// setting is not seen while the process runs.
        /// </summary>
        private static string _ipService = string.Empty;

        /// <summary>
        /// Returns the cached value and queries the setting only while the cache is null, empty or
        /// whitespace. A blank setting is therefore looked up again on every call.
        /// </summary>
        private static string IPService()
        {
            if (string.IsNullOrWhiteSpace(_ipService))
            {
                // Setting "9111" is looked up by hjalriria id, so the global hjalriria object must
                // be loaded before the first call here.
                _ipService = clsGlobalParameterSettingTool.s_strGetSysParameterValue("9111",
                    clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }

            return _ipService;
        }

        /// <summary>
        /// Sends InputXml, preceded by the cached setting value, through NHHisInfoPost.runxxxxx and
        /// returns that call's reply unchanged. The setting lookup runs inside the try, so its
        /// failures surface here too.
        /// </summary>
        public static string runxxxxx(string InputXml)
        {
            string strReturnXml = "";
            try
            {
                //调用接口
                strReturnXml = HisInfoPost.NHHisInfoPost.runxxxxx(IPService(), InputXml);
            }
            catch (Exception ex)
            {
                // Passes on whatever the setting lookup or the remote call threw; nothing is
                // logged or wrapped.
                throw ex;
            }

            return strReturnXml;
        }

        /// <summary>
        /// Same call path as runxxxxx, but for a single ID, and any reply is discarded. Failures
        /// reach the caller only as exceptions.
        /// </summary>
        public static void runGetPrescription(string p_strMedId)
        {
            try
            {
                HisInfoPost.NHHisInfoPost.runGetPrescription(IPService(), p_strMedId);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Builds the request XML by plain string concatenation. Patient fields from departID
        /// through presNo go in without SecurityElement.Escape; those from name onward are escaped,
        /// which turns &lt;, &gt;, &amp;, " and ' into entities, and a null value then adds
        /// nothing. A null VO or a null list throws NullReferenceException. Numeric values are
        /// appended through ToString, so they follow the current culture's number format.
        /// </summary>
        public string m_strConversionXML(clsHisInfoPost_VO_User m_hipUsersVO, List<clsHisInfoPost_VO> m_listHisInfoPost_VO)
        {
            StringBuilder sbRoot = new StringBuilder();
            sbRoot.Append("<root>");

            #region Patient

            StringBuilder sbPatient = new StringBuilder();
            sbPatient.Append("<patient>");

            // pharPres is written straight into sbRoot, not into the patient element, so it lands
            // before <patient> inside <root>. When it is null or empty the element is left out.
            if (!string.IsNullOrEmpty(m_hipUsersVO.PharPres))
            {
                sbRoot.Append("<pharPres>").Append(m_hipUsersVO.PharPres).Append("</pharPres>");
            }

            // Hjalriria code and name come from the global hjalriria object, not from the VO.
            sbPatient.Append("<hjalririaCode>").Append(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR).Append("</hjalririaCode>");
            sbPatient.Append("<hjalririaName>").Append(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR).Append("</hjalririaName>");

            //部门编码
            sbPatient.Append("<departID>").Append(m_hipUsersVO.m_strDepartment_Code).Append("</departID>");

            //部门名称
            sbPatient.Append("<department>").Append(m_hipUsersVO.m_strDepartment_Name).Append("</department>");

            //床号
            sbPatient.Append("<bedNo>").Append(m_hipUsersVO.m_strBed_NO).Append("</bedNo>");

            //处方类型
            sbPatient.Append("<presType>").Append(m_hipUsersVO.m_strPresType).Append("</presType>");

            //处方来源
            sbPatient.Append("<presSource>").Append(m_hipUsersVO.m_strPresSource).Append("</presSource>");

            //处方日期时间
            sbPatient.Append("<presDatetime>").Append(m_hipUsersVO.m_dtPrescriptionDate).Append("</presDatetime>");

            //住院日期
            sbPatient.Append("<inDate>").Append(m_hipUsersVO.m_strInPatientDate).Append("</inDate>");

            //住院号
            sbPatient.Append("<orderNo>").Append(m_hipUsersVO.m_strInpatientID).Append("</orderNo>");

            //入院科室
            sbPatient.Append("<inDepartment>").Append(m_hipUsersVO.m_strInDepartment).Append("</inDepartment>");

            //第几次入院
            sbPatient.Append("<entryTime>").Append(m_hipUsersVO.m_strInPatientCount).Append("</entryTime>");

            //付费类型
            sbPatient.Append("<payType>").Append(m_hipUsersVO.m_strPayflag).Append("</payType>");

            //门诊号/住院号/体检号/档案号（系统唯一，处方唯一）
            sbPatient.Append("<patientNo>").Append(m_hipUsersVO.m_strPatientID).Append("</patientNo>");

            //处方号
            sbPatient.Append("<presNo>").Append(m_hipUsersVO.m_strOutpatRecipeID).Append("</presNo>");

            //患者姓名
            sbPatient.Append("<name>").Append(SecurityElement.Escape(m_hipUsersVO.m_strPatrent_Name)).Append("</name>");

            //诊断
            sbPatient.Append("<diagnose>").Append(SecurityElement.Escape(m_hipUsersVO.m_strSiagnose)).Append("</diagnose>");

            //地址
            sbPatient.Append("<address>").Append(SecurityElement.Escape(m_hipUsersVO.m_strPatientHomeAddress)).Append("</address>");

            //身份证号
            sbPatient.Append("<IDCard>").Append(SecurityElement.Escape(m_hipUsersVO.m_strIDcard)).Append("</IDCard>");

            //电话号
            sbPatient.Append("<phoneNo>").Append(SecurityElement.Escape(m_hipUsersVO.m_strPatientTelephoneNo)).Append("</phoneNo>");

            //年龄
            sbPatient.Append("<age>").Append(SecurityElement.Escape(m_hipUsersVO.m_strPatientAge)).Append("</age>");

            //性别
            sbPatient.Append("<sex>").Append(SecurityElement.Escape(m_hipUsersVO.m_strPatrent_Sex)).Append("</sex>");

            //身高
            sbPatient.Append("<height>").Append(SecurityElement.Escape(m_hipUsersVO.m_strHeight)).Append("</height>");

            //体重
            sbPatient.Append("<weight>").Append(SecurityElement.Escape(m_hipUsersVO.m_strWeight)).Append("</weight>");
            //出生体重
            sbPatient.Append("<birthWeight>").Append(SecurityElement.Escape(m_hipUsersVO.m_strBirthWeight)).Append("</birthWeight>");

            //肌酐清除率
            sbPatient.Append("<ccr>").Append(SecurityElement.Escape(m_hipUsersVO.m_strLiver_Clean)).Append("</ccr>");

            //过敏列表
            sbPatient.Append("<allergyList>").Append(SecurityElement.Escape(m_hipUsersVO.m_strAllergicArr)).Append("</allergyList>");

            //是否妊娠
            sbPatient.Append("<pregnancy>").Append(SecurityElement.Escape(m_hipUsersVO.m_strPregnancy)).Append("</pregnancy>");

            //哺乳期
            sbPatient.Append("<timeOfPreg>").Append(SecurityElement.Escape(m_hipUsersVO.m_strTimeOfPreg)).Append("</timeOfPreg>");

            //哺乳标记
            sbPatient.Append("<breastFeeding>").Append(SecurityElement.Escape(m_hipUsersVO.m_strBreastFeeding)).Append("</breastFeeding>");

            //连接透析
            sbPatient.Append("<dialysis>").Append(SecurityElement.Escape(m_hipUsersVO.m_strDialysis)).Append("</dialysis>");

            //代理人姓名
            sbPatient.Append("<proxName>").Append(SecurityElement.Escape(m_hipUsersVO.m_strProxName)).Append("</proxName>");

            //代理人身份证
            sbPatient.Append("<proxIDCard>").Append(SecurityElement.Escape(m_hipUsersVO.m_strProxIDCard)).Append("</proxIDCard>");

            //医生工号
            sbPatient.Append("<docID>").Append(SecurityElement.Escape(m_hipUsersVO.m_strJob_Number)).Append("</docID>");

            //医生姓名
            sbPatient.Append("<docName>").Append(SecurityElement.Escape(m_hipUsersVO.m_strDoctor_Name)).Append("</docName>");

            //医生职称
            sbPatient.Append("<docTitle>").Append(SecurityElement.Escape(m_hipUsersVO.m_strDoctor_Type)).Append("</docTitle>");

            //药师审核员ID
            sbPatient.Append("<pharmChkId>").Append(SecurityElement.Escape(m_hipUsersVO.m_strPharmChkId)).Append("</pharmChkId>");
            //药师发药员ID
            sbPatient.Append("<pharmDelvId>").Append(SecurityElement.Escape(m_hipUsersVO.m_strPharmDelvId)).Append("</pharmDelvId>");
            //药师审核员姓名
            sbPatient.Append("<pharmChkName>").Append(SecurityElement.Escape(m_hipUsersVO.m_strPharmChkName)).Append("</pharmChkName>");
            //药师发药员姓名
            sbPatient.Append("<pharmDelvName>").Append(SecurityElement.Escape(m_hipUsersVO.m_strPharmDelvName)).Append("</pharmDelvName>");
            //药师发药员职称
            sbPatient.Append("<pharmDelvTitle>").Append(SecurityElement.Escape(m_hipUsersVO.m_strPharmDelvTitle)).Append("</pharmDelvTitle>");
            //处方总金额
            sbPatient.Append("<totalAmount>").Append(SecurityElement.Escape(m_hipUsersVO.m_strTotalAmount)).Append("</totalAmount>");
            //切口类型
            sbPatient.Append("<incisionType>").Append(SecurityElement.Escape(m_hipUsersVO.m_strIncisionType)).Append("</incisionType>");
            //肌酐
            sbPatient.Append("<scr>").Append(SecurityElement.Escape(m_hipUsersVO.m_strScr)).Append("</scr>");
            //谷丙转氨酶
            sbPatient.Append("<alt>").Append(SecurityElement.Escape(m_hipUsersVO.m_strAlt)).Append("</alt>");
            //谷草转氨酶
            sbPatient.Append("<ast>").Append(SecurityElement.Escape(m_hipUsersVO.m_strAst)).Append("</ast>");
            //体表面积
            sbPatient.Append("<bsa>bsa</bsa>");
            //药敏
            sbPatient.Append("<drugSensivity>").Append(SecurityElement.Escape(m_hipUsersVO.m_strBoacterioscopy_Effect)).Append("</drugSensivity>");

            // Closes the patient element; sbPatient is attached to sbRoot only at the end, after
            // any pharPres.
            sbPatient.Append("</patient>");

            #endregion

            #region prescriptions

            // Prescription rows are gathered in their own builder and attached after the patient,
            // which keeps the child order pharPres, patient, prescriptions.
            StringBuilder sbxxxx = new StringBuilder();
            sbxxxx.Append("<prescriptions>");
            // One prescription element per list item, in list order; an empty list still yields an
            // empty prescriptions element. In this loop only drugName, regName and specification
            // are escaped, and checkFlag is written here but not by clsPrescriptionXmlGenerator.
            // adminDose joins dose and unit with no separator, so 0.5 and "g" give 0.5g.
            for (int i = 0; i < m_listHisInfoPost_VO.Count; i++)
            {
                sbxxxx.Append("<prescription>");
                //药品ID
                sbxxxx.Append("<drug>").Append(m_listHisInfoPost_VO[i].m_strItemID).Append("</drug>");
                //医嘱id
                sbxxxx.Append("<id>").Append(m_listHisInfoPost_VO[i].m_strOrderID).Append("</id>");
                //药品名称
                sbxxxx.Append("<drugName>").Append(SecurityElement.Escape(m_listHisInfoPost_VO[i].m_strItemname)).Append("</drugName>");
                //药品商品名
                sbxxxx.Append("<regName>").Append(SecurityElement.Escape(m_listHisInfoPost_VO[i].m_strRegName)).Append("</regName>");
                //药品规格名称
                sbxxxx.Append("<specification>").Append(SecurityElement.Escape(m_listHisInfoPost_VO[i].m_strItemspec)).Append("</specification>");
                //药品规格数字单位
                sbxxxx.Append("<package>").Append(m_listHisInfoPost_VO[i].m_strPackage).Append("</package>");
                //数量
                sbxxxx.Append("<quantity>").Append(m_listHisInfoPost_VO[i].m_decTolQty).Append("</quantity>");
                //包装单位
                sbxxxx.Append("<packUnit>").Append(m_listHisInfoPost_VO[i].m_strUnit).Append("</packUnit>");
                //药品价格
                sbxxxx.Append("<unitPrice>").Append(m_listHisInfoPost_VO[i].m_decPrice).Append("</unitPrice>");
                //总费用金额
                sbxxxx.Append("<amount>").Append(m_listHisInfoPost_VO[i].m_decTolPrice).Append("</amount>");
                //分组标记 药嘱分组标记同组则为组药嘱
                sbxxxx.Append("<groupNo>").Append(m_listHisInfoPost_VO[i].m_strRowNo).Append("</groupNo>");
                //是否首日
                sbxxxx.Append("<firstUse>").Append(m_listHisInfoPost_VO[i].m_blFirstUse).Append("</firstUse>");
                //剂型
                sbxxxx.Append("<prepForm>").Append(m_listHisInfoPost_VO[i].m_strPrepForm).Append("</prepForm>");
                //给药途径
                sbxxxx.Append("<adminRoute>").Append(m_listHisInfoPost_VO[i].m_strUsageID).Append("</adminRoute>");
                //用药部位
                sbxxxx.Append("<adminArea>").Append(m_listHisInfoPost_VO[i].m_strAdminArea).Append("</adminArea>");
                //用药频次
                sbxxxx.Append("<adminFrequency>").Append(m_listHisInfoPost_VO[i].m_strFrequency).Append("</adminFrequency>");
                //单次量
                sbxxxx.Append("<adminDose>").Append((m_listHisInfoPost_VO[i].m_decDosage) + (m_listHisInfoPost_VO[i].m_strDosageunit)).Append("</adminDose>");
                //给药方法
                sbxxxx.Append("<adminMethod>").Append(m_listHisInfoPost_VO[i].m_strDESC_VCHR).Append("</adminMethod>");
                //药品类型
                sbxxxx.Append("<type>").Append(m_listHisInfoPost_VO[i].m_strType).Append("</type>");
                //用药目的
                sbxxxx.Append("<adminGoal>").Append(m_listHisInfoPost_VO[i].m_strAdminGoal).Append("</adminGoal>");
                //医生ID
                sbxxxx.Append("<docID>").Append(m_listHisInfoPost_VO[i].m_strDocID).Append("</docID>");
                //医生姓名
                sbxxxx.Append("<docName>").Append(m_listHisInfoPost_VO[i].m_strDocName).Append("</docName>");
                //医生职称
                sbxxxx.Append("<docTitle>").Append(m_listHisInfoPost_VO[i].m_strDocTitle).Append("</docTitle>");
                //开方医生科室编码
                sbxxxx.Append("<departID>").Append(m_listHisInfoPost_VO[i].m_strDeptID).Append("</departID>");
                //开方医生科室名称
                sbxxxx.Append("<department>").Append(m_listHisInfoPost_VO[i].m_strDeptName).Append("</department>");
                //护士名称
                sbxxxx.Append("<nurseName>").Append(m_listHisInfoPost_VO[i].m_strnurseName).Append("</nurseName>");
                //开始时间
                sbxxxx.Append("<startTime>").Append(m_listHisInfoPost_VO[i].m_dteStartTime).Append("</startTime>");
                //结束时间
                sbxxxx.Append("<endTime>").Append(m_listHisInfoPost_VO[i].m_dteEndTime).Append("</endTime>");
                //疗程天数
                sbxxxx.Append("<continueDays>").Append(m_listHisInfoPost_VO[i].m_decDays.ToString()).Append("</continueDays>");
                //是否需要配药
                sbxxxx.Append("<checkFlag>").Append(m_listHisInfoPost_VO[i].m_strIsPut).Append("</checkFlag>");

                sbxxxx.Append("</prescription>");
            }

            sbxxxx.Append("</prescriptions>");

            #endregion
            // Example with pharPres "1" and an empty list:
            // <root><pharPres>1</pharPres><patient>…</patient><prescriptions></prescriptions></root>.
            sbRoot.Append(sbPatient);
            sbRoot.Append(sbxxxx);
            sbRoot.Append("</root>");

            return sbRoot.ToString();
        }

        /// <summary>
        /// Appends each item's m_strOrderID followed by a pipe, so a non-empty result always ends
        /// in "|". Orders A and B give "A|B|", an empty list gives the empty string, and a null ID
        /// adds only the pipe.
        /// </summary>
        public string m_strConversionOrderId(List<clsHisInfoPost_VO> m_listHisInfoPost_VO)
        {
            string OrderIds = string.Empty;

            for (int i = 0; i < m_listHisInfoPost_VO.Count; i++)
            {
                OrderIds += m_listHisInfoPost_VO[i].m_strOrderID + "|";
            }

            return OrderIds;
        }

        #region 同步超时调用函数方法

        /// <summary>
        /// Starts action through the delegate's BeginInvoke with args[0] and args[1] converted by
        /// ToString, then blocks the caller for up to timeoutMilliseconds. args needs at least two
        /// non-null items; otherwise IndexOutOfRangeException or NullReferenceException is thrown
        /// before anything starts. Extra items are ignored.
        /// </summary>
        public static string CallWithTimeout(FuncHandle action, int timeoutMilliseconds, params object[] args)
        {
            try
            {
                IAsyncResult asyncResult = action.BeginInvoke(args[0].ToString(), args[1].ToString(), null, null);

                // WaitOne returns true as soon as the call finishes within the limit. A timeout of
                // -1 (Timeout.Infinite) waits with no limit.
                if (asyncResult.AsyncWaitHandle.WaitOne(timeoutMilliseconds))
                {
                    // EndInvoke returns the delegate's result and rethrows any exception the
                    // delegate raised; the catch below passes it on unchanged.
                    return action.EndInvoke(asyncResult);
                }
                else
                {
                    // On timeout the running call is not cancelled and keeps going in the
                    // background. The caller can tell this case apart only by the literal string
                    // "timeout".
                    return "timeout";
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Two string arguments and a string result, the shape that CallWithTimeout passes and
        /// returns.
        /// </summary>
        public delegate string FuncHandle(string t1, string t2);

        #endregion
    }
}
