/*
 * Wraps one native entry point, dtywzxUI in .\3rd\dtywzxUI.dll, which takes an integer operation
 * code, a reserved integer and a text parameter, and exposes one static method per operation.
 * Every call goes through m_mthUseDtHlyyDLL, which turns any exception into -1 and shows a
 * MessageBox only when it is given a message. Outpatient (_MZ) and inpatient (_ZY) analysis each
 * build an XML document from a clsIncompatibility_VO_Sellanor and pass it to the DLL either to
 * analyse only or to save the results. The builders also send that XML once under code 4109 before
 * returning it. m_blnOpen sends code 0, m_mthClose sends code 1, and m_mthRefresh sends file
 * update, doctor number and an empty drug-detail call in that order. The class has no fields apart
 * from the DLL path constant.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using jalmeDor.Base.ValueObject;
using jalmeDor.Base.Global.Info;

namespace jalmeDor.Ums.Interface
{
    /// <summary>
    /// 配药与用药安全独立于HIS系统运行。获取处方信息，处理后再进行报警。可供各种HIS系统调用
    /// </summary>
    public class clsUseMedSafe_Sellanor
    {
        /// <summary>
        /// 调用DLL的路径
        /// </summary>
        private const string DllPath = @".\3rd\dtywzxUI.dll";
        /// <summary>
        /// 合理用药DLL
        /// </summary>
        /// <param name="OperationType">操作类型代码</param>
        /// <param name="Zero">保留参数</param>
        /// <param name="strParameter">用药数据相关信息</param>
        /// <returns>返回内容 1：成功； 0：失败； -1：其他问题</returns>
        [DllImport(DllPath, EntryPoint = "dtywzxUI")]
        static extern int dtywzxUI(Int32 OperationType, Int32 Zero, string strParameter);

        /// <summary>
        /// 调用合理用药DLL
        /// </summary>
        /// <param name="p_intOpType">合理用药操作类型</param>
        /// <param name="p_intZero">保留参数</param>
        /// <param name="p_strParameter">参数</param>
        /// <param name="p_strExceptionShowMsg">操作异常后弹出提示信息。如果为空，则不弹出信息框</param>
        /// <returns></returns>
        static int m_mthUseDtHlyyDLL(int p_intOpType, int p_intZero, string p_strParameter, string p_strExceptionShowMsg)
        {
            // -1 is the default so that a thrown exception reports the same value as the DLL's own
            // "other problem" code. Callers therefore cannot tell a load failure from a failure
            // the DLL reported itself.
            int intRe = -1;
            try
            {
                // The runtime loads the DLL lazily on the first call through this import, so a
                // missing or unloadable dtywzxUI.dll raises an exception here rather than at
                // startup. The string goes through the default C# marshalling, which is ANSI, so
                // Chinese text is converted using the system code page.
                intRe = dtywzxUI(p_intOpType, p_intZero, p_strParameter);
            }
            catch (Exception ex)
            {
                // Any exception maps to -1, not only load or entry-point failures.
                intRe = -1;
                // Only m_blnOpen passes a message. Every other caller in this class passes
                // string.Empty, so its failures are silent and show up only in the return value.
                if (!string.IsNullOrEmpty(p_strExceptionShowMsg))
                {
                    // The caller's message comes first, then a line break, then the exception
                    // text, in an OK-only box with the information icon.
                    MessageBox.Show(p_strExceptionShowMsg + "\r\n" + ex.Message, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            // This is the raw DLL result when the call returns normally: 1 for success, 0 for
            // failure, -1 for other problems.
            return intRe;
        }

        /// <summary>
        /// 初始化状态
        /// </summary>
        /// <returns></returns>
        public static bool m_blnOpen()
        {
            //0.  ....初始化
            return m_mthUseDtHlyyDLL(0, 0, "", "打开合理用药分析器失败，合理用药功能将失效！") == 1;
        }

        /// <summary>
        /// 用药安全-设置登录医生号
        /// </summary>
        /// <param name="p_strEmpNo">登录医生号，为空则不执行</param>
        static void m_mthSetEmpNo(string p_strEmpNo)
        {
            // With a null or empty number, no 0x300 call is made at all. m_mthRefresh still goes
            // on to its remaining steps.
            if (string.IsNullOrEmpty(p_strEmpNo))
                return;
            //768.  登录医师工号        ...登录医师信息
            m_mthUseDtHlyyDLL(0x300, 0, p_strEmpNo, string.Empty);
        }
        /// <summary>
        /// 更改文件信息(规则信息)
        /// </summary>
        /// <param name="p_strEmpNo"></param>
        public static void m_mthRefresh(string p_strEmpNo)
        {
            //文件更新
            m_mthUseDtHlyyDLL(3, 0, "", string.Empty);
            //登录医师信息
            m_mthSetEmpNo(p_strEmpNo);
            //XML文档更新.登录医师不一样，DMList.xml需要更新
            m_mthClean_DMMed();
        }


        /// <summary>
        /// 警示西药信息
        /// </summary>
        /// <param name="p_strItemId">通用药品ID</param>
        /// <param name="p_strItemName">程序传过来的通用药品名称</param>
        public static void m_mthShowMajorMessage(string p_strItemId, string p_strItemName)
        {
            // Without a drug ID nothing is sent; a name on its own does not trigger the warning
            // call.
            if (string.IsNullOrEmpty(p_strItemId))
                return;

            // Null and empty names both produce an empty general_name element.
            if (p_strItemName == null)
                p_strItemName = string.Empty;

            // The ID and name are concatenated without any escaping, so callers must pass text
            // free of XML markup characters. The type element is fixed at 0.
            string strParameter = "<safe>" +
                                  "<general_name>" + p_strItemName + "</general_name>" +
                                  "<license_number>" + p_strItemId + "</license_number>" +
                                  "<type>0</type>" +
                                  "</safe>";
            //12.  西药警示     ...该通用药品的警示信息
            m_mthUseDtHlyyDLL(12, 0, strParameter, string.Empty);
        }


        /// <summary>
        /// 重新警示西药信息
        /// </summary>
        /// <param name="p_strItemId">通用药品ID</param>
        /// <param name="p_strItemName">程序传过来的通用药品名称</param>
        public static void m_mthReShowMajorMessage(string p_strItemId, string p_strItemName)
        {
            // Same guard as m_mthShowMajorMessage: an empty ID means no call.
            if (string.IsNullOrEmpty(p_strItemId))
                return;

            // Null and empty names both produce an empty general_name element.
            if (p_strItemName == null)
                p_strItemName = string.Empty;

            // The payload is identical to m_mthShowMajorMessage. The only difference is the
            // operation code, 0x1000 + 12 (4108) here against 12 there.
            string strParameter = "<safe>" +
                                  "<general_name>" + p_strItemName + "</general_name>" +
                                  "<license_number>" + p_strItemId + "</license_number>" +
                                  "<type>0</type>" +
                                  "</safe>";
            //4108. 强制显示西药警示     ...该通用药品的警示信息
            m_mthUseDtHlyyDLL(0x1000 + 12, 0, strParameter, string.Empty);
        }

        #region >>  ========================  门诊

        /// <summary>
        /// 药品配伍禁忌(用药安全)分析-仅分析，不保存分析结果
        /// </summary>
        /// <param name="p_objVO"></param>
        /// <returns></returns>
        public static int m_intAnalysis_NotSaveResult_MZ(clsIncompatibility_VO_Sellanor p_objVO)
        {
            // -1 is returned without contacting the DLL when the VO is null.
            int intRe = -1;
            if (p_objVO == null)
                return intRe;
            // Building the XML already sends it to the DLL once under code 4109. A successful
            // analysis therefore makes two native calls, that one and then code 4.
            string strParameter = m_strMakeXMLParameter_MZ(p_objVO);
            // The builder returns null when the VO has no prescriptions; that case also returns -1
            // without calling code 4.
            if (string.IsNullOrEmpty(strParameter))
                return intRe;
            //分析一级预警
            //4. 配伍禁忌... 配伍禁忌信息返回...Y 工号|1批次号|  门诊，批次号填0 ，非门诊批次号: 4位年+12位门诊号+3位住院次数   
            intRe = m_mthUseDtHlyyDLL(0x0004, 0, strParameter, string.Empty);
            // This is the raw DLL result from code 4, or -1 if the call threw.
            return intRe;
        }
        /// <summary>
        /// 药品配伍禁忌(用药安全)分析-保存分析结果
        /// </summary>
        /// <param name="p_objVO"></param>
        /// <returns></returns>
        public static int m_intAnalysis_SaveResult_MZ(clsIncompatibility_VO_Sellanor p_objVO)
        {
            // Same guards as the analyse-only variant; the only difference is the operation code.
            int intRe = -1;
            if (p_objVO == null)
                return intRe;
            // As with analysis, the builder sends its 4109 call first, and the save call with
            // 0x000d (13) follows.
            string strParameter = m_strMakeXMLParameter_MZ(p_objVO);
            if (string.IsNullOrEmpty(strParameter))
                return intRe;
            //保存一级预警
            //13. 配伍禁忌... 配伍禁忌信息返回...
            intRe = m_mthUseDtHlyyDLL(0x000d, 0, strParameter, string.Empty);
            // This is the raw DLL result from code 13, or -1 if the call threw.
            return intRe;
        }
        /// <summary>
        /// 制作XML格式的参数字符串。（门诊）
        /// </summary>
        /// <param name="p_objIncompatibility"></param>
        /// <returns></returns>
        private static string m_strMakeXMLParameter_MZ(clsIncompatibility_VO_Sellanor p_objIncompatibility)
        {
            // A VO with an empty prescription list yields null, which both callers treat as
            // nothing to send. The prescription, allergy and ICD10 lists must all be non-null,
            // because their Count is read without a null check.
            if (p_objIncompatibility == null || p_objIncompatibility.m_lstPrescriptionInfo.Count == 0)
                return null;

            // 2000 is only the initial capacity; the builder grows as needed for long prescription
            // lists.
            StringBuilder strBld = new StringBuilder(2000);
            strBld.Append("<safe>");
            strBld.Append(Environment.NewLine);
            // The job number and prescription date are attributes of a self-closing element. The
            // date is written to the second on a 24-hour clock, for example 2000-01-02 13:05:09.
            strBld.Append("<doctor_information job_number='");
            strBld.Append(p_objIncompatibility.m_strJob_Number);
            strBld.Append("' date='");
            strBld.Append(p_objIncompatibility.m_dtPrescriptionDate.ToString("yyyy-MM-dd HH:mm:ss"));
            strBld.Append("'/>");
            strBld.Append(Environment.NewLine);
            strBld.Append("<doctor_name>");
            strBld.Append(p_objIncompatibility.m_strDoctor_Name);
            strBld.Append("</doctor_name>");
            strBld.Append(Environment.NewLine);
            strBld.Append("<doctor_type>");
            strBld.Append(p_objIncompatibility.m_strDoctor_Type);
            strBld.Append("</doctor_type>");
            strBld.Append(Environment.NewLine);
            strBld.Append("<department_code>");
            strBld.Append(p_objIncompatibility.m_strDepartment_Code);
            strBld.Append("</department_code>");
            strBld.Append(Environment.NewLine);
            strBld.Append("<department_name>");
            strBld.Append(p_objIncompatibility.m_strDepartment_Name);
            strBld.Append("</department_name>");
            strBld.Append(Environment.NewLine);
            // Case, inpatient and bed fields are written whether or not they are filled in; null
            // strings append nothing, giving empty elements.
            strBld.Append("<case_id>");
            strBld.Append(p_objIncompatibility.m_strCase_ID);
            strBld.Append("</case_id>");
            strBld.Append(Environment.NewLine);
            strBld.Append("<inhos_code>");
            strBld.Append(p_objIncompatibility.m_strInHos_Code);
            strBld.Append("</inhos_code>");
            strBld.Append(Environment.NewLine);
            strBld.Append("<bed_no>");
            strBld.Append(p_objIncompatibility.m_strBed_NO);
            strBld.Append("</bed_no>");
            strBld.Append(Environment.NewLine);
            // patient_information opens here with weight, height and birth date (date part only)
            // as attributes. It stays open until after the diagnoses, so the allergy and diagnosis
            // blocks nest inside it.
            strBld.Append("<patient_information weight='");
            strBld.Append(p_objIncompatibility.m_strWeight);
            strBld.Append("' height='");
            strBld.Append(p_objIncompatibility.m_strHeight);
            strBld.Append("' birth='");
            strBld.Append(p_objIncompatibility.m_dtBirthDate.ToString("yyyy-MM-dd"));
            strBld.Append("'>");
            strBld.Append(Environment.NewLine);
            strBld.Append("<patient_name>");
            strBld.Append(p_objIncompatibility.m_strPatrent_Name);
            strBld.Append("</patient_name>");
            strBld.Append(Environment.NewLine);
            strBld.Append("<patient_sex>");
            strBld.Append(p_objIncompatibility.m_strPatrent_Sex);
            strBld.Append("</patient_sex>");
            strBld.Append(Environment.NewLine);
            strBld.Append("<physiological_statms>");
            strBld.Append(p_objIncompatibility.m_strPhysiological_Statms);
            strBld.Append("</physiological_statms>");
            strBld.Append(Environment.NewLine);
            strBld.Append("<boacterioscopy_effect>");
            strBld.Append(p_objIncompatibility.m_strBoacterioscopy_Effect);
            strBld.Append("</boacterioscopy_effect>");
            strBld.Append(Environment.NewLine);
            strBld.Append("<bloodpressure>");
            strBld.Append(p_objIncompatibility.m_strBloodpressure);
            strBld.Append("</bloodpressure>");
            strBld.Append(Environment.NewLine);
            strBld.Append("<liver_clean>");
            strBld.Append(p_objIncompatibility.m_strLiver_Clean);
            strBld.Append("</liver_clean>");

            strBld.Append(Environment.NewLine);
            strBld.Append("<allergic_history>");
            strBld.Append(Environment.NewLine);
            // The allergy block always holds exactly ten case elements, whatever the list size.
            var iCount = 0;//约定病人过敏史字段，最多10个
            // The loop walks the whole list but writes only the first ten entries. For example, 12
            // allergies give entries 0 to 9, and entries 10 and 11 are dropped.
            for (int i = 0; i < p_objIncompatibility.m_lstAllergicArr.Count; i++)
            {
                if (iCount < 10)
                {
                    strBld.Append("<case><case_code>").Append(p_objIncompatibility.m_lstAllergicArr[i].m_strAllergicCode)
                        .Append("</case_code><case_name>").Append(p_objIncompatibility.m_lstAllergicArr[i].m_strAllergicName)
                        .Append("</case_name></case>").Append(Environment.NewLine);
                    iCount++;
                }
            }
            // Pads the rest of the ten slots with empty case elements. For example, 3 allergies
            // give 3 filled and 7 empty cases.
            for (int i = iCount; i < 10; i++)
            {
                strBld.Append("<case><case_code>").Append("")
                   .Append("</case_code><case_name>").Append("")
                   .Append("</case_name></case>").Append(Environment.NewLine);
            }
            strBld.Append("</allergic_history>");
            strBld.Append(Environment.NewLine);

            strBld.Append("<diagnoses>");
            strBld.Append(Environment.NewLine);
            // Outpatient diagnoses are six untyped diagnose elements. The first three slots hold
            // type "0" codes and the last three hold type "1" codes, so only position tells them
            // apart.
            var i0 = 0;
            for (int i = 0; i < p_objIncompatibility.m_lstICD10Arr.Count; i++)
            {
                // Up to three type "0" codes are taken in list order. Entries whose m_strType is
                // neither "0" nor "1" are never written. For example, types [0,1,0,0,0] fill slots
                // 1 to 3 with entries 0, 2 and 3; entry 4 is skipped.
                if (p_objIncompatibility.m_lstICD10Arr[i].m_strType == "0" && i0 < 3)
                {
                    strBld.Append("<diagnose>").Append(p_objIncompatibility.m_lstICD10Arr[i].m_strIcd10Code).Append("</diagnose>").Append(Environment.NewLine);
                    i0++;
                }
            }
            // Missing type "0" codes are padded so the type "1" group always starts at the fourth
            // diagnose element.
            for (int i = i0; i < 3; i++)
            {
                strBld.Append("<diagnose>").Append(string.Empty).Append("</diagnose>").Append(Environment.NewLine);
            }
            // A second pass over the same list collects up to three type "1" codes. With
            // [0,1,0,0,0], entry 1 fills slot 4.
            var i1 = 0;
            for (int i = 0; i < p_objIncompatibility.m_lstICD10Arr.Count; i++)
            {
                if (p_objIncompatibility.m_lstICD10Arr[i].m_strType == "1" && i1 < 3)
                {
                    strBld.Append("<diagnose>").Append(p_objIncompatibility.m_lstICD10Arr[i].m_strIcd10Code).Append("</diagnose>").Append(Environment.NewLine);
                    i1++;
                }
            }
            // This pads slots 5 and 6 in that example, keeping the total at six.
            for (int i = i1; i < 3; i++)
            {
                strBld.Append("<diagnose>").Append(string.Empty).Append("</diagnose>").Append(Environment.NewLine);
            }
            strBld.Append("</diagnoses>");
            strBld.Append(Environment.NewLine);
            // Closing patient_information here keeps allergic_history and diagnoses as its
            // children, ahead of the prescriptions block.
            strBld.Append("</patient_information>");
            strBld.Append(Environment.NewLine);
            strBld.Append("<prescriptions>");
            strBld.Append(Environment.NewLine);
            // Each list entry becomes its own prescription element with exactly one medicine
            // child. Grouping between entries is expressed only through group_number.
            for (int i = 0; i < p_objIncompatibility.m_lstPrescriptionInfo.Count; i++)
            {
                strBld.Append("<prescription  id='");
                strBld.Append(p_objIncompatibility.m_lstPrescriptionInfo[i].m_strPrescriptionID);
                strBld.Append("' type='");
                strBld.Append(p_objIncompatibility.m_lstPrescriptionInfo[i].m_strType);
                strBld.Append("' current='");
                // The current flag is written as "1" or "0", not as true/false.
                strBld.Append(p_objIncompatibility.m_lstPrescriptionInfo[i].m_blnIsCurrent ? "1" : "0");
                strBld.Append("'>");
                strBld.Append(Environment.NewLine);
                // Every medicine carries the same fixed suspension='false' judge='true'
                // attributes.
                strBld.Append("<medicine suspension='false' judge='true'>");
                strBld.Append(Environment.NewLine);
                strBld.Append("<group_number>");
                var grp = p_objIncompatibility.m_lstPrescriptionInfo[i].m_strGroup_Number;
                // Null and exactly "0" both become empty. The check runs before Trim, so " 0" is
                // not caught and is written as "0".
                if (grp == null || grp == "0") grp = string.Empty;
                strBld.Append(grp.Trim());
                strBld.Append("</group_number>");
                strBld.Append(Environment.NewLine);
                strBld.Append("<general_name>");
                // m_strGeneral_Name must be non-null because Replace is called on it directly.
                // Angle brackets become parentheses, and ◎ and & are removed. For example,
                // "A<B>&◎" is written as "A(B)".
                var strpsc_med = p_objIncompatibility.m_lstPrescriptionInfo[i].m_strGeneral_Name;
                //药剂名不能出现<和>符号
                strpsc_med = strpsc_med.Replace("<", "(").Replace(">", ")").Replace("◎", "").Replace("&", "");
                strBld.Append(strpsc_med);
                strBld.Append("</general_name>");
                strBld.Append(Environment.NewLine);
                strBld.Append("<license_number>");
                // The license number goes into the XML as-is, without the character replacement
                // applied to the names.
                strBld.Append(p_objIncompatibility.m_lstPrescriptionInfo[i].m_strLicense_Number);
                strBld.Append("</license_number>");
                strBld.Append(Environment.NewLine);
                strBld.Append("<medicine_name>");
                // The medicine name gets the same null precondition and the same character
                // replacement as the general name.
                var strpsc_name = p_objIncompatibility.m_lstPrescriptionInfo[i].m_strMedicine_Name;
                //药剂名不能出现<和>符号
                strpsc_name = strpsc_name.Replace("<", "(").Replace(">", ")").Replace("◎", "").Replace("&", "");
                strBld.Append(strpsc_name);
                strBld.Append("</medicine_name>");
                strBld.Append(Environment.NewLine);
                // The dose coefficient attribute is fixed at 1 for every medicine.
                strBld.Append("<single_dose coef='1'>");
                strBld.Append(p_objIncompatibility.m_lstPrescriptionInfo[i].m_strSingle_Dose);
                strBld.Append("</single_dose>");
                strBld.Append(Environment.NewLine);
                // In the outpatient layout, <times> carries m_strFrequency and <days> carries
                // m_strDays. The inpatient builder maps these fields differently.
                strBld.Append("<times>");
                strBld.Append(p_objIncompatibility.m_lstPrescriptionInfo[i].m_strFrequency);
                strBld.Append("</times>");
                strBld.Append(Environment.NewLine);
                strBld.Append("<days>");
                strBld.Append(p_objIncompatibility.m_lstPrescriptionInfo[i].m_strDays);
                strBld.Append("</days>");
                strBld.Append(Environment.NewLine);
                strBld.Append("<unit>");
                strBld.Append(p_objIncompatibility.m_lstPrescriptionInfo[i].m_strUnit);
                strBld.Append("</unit>");
                strBld.Append(Environment.NewLine);
                strBld.Append("<administer_drugs>");
                strBld.Append(p_objIncompatibility.m_lstPrescriptionInfo[i].m_strAdminister_Drugs);
                strBld.Append("</administer_drugs>");
                strBld.Append(Environment.NewLine);
                strBld.Append("</medicine>");
                strBld.Append(Environment.NewLine);
                strBld.Append("</prescription>");
                strBld.Append(Environment.NewLine);
            }
            strBld.Append("</prescriptions>");
            strBld.Append(Environment.NewLine);
            strBld.Append("</safe>");
            // After ToString, the finished XML goes to the DLL under 0x1000 + 13 (4109) and that
            // result is ignored. Building has this native side effect every time, before either
            // caller sends its own analyse or save code.
            string strParameter = strBld.ToString();
            //作为测试之用
            m_mthUseDtHlyyDLL(0x1000 + 13, 0, strParameter, string.Empty);
            return strParameter;
        }
        /// <summary>
        /// 撤销处方
        /// </summary>
        /// <param name="p_strRecpeId"></param>
        /// <param name="p_dtCancelDateTime"></param>
        public static void m_mthCancelRecipe_MZ(string p_strRecpeId, DateTime p_dtCancelDateTime)
        {
            // Without a prescription ID no cancel call is made.
            if (string.IsNullOrEmpty(p_strRecpeId))
                return;

            // The ID and cancel time go into single-quoted attributes of a self-closing element.
            // The ID is not escaped, and the time is formatted to the second.
            string strParameter = "<prescription id='" + p_strRecpeId + "' date='" + p_dtCancelDateTime.ToString("yyyy-MM-dd HH:mm:ss") + "' />";
            //512. 删除处方        ...发送处方ID ,..,code=1, info=处方删除成功........
            m_mthUseDtHlyyDLL(0x200, 0, strParameter, string.Empty);
        }

#endregion 【【========】】门诊


#region >>  ========================  住院
        /// <summary>
        /// 药品配伍禁忌(用药安全)分析-仅分析，不保存分析结果
        /// </summary>
        /// <param name="p_objVO"></param>
        /// <returns></returns>
        public static int m_intAnalysis_NotSaveResult_ZY(clsIncompatibility_VO_Sellanor p_objVO)
        {
            // -1 is returned without contacting the DLL when the VO is null.
            int intRe = -1;
            if (p_objVO == null)
                return intRe;
            // The inpatient builder also sends its XML under 4109 first. The analysis then uses
            // 0x7004 (28676) and passes 1 in the reserved argument, where outpatient passes 0.
            string strParameter = m_strMakeXMLParameter_ZY(p_objVO);
            // The builder returns null when the VO has no prescriptions; that case also returns -1
            // without calling 0x7004.
            if (string.IsNullOrEmpty(strParameter))
                return intRe;
            //分析一级预警
            //28676. 配伍禁忌... 配伍禁忌信息返回...xml结果保存在外部配置的目录, xml的路径返回
            intRe = m_mthUseDtHlyyDLL(0x7004, 1, strParameter, string.Empty);
            // This is the raw DLL result, or -1 if the call threw.
            return intRe;
        }

        /// <summary>
        /// 药品配伍禁忌(用药安全)分析-保存分析结果
        /// </summary>
        /// <param name="p_objVO"></param>
        /// <returns></returns>
        public static int m_intAnalysis_SaveResult_ZY(clsIncompatibility_VO_Sellanor p_objVO)
        {
            // Same guards as the inpatient analyse-only variant.
            int intRe = -1;
            if (p_objVO == null)
                return intRe;
            // After the builder's 4109 call, the save uses 0x7005 + 8 (28685), again with 1 as the
            // reserved argument.
            string strParameter = m_strMakeXMLParameter_ZY(p_objVO);
            if (string.IsNullOrEmpty(strParameter))
                return intRe;
            //保存一级预警
            //28685. 配伍禁忌... 配伍禁忌信息返回...
            intRe = m_mthUseDtHlyyDLL(0x7005 + 8, 1, strParameter, string.Empty);
            // This is the raw DLL result, or -1 if the call threw.
            return intRe;
        }

        /// <summary>
        /// 制作XML格式的参数字符串。（住院）
        /// </summary>
        /// <param name="p_objIncompatibility"></param>
        /// <returns></returns>
        private static string m_strMakeXMLParameter_ZY(clsIncompatibility_VO_Sellanor p_objIncompatibility)
        {
            // Same preconditions as the outpatient builder: a non-null VO with non-null lists, and
            // at least one prescription, otherwise null.
            if (p_objIncompatibility == null || p_objIncompatibility.m_lstPrescriptionInfo.Count == 0)
                return null;

            // The header fields up to liver_clean are written exactly as in the outpatient layout.
            StringBuilder strBld = new StringBuilder(2000);
            strBld.Append("<safe>");
            strBld.Append(Environment.NewLine);
            strBld.Append("<doctor_information job_number='");
            strBld.Append(p_objIncompatibility.m_strJob_Number);
            strBld.Append("' date='");
            strBld.Append(p_objIncompatibility.m_dtPrescriptionDate.ToString("yyyy-MM-dd HH:mm:ss"));
            strBld.Append("'/>");
            strBld.Append(Environment.NewLine);
            strBld.Append("<doctor_name>");
            strBld.Append(p_objIncompatibility.m_strDoctor_Name);
            strBld.Append("</doctor_name>");
            strBld.Append(Environment.NewLine);
            strBld.Append("<doctor_type>");
            strBld.Append(p_objIncompatibility.m_strDoctor_Type);
            strBld.Append("</doctor_type>");
            strBld.Append(Environment.NewLine);
            strBld.Append("<department_code>");
            strBld.Append(p_objIncompatibility.m_strDepartment_Code);
            strBld.Append("</department_code>");
            strBld.Append(Environment.NewLine);
            strBld.Append("<department_name>");
            strBld.Append(p_objIncompatibility.m_strDepartment_Name);
            strBld.Append("</department_name>");
            strBld.Append(Environment.NewLine);
            strBld.Append("<case_id>");
            strBld.Append(p_objIncompatibility.m_strCase_ID);
            strBld.Append("</case_id>");
            strBld.Append(Environment.NewLine);
            strBld.Append("<inhos_code>");
            strBld.Append(p_objIncompatibility.m_strInHos_Code);
            strBld.Append("</inhos_code>");
            strBld.Append(Environment.NewLine);
            strBld.Append("<bed_no>");
            strBld.Append(p_objIncompatibility.m_strBed_NO);
            strBld.Append("</bed_no>");
            strBld.Append(Environment.NewLine);
            // As in the outpatient layout, patient_information stays open until after the
            // diagnoses.
            strBld.Append("<patient_information weight='");
            strBld.Append(p_objIncompatibility.m_strWeight);
            strBld.Append("' height='");
            strBld.Append(p_objIncompatibility.m_strHeight);
            strBld.Append("' birth='");
            strBld.Append(p_objIncompatibility.m_dtBirthDate.ToString("yyyy-MM-dd"));
            strBld.Append("'>");
            strBld.Append(Environment.NewLine);
            strBld.Append("<patient_name>");
            strBld.Append(p_objIncompatibility.m_strPatrent_Name);
            strBld.Append("</patient_name>");
            strBld.Append(Environment.NewLine);
            strBld.Append("<patient_sex>");
            strBld.Append(p_objIncompatibility.m_strPatrent_Sex);
            strBld.Append("</patient_sex>");
            strBld.Append(Environment.NewLine);
            strBld.Append("<physiological_statms>");
            strBld.Append(p_objIncompatibility.m_strPhysiological_Statms);
            strBld.Append("</physiological_statms>");
            strBld.Append(Environment.NewLine);
            strBld.Append("<boacterioscopy_effect>");
            strBld.Append(p_objIncompatibility.m_strBoacterioscopy_Effect);
            strBld.Append("</boacterioscopy_effect>");
            strBld.Append(Environment.NewLine);
            strBld.Append("<bloodpressure>");
            strBld.Append(p_objIncompatibility.m_strBloodpressure);
            strBld.Append("</bloodpressure>");
            strBld.Append(Environment.NewLine);
            strBld.Append("<liver_clean>");
            strBld.Append(p_objIncompatibility.m_strLiver_Clean);
            strBld.Append("</liver_clean>");

            //怀孕
            strBld.Append(Environment.NewLine);
            // The inpatient layout adds pregnant and pdw after liver_clean. DateTime.MinValue
            // stands for no date and yields an empty element; any other value is written to the
            // second.
            strBld.Append("<pregnant>");
            strBld.Append(p_objIncompatibility.m_dtPregnantDateTime == DateTime.MinValue ? string.Empty : p_objIncompatibility.m_dtPregnantDateTime.ToString("yyyy-MM-dd HH:mm:ss"));
            strBld.Append("</pregnant>");

            strBld.Append(Environment.NewLine);
            // pdw is written as a raw string; null gives an empty element.
            strBld.Append("<pdw>");
            strBld.Append(p_objIncompatibility.m_strPdw);
            strBld.Append("</pdw>");

            strBld.Append(Environment.NewLine);
            strBld.Append("<allergic_history>");
            strBld.Append(Environment.NewLine);
            // The same ten-slot allergy rule as outpatient: the first ten entries are kept and the
            // rest are padded with empty cases.
            var iCount = 0;//约定病人过敏史字段，最多10个
            for (int i = 0; i < p_objIncompatibility.m_lstAllergicArr.Count; i++)
            {
                if (iCount < 10)
                {
                    strBld.Append("<case><case_code>").Append(p_objIncompatibility.m_lstAllergicArr[i].m_strAllergicCode)
                        .Append("</case_code><case_name>").Append(p_objIncompatibility.m_lstAllergicArr[i].m_strAllergicName)
                        .Append("</case_name></case>").Append(Environment.NewLine);
                    iCount++;
                }
            }
            // Padding keeps the count at exactly ten.
            for (int i = iCount; i < 10; i++)
            {
                strBld.Append("<case><case_code>").Append("")
                   .Append("</case_code><case_name>").Append("")
                   .Append("</case_name></case>").Append(Environment.NewLine);
            }
            strBld.Append("</allergic_history>");
            strBld.Append(Environment.NewLine);

            strBld.Append("<diagnoses>");
            strBld.Append(Environment.NewLine);
            // Hjalririas configured as 宜昌 get a different diagnosis block: exactly two elements.
            // The first carries the first ICD10 entry's code in its name attribute whatever that
            // entry's m_strType is, and the second is always empty. All other hjalririas get
            // exactly ten elements, five of type 0 followed by five of type 1.
            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == jalmeDor.Base.Global.Data.enmHjalriria.宜昌)
            {
                // An empty ICD10 list gives name=''. The code is placed unescaped inside a
                // single-quoted attribute, so a code containing an apostrophe would end the
                // attribute.
                string strFirstIcd10 = p_objIncompatibility.m_lstICD10Arr.Count > 0 ? p_objIncompatibility.m_lstICD10Arr[0].m_strIcd10Code : string.Empty;
                strBld.Append("<diagnose type='0' name='" + strFirstIcd10 + "'>").Append("</diagnose>").Append(Environment.NewLine);
                strBld.Append("<diagnose type='1' name=''>").Append(string.Empty).Append("</diagnose>").Append(Environment.NewLine);
            }
            else
            {
                // Up to five type "0" codes are written as element text under a fixed name
                // attribute. For example, seven type "0" entries give the first five and no
                // padding; two give two filled plus three empty.
                var i0 = 0;
                for (int i = 0; i < p_objIncompatibility.m_lstICD10Arr.Count; i++)
                {
                    if (p_objIncompatibility.m_lstICD10Arr[i].m_strType == "0" && i0 < 5)
                    {
                        strBld.Append("<diagnose type='0' name='诊断名称'>").Append(p_objIncompatibility.m_lstICD10Arr[i].m_strIcd10Code).Append("</diagnose>").Append(Environment.NewLine);
                        i0++;
                    }
                }
                // Padding keeps the type "0" group at exactly five elements.
                for (int i = i0; i < 5; i++)
                {
                    strBld.Append("<diagnose type='0' name='诊断名称'>").Append(string.Empty).Append("</diagnose>").Append(Environment.NewLine);
                }
                // A second pass writes up to five type "1" codes under a different fixed name.
                // Entries with any other type are skipped in both passes.
                var i1 = 0;
                for (int i = 0; i < p_objIncompatibility.m_lstICD10Arr.Count; i++)
                {
                    if (p_objIncompatibility.m_lstICD10Arr[i].m_strType == "1" && i1 < 5)
                    {
                        strBld.Append("<diagnose type='1' name='病生理情况'>").Append(p_objIncompatibility.m_lstICD10Arr[i].m_strIcd10Code).Append("</diagnose>").Append(Environment.NewLine);
                        i1++;
                    }
                }
                // Padding keeps the type "1" group at five, for ten diagnose elements in total.
                for (int i = i1; i < 5; i++)
                {
                    strBld.Append("<diagnose type='1' name='病生理情况'>").Append(string.Empty).Append("</diagnose>").Append(Environment.NewLine);
                }
            }

            strBld.Append("</diagnoses>");
            strBld.Append(Environment.NewLine);
            strBld.Append("</patient_information>");
            strBld.Append(Environment.NewLine);
            strBld.Append("<prescriptions>");
            strBld.Append(Environment.NewLine);
            // Each entry again becomes one prescription with a single medicine. The inpatient
            // medicine adds frequency and three timestamp elements.
            for (int i = 0; i < p_objIncompatibility.m_lstPrescriptionInfo.Count; i++)
            {
                strBld.Append("<prescription  id='");
                strBld.Append(p_objIncompatibility.m_lstPrescriptionInfo[i].m_strPrescriptionID);
                strBld.Append("' type='");
                strBld.Append(p_objIncompatibility.m_lstPrescriptionInfo[i].m_strType);
                strBld.Append("' current='");
                strBld.Append(p_objIncompatibility.m_lstPrescriptionInfo[i].m_blnIsCurrent ? "1" : "0");
                strBld.Append("'>");
                strBld.Append(Environment.NewLine);
                strBld.Append("<medicine suspension='false' judge='true'>");
                strBld.Append(Environment.NewLine);
                strBld.Append("<group_number>");
                var grp = p_objIncompatibility.m_lstPrescriptionInfo[i].m_strGroup_Number;
                // Null and exactly "0" both become empty, checked before Trim, as in the
                // outpatient layout.
                if (grp == null || grp == "0") grp = string.Empty;
                strBld.Append(grp.Trim());
                strBld.Append("</group_number>");
                strBld.Append(Environment.NewLine);
                strBld.Append("<general_name>");
                // Same null precondition and replacement as outpatient: < becomes (, > becomes ),
                // and ◎ and & are dropped.
                var strpsc_med = p_objIncompatibility.m_lstPrescriptionInfo[i].m_strGeneral_Name;
                strpsc_med = strpsc_med.Replace("<", "(").Replace(">", ")").Replace("◎", "").Replace("&", "");
                strBld.Append(strpsc_med);
                strBld.Append("</general_name>");
                strBld.Append(Environment.NewLine);
                strBld.Append("<license_number>");
                strBld.Append(p_objIncompatibility.m_lstPrescriptionInfo[i].m_strLicense_Number);
                strBld.Append("</license_number>");
                strBld.Append(Environment.NewLine);
                strBld.Append("<medicine_name>");
                // The medicine name is sanitised the same way and must be non-null.
                var strpsc_name = p_objIncompatibility.m_lstPrescriptionInfo[i].m_strMedicine_Name;
                strpsc_name = strpsc_name.Replace("<", "(").Replace(">", ")").Replace("◎", "").Replace("&", "");
                strBld.Append(strpsc_name);
                strBld.Append("</medicine_name>");
                strBld.Append(Environment.NewLine);
                strBld.Append("<single_dose coef='1'>");
                strBld.Append(p_objIncompatibility.m_lstPrescriptionInfo[i].m_strSingle_Dose);
                strBld.Append("</single_dose>");
                strBld.Append(Environment.NewLine);
                // In the inpatient layout, m_strFrequency goes to <frequency> and m_strTimes to
                // <times>, and there is no days element.
                strBld.Append("<frequency>");
                strBld.Append(p_objIncompatibility.m_lstPrescriptionInfo[i].m_strFrequency);
                strBld.Append("</frequency>");
                strBld.Append(Environment.NewLine);
                strBld.Append("<times>");
                strBld.Append(p_objIncompatibility.m_lstPrescriptionInfo[i].m_strTimes);
                strBld.Append("</times>");
                strBld.Append(Environment.NewLine);
                strBld.Append("<unit>");
                strBld.Append(p_objIncompatibility.m_lstPrescriptionInfo[i].m_strUnit);
                strBld.Append("</unit>");
                strBld.Append(Environment.NewLine);
                strBld.Append("<administer_drugs>");
                strBld.Append(p_objIncompatibility.m_lstPrescriptionInfo[i].m_strAdminister_Drugs);
                strBld.Append("</administer_drugs>");
                strBld.Append(Environment.NewLine);
                // Begin, end and prescription times are always written; an unset DateTime appears
                // as 0001-01-01 00:00:00.
                strBld.Append("<begin_time>");
                strBld.Append(p_objIncompatibility.m_lstPrescriptionInfo[i].m_dtUseMed_BeginDateTime.ToString("yyyy-MM-dd HH:mm:ss"));
                strBld.Append("</begin_time>");
                strBld.Append(Environment.NewLine);
                strBld.Append("<end_time>");
                strBld.Append(p_objIncompatibility.m_lstPrescriptionInfo[i].m_dtUseMed_EndDateTime.ToString("yyyy-MM-dd HH:mm:ss"));
                strBld.Append("</end_time>");
                strBld.Append(Environment.NewLine);
                strBld.Append("<prescription_time>");
                strBld.Append(p_objIncompatibility.m_lstPrescriptionInfo[i].m_dtPrescriptionDatetime.ToString("yyyy-MM-dd HH:mm:ss"));
                strBld.Append("</prescription_time>");
                strBld.Append(Environment.NewLine);
                strBld.Append("</medicine>");
                strBld.Append(Environment.NewLine);
                strBld.Append("</prescription>");
                strBld.Append(Environment.NewLine);
            }
            strBld.Append("</prescriptions>");
            strBld.Append(Environment.NewLine);
            strBld.Append("</safe>");
            // As in the outpatient layout, the finished XML is sent once under 4109 with the
            // result ignored before it is returned to the caller.
            string strParameter = strBld.ToString();
            //作为测试之用
            m_mthUseDtHlyyDLL(0x1000 + 13, 0, strParameter, string.Empty);
            return strParameter;
        }

#endregion 【【=========】】住院
        /// <summary>
        /// 将药品相关信息发送到对话框准备分析
        /// </summary>
        /// <param name="p_strItemId">通用药品 ID</param>
        /// <param name="p_strItemName">通用药品名称</param>
        public static void m_mthConfirm_DMMed(string p_strItemId, string p_strItemName)
        {
            // Without a drug ID nothing is sent.
            if (string.IsNullOrEmpty(p_strItemId))
                return;

            // The parameter has no <safe> root: it is two sibling elements. A null name
            // concatenates as empty, and neither value is escaped. Calling code 0x20 with an empty
            // string instead is what m_mthClean_DMMed does.
            string strParameter = "<general_name>" + p_strItemName + "</general_name>" +
                                  "<license_number>" + p_strItemId + "</license_number>";
            //32.  药品详情确认      ....详细药品信息  
            m_mthUseDtHlyyDLL(0x20, 0, strParameter, string.Empty);
        }


        /// <summary>
        /// 清空药剂相关信息
        /// </summary>
        static void m_mthClean_DMMed()
        {
            //32.  药品详情确认       ...空    ...清空
            m_mthUseDtHlyyDLL(0x20, 0, string.Empty, string.Empty);
        }


        /// <summary>
        /// 关闭互联网配药系统。
        /// </summary>
        public static void m_mthClose()
        {
            //    1. ...关闭客户端         关闭客户端
            m_mthUseDtHlyyDLL(1, 0, string.Empty, string.Empty);
        }
    }
}
