/*
 * Fills tags of the form [Title--Field] in medical-record text with values looked up for one
 * patient registration, and turns any tag it cannot fill into a marker such as $$Title@@Field] (a
 * few groups use && instead of $$). m_mthGetAllReplaceValue scans the text once and splits the
 * titles it finds into two lists. Fixed and timed titles go through the switch in the register-ID
 * string overload, either to a numbered branch of the int overload or to one of the timed methods.
 * All other titles are looked up as inpatient record type names by s_mthIMR_ReplaceDataShareValue.
 * Each branch starts from marker defaults, overwrites them with what clsDataShareToolDomain
 * returns, and then runs its string replacements. Static fields hold cached patient values and a
 * case-type table that every call shares; the array and patient overloads only loop over entries
 * or unwrap the patient into the single-string path.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Collections;
using jalmeDor.Emr.ValueObject;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Info;
namespace jalmeDor.Emr.DataEngine.Gui
{
    public partial class clsDataShareReplace
    {
        /// <summary>
        /// Creates an instance that holds no state. Every replacement member is static and works on
        /// the shared static fields below, so one instance behaves exactly like any other.
        /// </summary>
        public clsDataShareReplace()
        {
        }

        /// <summary>
        /// 替换对内容
        /// </summary>
        /// <param name="p_strRegisterID"></param>
        /// <param name="p_strContentArr"></param>
        public static void s_mthReplaceDataShareValue(string p_strRegisterID, ref string[] p_strContentArr)
        {
            // Fills each non-empty entry in place through the register-ID single-string overload,
            // so the caller's array ends up holding the filled text. Null and empty entries are
            // skipped and stay as they were, but the array itself must not be null. Each entry
            // runs its own scan and its own round of domain lookups, so n entries that use the
            // same title fetch that record n times.
            for(int i=0;i<p_strContentArr.Length;i++)
            {
                if(!string.IsNullOrEmpty(p_strContentArr[i]))
                {
                    string content=p_strContentArr[i];
                    s_mthReplaceDataShareValue(p_strRegisterID, ref content);
                    p_strContentArr[i]=content;
                }
            }
        }
        /// <summary>
        /// Instance entry point that forwards to the static patient-array overload. It adds no
        /// state or checks of its own, so the result is the same as calling the static method
        /// directly.
        /// </summary>
        public void m_mthReplaceDataShareValue(clsEmrPatient_VO p_objPatient, ref string[] p_strContentArr)
        {
            s_mthReplaceDataShareValue(p_objPatient, ref p_strContentArr);
        }
        /// <summary>
        /// 替换数据
        /// </summary>
        /// <param name="p_objPatient"></param>
        /// <param name="p_strContentArr"></param>
        public static void s_mthReplaceDataShareValue(clsEmrPatient_VO p_objPatient, ref string[] p_strContentArr)
        {
            // Same in-place loop as the register-ID array overload. Each entry goes through the
            // patient single-string overload instead, which reduces the patient to its register
            // ID; a null patient gives a null ID for every entry.
            for (int i = 0; i < p_strContentArr.Length; i++)
            {
                if (!string.IsNullOrEmpty(p_strContentArr[i]))
                {
                    string content = p_strContentArr[i];
                    s_mthReplaceDataShareValue(p_objPatient, ref content);
                    p_strContentArr[i] = content;
                }
            }
        }
        #region 病人信息
        /// <summary>
        /// Cached patient values read by table type 0, and the sex also by table type 1. They are
        /// static, so every call in the process reads the same values. They start empty, and
        /// m_mthRetPatient sets them back to empty.
        /// </summary>
        private static string m_strPatientID = string.Empty;
        private static string m_strInPatientID = string.Empty;
        /// <summary>
        /// Table type 1 declares a local with this same name. Inside that branch, 入院日期 therefore
        /// comes from the admission default values and never from this static field.
        /// </summary>
        private static string m_strInPatientDate = string.Empty;
        private static string m_strPatientName = string.Empty;
        /// <summary>
        /// Table type 1 compares this cached value with 男 to decide whether to blank the menstrual
        /// and childbearing history. While the cache is empty, that rule never applies.
        /// </summary>
        private static string m_strPatientSex = string.Empty;
        private static string m_strPatientAge = string.Empty;
        private static string m_strPatientHomeplace = string.Empty;
        private static string m_strPatienthome_street = string.Empty;
        private static string m_strPatientAreaName = string.Empty;
        private static string m_strPatientBedName = string.Empty;
        /// <summary>
        /// Table type 20 declares a local m_strDiagnose that hides this static field. In that
        /// branch, 初步诊断 comes from the 中医科 first record instead of from the cache.
        /// </summary>
        private static string m_strDiagnose = string.Empty;
        private static string m_strPatientDeptName = string.Empty;
      

        /// <summary>
        /// Titles that go to the fixed branches of the dispatcher. m_mthGetAllReplaceValue copies
        /// this list and tests membership by exact match. A title found between [ and -- that is
        /// neither listed here nor a timed prefix goes to the inpatient-record list. A new fixed
        /// title therefore needs an entry here and a case in the dispatcher switch, or it will be
        /// looked up as a record type name.
        /// </summary>
        private static string[] m_strTitles = new string[] { "病人", "住院病历", "手术记录单", "出院记录", "首次病程记录", 
        "病程记录", "交班记录", "接班记录", "转出记录", "转入记录", "阶段小结", "查房记录", "病例讨论", "术前讨论", 
        "死亡病例讨论", "死亡记录", "抢救记录", "手术后病程记录", "术前小结", "会诊记录", "病程记录时间","中医科首次病程记录"
        ,"眼科住院病历","住院病案首页","费用","肿瘤相关","人员相关","联系人信息"
        };
        //已存在的病历类型
        private static Hashtable m_hasCasetype = new Hashtable(20);

        /// <summary>
        /// Resets every cached patient field to empty and empties the case-type table. Because the
        /// fields are static, the reset holds for all later calls on any instance until something
        /// sets them again.
        /// </summary>
        private static void m_mthRetPatient()
        {
            // The case-type table is cleared along with the fields. After a reset,
            // m_blnExistCaseType reports false for every type.
            m_hasCasetype.Clear();
            m_strPatientID = string.Empty;
            m_strInPatientID = string.Empty;
            m_strInPatientDate = string.Empty;
            m_strPatientName = string.Empty;
            m_strPatientSex = string.Empty;
            m_strPatientAge = string.Empty;
            m_strPatientHomeplace = string.Empty;
            m_strPatienthome_street = string.Empty;
            m_strPatientAreaName = string.Empty;
            m_strPatientBedName = string.Empty;
            m_strPatientDeptName = string.Empty;
            m_strDiagnose = string.Empty;
        }
        #endregion END 病人信息

        /// <summary>
        /// 替换病历数据值
        /// </summary>
        /// <param name="p_strRegisterID"></param>
        /// <param name="p_strContent"></param>
        /// <summary>
        /// 替换数据(按病人对象): 以病人的登记号替换
        /// </summary>
        internal static void s_mthReplaceDataShareValue(clsEmrPatient_VO p_objPatient, ref string p_strContent)
        {
            // A null patient is not rejected here. It is passed on as a null register ID, and the
            // lookups further down receive that null.
            s_mthReplaceDataShareValue(p_objPatient == null ? null : p_objPatient.m_strREGISTERID_CHR, ref p_strContent);
        }

        /// <summary>
        /// Main path for one text. Titles are collected once. One replacement pass then runs for
        /// each distinct fixed or timed title, in the order each first appears, and the
        /// inpatient-record titles are filled afterwards in a single batch. Each pass rewrites
        /// p_strContent, so later passes see the output of earlier ones.
        /// </summary>
        internal static void s_mthReplaceDataShareValue(string p_strRegisterID, ref string p_strContent)
        {
            // The title scan uses this snapshot, so the titles come from the text as passed in,
            // not from values that earlier branches write. The text must not be null, because the
            // scan calls IndexOf on it; the array overloads already skip null entries.
            string strContent = p_strContent;

            List<string> val = null;
            List<string> iMR_val = null;
            // Both lists come back non-null even when the text has no tag at all, so the Count
            // checks below need no null test. Each list holds every title only once, so no branch
            // runs twice for repeats of the same title.
            m_mthGetAllReplaceValue(strContent, out val, out iMR_val);

            if (val.Count > 0)
            {
                for (int i = 0; i < val.Count; i++)
                {
                    // Maps each fixed title to a table number of the int overload. Up to 会诊记录
                    // (19), each number matches the title's index in m_strTitles. After that,
                    // 中医科首次病程记录 uses 20, 眼科住院病历 21, the four home-page groups 22 and 联系人信息 23.
                    switch (val[i])
                    {
                        case "病人":
                            s_mthReplaceDataShareValue(p_strRegisterID, ref p_strContent, 0);
                            break;
                        case "住院病历":
                            s_mthReplaceDataShareValue(p_strRegisterID, ref p_strContent, 1);
                            break;
                        case "手术记录单":
                            s_mthReplaceDataShareValue(p_strRegisterID, ref p_strContent, 2);
                            break;
                        case "出院记录":
                            s_mthReplaceDataShareValue(p_strRegisterID, ref p_strContent, 3);
                            break;
                        case "首次病程记录":
                            s_mthReplaceDataShareValue(p_strRegisterID, ref p_strContent, 4);
                            break;
                        case "中医科首次病程记录":
                            s_mthReplaceDataShareValue(p_strRegisterID, ref p_strContent, 20);
                            break;
                        case "病程记录":
                            s_mthReplaceDataShareValue(p_strRegisterID, ref p_strContent, 5);
                            break;
                        case "交班记录":
                            s_mthReplaceDataShareValue(p_strRegisterID, ref p_strContent, 6);
                            break;
                        case "接班记录":
                            s_mthReplaceDataShareValue(p_strRegisterID, ref p_strContent, 7);
                            break;
                        case "转出记录":
                            s_mthReplaceDataShareValue(p_strRegisterID, ref p_strContent, 8);
                            break;
                        case "转入记录":
                            s_mthReplaceDataShareValue(p_strRegisterID, ref p_strContent, 9);
                            break;
                        case "阶段小结":
                            s_mthReplaceDataShareValue(p_strRegisterID, ref p_strContent, 10);
                            break;
                        case "查房记录":
                            s_mthReplaceDataShareValue(p_strRegisterID, ref p_strContent, 11);
                            break;
                        case "病例讨论":
                            s_mthReplaceDataShareValue(p_strRegisterID, ref p_strContent, 12);
                            break;
                        case "术前讨论":
                            s_mthReplaceDataShareValue(p_strRegisterID, ref p_strContent, 13);
                            break;
                        case "死亡病例讨论":
                            s_mthReplaceDataShareValue(p_strRegisterID, ref p_strContent, 14);
                            break;
                        case "死亡记录":
                            s_mthReplaceDataShareValue(p_strRegisterID, ref p_strContent, 15);
                            break;
                        case "抢救记录":
                            s_mthReplaceDataShareValue(p_strRegisterID, ref p_strContent, 16);
                            break;
                        case "手术后病程记录":
                            s_mthReplaceDataShareValue(p_strRegisterID, ref p_strContent, 17);
                            break;
                        case "术前小结":
                            s_mthReplaceDataShareValue(p_strRegisterID, ref p_strContent, 18);
                            break;
                        case "会诊记录":
                            s_mthReplaceDataShareValue(p_strRegisterID, ref p_strContent, 19);
                            break;
                        case "眼科住院病历":
                            s_mthReplaceDataShareValue(p_strRegisterID, ref p_strContent, 21);
                            break;
                        case "住院病案首页":
                            s_mthReplaceDataShareValue(p_strRegisterID, ref p_strContent, 22);
                            break;
                        // 费用 shares table 22 with 住院病案首页 because that one branch fills the fee,
                        // tumour, home-page and staff tags together. If the text has titles from
                        // more than one of these groups, table 22 runs once per group and fetches
                        // the record each time. The first run replaces every listed tag, either
                        // with a value or with a marker, so later runs find none of the listed
                        // tags left.
                        case "费用":
                            s_mthReplaceDataShareValue(p_strRegisterID, ref p_strContent, 22);
                            break;
                        case "肿瘤相关":
                            s_mthReplaceDataShareValue(p_strRegisterID, ref p_strContent, 22);
                            break;
                        case "人员相关":
                            s_mthReplaceDataShareValue(p_strRegisterID, ref p_strContent, 22);
                            break;
                        case "联系人信息":
                            s_mthReplaceDataShareValue(p_strRegisterID, ref p_strContent, 23);
                            break;
                        default:
                            // Timed titles carry their own key after a colon, so they cannot be
                            // switch cases and are recognised by prefix instead. Outside the
                            // rentatia case checked in m_mthGetAllReplaceValue, only 病程记录时间 titles
                            // reach this point; the other four prefixes are sent to the
                            // inpatient-record list there.
                            if (val[i].StartsWith("病程记录时间"))
                            {
                                // 病程记录时间: is seven characters long, so Substring(7) keeps
                                // everything after the colon as the create date. For the title
                                // 病程记录时间:X, the date passed on is X, and the replacement method
                                // rebuilds its tags from that same X.
                                string createDate = val[i].Substring(7);
                                s_mthReplaceDiseaseRecord(p_strRegisterID, createDate, ref p_strContent);
                            }
                            else if (val[i].StartsWith("其他诊断时间"))
                            {
                                // 其他诊断时间: is also seven characters long. The 19 characters after
                                // it are taken as the date, so the title must hold at least 26
                                // characters or Substring throws ArgumentOutOfRangeException.
                                string createDate = val[i].Substring(7, 19);
                                // The sequence number is the text between the first 第 and the
                                // first 项. For 其他诊断时间:<19-character date>,第2项诊断 that gives 2,
                                // which s_mthReplaceDiagnosis rebuilds into its exact tags. If
                                // either mark is missing, or 项 comes before 第, the sequence stays
                                // empty.
                                int startIndex = val[i].IndexOf("第");
                                int endIndex = val[i].IndexOf("项");
                                string strSeqID = "";
                                if (startIndex > 0 && endIndex > startIndex)
                                {
                                    strSeqID = val[i].Substring(startIndex + 1, endIndex - startIndex - 1);
                                }
                                s_mthReplaceDiagnosis(p_strRegisterID, createDate, strSeqID, ref p_strContent);
                            }
                            else if (val[i].StartsWith("化疗时间"))
                            {
                                // 化疗时间: is five characters long, so the date is the 19 characters
                                // starting at index 5. The title therefore needs at least 24
                                // characters.
                                string createDate = val[i].Substring(5, 19);
                                // The sequence is everything after the first comma up to the end
                                // of the title, so for 化疗时间:<date>,3 it is 3. A title without a
                                // comma keeps an empty sequence. A comma in the last position also
                                // yields an empty one, because Substring then takes zero
                                // characters.
                                int startIndex = val[i].IndexOf(",");
                                int endIndex = val[i].Length;
                                string strSeqID = "";
                                if (startIndex > 0 && endIndex > startIndex)
                                {
                                    strSeqID = val[i].Substring(startIndex + 1, endIndex - startIndex - 1);
                                }
                                s_mthReplaceChemotherapy(p_strRegisterID, createDate, strSeqID, ref p_strContent);
                            }
                            else if (val[i].StartsWith("产科记录时间"))
                            {
                                // Parsed in the same way as the chemotherapy title. Because
                                // 产科记录时间: is seven characters, the date is the next 19 and the
                                // title needs at least 26 characters; the sequence follows the
                                // first comma.
                                string createDate = val[i].Substring(7, 19);
                                int startIndex = val[i].IndexOf(",");
                                int endIndex = val[i].Length;
                                string strSeqID = "";
                                if (startIndex > 0 && endIndex > startIndex)
                                {
                                    strSeqID = val[i].Substring(startIndex + 1, endIndex - startIndex - 1);
                                }
                                s_mthReplaceBaby(p_strRegisterID, createDate, strSeqID, ref p_strContent);
                            }
                            else if (val[i].StartsWith("手术记录时间"))
                            {
                                // Operation titles are parsed exactly like the obstetric ones. The
                                // same kind of date and sequence pair is then handed to
                                // s_mthReplaceOperation.
                                string createDate = val[i].Substring(7, 19);
                                int startIndex = val[i].IndexOf(",");
                                int endIndex = val[i].Length;
                                string strSeqID = "";
                                if (startIndex > 0 && endIndex > startIndex)
                                {
                                    strSeqID = val[i].Substring(startIndex + 1, endIndex - startIndex - 1);
                                }
                                s_mthReplaceOperation(p_strRegisterID, createDate, strSeqID, ref p_strContent);
                            }
                            break;
                    }
                }
            }
            // Inpatient-record titles are handled only after every fixed and timed pass. One call
            // fetches the patient's record list once for all of them.
            if (iMR_val.Count > 0)
            {
                string[] arrEmrTitle = iMR_val.ToArray();

                s_mthIMR_ReplaceDataShareValue(p_strRegisterID, ref p_strContent, arrEmrTitle);
            }
        }
        /// <summary>
        /// 替换病程
        /// </summary>
        /// <param name="p_strRegisterID"></param>
        /// <param name="m_strCreateDate"></param>
        /// <param name="p_strContent"></param>
        internal static void s_mthReplaceDiseaseRecord(string p_strRegisterID, string m_strCreateDate, ref string p_strContent)
        {
            // Fills the 记录名称 and 主要内容 tags of one dated progress-record title. Both values start
            // as $$病程记录时间:date@@Field] markers. They are swapped for the returned title and
            // content only when the lookup reports a value above zero; otherwise the markers take
            // the place of the tags.
            long lngRes = 0;
            clsDataShareToolDomain objDomain = new clsDataShareToolDomain();
            StringBuilder strContent = new StringBuilder(p_strContent);
            string recordTileL = "$$病程记录时间:" + m_strCreateDate + "@@记录名称]";
            string recordContentL = "$$病程记录时间:" + m_strCreateDate + "@@主要内容]";
            clsDataShareToolDomain.stuGeneralDiseaseInfoShare stuDiseaseValue;
            // The date goes to the lookup exactly as it was cut from the title. Whatever text
            // followed the colon is therefore what the lookup receives.
            lngRes = objDomain.m_lngGetLatestDiseaseRecord(p_strRegisterID, m_strCreateDate, out stuDiseaseValue
                );
            if (lngRes > 0)
            {
                recordTileL = stuDiseaseValue.m_strRecordTitle;
                recordContentL = stuDiseaseValue.m_strRecordContent;

            }
            // Only these two exact field tags for this date are matched. Tags with any other field
            // name under the same dated title are not replaced by this line. A null value from the
            // record removes its tag, because String.Replace treats a null replacement as empty.
            p_strContent = p_strContent.Replace("[病程记录时间:" + m_strCreateDate + "--记录名称]", recordTileL).Replace("[病程记录时间:" + m_strCreateDate + "--主要内容]", recordContentL);
            strContent = strContent.Replace("[病程记录时间:" + m_strCreateDate + "--", "$$病程记录时间:" + m_strCreateDate + "@@");
        }

        /// <summary>
        /// 替换其他诊断
        /// </summary>
        /// <param name="p_strRegisterID"></param>
        /// <param name="m_strCreateDate"></param>
        /// <param name="m_strSeqID"></param>
        /// <param name="p_strContent"></param>
        internal static void s_mthReplaceDiagnosis(string p_strRegisterID, string m_strCreateDate, string m_strSeqID, ref string p_strContent)
        {
            // Fills the 诊断内容, ICD码 and 入院病情 tags of one dated, numbered diagnosis. The markers
            // lead with && rather than $$. The lookup's return code is not tested; a non-null
            // record object alone decides whether its values are used.
            long lngRes = 0;
            clsDataShareToolDomain objDomain = new clsDataShareToolDomain();
            StringBuilder strContent = new StringBuilder(p_strContent);
            string strDIAGNOSIS = "&&其他诊断时间:" + m_strCreateDate + ",第" + m_strSeqID + "项诊断@@诊断内容]";
            string strICD10 = "&&其他诊断时间:" + m_strCreateDate + ",第" + m_strSeqID + "项诊断@@ICD码]";
            string strRESULT = "&&其他诊断时间:" + m_strCreateDate + ",第" + m_strSeqID + "项诊断@@入院病情]";
            clsInHjalririaMainRecord_Diagnosis objValue = null;
            lngRes = objDomain.m_lngGetDiagnosisInfo(p_strRegisterID, m_strCreateDate, m_strSeqID, out objValue);
            if (objValue != null)
            {
                // The diagnosis and ICD values are taken as returned. An empty or null value
                // therefore removes the tag instead of leaving the marker.
                strDIAGNOSIS = objValue.m_strDIAGNOSIS;
                strICD10 = objValue.m_strICD10;
                // The admission-condition code maps 0 to 有, 1 to 临床未确定, 2 to 情况不明 and 3 to 无. Any
                // other code keeps the && marker, even though the record was found.
                switch (objValue.m_strRESULT)
                {
                    case "0":
                        strRESULT = "有";
                        break;
                    case "1":
                        strRESULT = "临床未确定";
                        break;
                    case "2":
                        strRESULT = "情况不明";
                        break;
                    case "3":
                        strRESULT = "无";
                        break;
                }
            }
            // All three tags are rebuilt from the date and sequence that the dispatcher parsed.
            // The text between [ and -- must match that title exactly, including the ,第n项诊断 part.
            // A sequence parsed as empty only matches tags written with an empty number.
            p_strContent = p_strContent.Replace("[其他诊断时间:" + m_strCreateDate + ",第" + m_strSeqID + "项诊断--诊断内容]", strDIAGNOSIS).Replace("[其他诊断时间:" + m_strCreateDate + ",第" + m_strSeqID + "项诊断--ICD码]", strICD10).Replace("[其他诊断时间:" + m_strCreateDate + ",第" + m_strSeqID + "项诊断--入院病情]", strRESULT);
            strContent = strContent.Replace("[其他诊断时间:" + m_strCreateDate + m_strCreateDate + ",第" + m_strSeqID + "项诊断--", "&&其他诊断时间:" + m_strCreateDate + m_strCreateDate + ",第" + m_strSeqID + "项诊断@@");
        }

        /// <summary>
        /// 替换化疗
        /// </summary>
        /// <param name="p_strRegisterID"></param>
        /// <param name="p_strOpenDate"></param>
        /// <param name="p_strSeqID"></param>
        /// <param name="p_strContent"></param>
        internal static void s_mthReplaceChemotherapy(string p_strRegisterID, string p_strOpenDate, string p_strSeqID, ref string p_strContent)
        {
            // Fills nine fields of one dated, numbered chemotherapy entry. The markers lead with
            // && and are replaced by record values whenever the lookup returns a non-null object;
            // the return code itself is not tested.
            long lngRes = 0;
            StringBuilder strContent = new StringBuilder(p_strContent);
            clsDataShareToolDomain objDomain = new clsDataShareToolDomain();
            string strChemotherapyDate = "&&化疗时间:" + p_strOpenDate + "," + p_strSeqID + "@@开始日期]";
            string strChemotherapyDate1 = "&&化疗时间:" + p_strOpenDate + "," + p_strSeqID + "@@结束日期]";
            string strMedicineName = "&&化疗时间:" + p_strOpenDate + "," + p_strSeqID + "@@药品名称(剂量)]";
            string strPeriod = "&&化疗时间:" + p_strOpenDate + "," + p_strSeqID + "@@疗程]";
            string strField_CR = "&&化疗时间:" + p_strOpenDate + "," + p_strSeqID + "@@疗效消失(CR)]";
            string strField_PR = "&&化疗时间:" + p_strOpenDate + "," + p_strSeqID + "@@显效(PR)]";
            string strField_S = "&&化疗时间:" + p_strOpenDate + "," + p_strSeqID + "@@稳定(SD)]";
            string strField_P = "&&化疗时间:" + p_strOpenDate + "," + p_strSeqID + "@@进展(PD)]";
            string strField_NA = "&&化疗时间:" + p_strOpenDate + "," + p_strSeqID + "@@未定(NA)]";
            clsInHjalririaMainRecord_Chemotherapy objValue = null;
            lngRes = objDomain.m_lngGetChemotherapyInfo(p_strRegisterID, p_strOpenDate, p_strSeqID, out objValue);
            if (objValue != null)
            {
                // Dates, course and drug text are copied as returned, with no formatting. A null
                // value therefore deletes its tag.
                strChemotherapyDate = objValue.m_strChemotherapyDate;
                strChemotherapyDate1 = objValue.m_strChemotherapyDate1;
                strPeriod = objValue.m_strPeriod;
                strMedicineName = objValue.m_strMedicineName;
                // Response flags are text codes. For CR, PR, SD and NA, 1 becomes 是 and 0 becomes
                // 否, while the PD flag reads 有 and 无. Any other code, including an empty one,
                // keeps the marker.
                switch (objValue.m_strField_CR)
                {
                    case "1":
                        strField_CR = "是";
                        break;
                    case "0":
                        strField_CR = "否";
                        break;
                }
                switch (objValue.m_strField_P)
                {
                    case "1":
                        strField_P = "有";
                        break;
                    case "0":
                        strField_P = "无";
                        break;
                }
                switch (objValue.m_strField_PR)
                {
                    case "1":
                        strField_PR = "是";
                        break;
                    case "0":
                        strField_PR = "否";
                        break;
                }
                switch (objValue.m_strField_S)
                {
                    case "1":
                        strField_S = "是";
                        break;
                    case "0":
                        strField_S = "否";
                        break;
                }
                switch (objValue.m_strField_NA)
                {
                    case "1":
                        strField_NA = "是";
                        break;
                    case "0":
                        strField_NA = "否";
                        break;
                }
            }
            // Each tag has the form [化疗时间:date,seq--Field], the same string the dispatcher cut the
            // date and sequence from. A change to this tag layout has to be matched by the
            // Substring offsets in the dispatcher, or the rebuilt tags stop matching.
            p_strContent = p_strContent.Replace("[化疗时间:" + p_strOpenDate + "," + p_strSeqID + "--开始日期]", strChemotherapyDate)
                .Replace("[化疗时间:" + p_strOpenDate + "," + p_strSeqID + "--结束日期]", strChemotherapyDate1)
                .Replace("[化疗时间:" + p_strOpenDate + "," + p_strSeqID + "--药品名称(剂量)]", strMedicineName)
                .Replace("[化疗时间:" + p_strOpenDate + "," + p_strSeqID + "--疗程]", strPeriod)
                .Replace("[化疗时间:" + p_strOpenDate + "," + p_strSeqID + "--疗效消失(CR)]", strField_CR)
                .Replace("[化疗时间:" + p_strOpenDate + "," + p_strSeqID + "--显效(PR)]", strField_PR)
                .Replace("[化疗时间:" + p_strOpenDate + "," + p_strSeqID + "--稳定(SD)]", strField_S)
                .Replace("[化疗时间:" + p_strOpenDate + "," + p_strSeqID + "--进展(PD)]", strField_P)
                .Replace("[化疗时间:" + p_strOpenDate + "," + p_strSeqID + "--未定(NA)]", strField_NA);
            strContent = strContent.Replace("[化疗时间:" + p_strOpenDate + p_strSeqID + ",--", "&&化疗时间:" + p_strOpenDate + p_strSeqID + ",@@");
        }

        /// <summary>
        /// 替换婴儿信息
        /// </summary>
        /// <param name="p_strRegisterID"></param>
        /// <param name="p_strOpenDate"></param>
        /// <param name="p_strSeqID"></param>
        /// <param name="p_strContent"></param>
        internal static void s_mthReplaceBaby(string p_strRegisterID, string p_strOpenDate, string p_strSeqID, ref string p_strContent)
        {
            // Fills seven fields of one dated, numbered newborn entry. Several fields are stored
            // as separate 1/0 flags, and the chained conditionals below fold each group into one
            // word.
            long lngRes = -1;
            StringBuilder strContent = new StringBuilder(p_strContent);
            string strMale = "$$产科记录时间:" + p_strOpenDate + "," + p_strSeqID + "@@性别]";
            string strLiveBorn = "$$产科记录时间:" + p_strOpenDate + "," + p_strSeqID + "@@产时情况]";
            string strDie = "$$产科记录时间:" + p_strOpenDate + "," + p_strSeqID + "@@目前情况]";
            string strWeight = "$$产科记录时间:" + p_strOpenDate + "," + p_strSeqID + "@@婴儿体重(g)]";
            string strNaturalCondiction = "$$产科记录时间:" + p_strOpenDate + "," + p_strSeqID + "@@窒息情况]";
            string strSalveTimes = "$$产科记录时间:" + p_strOpenDate + "," + p_strSeqID + "@@抢救次数]";
            string strSalveSuccessTimes = "$$产科记录时间:" + p_strOpenDate + "," + p_strSeqID + "@@成功抢救次数]";
            clsInHjalririaMainRecord_Baby objValue = null;
            clsDataShareToolDomain objDomain = new clsDataShareToolDomain();
            // As in the other timed methods, the result code is kept but not tested; only a
            // non-null object switches from markers to values.
            lngRes = objDomain.m_lngGetBaby(p_strRegisterID, p_strOpenDate, p_strSeqID, out objValue);
            if (objValue != null)
            {
                // Flags are tested in order, and the first one equal to 1 wins, so with both the
                // male and female flags set the result is 男. When no flag is 1, the result is an
                // empty string, which removes the tag instead of leaving the marker.
                strMale = objValue.m_strMale == "1" ? "男" : objValue.m_strFemale == "1" ? "女" : "";
                // Birth outcome checks live birth, then stillbirth, then 死胎, in that order. The
                // same first-match rule applies to the current status (death, transfer, discharge)
                // and to the asphyxia grade on the following lines.
                strLiveBorn = objValue.m_strLiveBorn == "1" ? "活产" : objValue.m_strDieBorn == "1" ? "死产" : objValue.m_strDieNotBorn == "1" ? "死胎" : "";
                strDie = objValue.m_strDie == "1" ? "死亡" : objValue.m_strChangeDepartment == "1" ? "转科" : objValue.m_strOutHjalriria == "1" ? "出院" : "";
                strNaturalCondiction = objValue.m_strNaturalCondiction == "1" ? "自然" : objValue.m_strSuffocate1 == "1" ? "一度窒息" : objValue.m_strSuffocate2 == "1" ? "二度窒息" : "";
                // Rescue counts and weight are copied as returned. The record's text becomes the
                // tag's text unchanged.
                strSalveTimes = objValue.m_strSalveTimes;
                strSalveSuccessTimes = objValue.m_strSalveSuccessTimes;
                strWeight = objValue.m_strWeight;
            }
            // All seven tags share the [产科记录时间:date,seq-- prefix rebuilt from the dispatcher's
            // parse. A tag with any other field name under that prefix is not matched by this
            // chain.
            p_strContent = p_strContent.Replace("[产科记录时间:" + p_strOpenDate + "," + p_strSeqID + "--性别]", strMale)
                .Replace("[产科记录时间:" + p_strOpenDate + "," + p_strSeqID + "--产时情况]", strLiveBorn)
                .Replace("[产科记录时间:" + p_strOpenDate + "," + p_strSeqID + "--目前情况]", strDie)
                .Replace("[产科记录时间:" + p_strOpenDate + "," + p_strSeqID + "--婴儿体重(g)]", strWeight)
                .Replace("[产科记录时间:" + p_strOpenDate + "," + p_strSeqID + "--窒息情况]", strNaturalCondiction)
                .Replace("[产科记录时间:" + p_strOpenDate + "," + p_strSeqID + "--抢救次数]", strSalveTimes)
                .Replace("[产科记录时间:" + p_strOpenDate + "," + p_strSeqID + "--成功抢救次数]", strSalveSuccessTimes);
            strContent = strContent.Replace("[产科记录时间:" + p_strOpenDate + p_strSeqID + ",--", "&&产科记录时间:" + p_strOpenDate + p_strSeqID + ",@@");

        }

        /// <summary>
        /// 替换手术
        /// </summary>
        /// <param name="p_strRegisterID"></param>
        /// <param name="p_strOpenDate"></param>
        /// <param name="p_strSeqID"></param>
        /// <param name="p_strContent"></param>
        internal static void s_mthReplaceOperation(string p_strRegisterID, string p_strOpenDate, string p_strSeqID, ref string p_strContent)
        {
            // Fills nineteen fields of one dated, numbered operation. Most values are copied as
            // returned. The three-way, match and antibiotic-stop fields are integer codes, which
            // the arrays below turn into words.
            long lngRes = -1;
            StringBuilder strContent = new StringBuilder(p_strContent);
            clsDataShareToolDomain objDomain = new clsDataShareToolDomain();
            string strOperationDate = "$$手术记录时间:" + p_strOpenDate + "," + p_strSeqID + "@@手术日期]";
            string strOperationName = "$$手术记录时间:" + p_strOpenDate + "," + p_strSeqID + "@@手术名称]";
            string strOperationID = "$$手术记录时间:" + p_strOpenDate + "," + p_strSeqID + "@@手术编码]";
            string strOperationLevel = "$$手术记录时间:" + p_strOpenDate + "," + p_strSeqID + "@@手术级别]";
            string strOperatorName = "$$手术记录时间:" + p_strOpenDate + "," + p_strSeqID + "@@术者]";
            string strAssistant1Name = "$$手术记录时间:" + p_strOpenDate + "," + p_strSeqID + "@@一助]";
            string strAssistant2Name = "$$手术记录时间:" + p_strOpenDate + "," + p_strSeqID + "@@二助]";
            string strCutLevel = "$$手术记录时间:" + p_strOpenDate + "," + p_strSeqID + "@@切口愈合]";
            string strAnaesthesiaMode = "$$手术记录时间:" + p_strOpenDate + "," + p_strSeqID + "@@麻醉方式]";
            string strAnaesthetistName = "$$手术记录时间:" + p_strOpenDate + "," + p_strSeqID + "@@麻醉医师]";
            string strElective = "$$手术记录时间:" + p_strOpenDate + "," + p_strSeqID + "@@择期手术]";
            string strElectiveTimeType = "$$手术记录时间:" + p_strOpenDate + "," + p_strSeqID + "@@是否二次手术]";
            string strSFSSZTXHS = "$$手术记录时间:" + p_strOpenDate + "," + p_strSeqID + "@@术中是否实施自体血回输]";
            string strSFSSXFFSZL = "$$手术记录时间:" + p_strOpenDate + "," + p_strSeqID + "@@术中是否实施心肺复苏治疗]";
            string strBDYSLZDSFFH = "$$手术记录时间:" + p_strOpenDate + "," + p_strSeqID + "@@手术冰冻与石蜡诊断是否符合]";
            string strSQZDYSHBLZDSFFH = "$$手术记录时间:" + p_strOpenDate + "," + p_strSeqID + "@@术前诊断与术后病理诊断是否符合]";
            string strLCYFSZDSFFH = "$$手术记录时间:" + p_strOpenDate + "," + p_strSeqID + "@@临床与放射诊断是否符合]";
            string strCSYBLZDSFFH = "$$手术记录时间:" + p_strOpenDate + "," + p_strSeqID + "@@超声与病理诊断是否符合]";
            string strTZYFXKJYW = "$$手术记录时间:" + p_strOpenDate + "," + p_strSeqID + "@@手术后多少小时内停止预防性抗菌药物]";

            clsInHjalririaMainRecord_Operation objValue = null;

            // The result code is stored but not tested; a non-null object is what switches from
            // markers to values.
            lngRes = objDomain.m_lngGetOperationInfo(p_strRegisterID, p_strOpenDate, p_strSeqID, out objValue);
            if (objValue != null)
            {
                // Index 0 of each array stands for no record. The three-way fields use this array,
                // so 0 gives 无记录, 1 gives 是 and 2 gives 否, and their codes must stay between 0 and
                // 2.
                string[] strArr1 = new string[] { "无记录", "是", "否" };

                // The diagnosis-match fields use this array, so their valid codes are 0 to 3. For
                // example, code 1 renders 符合, 2 renders 不肯定 and 3 renders 不符合.
                string[] strArr2 = new string[] { "无记录", "符合", "不肯定", "不符合" };
        
                // Codes for the hours after surgery when preventive antibiotics stopped. Code 3
                // renders 72 and code 6 renders 超过120, so the valid codes run from 0 to 6.
                string[] strArr3 = new string[] { "无记录", "24", "48", "72", "96", "120",  "超过120" };
                strOperationDate = objValue.m_strOperationDate;
                strOperationID = objValue.m_strOperationID;
                strOperationLevel = objValue.m_strOperationLevel;
                strOperationName = objValue.m_strOperationName;
                strOperatorName = objValue.m_strOperatorName;
                strAnaesthesiaMode = objValue.m_strAanaesthesiaModeName;
                strAnaesthetistName = objValue.m_strAnaesthetistName;
                strAssistant1Name = objValue.m_strAssistant1Name;
                strAssistant2Name = objValue.m_strAssistant2Name;
                strCutLevel = objValue.m_strCutLevel;
                // Only the exact text 1 gives 是. Every other value, including empty, gives 否, so
                // this field never keeps its marker once a record is found.
                strElective = objValue.m_strOpreationElective == "1" ? "是" : "否";
                // These indexes use the stored codes directly. A code outside the array bounds
                // throws IndexOutOfRangeException before any tag of this operation is replaced,
                // and p_strContent stays as it was.
                strElectiveTimeType = strArr1[objValue.m_intSFECFSS];
                strSFSSZTXHS = strArr1[objValue.m_intSFSSZTXHS];
                strSFSSXFFSZL = strArr1[objValue.m_intSFSSXFFSZL];
                strBDYSLZDSFFH = strArr2[objValue.m_intBDYSLZDSFFH];
                strSQZDYSHBLZDSFFH = strArr2[objValue.m_intSQZDYSHBLZDSFFH];
                strLCYFSZDSFFH = strArr2[objValue.m_intLCYFSZDSFFH];
                strCSYBLZDSFFH = strArr2[objValue.m_intCSYBLZDSFFH];
                strTZYFXKJYW = strArr3[objValue.m_intTZYFXKJYW];
            }

            p_strContent = p_strContent.Replace("[手术记录时间:" + p_strOpenDate + "," + p_strSeqID + "--手术日期]", strOperationDate)
                .Replace("[手术记录时间:" + p_strOpenDate + "," + p_strSeqID + "--手术名称]", strOperationName)
                .Replace("[手术记录时间:" + p_strOpenDate + "," + p_strSeqID + "--手术编码]", strOperationID)
                .Replace("[手术记录时间:" + p_strOpenDate + "," + p_strSeqID + "--手术级别]", strOperationLevel)
                .Replace("[手术记录时间:" + p_strOpenDate + "," + p_strSeqID + "--术者]", strOperatorName)
                .Replace("[手术记录时间:" + p_strOpenDate + "," + p_strSeqID + "--一助]", strAssistant1Name)
                .Replace("[手术记录时间:" + p_strOpenDate + "," + p_strSeqID + "--二助]", strAssistant2Name)
                .Replace("[手术记录时间:" + p_strOpenDate + "," + p_strSeqID + "--切口愈合]", strCutLevel)
                .Replace("[手术记录时间:" + p_strOpenDate + "," + p_strSeqID + "--麻醉方式]", strAnaesthesiaMode)
                .Replace("[手术记录时间:" + p_strOpenDate + "," + p_strSeqID + "--麻醉医师]", strAnaesthetistName)
                .Replace("[手术记录时间:" + p_strOpenDate + "," + p_strSeqID + "--择期手术]", strElective)
                .Replace("[手术记录时间:" + p_strOpenDate + "," + p_strSeqID + "--是否二次手术]", strElectiveTimeType)
                .Replace("[手术记录时间:" + p_strOpenDate + "," + p_strSeqID + "--术中是否实施自体血回输]", strSFSSZTXHS)
                .Replace("[手术记录时间:" + p_strOpenDate + "," + p_strSeqID + "--术中是否实施心肺复苏治疗]", strSFSSXFFSZL)
                .Replace("[手术记录时间:" + p_strOpenDate + "," + p_strSeqID + "--手术冰冻与石蜡诊断是否符合]", strBDYSLZDSFFH)
                .Replace("[手术记录时间:" + p_strOpenDate + "," + p_strSeqID + "--术前诊断与术后病理诊断是否符合]", strSQZDYSHBLZDSFFH)
                .Replace("[手术记录时间:" + p_strOpenDate + "," + p_strSeqID + "--临床与放射诊断是否符合]", strLCYFSZDSFFH)
                .Replace("[手术记录时间:" + p_strOpenDate + "," + p_strSeqID + "--超声与病理诊断是否符合]", strCSYBLZDSFFH)
                .Replace("[手术记录时间:" + p_strOpenDate + "," + p_strSeqID + "--手术后多少小时内停止预防性抗菌药物]", strTZYFXKJYW);
            strContent = strContent.Replace("[手术记录时间:" + p_strOpenDate + p_strSeqID + ",--", "&&手术记录时间:" + p_strOpenDate + p_strSeqID + ",@@");
        }
        /// <summary>
        /// Fills tags whose titles name inpatient record types. The patient's whole record list is
        /// fetched once. For each title, the first record whose type name equals the title is used,
        /// and each [Title--Item] tag is replaced with that item's content. Every title ends with
        /// its leftover [Title-- prefixes turned into $$Title@@, whether a record matched or not.
        /// </summary>
        internal static void s_mthIMR_ReplaceDataShareValue(string p_strRegisterID, ref string p_strContent, string[] p_strEmrTitle)
        {
            clsDataShareToolDomain domain = new clsDataShareToolDomain();
            clsInpatMedRecContent[] allMainRecordValue = null;
            long lngRes = 0;
            lngRes = domain.m_lngGetPatientAllMainRecord(p_strRegisterID, out allMainRecordValue);
            // With no records at all, every [ in the text becomes $$ and every -- becomes @@. This
            // touches the whole text, including tags of fixed titles left in bracket form by
            // earlier passes and any brackets or double dashes in ordinary prose.
            if (lngRes <= 0 || allMainRecordValue == null || allMainRecordValue.Length < 1)
            {
                p_strContent = p_strContent.Replace("[", "$$").Replace("--", "@@");
                return;
            }


            // Titles are processed in the order the scan found them, and each title walks the full
            // record list until it finds a match.
            for (int i = 0; i < p_strEmrTitle.Length; i++)
            {
                for (int j = 0; j < allMainRecordValue.Length; j++)
                {
                    clsInpatMedRec_Item[] MedRecItem1Array = null;
                    // Only the first record with a matching type name is used, because the break
                    // below ends the search. A patient with several records of one type therefore
                    // gets the values of whichever comes first in the returned order.
                    if (allMainRecordValue[j].m_strTypeName == p_strEmrTitle[i])
                    {   
                        // Items are fetched by the matched record's type, register and open date.
                        // The domain is therefore called once per title that matches, not once per
                        // record in the list.
                        lngRes = domain.m_lngGetItemRecord(allMainRecordValue[j].m_strTypeID, allMainRecordValue[j].m_strRegisterID, allMainRecordValue[j].m_dtmOpenDate, out MedRecItem1Array);
                        // A matched record with no items turns this title's remaining tags into
                        // markers and stops the search for this title. Later records of the same
                        // type are not tried.
                        if (lngRes <= 0 || MedRecItem1Array == null || MedRecItem1Array.Length == 0)
                        {
                            // 碰到匹配但是数据为空值的情况，跳出这一轮功能
                            p_strContent = p_strContent.Replace("[" + p_strEmrTitle[i] + "--", "$$" + p_strEmrTitle[i] + "@@");
                            break;
                        }
                        for (int k = 0; k < MedRecItem1Array.Length; k++)
                        {
                            // Null items are skipped. For every other item, the content must not
                            // be null, because Trim is called on it.
                            if (MedRecItem1Array[k] != null)
                            {
                                string replaceTemp = "[" + p_strEmrTitle[i] + "--" + MedRecItem1Array[k].m_strItemName + "]";
                                //如果内容为空,则赋默认值.
                                string resultTemp = "$$" + p_strEmrTitle[i] + "@@" + MedRecItem1Array[k].m_strItemName + "]";
                                // Blank content counts as missing, so an item holding only spaces
                                // gets the marker $$Title@@Item]. Any other content replaces the
                                // tag exactly as stored, without trimming.
                                if (MedRecItem1Array[k].m_strItemContent.Trim() != string.Empty)
                                {
                                    p_strContent = p_strContent.Replace(replaceTemp, MedRecItem1Array[k].m_strItemContent);
                                }
                                else
                                {
                                    p_strContent = p_strContent.Replace(replaceTemp, resultTemp);
                                }
                            }
                        }
                        // Tags of this title whose item names are not in the record, such as a
                        // misspelled field, become markers here before the search ends.
                        p_strContent = p_strContent.Replace("[" + p_strEmrTitle[i] + "--", "$$" + p_strEmrTitle[i] + "@@");

                        break;
                    }
                }
                // 碰到最后一项都没有匹配的情况
                p_strContent = p_strContent.Replace("[" + p_strEmrTitle[i] + "--", "$$" + p_strEmrTitle[i] + "@@");
            }
        }
        internal static void s_mthReplaceDataShareValue(string p_strRegisterID, ref string p_strContent, int m_intTableType)
        {
            // Null or empty text returns at once, before any lookup is made.
            if (string.IsNullOrEmpty(p_strContent)) return;
            // Every branch works on this builder, and its text is copied back to p_strContent only
            // at the very end. An exception in any branch therefore leaves the caller's string as
            // it was.
            StringBuilder strContent = new StringBuilder(p_strContent);
            if (m_intTableType == 0)
            {
                // Eight fields fall back to a marker when the cached value is empty. 住院号, 入院时间 and
                // 诊断 are replaced with the cached value directly, so an empty cache simply deletes
                // those three tags.
                strContent = strContent.Replace("[病人--姓名]", m_strPatientName == "" ? "$$病人@@姓名]" : m_strPatientName)
                    .Replace("[病人--性别]", m_strPatientSex == "" ? "$$病人@@性别]" : m_strPatientSex)
                    .Replace("[病人--年龄]", m_strPatientAge == "" ? "$$病人@@年龄]" : m_strPatientAge)
                    .Replace("[病人--籍贯]", m_strPatientHomeplace == "" ? "$$病人@@籍贯]" : m_strPatientHomeplace)
                    .Replace("[病人--地址]", m_strPatienthome_street == "" ? "$$病人@@地址]" : m_strPatienthome_street)
                    .Replace("[病人--科室]", m_strPatientDeptName == "" ? "$$病人@@科室]" : m_strPatientDeptName)
                    .Replace("[病人--病区]", m_strPatientAreaName == "" ? "$$病人@@病区]" : m_strPatientAreaName)
                    .Replace("[病人--床号]", m_strPatientBedName == "" ? "$$病人@@床号]" : m_strPatientBedName)
                    .Replace("[病人--住院号]", m_strInPatientID)
                    .Replace("[病人--入院时间]", m_strInPatientDate)
                    .Replace("[病人--诊断]", m_strDiagnose)
                    ;
                // Catch-all for this title: any other [病人--Field] tag, such as an unknown field
                // name, becomes $$病人@@Field].
                strContent = strContent.Replace("[病人--", "$$病人@@");
            }
            if (m_intTableType == 1)
            {
                // Admission note. The diagnosis tags differ by hjalriria: calrovex and dorsanex use
                // 初步诊断, 诊断 and 最后诊断, while all others use only 入院诊断.
                string m_strMainDescription = "$$住院病历@@主诉]";
                string m_strCurrentStatus = "$$住院病历@@现病史]";
                string m_strBeforetimeStatus = "$$住院病历@@既往史]";
                string m_strOwnHistory = "$$住院病历@@个人史]";
                string m_strMarriageHistory = "$$住院病历@@婚姻史]";
                string m_strCatameniaHistory = "$$住院病历@@月经生育史]";
                string m_strFamilyHistory = "$$住院病历@@家族史]";
                string m_strTemperature = "$$住院病历@@体温]";
                string m_strPulse = "$$住院病历@@脉搏]";
                string m_strBreath = "$$住院病历@@呼吸]";
                string m_strSys = "$$住院病历@@血压]";
                string m_strMedical = "$$住院病历@@体格检查]";
                string m_strProfessionalCheck = "$$住院病历@@专科检查]";
                string m_strLabCheck = "$$住院病历@@辅助检查]";
                // Outside calrovex and dorsanex only m_strPrimaryDiagnose is used. The other two
                // diagnosis values are never put into the text there.
                string m_strPrimaryDiagnose = string.Empty;
                string m_strInPatientDate = "$$住院病历@@入院日期]";
                string m_strModifyDiagnose = string.Empty;
                string m_strAddDiagnose = string.Empty;
                if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.calrovex
                    || clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.dorsanex)
                {
                    m_strPrimaryDiagnose = "$$住院病历@@初步诊断]";
                    m_strModifyDiagnose = "$$住院病历@@诊断]";
                    m_strAddDiagnose = "$$住院病历@@最后诊断]";
                }
                else
                {
                    m_strPrimaryDiagnose = "$$住院病历@@入院诊断]";
                }
                // Only the first default-value row is used. A null or empty array keeps every
                // marker, including the install-specific diagnosis markers chosen above.
                clsDataShareToolDomain objDomain = new clsDataShareToolDomain();
                clsInPatientCaseHisoryDefaultValue[] DefaultValueArr = objDomain.lngGetAllInPatientCaseHisoryDefault(p_strRegisterID);
                if (DefaultValueArr != null && DefaultValueArr.Length != 0)
                {
                    m_strMainDescription = DefaultValueArr[0].m_strMainDescription;
                    m_strCurrentStatus = DefaultValueArr[0].m_strCurrentStatus;
                    m_strBeforetimeStatus = DefaultValueArr[0].m_strBeforetimeStatus;
                    m_strOwnHistory = DefaultValueArr[0].m_strOwnHistory;
                    m_strMarriageHistory = DefaultValueArr[0].m_strMarriageHistory;
                    m_strCatameniaHistory = DefaultValueArr[0].m_strCatameniaHistory;
                    m_strFamilyHistory = DefaultValueArr[0].m_strFamilyHistory;
                    m_strTemperature = DefaultValueArr[0].m_strTemperature;
                    m_strPulse = DefaultValueArr[0].m_strPulse;
                    m_strBreath = DefaultValueArr[0].m_strBreath;
                    m_strSys = DefaultValueArr[0].m_strSys;
                    m_strMedical = DefaultValueArr[0].m_strMedical;
                    m_strProfessionalCheck = DefaultValueArr[0].m_strProfessionalCheck;
                    m_strLabCheck = DefaultValueArr[0].m_strLabCheck;
                    m_strPrimaryDiagnose = DefaultValueArr[0].m_strPrimaryDiagnose;
                    m_strModifyDiagnose = DefaultValueArr[0].m_strModifyDiagnose;
                    m_strAddDiagnose = DefaultValueArr[0].m_strAddDiagnose;
                    // The admission date is parsed and rewritten as year, month and day without
                    // leading zeros, each followed by 年, 月 or 日. A null value, or text that
                    // DateTime.Parse cannot read under the current culture, throws before any tag
                    // is replaced.
                    m_strInPatientDate = DateTime.Parse(DefaultValueArr[0].m_strInPatientDate).ToString("yyyy年M月d日");
                }
                // For a male patient, the menstrual and childbearing history tag is replaced with
                // an empty string, even when a value was fetched. The check reads the static
                // cached sex, not anything from the default-value row.
                if (m_strPatientSex == "男")
                {
                    m_strCatameniaHistory = "";
                }

                strContent = strContent.Replace("[住院病历--主诉]", m_strMainDescription)
                .Replace("[住院病历--现病史]", m_strCurrentStatus)
                .Replace("[住院病历--既往史]", m_strBeforetimeStatus)
                .Replace("[住院病历--个人史]", m_strOwnHistory)
                .Replace("[住院病历--婚姻史]", m_strMarriageHistory)
                .Replace("[住院病历--月经生育史]", m_strCatameniaHistory)
                .Replace("[住院病历--家族史]", m_strFamilyHistory)
                .Replace("[住院病历--体温]", m_strTemperature)
                .Replace("[住院病历--脉搏]", m_strPulse)
                .Replace("[住院病历--呼吸]", m_strBreath)
                .Replace("[住院病历--血压]", m_strSys)
                .Replace("[住院病历--体格检查]", m_strMedical)
                .Replace("[住院病历--专科检查]", m_strProfessionalCheck)
                .Replace("[住院病历--辅助检查]", m_strLabCheck)
                .Replace("[住院病历--入院日期]", m_strInPatientDate);
                // This is the same hjalriria test as above, so the tags replaced here match the
                // placeholders chosen there.
                if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.calrovex
                    || clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.dorsanex)
                {
                    strContent = strContent.Replace("[住院病历--初步诊断]", m_strPrimaryDiagnose)
                    .Replace("[住院病历--诊断]", m_strModifyDiagnose)
                    .Replace("[住院病历--最后诊断]", m_strAddDiagnose);
                }
                else
                {
                    strContent = strContent.Replace("[住院病历--入院诊断]", m_strPrimaryDiagnose);
                }
                // Any 住院病历 tag not listed above becomes a marker here. This includes diagnosis
                // tags of the other install layout, such as 入院诊断 in calrovex or dorsanex.
                strContent = strContent.Replace("[住院病历--", "$$住院病历@@");
            }
            if (m_intTableType == 2)
            {
                //手术记录单
                string m_strOperationBeginTime = "$$手术记录单@@手术开始时间]";
                string m_strOperationEndTime = "$$手术记录单@@术毕时间]";
                string m_strOperationName = "$$手术记录单@@手术名称]";
                string m_strAnaesthesiaCategoryDosage = "$$手术记录单@@麻醉种类]";
                string m_strDiagnoseBeforeOperation = "$$手术记录单@@术前诊断]";
                string m_strDiagnoseInOperation = "$$手术记录单@@术中诊断]";
                string m_strOperationProcess = "$$手术记录单@@手术经过]";
                // 最新一次手术记录单
                clsDataShareToolDomain.stuOperationRecord_GDValue stuOPValue;
                clsDataShareToolDomain objDomain = new clsDataShareToolDomain();
                // The current time is passed to the lookup as its reference moment. The same text
                // filled at different times is therefore looked up with different arguments.
                long res = objDomain.m_lngGetLatestOperationInfo_GD(p_strRegisterID, DateTime.Now, out stuOPValue);
                // Values are used only with a positive result and a non-null operation name.
                // Otherwise all seven fields keep their markers, even if other members of the
                // struct were filled.
                if (res > 0 && stuOPValue.m_strOperationName != null)
                {
                    m_strOperationBeginTime = stuOPValue.m_strOperationBeginTime;
                    m_strOperationEndTime = stuOPValue.m_strOperationEndTime;
                    m_strOperationName = stuOPValue.m_strOperationName;
                    m_strAnaesthesiaCategoryDosage = stuOPValue.m_strAnaesthesiaCategoryDosage;
                    m_strDiagnoseBeforeOperation = stuOPValue.m_strDiagnoseBeforeOperation;
                    m_strDiagnoseInOperation = stuOPValue.m_strDiagnoseInOperation;
                    m_strOperationProcess = stuOPValue.m_strOperationProcess;
                }

                strContent = strContent.Replace("[手术记录单--手术开始时间]", m_strOperationBeginTime)
                    .Replace("[手术记录单--术毕时间]", m_strOperationEndTime)
                    .Replace("[手术记录单--手术名称]", m_strOperationName)
                    .Replace("[手术记录单--麻醉种类]", m_strAnaesthesiaCategoryDosage)
                    .Replace("[手术记录单--术前诊断]", m_strDiagnoseBeforeOperation)
                    .Replace("[手术记录单--术中诊断]", m_strDiagnoseInOperation)
                    .Replace("[手术记录单--手术经过]", m_strOperationProcess);
                // Catch-all for 手术记录单 tags whose field names are not among the seven above.
                strContent = strContent.Replace("[手术记录单--", "$$手术记录单@@");
                //手术记录单
            }
            if (m_intTableType == 3)
            {
                //出院记录
                string m_strInHjalririaDia = "$$出院记录@@入院诊断]";
                string m_strOutHjalririaDia = "$$出院记录@@出院诊断]";
                string m_strInHjalririaCircs = "$$出院记录@@入院情况]";
                string m_strDiaHistory = "$$出院记录@@诊疗经过]";
                string m_strOutHjalririaCircs = "$$出院记录@@出院情况]";
                string m_strOutHjalririaAdvice = "$$出院记录@@出院医嘱]";
                // 最新一次住院记录
                clsDataShareToolDomain.stuOutHjalririaInfoShare stuOutHjalririaValue;
                // A domain object is created inline for this single call. A positive result
                // overwrites all six markers, and any null value in the struct then deletes its
                // tag.
                long res = new clsDataShareToolDomain().m_lngGetOutHjalririaShareValue(p_strRegisterID, out stuOutHjalririaValue);
                if (res > 0)
                {
                    m_strInHjalririaDia =  stuOutHjalririaValue.m_strInHjalririaDia;
                    m_strOutHjalririaDia =  stuOutHjalririaValue.m_strOutHjalririaDia;
                    m_strInHjalririaCircs =  stuOutHjalririaValue.m_strInHjalririaCircs;
                    m_strDiaHistory =  stuOutHjalririaValue.m_strDiaHistory;
                    m_strOutHjalririaCircs =  stuOutHjalririaValue.m_strOutHjalririaCircs;
                    m_strOutHjalririaAdvice =  stuOutHjalririaValue.m_strOutHjalririaAdvice;
                }
                strContent = strContent.Replace("[出院记录--入院诊断]", m_strInHjalririaDia)
                    .Replace("[出院记录--出院诊断]", m_strOutHjalririaDia)
                    .Replace("[出院记录--入院情况]", m_strInHjalririaCircs)
                    .Replace("[出院记录--诊疗经过]", m_strDiaHistory)
                    .Replace("[出院记录--出院情况]", m_strOutHjalririaCircs)
                    .Replace("[出院记录--出院医嘱]", m_strOutHjalririaAdvice);
                strContent = strContent.Replace("[出院记录--", "$$出院记录@@");
                //出院记录
            }
            // All three layouts call the same first-record lookup. They differ only in the tag
            // names and in which struct member fills each tag. The install is read from the global
            // setting on every call, so the layout follows that setting at fill time.
            if (m_intTableType == 4)
            {
                //首次病程记录
                if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.calrovex
                    || clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.dorsanex)
                {
                    // Layout for calrovex and dorsanex: 病例特点 is filled from m_strDiagnose, and the
                    // differential tag is 诊断与鉴别诊断.
                    string m_strMain = "$$首次病程记录@@主要内容]";
                    string m_strCaseCharacteristicsShow = "$$首次病程记录@@病例特点]";
                    string m_strDifferentiateDiagnose = "$$首次病程记录@@诊断与鉴别诊断]";
                    string m_strTreatPlan = "$$首次病程记录@@治疗计划]";
                    // 最新的一次首次病程
                    clsDataShareToolDomain.stuFirstDiseaseInfoShare stuFirstDiseaseInfoShareValue;
                    long res = new clsDataShareToolDomain().m_lngGetFirstDiseaseInfoShareValue(p_strRegisterID, out stuFirstDiseaseInfoShareValue);
                    if (res > 0)
                    {
                        m_strMain = stuFirstDiseaseInfoShareValue.m_strMain;
                        m_strCaseCharacteristicsShow = stuFirstDiseaseInfoShareValue.m_strDiagnose;
                        m_strDifferentiateDiagnose = stuFirstDiseaseInfoShareValue.m_strDiffDiagnose;
                        m_strTreatPlan = stuFirstDiseaseInfoShareValue.m_strTreatPlan;
                    }
                    strContent = strContent.Replace("[首次病程记录--主要内容]", m_strMain)
                        .Replace("[首次病程记录--病例特点]", m_strCaseCharacteristicsShow)
                        .Replace("[首次病程记录--诊断与鉴别诊断]", m_strDifferentiateDiagnose)
                        .Replace("[首次病程记录--治疗计划]", m_strTreatPlan);
                    // A tag that belongs to another layout, such as 初步诊断 or 诊断依据 here, is not
                    // replaced above. The catch-all turns it into a marker.
                    strContent = strContent.Replace("[首次病程记录--", "$$首次病程记录@@");
                }
                else if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.evnotix_东院)
                {
                    // Layout for evnotix_东院: 初步诊断 comes from m_strchubu and 病例特点 from
                    // m_strDiagnose, whatever the local variable names suggest. 诊断依据 comes from
                    // m_strDiagnoseDist.
                    string m_strMain = "$$首次病程记录@@主要内容]";
                    string m_strCaseCharacteristicsShow = "$$首次病程记录@@初步诊断]";
                    string m_strCaseCharacteristicsShow1 = "$$首次病程记录@@病例特点]";
                    string m_strDiagnoseBasis = "$$首次病程记录@@诊断依据]";
                    string m_strDifferentiateDiagnose = "$$首次病程记录@@鉴别诊断]";
                    string m_strTreatPlan = "$$首次病程记录@@治疗计划]";
                    // 最新的一次首次病程
                    clsDataShareToolDomain.stuFirstDiseaseInfoShare stuFirstDiseaseInfoShareValue;
                    long res = new clsDataShareToolDomain().m_lngGetFirstDiseaseInfoShareValue(p_strRegisterID, out stuFirstDiseaseInfoShareValue);
                    if (res > 0)
                    {
                        m_strMain = stuFirstDiseaseInfoShareValue.m_strMain;
                        m_strCaseCharacteristicsShow = stuFirstDiseaseInfoShareValue.m_strchubu;
                        m_strCaseCharacteristicsShow1 = stuFirstDiseaseInfoShareValue.m_strDiagnose;
                        m_strDiagnoseBasis = stuFirstDiseaseInfoShareValue.m_strDiagnoseDist;
                        m_strDifferentiateDiagnose = stuFirstDiseaseInfoShareValue.m_strDiffDiagnose;
                        m_strTreatPlan = stuFirstDiseaseInfoShareValue.m_strTreatPlan;
                    }
                    strContent = strContent.Replace("[首次病程记录--主要内容]", m_strMain)
                        .Replace("[首次病程记录--病例特点]", m_strCaseCharacteristicsShow1)
                        .Replace("[首次病程记录--初步诊断]", m_strCaseCharacteristicsShow)
                        .Replace("[首次病程记录--诊断依据]", m_strDiagnoseBasis)
                        .Replace("[首次病程记录--鉴别诊断]", m_strDifferentiateDiagnose)
                        .Replace("[首次病程记录--治疗计划]", m_strTreatPlan);
                    // Here too, a tag from the calrovex layout, 诊断与鉴别诊断, is not replaced above and
                    // falls to the catch-all as a marker.
                    strContent = strContent.Replace("[首次病程记录--", "$$首次病程记录@@");
                }
                else
                {
                    // Layout for all other hjalririas: 初步诊断 comes from m_strDiagnose, and this
                    // layout has no 病例特点 tag.
                    string m_strMain = "$$首次病程记录@@主要内容]";
                    string m_strCaseCharacteristicsShow = "$$首次病程记录@@初步诊断]";
                    string m_strDiagnoseBasis = "$$首次病程记录@@诊断依据]";
                    string m_strDifferentiateDiagnose = "$$首次病程记录@@鉴别诊断]";
                    string m_strTreatPlan = "$$首次病程记录@@治疗计划]";
                    // 最新的一次首次病程
                    clsDataShareToolDomain.stuFirstDiseaseInfoShare stuFirstDiseaseInfoShareValue;
                    long res = new clsDataShareToolDomain().m_lngGetFirstDiseaseInfoShareValue(p_strRegisterID, out stuFirstDiseaseInfoShareValue);
                    if (res > 0)
                    {
                        m_strMain = stuFirstDiseaseInfoShareValue.m_strMain;
                        m_strCaseCharacteristicsShow = stuFirstDiseaseInfoShareValue.m_strDiagnose;
                        m_strDiagnoseBasis = stuFirstDiseaseInfoShareValue.m_strDiagnoseDist;
                        m_strDifferentiateDiagnose = stuFirstDiseaseInfoShareValue.m_strDiffDiagnose;
                        m_strTreatPlan = stuFirstDiseaseInfoShareValue.m_strTreatPlan;
                    }
                    strContent = strContent.Replace("[首次病程记录--主要内容]", m_strMain)
                        .Replace("[首次病程记录--初步诊断]", m_strCaseCharacteristicsShow)
                        .Replace("[首次病程记录--诊断依据]", m_strDiagnoseBasis)
                        .Replace("[首次病程记录--鉴别诊断]", m_strDifferentiateDiagnose)
                        .Replace("[首次病程记录--治疗计划]", m_strTreatPlan);
                    // A 病例特点 or 诊断与鉴别诊断 tag ends up here as a $$首次病程记录@@ marker.
                    strContent = strContent.Replace("[首次病程记录--", "$$首次病程记录@@");
                }
                //首次病程记录
            }

            // Handover branch with four fields. A result of zero or below leaves all four markers
            // in place.
            if (m_intTableType == 6)
            {
                //交班记录
                string m_strOriginalDiagnose = "$$交班记录@@初步诊断]";
                string m_strCurrentDiagnose = "$$交班记录@@目前诊断]";
                string m_strCaseHistory = "$$交班记录@@病情简介]";
                string m_strReferral = "$$交班记录@@诊疗计划]";
                // 最近的一次交班记录
                clsDataShareToolDomain.stuHandOverInfoShare stuHandOverInfoShareValue;
                long res = new clsDataShareToolDomain().m_lngGetLatestHandOverRecord(p_strRegisterID, out stuHandOverInfoShareValue);
                if (res > 0)
                {
                    m_strOriginalDiagnose = stuHandOverInfoShareValue.m_strOriginalDiagnose;
                    m_strCurrentDiagnose = stuHandOverInfoShareValue.m_strCurrentDiagnose;
                    m_strCaseHistory = stuHandOverInfoShareValue.m_strCaseHistory;
                    m_strReferral = stuHandOverInfoShareValue.m_strReferral;
                }
                strContent = strContent.Replace("[交班记录--初步诊断]", m_strOriginalDiagnose)
                    .Replace("[交班记录--目前诊断]", m_strCurrentDiagnose)
                    .Replace("[交班记录--病情简介]", m_strCaseHistory)
                    .Replace("[交班记录--诊疗计划]", m_strReferral);
                strContent = strContent.Replace("[交班记录--", "$$交班记录@@");
                //交班记录
            }
            // Takeover record mirrors the handover branch field for field, with its own lookup,
            // struct and title.
            if (m_intTableType == 7)
            {
                //接班记录
                string m_strOriginalDiagnose = "$$接班记录@@初步诊断]";
                string m_strCurrentDiagnose = "$$接班记录@@目前诊断]";
                string m_strCaseHistory = "$$接班记录@@病情简介]";
                string m_strReferral = "$$接班记录@@诊疗计划]";
                // 最近的一次接班记录
                clsDataShareToolDomain.stuTakeOverInfoShare stuTakeOverInfoShareValue;
                long res = new clsDataShareToolDomain().m_lngGetLatestTakeOverRecord(p_strRegisterID, out stuTakeOverInfoShareValue);
                if (res > 0)
                {
                    m_strOriginalDiagnose = stuTakeOverInfoShareValue.m_strOriginalDiagnose;
                    m_strCurrentDiagnose = stuTakeOverInfoShareValue.m_strCurrentDiagnose;
                    m_strCaseHistory = stuTakeOverInfoShareValue.m_strCaseHistory;
                    m_strReferral = stuTakeOverInfoShareValue.m_strReferral;
                }
                strContent = strContent.Replace("[接班记录--初步诊断]", m_strOriginalDiagnose)
                    .Replace("[接班记录--目前诊断]", m_strCurrentDiagnose)
                    .Replace("[接班记录--病情简介]", m_strCaseHistory)
                    .Replace("[接班记录--诊疗计划]", m_strReferral);
                strContent = strContent.Replace("[接班记录--", "$$接班记录@@");
                //接班记录
            }
            if (m_intTableType == 8)
            {
                //转出记录
                string m_strOriginaldiagnose = "$$转出记录@@初步诊断]";
                string m_strConveydiagnose = "$$转出记录@@转出诊断]";
                string m_strCaseHistory = "$$转出记录@@病史简介]";
                string m_strConsultation = "$$转出记录@@会诊情况]";
                string m_strConveyreason = "$$转出记录@@转出原因]";
                string m_strNotice = "$$转出记录@@提请接受科室注意事项]";
                // 最近的一次转出记录
                clsDataShareToolDomain.stuConveyInfoShare stuConveyInfoShareValue;
                // The transfer-out lookup fills six fields. A positive result overwrites every one
                // of them, including with empty or null values.
                long res = new clsDataShareToolDomain().m_lngGetLatestConveyRecord(p_strRegisterID, out stuConveyInfoShareValue);
                if (res > 0)
                {
                    m_strOriginaldiagnose = stuConveyInfoShareValue.m_strOriginaldiagnose;
                    m_strConveydiagnose = stuConveyInfoShareValue.m_strConveydiagnose;
                    m_strCaseHistory = stuConveyInfoShareValue.m_strCaseHistory;
                    m_strConsultation = stuConveyInfoShareValue.m_strConsultation;
                    m_strConveyreason = stuConveyInfoShareValue.m_strConveyreason;
                    m_strNotice = stuConveyInfoShareValue.m_strNotice;
                }
                strContent = strContent.Replace("[转出记录--初步诊断]", m_strOriginaldiagnose)
                    .Replace("[转出记录--转出诊断]", m_strConveydiagnose)
                    .Replace("[转出记录--病史简介]", m_strCaseHistory)
                    .Replace("[转出记录--会诊情况]", m_strConsultation)
                    .Replace("[转出记录--转出原因]", m_strConveyreason)
                    .Replace("[转出记录--提请接受科室注意事项]", m_strNotice);
                strContent = strContent.Replace("[转出记录--", "$$转出记录@@");
                //转出记录
            }
            if (m_intTableType == 9)
            {
                //转入记录
                string m_strCaseBeforeTurnin = "$$转入记录@@转入前病情]";
                string m_strTurnInReason = "$$转入记录@@转入原因]";
                string m_strCaseAfterTurnIn = "$$转入记录@@转入后情况]";
                string m_strTurnInDiagnose = "$$转入记录@@转入后诊断]";
                string m_strTreatPlan = "$$转入记录@@治疗计划]";
                // 最近的一次转入记录
                clsDataShareToolDomain.stuTurnInInfoShare stuTurnInInfoShareValue;
                long res = new clsDataShareToolDomain().m_lngGetLatestTurnInRecord(p_strRegisterID, out stuTurnInInfoShareValue);
                if (res > 0)
                {
                    m_strCaseBeforeTurnin = stuTurnInInfoShareValue.m_strCaseBeforeTurnin;
                    m_strTurnInReason = stuTurnInInfoShareValue.m_strTurnInReason;
                    m_strCaseAfterTurnIn = stuTurnInInfoShareValue.m_strCaseAfterTurnIn;
                    m_strTurnInDiagnose = stuTurnInInfoShareValue.m_strTurnInDiagnose;
                    // The 治疗计划 tag is filled from the record's m_strReferral member; the struct is
                    // not read through a treatment-plan member here.
                    m_strTreatPlan = stuTurnInInfoShareValue.m_strReferral;
                }
                strContent = strContent.Replace("[转入记录--转入前病情]", m_strCaseBeforeTurnin)
                    .Replace("[转入记录--转入原因]", m_strTurnInReason)
                    .Replace("[转入记录--转入后情况]", m_strCaseAfterTurnIn)
                    .Replace("[转入记录--转入后诊断]", m_strTurnInDiagnose)
                    .Replace("[转入记录--治疗计划]", m_strTreatPlan);
                strContent = strContent.Replace("[转入记录--", "$$转入记录@@");
                //转入记录
            }
            if (m_intTableType == 10)
            {
                //阶段小结
                string m_strInhjalririacase = "$$阶段小结@@入院情况]";
                string m_strInhjalririadiagnose = "$$阶段小结@@入院诊断]";
                string m_strDiagnoseby = "$$阶段小结@@诊疗经过]";
                string m_strCurrentcase = "$$阶段小结@@目前情况]";
                string m_strCurrentdiagnose = "$$阶段小结@@目前诊断]";
                string m_strReferral = "$$阶段小结@@诊疗计划]";
                // 最近的一次阶段小结
                clsDataShareToolDomain.stuDiseaseSummaryInfoShare stuDiseaseSummaryInfoShareValue;
                // Stage summary with six fields. A failed lookup leaves the markers, and a
                // successful one copies every member as returned.
                long res = new clsDataShareToolDomain().m_lngGetLatestDiseaseSummaryRecord(p_strRegisterID, out stuDiseaseSummaryInfoShareValue);
                if (res > 0)
                {
                    m_strInhjalririacase = stuDiseaseSummaryInfoShareValue.m_strInhjalririacase;
                    m_strInhjalririadiagnose = stuDiseaseSummaryInfoShareValue.m_strInhjalririadiagnose;
                    m_strDiagnoseby = stuDiseaseSummaryInfoShareValue.m_strDiagnoseby;
                    m_strCurrentcase = stuDiseaseSummaryInfoShareValue.m_strCurrentcase;
                    m_strCurrentdiagnose = stuDiseaseSummaryInfoShareValue.m_strCurrentdiagnose;
                    m_strReferral = stuDiseaseSummaryInfoShareValue.m_strReferral;
                }
                strContent = strContent.Replace("[阶段小结--入院情况]", m_strInhjalririacase)
                    .Replace("[阶段小结--入院诊断]", m_strInhjalririadiagnose)
                    .Replace("[阶段小结--诊疗经过]", m_strDiagnoseby)
                    .Replace("[阶段小结--目前情况]", m_strCurrentcase)
                    .Replace("[阶段小结--目前诊断]", m_strCurrentdiagnose)
                    .Replace("[阶段小结--诊疗计划]", m_strReferral);
                strContent = strContent.Replace("[阶段小结--", "$$阶段小结@@");
                //阶段小结
            }
            if (m_intTableType == 12)
            {
                //病例讨论
                string m_strAddress = "$$病例讨论@@地点]";
                string m_strDiscusscontent = "$$病例讨论@@讨论内容]";
                // 最近的一次病例讨论
                clsDataShareToolDomain.stuCaseDiscussInfoShare stuCaseDiscussInfoShareValue;
                // Case discussion fills only the place and content. Other 病例讨论 fields become
                // markers through the catch-all.
                long res = new clsDataShareToolDomain().m_lngGetLatestCaseDiscussRecord(p_strRegisterID, out stuCaseDiscussInfoShareValue);
                if (res > 0)
                {
                    m_strAddress = stuCaseDiscussInfoShareValue.m_strAddress;
                    m_strDiscusscontent = stuCaseDiscussInfoShareValue.m_strDiscusscontent;
                }
                strContent = strContent.Replace("[病例讨论--地点]", m_strAddress)
                    .Replace("[病例讨论--讨论内容]", m_strDiscusscontent);
                strContent = strContent.Replace("[病例讨论--", "$$病例讨论@@");
                //病例讨论
            }
            if (m_intTableType == 13)
            {
                //术前讨论
                string m_strAddress = "$$术前讨论@@地点]";
                string m_strDiscusscontent = "$$术前讨论@@讨论内容]";
                // 最近的一次术前讨论
                clsDataShareToolDomain.stuBeforeOperationDiscussInfoShare stuBeforeOperationDiscussInfoShareValue;
                // Pre-operative discussion uses the same two-field pattern as 病例讨论, with its own
                // lookup.
                long res = new clsDataShareToolDomain().m_lngGetLatestBeforeOperationDiscussRecord(p_strRegisterID, out stuBeforeOperationDiscussInfoShareValue);
                if (res > 0)
                {
                    m_strAddress = stuBeforeOperationDiscussInfoShareValue.m_strAddress;
                    m_strDiscusscontent = stuBeforeOperationDiscussInfoShareValue.m_strDiscusscontent;
                }
                strContent = strContent.Replace("[术前讨论--地点]", m_strAddress)
                    .Replace("[术前讨论--讨论内容]", m_strDiscusscontent);
                strContent = strContent.Replace("[术前讨论--", "$$术前讨论@@");
                //术前讨论
            }
            if (m_intTableType == 14)
            {
                //死亡病例讨论
                string m_strAddress = "$$死亡病例讨论@@地点]";
                string m_strDiscusscontent = "$$死亡病例讨论@@讨论内容]";
                string m_strDeaddiagnose = "$$死亡病例讨论@@死亡诊断]";
                string m_strDeadreason = "$$死亡病例讨论@@死亡原因]";
                string m_strUseforreference = "$$死亡病例讨论@@参照本例应借鉴的问题]";
                // 最近的一次死亡病例讨论
                clsDataShareToolDomain.stuDeadCaseDiscussInfoShare stuDeadCaseDiscussInfoShareValue;
                // The death case discussion adds the death diagnosis, cause and lessons to the
                // place and content fields.
                long res = new clsDataShareToolDomain().m_lngGetLatestDeadCaseDiscussRecord(p_strRegisterID, out stuDeadCaseDiscussInfoShareValue);
                if (res > 0)
                {
                    m_strAddress = stuDeadCaseDiscussInfoShareValue.m_strAddress;
                    m_strDiscusscontent = stuDeadCaseDiscussInfoShareValue.m_strDiscusscontent;
                    m_strDeaddiagnose = stuDeadCaseDiscussInfoShareValue.m_strDeaddiagnose;
                    m_strDeadreason = stuDeadCaseDiscussInfoShareValue.m_strDeadreason;
                    m_strUseforreference = stuDeadCaseDiscussInfoShareValue.m_strUseforreference;
                }
                strContent = strContent.Replace("[死亡病例讨论--地点]", m_strAddress)
                    .Replace("[死亡病例讨论--讨论内容]", m_strDiscusscontent)
                    .Replace("[死亡病例讨论--死亡诊断]", m_strDeaddiagnose)
                    .Replace("[死亡病例讨论--死亡原因]", m_strDeadreason)
                    .Replace("[死亡病例讨论--参照本例应借鉴的问题]", m_strUseforreference);
                strContent = strContent.Replace("[死亡病例讨论--", "$$死亡病例讨论@@");
                //死亡病例讨论
            }
            if (m_intTableType == 15)
            {
                //死亡记录
                string m_strInhjalririacase = "$$死亡记录@@入院情况]";
                string m_strOriginaldiagnose = "$$死亡记录@@初步诊断]";
                string m_strDiagnoseby = "$$死亡记录@@诊疗经过]";
                string m_strDeaddiagnose = "$$死亡记录@@死亡疾病诊断]";
                string m_strDeadreason = "$$死亡记录@@死亡原因]";
                string m_strExperience = "$$死亡记录@@经验教训]";
                // 最近的一次死亡记录
                clsDataShareToolDomain.stuDeadInfoShare stuDeadInfoShareValue;
                // The death record fills six fields from its own lookup, following the same
                // marker-then-overwrite pattern.
                long res = new clsDataShareToolDomain().m_lngGetLatestDeadRecord(p_strRegisterID, out stuDeadInfoShareValue);
                if (res > 0)
                {
                    m_strInhjalririacase = stuDeadInfoShareValue.m_strInhjalririacase;
                    m_strOriginaldiagnose = stuDeadInfoShareValue.m_strOriginaldiagnose;
                    m_strDiagnoseby = stuDeadInfoShareValue.m_strDiagnoseby;
                    m_strDeaddiagnose = stuDeadInfoShareValue.m_strDeaddiagnose;
                    m_strDeadreason = stuDeadInfoShareValue.m_strDeadreason;
                    m_strExperience = stuDeadInfoShareValue.m_strExperience;
                }
                strContent = strContent.Replace("[死亡记录--入院情况]", m_strInhjalririacase)
                    .Replace("[死亡记录--初步诊断]", m_strOriginaldiagnose)
                    .Replace("[死亡记录--诊疗经过]", m_strDiagnoseby)
                    .Replace("[死亡记录--死亡疾病诊断]", m_strDeaddiagnose)
                    .Replace("[死亡记录--死亡原因]", m_strDeadreason)
                    .Replace("[死亡记录--经验教训]", m_strExperience);
                strContent = strContent.Replace("[死亡记录--", "$$死亡记录@@");
                //死亡记录
            }
            if (m_intTableType == 16)
            {
                //抢救记录
                string m_strDiseasename = "$$抢救记录@@危重病情名称]";
                string m_strDiseasechangecase = "$$抢救记录@@病情变化情况及抢救措施]";
                string m_strSaveresult = "$$抢救记录@@抢救结果]";
                string m_strAttendpeople = "$$抢救记录@@在场家属]";
                // 最近的一次抢救记录
                clsDataShareToolDomain.stuSaveInfoShare stuSaveInfoShareValue;
                // The rescue record takes the family-present value from m_Attendpeople, the one
                // member here without the m_str prefix.
                long res = new clsDataShareToolDomain().m_lngGetLatestSaveRecord(p_strRegisterID, out stuSaveInfoShareValue);
                if (res > 0)
                {
                    m_strDiseasename = stuSaveInfoShareValue.m_strDiseasename;
                    m_strDiseasechangecase = stuSaveInfoShareValue.m_strDiseasechangecase;
                    m_strSaveresult = stuSaveInfoShareValue.m_strSaveresult;
                    m_strAttendpeople = stuSaveInfoShareValue.m_Attendpeople;
                }
                strContent = strContent.Replace("[抢救记录--危重病情名称]", m_strDiseasename)
                    .Replace("[抢救记录--病情变化情况及抢救措施]", m_strDiseasechangecase)
                    .Replace("[抢救记录--抢救结果]", m_strSaveresult)
                    .Replace("[抢救记录--在场家属]", m_strAttendpeople);
                strContent = strContent.Replace("[抢救记录--", "$$抢救记录@@");
                //抢救记录
            }
            if (m_intTableType == 17)
            {
                //手术后病程记录
                string m_strAnaesthesiaMode = "$$手术后病程记录@@麻醉方式]";
                string m_strOperationName = "$$手术后病程记录@@手术名称]";
                string m_strOperationDiagnose = "$$手术后病程记录@@术中诊断]";
                string m_strInOperationSeeing = "$$手术后病程记录@@手术中所见]";
                string m_strAfterOperationDeal = "$$手术后病程记录@@术后处理]";
                string m_strAfterOperationNotice = "$$手术后病程记录@@术后注意]";
                string m_strCutHealupStatus = "$$手术后病程记录@@伤口愈合情况]";
                // 最近的术后病程记录
                clsDataShareToolDomain.strAfterOPRecordInfoShare stuAfterOPRecordInfoShareValue;
                // The post-operative course record reads a struct whose members have no m_ prefix,
                // which is why these assignments look different from the other branches.
                long res = new clsDataShareToolDomain().m_lngGetLatestAfterOPRecord(p_strRegisterID, out stuAfterOPRecordInfoShareValue);
                if (res > 0)
                {
                    m_strAnaesthesiaMode = stuAfterOPRecordInfoShareValue.strAnaesthesiaMode;
                    m_strOperationName = stuAfterOPRecordInfoShareValue.strOperationName;
                    m_strOperationDiagnose = stuAfterOPRecordInfoShareValue.strOperationDiagnose;
                    m_strInOperationSeeing = stuAfterOPRecordInfoShareValue.strInOperationSeeing;
                    m_strAfterOperationDeal = stuAfterOPRecordInfoShareValue.strAfterOperationDeal;
                    m_strAfterOperationNotice = stuAfterOPRecordInfoShareValue.strAfterOperationNotice;
                    m_strCutHealupStatus = stuAfterOPRecordInfoShareValue.strCutHealupStatus;
                }
                strContent = strContent.Replace("[手术后病程记录--麻醉方式]", m_strAnaesthesiaMode)
                    .Replace("[手术后病程记录--手术名称]", m_strOperationName)
                    .Replace("[手术后病程记录--术中诊断]", m_strOperationDiagnose)
                    .Replace("[手术后病程记录--手术中所见]", m_strInOperationSeeing)
                    .Replace("[手术后病程记录--术后处理]", m_strAfterOperationDeal)
                    .Replace("[手术后病程记录--术后注意]", m_strAfterOperationNotice)
                    .Replace("[手术后病程记录--伤口愈合情况]", m_strCutHealupStatus);
                strContent = strContent.Replace("[手术后病程记录--", "$$手术后病程记录@@");
                //手术后病程记录
            }
            if (m_intTableType == 18)
            {
                //术前小结
                string m_strDISEASESUMMARY = "$$术前小结@@病情摘要]";
                string m_strDIAGNOSISBEFOREOP = "$$术前小结@@术前诊断]";
                string m_strDIAGNOSISGIST = "$$术前小结@@诊断依据]";
                string m_strOPINDICATION = "$$术前小结@@手术指征]";
                string m_strOPMODE = "$$术前小结@@手术方式]";
                string m_strANAMODE = "$$术前小结@@麻醉方式]";
                string m_strPROCEEDING = "$$术前小结@@注意事项]";
                string m_strPREPAREBEFOREOP = "$$术前小结@@术前准备]";
                // 最近的术前小结
                clsDataShareToolDomain.strSummaryBeforeOP stuSummaryBeforeOPValue;
                // The pre-operative summary fills eight fields. Its struct members are upper-case
                // names, and each maps to the tag with the same position in the replacement chain.
                long res = new clsDataShareToolDomain().m_lngGetLatestSummaryBeforeOP(p_strRegisterID, out stuSummaryBeforeOPValue);
                if (res > 0)
                {
                    m_strDISEASESUMMARY = stuSummaryBeforeOPValue.strDISEASESUMMARY;
                    m_strDIAGNOSISBEFOREOP = stuSummaryBeforeOPValue.strDIAGNOSISBEFOREOP;
                    m_strDIAGNOSISGIST = stuSummaryBeforeOPValue.strDIAGNOSISGIST;
                    m_strOPINDICATION = stuSummaryBeforeOPValue.strOPINDICATION;
                    m_strOPMODE = stuSummaryBeforeOPValue.strOPMODE;
                    m_strANAMODE = stuSummaryBeforeOPValue.strANAMODE;
                    m_strPROCEEDING = stuSummaryBeforeOPValue.strPROCEEDING;
                    m_strPREPAREBEFOREOP = stuSummaryBeforeOPValue.strPREPAREBEFOREOP;
                }
                strContent = strContent.Replace("[术前小结--病情摘要]", m_strDISEASESUMMARY)
                    .Replace("[术前小结--术前诊断]", m_strDIAGNOSISBEFOREOP)
                    .Replace("[术前小结--诊断依据]", m_strDIAGNOSISGIST)
                    .Replace("[术前小结--手术指征]", m_strOPINDICATION)
                    .Replace("[术前小结--手术方式]", m_strOPMODE)
                    .Replace("[术前小结--麻醉方式]", m_strANAMODE)
                    .Replace("[术前小结--注意事项]", m_strPROCEEDING)
                    .Replace("[术前小结--术前准备]", m_strPREPAREBEFOREOP);
                strContent = strContent.Replace("[术前小结--", "$$术前小结@@");
                //术前小结
            }

            if (m_intTableType == 20)
            {
                //中医科首次病程记录
                string m_strMain = "$$中医科首次病程记录@@主要内容]";
                string m_strDiagnose = "$$中医科首次病程记录@@初步诊断]";
                string m_strDiagnoseDistCHH = "$$中医科首次病程记录@@中医辨病辨证依据]";
                string m_strDiagnoseDistW = "$$中医科首次病程记录@@西医诊断依据]";
                string m_strDiffDiagnoseCHN = "$$中医科首次病程记录@@中医鉴别诊断]";
                string m_strDiffDiagnoseW = "$$中医科首次病程记录@@西医鉴别诊断]";
                string m_strTreatPlan = "$$中医科首次病程记录@@诊疗计划]";

                clsDataShareToolDomain.stuFirstDiseaseInfoShare_CHN stuFirstDiseaseInfoValue;
                clsDataShareToolDomain objDomain = new clsDataShareToolDomain();
                // This branch uses its own lookup and struct, separate from table 4. The 中医科
                // layout is filled the same way whatever the install-specific layout of table 4
                // is.
                long res = objDomain.m_lngGetFirstDiseaseInfo_CHNShareValue(p_strRegisterID, out stuFirstDiseaseInfoValue);
                if (res > 0)
                {
                    m_strMain = stuFirstDiseaseInfoValue.m_strMain;
                    m_strDiagnose = stuFirstDiseaseInfoValue.m_strDiagnose;
                    m_strDiagnoseDistCHH = stuFirstDiseaseInfoValue.m_strDiagnoseDistCHH;
                    m_strDiagnoseDistW = stuFirstDiseaseInfoValue.m_strDiagnoseDistW;
                    m_strDiffDiagnoseCHN = stuFirstDiseaseInfoValue.m_strDiffDiagnoseCHN;
                    m_strDiffDiagnoseW = stuFirstDiseaseInfoValue.m_strDiffDiagnoseW;
                    m_strTreatPlan = stuFirstDiseaseInfoValue.m_strTreatPlan;
                }
                strContent = strContent.Replace("[中医科首次病程记录--主要内容]", m_strMain)
                    .Replace("[中医科首次病程记录--初步诊断]", m_strDiagnose)
                    .Replace("[中医科首次病程记录--中医辨病辨证依据]", m_strDiagnoseDistCHH)
                    .Replace("[中医科首次病程记录--西医诊断依据]", m_strDiagnoseDistW)
                    .Replace("[中医科首次病程记录--中医鉴别诊断]", m_strDiffDiagnoseCHN)
                    .Replace("[中医科首次病程记录--西医鉴别诊断]", m_strDiffDiagnoseW)
                    .Replace("[中医科首次病程记录--诊疗计划]", m_strTreatPlan);
                // Catch-all for 中医科首次病程记录 tags whose field names are not listed above.
                strContent = strContent.Replace("[中医科首次病程记录--", "$$中医科首次病程记录@@");
                //中医科首次病程记录
            }

            if (m_intTableType == 21)
            {
                //眼科住院病历记录
                string m_strMainDescription = "$$眼科住院病历@@主诉]";
                string m_strCurrentStatus = "$$眼科住院病历@@现病史]";
                string m_strBeforetimeStatus = "$$眼科住院病历@@既往史]";
                string m_strOwnHistory = "$$眼科住院病历@@个人史]";
                string m_strMarriageHistory = "$$眼科住院病历@@婚姻史]";
                string m_strCatameniaHistory = "$$眼科住院病历@@月经生育史]";
                string m_strFamilyHistory = "$$眼科住院病历@@家族史]";
                string m_strTemperature = "$$眼科住院病历@@体温]";
                string m_strPulse = "$$眼科住院病历@@脉搏]";
                string m_strBreath = "$$眼科住院病历@@呼吸]";
                string m_strSys = "$$眼科住院病历@@血压]";
                string m_strMedical = "$$眼科住院病历@@体格检查]";
                string m_strLabCheck = "$$眼科住院病历@@辅助检查]";
                // The preliminary diagnosis starts as an empty string rather than a marker.
                // Without a record, its tag is therefore removed instead of marked.
                string m_strPrimaryDiagnose = "";
                string m_strInPatientDate = "$$眼科住院病历@@入院日期]";
                // Eye examination and history-detail markers lead with &&, while the general
                // fields above lead with $$.
                string m_strVisionL = "&&眼科住院病历@@左眼视力]";
                string m_strVisionR = "&&眼科住院病历@@右眼视力]";
                string m_strEyelidL = "&&眼科住院病历@@左眼眼睑]";
                string m_strEyelidR = "&&眼科住院病历@@右眼眼睑]";
                string m_strApparatusLacrimalisL = "&&眼科住院病历@@左眼泪器]";
                string m_strApparatusLacrimalisR = "&&眼科住院病历@@右眼泪器]";
                string m_strEyeballL = "&&眼科住院病历@@左眼眼球]";
                string m_strEyeballR = "&&眼科住院病历@@右眼眼球]";
                string m_strConjunctivaL = "&&眼科住院病历@@左眼结膜]";
                string m_strConjunctivaR = "&&眼科住院病历@@右眼结膜]";
                string m_strCorneaL = "&&眼科住院病历@@左眼角膜]";
                string m_strCorneaR = "&&眼科住院病历@@右眼角膜]";
                string m_strScleraL = "&&眼科住院病历@@左眼巩膜]";
                string m_strScleraR = "&&眼科住院病历@@右眼巩膜]";
                string m_strAtriaL = "&&眼科住院病历@@左眼前房]";
                string m_strAtriaR = "&&眼科住院病历@@右眼前房]";
                string m_strIrisL = "&&眼科住院病历@@左眼虹膜]";
                string m_strIrisR = "&&眼科住院病历@@右眼虹膜]";
                string m_strPupilL = "&&眼科住院病历@@左眼瞳孔]";
                string m_strPupilR = "&&眼科住院病历@@右眼瞳孔]";
                string m_strCrystalL = "&&眼科住院病历@@左眼晶体]";
                string m_strCrystalR = "&&眼科住院病历@@右眼晶体]";
                string m_strVitreumL = "&&眼科住院病历@@左眼玻璃体]";
                string m_strVitreumR = "&&眼科住院病历@@右眼玻璃体]";
                string m_strFundusL = "&&眼科住院病历@@左眼眼底]";
                string m_strFundusR = "&&眼科住院病历@@右眼眼底]";
                string m_strIntraoculartensionL = "&&眼科住院病历@@左眼眼压]";
                string m_strIntraoculartensionR = "&&眼科住院病历@@右眼眼压]";
                string m_strCredibility = "&&眼科住院病历@@可靠度]";
                string m_strReprsentor = "&&眼科住院病历@@陈述者]";
                string m_strAmeniaage = "&&眼科住院病历@@闭经年龄]";
                string m_strEducation = "&&眼科住院病历@@文化程度]";
                string m_strCjsj = "&&眼科住院病历@@采集时间]";
                string m_strFirstCatamenia = "&&眼科住院病历@@月经初潮]";
                string m_strCatameniaTime = "&&眼科住院病历@@月经经期]";
                string m_strCatameniaCycle = "&&眼科住院病历@@月经周期]";
                string m_strLastCatameniaTime = "&&眼科住院病历@@末次月经时间]";
                string m_strWeight = "&&眼科住院病历@@体重]";
                string m_strPrimarydiagnosedate = "&&眼科住院病历@@诊断时间]";
                string m_strDiagnosedoctor = "&&眼科住院病历@@诊断医生]";
                clsDataShareToolDomain.EyeInfoShare objValue;
                objValue = new clsDataShareToolDomain.EyeInfoShare();
                clsDataShareToolDomain objDomain = new clsDataShareToolDomain();
                long lngRes = objDomain.m_lngGetLasterEyeInfo(p_strRegisterID, out objValue);
                // Values are copied only when the result is positive. Otherwise the markers, and
                // the empty preliminary diagnosis, stay as set above.
                if (lngRes>0)
                {
                    m_strMainDescription = objValue.m_strMainDescription;
                    m_strCurrentStatus = objValue.m_strCurrentStatus;
                    m_strBeforetimeStatus = objValue.m_strBeforetimeStatus;
                    m_strOwnHistory = objValue.m_strOwnHistory;
                    m_strMarriageHistory = objValue.m_strMarriageHistory;
                    m_strCatameniaHistory = objValue.m_strCatameniaHistory;
                    m_strFamilyHistory = objValue.m_strFamilyHistory;
                    m_strTemperature = objValue.m_strTemperature;
                    m_strPulse = objValue.m_strPulse;
                    m_strBreath = objValue.m_strBreath;
                    m_strSys = objValue.m_strBloodPressure;
                    m_strMedical = objValue.m_strMedical;
                    m_strLabCheck = objValue.m_strLabCheck;
                    m_strInPatientDate = objValue.m_strInPatientDate;

                    m_strVisionL = objValue.m_strVisionL;
                    m_strVisionR = objValue.m_strVisionR;
                    m_strEyelidL = objValue.m_strEyelidL;
                    m_strEyelidR = objValue.m_strEyelidR;
                    m_strApparatusLacrimalisL = objValue.m_strApparatusLacrimalisL;
                    m_strApparatusLacrimalisR = objValue.m_strApparatusLacrimalisR;
                    m_strEyeballL = objValue.m_strEyeballL;
                    m_strEyeballR = objValue.m_strEyeballR;
                    m_strConjunctivaL = objValue.m_strConjunctivaL;
                    m_strConjunctivaR = objValue.m_strConjunctivaR;
                    m_strCorneaL = objValue.m_strCorneaL;
                    m_strCorneaR = objValue.m_strCorneaR;
                    m_strScleraL = objValue.m_strScleraL;
                    m_strScleraR = objValue.m_strScleraR;
                    m_strAtriaL = objValue.m_strAtriaL;
                    m_strAtriaR = objValue.m_strAtriaR;
                    m_strIrisL = objValue.m_strIrisL;
                    m_strIrisR = objValue.m_strIrisR;
                    m_strPupilL = objValue.m_strPupilL;
                    m_strPupilR = objValue.m_strPupilR;
                    m_strCrystalL = objValue.m_strCrystalL;
                    m_strCrystalR = objValue.m_strCrystalR;
                    m_strVitreumL = objValue.m_strVitreumL;
                    m_strVitreumR = objValue.m_strVitreumR;
                    m_strFundusL = objValue.m_strFundusL;
                    m_strFundusR = objValue.m_strFundusR;
                    m_strIntraoculartensionL = objValue.m_strIntraoculartensionL;
                    m_strIntraoculartensionR = objValue.m_strIntraoculartensionR;
                    m_strCredibility = objValue.m_strCredibility;
                    m_strReprsentor = objValue.m_strReprsentor;
                    m_strEducation = objValue.m_strEducation;
                    m_strCjsj = objValue.m_strCjsj;
                    m_strCatameniaTime = objValue.m_strCatameniaTime;
                    m_strCatameniaCycle = objValue.m_strCatameniaCycle;
                    m_strFirstCatamenia = objValue.m_strFirstCatamenia;
                    m_strAmeniaage = objValue.m_strAmeniaage;
                    m_strWeight = objValue.m_strWeight;
                    m_strLastCatameniaTime = objValue.m_strLastCatameniaTime;
                    m_strPrimarydiagnosedate = objValue.m_strPrimarydiagnosedate;
                    m_strPrimaryDiagnose = objValue.m_strPrimaryDiagonse;

                }

                // 末次闭经日期 and 末次月经时间 are both filled with the same last-menstruation value. This
                // branch has no closing catch-all, so eye-record tags not listed here keep their
                // bracket form.
                strContent = strContent.Replace("[眼科住院病历--主诉]", m_strMainDescription)
                .Replace("[眼科住院病历--现病史]", m_strCurrentStatus)
                .Replace("[眼科住院病历--既往史]", m_strBeforetimeStatus)                
                .Replace("[眼科住院病历--个人史]", m_strOwnHistory)
                .Replace("[眼科住院病历--婚姻史]", m_strMarriageHistory)
                .Replace("[眼科住院病历--月经生育史]", m_strCatameniaHistory)
                .Replace("[眼科住院病历--家族史]", m_strFamilyHistory)
                .Replace("[眼科住院病历--体温]", m_strTemperature)
                .Replace("[眼科住院病历--脉搏]", m_strPulse)
                .Replace("[眼科住院病历--呼吸]", m_strBreath)
                .Replace("[眼科住院病历--血压]", m_strSys)
                .Replace("[眼科住院病历--体格检查]", m_strMedical)
                .Replace("[眼科住院病历--辅助检查]", m_strLabCheck)
                .Replace("[眼科住院病历--入院日期]", m_strInPatientDate)

                .Replace("[眼科住院病历--左眼视力]", m_strVisionL)
                .Replace("[眼科住院病历--右眼视力]", m_strVisionR)
                .Replace("[眼科住院病历--左眼眼睑]", m_strEyelidL)
                .Replace("[眼科住院病历--右眼眼睑]", m_strEyelidR)
                .Replace("[眼科住院病历--左眼泪器]", m_strApparatusLacrimalisL)
                .Replace("[眼科住院病历--右眼泪器]", m_strApparatusLacrimalisR)
                .Replace("[眼科住院病历--左眼眼球]", m_strEyeballL)
                .Replace("[眼科住院病历--右眼眼球]", m_strEyeballR)
                .Replace("[眼科住院病历--左眼结膜]", m_strConjunctivaL)
                .Replace("[眼科住院病历--右眼结膜]", m_strConjunctivaR)
                .Replace("[眼科住院病历--左眼角膜]", m_strCorneaL)
                .Replace("[眼科住院病历--右眼角膜]", m_strCorneaR)
                .Replace("[眼科住院病历--左眼巩膜]", m_strScleraL)
                .Replace("[眼科住院病历--右眼巩膜]", m_strScleraR)
                .Replace("[眼科住院病历--左眼前房]", m_strAtriaL)
                .Replace("[眼科住院病历--右眼前房]", m_strAtriaR)
                .Replace("[眼科住院病历--左眼虹膜]", m_strIrisL)
                .Replace("[眼科住院病历--右眼虹膜]", m_strIrisR)
                .Replace("[眼科住院病历--左眼瞳孔]", m_strPupilL)
                .Replace("[眼科住院病历--右眼瞳孔]", m_strPupilR)
                .Replace("[眼科住院病历--左眼晶体]", m_strCrystalL)
                .Replace("[眼科住院病历--右眼晶体]", m_strCrystalR)
                .Replace("[眼科住院病历--左眼玻璃体]", m_strVitreumL)
                .Replace("[眼科住院病历--右眼玻璃体]", m_strVitreumR)
                .Replace("[眼科住院病历--左眼眼底]", m_strFundusL)
                .Replace("[眼科住院病历--右眼眼底]", m_strFundusR)
                .Replace("[眼科住院病历--左眼眼压]", m_strIntraoculartensionL)
                .Replace("[眼科住院病历--右眼眼压]", m_strIntraoculartensionR)
                .Replace("[眼科住院病历--可靠度]", m_strCredibility)
                .Replace("[眼科住院病历--陈述者]", m_strReprsentor)
                .Replace("[眼科住院病历--文化程度]", m_strEducation)
                .Replace("[眼科住院病历--采集时间]", m_strCjsj)
                .Replace("[眼科住院病历--月经周期]", m_strCatameniaCycle)
                .Replace("[眼科住院病历--闭经年龄]", m_strAmeniaage)
                .Replace("[眼科住院病历--月经经期]", m_strCatameniaTime)
                .Replace("[眼科住院病历--月经初潮]", m_strFirstCatamenia)
                .Replace("[眼科住院病历--体重]", m_strWeight)
                .Replace("[眼科住院病历--末次闭经日期]", m_strLastCatameniaTime)
                .Replace("[眼科住院病历--末次月经时间]", m_strLastCatameniaTime)
                .Replace("[眼科住院病历--诊断时间]", m_strPrimarydiagnosedate)
                .Replace("[眼科住院病历--诊断医生]", m_strDiagnosedoctor)
                .Replace("[眼科住院病历--初步诊断]", m_strPrimaryDiagnose);
            }


            // Home-page branch shared by four titles: fees, tumour data, home-page items and
            // staff. All values come from a single main-record fetch. With no record, or a record
            // without content, every listed tag becomes its marker.
            if (m_intTableType == 22)
            {
                #region 住院日志模版 补充首页
                string m_strTotalAmt = "$$费用@@住院费用总计]";
                string m_strSelfamt = "$$费用@@自付金额]";
                string m_strNormalServamt = "$$费用@@一般医疗服务费]";
                string m_strNormalOpratamt = "$$费用@@一般治疗操作费]";
                string m_strNurseAmt = "$$费用@@护理费]";
                string m_strbinglizdamt = "$$费用@@病理诊断费]";
                string m_strlabzdamt = "$$费用@@实验室诊断费]";
                string m_strimagezdamt = "$$费用@@影像学诊断费]";
                string m_strzdprojectamt = "$$费用@@临床诊断项目费]";
                string m_strnonoprationamt = "$$费用@@非手术治疗项目费]";
                string m_strwulizhiliaoamt = "$$费用@@临床物理治疗费]";
                string m_strOperationtreatamt = "$$费用@@手术治疗费]";
                string m_strAnaethesiaAmt = "$$费用@@麻醉费]";
                string m_strOperationAmt = "$$费用@@手术费]";
                string m_strkangfuamt = "$$费用@@康复费]";
                string m_strzhongyiamt = "$$费用@@中医治疗费]";
                string m_strWMAmt = "$$费用@@西药费]";
                string m_strkangjunyaoamt = "$$费用@@抗菌药物费用]";
                string m_strCMFinishedAmt = "$$费用@@中成药]";
                string m_strCMSemiFinishedAmt = "$$费用@@中草药]";
                string m_strBloodAmt = "$$费用@@输血费]";
                string m_strbaidanbaiamt = "$$费用@@白蛋白类制品费]";
                string m_strqiudanbaiamt = "$$费用@@球蛋白类制品费]";
                string m_strningxueyinziamt = "$$费用@@凝血因子类制品费]";
                string m_strsellamt = "$$费用@@细胞因子类制品费]";
                string m_strOneCheckamt = "$$费用@@检查用一次性医用材料费]";
                string m_strOneTreatamt = "$$费用@@治疗用一次性医用材料费]";
                string m_strOneOperationamt = "$$费用@@手术用一次性医用材料费]";
                string m_strOtherAmt1 = "$$费用@@其他费用]";
                string m_strOtherAmt2 = "$$费用@@其他费]";

                string m_strTumor = "$$肿瘤相关@@肿瘤分期类型]";
                string m_strT = "$$肿瘤相关@@T]";
                string m_strN = "$$肿瘤相关@@N]";
                string m_strM = "$$肿瘤相关@@M]";
                string m_strRTMode = "$$肿瘤相关@@放疗方式]";
                string m_strRTCo = "$$肿瘤相关@@放疗装置]";             
                string m_strRTRule = "$$肿瘤相关@@放疗程式]";           
                string m_strOriginalDiseaseSeq = "$$肿瘤相关@@原发灶次数]";           
                string m_strOriginalDiseaseGy = "$$肿瘤相关@@原发灶剂量]";           
                string m_strOriginalDiseaseBeginDate = "$$肿瘤相关@@原发灶起止日期]";           
                string m_strOriginalDiseaseEndDate = "$$肿瘤相关@@原发灶终止日期]";           
                string m_strLymphSeq = "$$肿瘤相关@@区域淋巴结次数]";
                string m_strLymphGy = "$$肿瘤相关@@区域淋巴结剂量]";
                string m_strLymphBeginDate = "$$肿瘤相关@@区域淋巴结剂量起止日期]";
                string m_strLymphEndDate = "$$肿瘤相关@@区域淋巴结剂量终止日期]";
                string m_strChemotherapyMode = "$$肿瘤相关@@化疗方式]";
                string m_strChemotherapyMethod = "$$肿瘤相关@@化疗方法]";
                string m_strMetastasisGy = "$$肿瘤相关@@转移灶剂量]";
                string m_strMetastasisBeginDate = "$$肿瘤相关@@转移灶起止日期]";
                string m_strMetastasisEndDate = "$$肿瘤相关@@转移灶终止日期]";

                string m_strInstallments = "$$肿瘤相关@@分期";

                string m_strHealthNum = "$$住院病案首页@@健康卡号]";
                string m_strInsuranceNum = "$$住院病案首页@@医保卡号]";
                string m_strModeOfPayment = "$$住院病案首页@@医疗付款方式]";
                string m_strOutPatientDate = "$$住院病案首页@@出院日期]";
                string m_strDiagnosis = "$$住院病案首页@@门(急)诊诊断]";
                string m_strConfirmDiagnosisDate = "$$住院病案首页@@入院后确诊日期]";
                string m_strInHosWay = "$$住院病案首页@@入院途径]";
                string m_strINHJALRIRIATYPE = "$$住院病案首页@@入院病例分型]";
                string m_strSalveTimes = "$$住院病案首页@@抢救次数]";
                string m_strSalveSuccess = "$$住院病案首页@@成功抢救次数]";
                string m_strScacheSource = "$$住院病案首页@@损伤,中毒的外部因素]";
                string m_strPathologyDiagnosis = "$$住院病案首页@@病理诊断]";
                string m_strSensitive = "$$住院病案首页@@药物过敏]";
                string m_strBloodType = "$$住院病案首页@@血型]";
                string m_strAccordWithOutHjalriria = "$$住院病案首页@@门诊与出院符合情况]";
                string m_strAccordInWithOut = "$$住院病案首页@@入院与出院符合情况]";
                string m_strAccordBeforeOperationWithAfter = "$$住院病案首页@@术前与术后符合情况]";
                string m_strAccordClinicWithPathology = "$$住院病案首页@@临床与病理符合情况]";
                string m_strAccordRadiateWithPathology = "$$住院病案首页@@放射与病理符合情况]";
                string m_strQuality = "$$住院病案首页@@病案质量]";
                string m_strQCTime = "$$住院病案首页@@质控日期]";
                string m_strChildBirth = "$$住院病案首页@@阴道分娩情况]";
                string m_strAssistChildBirth = "$$住院病案首页@@器械辅助分娩]";
                string m_strOutWay = "$$住院病案首页@@离院方式]";
                string m_strReceptHosName = "$$住院病案首页@@拟接收医疗机构名称]";
                string m_strReasonIn31 = "$$住院病案首页@@31内再入院计划]";
                string m_strReadmissionIn15 = "$$住院病案首页@@是否15日内再住院]";
                string m_strReadmissionIn31 = "$$住院病案首页@@是否15-31日内再住院]";
                string m_strInhosHour = "$$住院病案首页@@颅脑损伤患者昏迷时间(入院前)]";
                string m_strOuthosHour = "$$住院病案首页@@颅脑损伤患者昏迷时间(入院后)]";
                string m_strRBC = "$$住院病案首页@@红细胞]";
                string m_strPLT = "$$住院病案首页@@血小板]";
                string m_strPlasm = "$$住院病案首页@@血浆]";
                string m_strWholeBlood = "$$住院病案首页@@全血]";
                string m_strOtherBlood = "$$住院病案首页@@输血其他]";
                string m_strBloodTransActoin = "$$住院病案首页@@输血反应]";
                string m_strInfusionReactions = "$$住院病案首页@@输液反应]";
                string m_strWhetherInfections = "$$住院病案首页@@是否感染病例]";
                string m_strMainDiagnosis = "$$住院病案首页@@主要诊断]";
                string m_strMainInState = "$$住院病案首页@@入院时病情]";

                string m_strDtName = "$$人员相关@@主治医生]";
                string m_strDirectorDtName = "$$人员相关@@科主任]";
                string m_strSubDirectorDtName = "$$人员相关@@主任(副主任)医师]";
                string m_strInHjalririaDtName = "$$人员相关@@住院医师]";
                string m_strAttendInForAdvancesStudyDtName = "$$人员相关@@进修医师]";
                string m_strInternName = "$$人员相关@@实习医师]";
                string m_strQCDtName = "$$人员相关@@质控医师]";
                string m_strQCNurseName = "$$人员相关@@质控护士]";
                string m_strRespNurseName = "$$人员相关@@责任护士]";
                string m_strCoderName = "$$人员相关@@编码员]";
                string m_strDoctorName = "$$人员相关@@门(急)诊医师]";          
                #endregion
                //获取最新一条住院日志并替换.
                clsInHjalririaMainRecord_Collection objValue = null;
                clsDataShareToolDomain objDomain1 = new clsDataShareToolDomain();
                long lngRes1 = objDomain1.m_lngGetLastInhjalririaMainRecord(p_strRegisterID, out objValue);
                // Values are used only when the result is positive and both the record and its
                // content object exist. If either is missing, the whole group keeps its markers.
                if (lngRes1 > 0 && objValue != null && objValue.m_objContent!=null)
                {
                    m_strTotalAmt = objValue.m_objContent.m_strTotalAmt;
                    m_strSelfamt = objValue.m_objContent.m_strSelfamt;
                    m_strNormalServamt = objValue.m_objContent.m_strNormalServamt;
                    m_strNormalOpratamt = objValue.m_objContent.m_strNormalOpratamt;
                    m_strNurseAmt = objValue.m_objContent.m_strNurseAmt;
                    m_strbinglizdamt = objValue.m_objContent.m_strbinglizdamt;
                    m_strlabzdamt = objValue.m_objContent.m_strlabzdamt;  
                    m_strimagezdamt = objValue.m_objContent.m_strimagezdamt;
                    m_strzdprojectamt = objValue.m_objContent.m_strzdprojectamt;
                    m_strnonoprationamt = objValue.m_objContent.m_strnonoprationamt;
                    m_strwulizhiliaoamt = objValue.m_objContent.m_strwulizhiliaoamt;
                    m_strOperationtreatamt = objValue.m_objContent.m_strOperationtreatamt;
                    m_strAnaethesiaAmt = objValue.m_objContent.m_strAnaethesiaAmt;
                    m_strOperationAmt = objValue.m_objContent.m_strOperationAmt;
                    m_strkangfuamt = objValue.m_objContent.m_strkangfuamt;
                    m_strzhongyiamt = objValue.m_objContent.m_strzhongyiamt;
                    m_strWMAmt = objValue.m_objContent.m_strWMAmt;
                    m_strkangjunyaoamt = objValue.m_objContent.m_strkangjunyaoamt;
                    m_strCMFinishedAmt = objValue.m_objContent.m_strCMFinishedAmt;
                    m_strCMSemiFinishedAmt = objValue.m_objContent.m_strCMSemiFinishedAmt;
                    m_strBloodAmt = objValue.m_objContent.m_strBloodAmt;
                    m_strbaidanbaiamt = objValue.m_objContent.m_strbaidanbaiamt;
                    m_strqiudanbaiamt = objValue.m_objContent.m_strqiudanbaiamt;
                    m_strningxueyinziamt = objValue.m_objContent.m_strningxueyinziamt;
                    m_strsellamt = objValue.m_objContent.m_strsellamt;
                    m_strOneCheckamt = objValue.m_objContent.m_strOneCheckamt;
                    m_strOneTreatamt = objValue.m_objContent.m_strOneTreatamt;
                    m_strOneOperationamt = objValue.m_objContent.m_strOneOperationamt;
                    m_strOtherAmt1 = objValue.m_objContent.m_strOtherAmt1;
                    m_strOtherAmt2 = objValue.m_objContent.m_strOtherAmt2;
                    // Once a record exists, T, M and N are always prefixed with their letter and a
                    // colon. An empty stage therefore still renders as T: alone.
                    m_strT = "T:" + objValue.m_objContent.m_strT;
                    m_strM = "M:" + objValue.m_objContent.m_strM;
                    m_strN = "N:" + objValue.m_objContent.m_strN;
                    m_strInstallments = objValue.m_objContent.m_strInstallments;
                    // Dose, count and days are joined with their unit suffixes, and empty parts
                    // are dropped. For example, 50, 25 and 35 give 50GY/25次/35天, and an empty dose
                    // with the same count and days gives 25次/35天.
                    m_strOriginalDiseaseGy = objValue.m_objContent.m_strOriginalDiseaseGy==""? "" : objValue.m_objContent.m_strOriginalDiseaseGy + "GY/";
                    m_strOriginalDiseaseGy = m_strOriginalDiseaseGy + (objValue.m_objContent.m_strOriginalDiseaseTimes==""? "" : objValue.m_objContent.m_strOriginalDiseaseTimes + "次/");
                    m_strOriginalDiseaseGy = m_strOriginalDiseaseGy + (objValue.m_objContent.m_strOriginalDiseaseDays==""? "" : objValue.m_objContent.m_strOriginalDiseaseDays + "天");
                    m_strOriginalDiseaseBeginDate = objValue.m_objContent.m_strOriginalDiseaseBeginDate;
                    m_strOriginalDiseaseEndDate = objValue.m_objContent.m_strOriginalDiseaseEndDate;
                    // Sequence text 0 means 首次 and 1 means 复次, and any other value keeps the
                    // marker. Equals is called on the stored value, so it must not be null.
                    if (objValue.m_objContent.m_strOriginalDiseaseSeq.Equals("0"))
                    {
                        m_strOriginalDiseaseSeq = "首次";
                    }
                    else if (objValue.m_objContent.m_strOriginalDiseaseSeq.Equals("1"))
                    {
                        m_strOriginalDiseaseSeq = "复次";
                    }
                    // The metastasis and lymph-node doses use the same join as the primary-site
                    // dose, so the same empty-part rules apply.
                    m_strMetastasisGy = objValue.m_objContent.m_strMetastasisGy==""? "" : objValue.m_objContent.m_strMetastasisGy + "GY/";
                    m_strMetastasisGy = m_strMetastasisGy + (objValue.m_objContent.m_strMetastasisTimes==""? "" : objValue.m_objContent.m_strMetastasisTimes + "次/");
                    m_strMetastasisGy = m_strMetastasisGy + (objValue.m_objContent.m_strMetastasisDays==""? "" : objValue.m_objContent.m_strMetastasisDays + "天");
                    m_strMetastasisBeginDate = objValue.m_objContent.m_strMetastasisBeginDate;
                    m_strMetastasisEndDate = objValue.m_objContent.m_strMetastasisEndDate;
                    m_strLymphGy = objValue.m_objContent.m_strLymphGy==""? "" : objValue.m_objContent.m_strLymphGy + "GY/";
                    m_strLymphGy = m_strLymphGy + (objValue.m_objContent.m_strLymphTimes==""? "" : objValue.m_objContent.m_strLymphTimes + "次/");                    
                    m_strLymphGy = m_strLymphGy + (objValue.m_objContent.m_strLymphDays==""? "" : objValue.m_objContent.m_strLymphDays + "天");    
                    m_strLymphBeginDate = objValue.m_objContent.m_strLymphBeginDate;
                    m_strLymphEndDate = objValue.m_objContent.m_strLymphEndDate;
                    // The lymph-node sequence follows the same 0 and 1 mapping as the primary
                    // site, under the same non-null requirement.
                    if (objValue.m_objContent.m_strLymphSeq.Equals("0"))
                    {
                        m_strLymphSeq = "首次";
                    }
                    else if (objValue.m_objContent.m_strLymphSeq.Equals("1"))
                    {
                        m_strLymphSeq = "复次";
                    }
                    // Radiotherapy schedule codes 0, 1 and 2 map to 连续, 间断 and 分段. An unknown code
                    // keeps the marker, as in every switch of this branch.
                    switch (objValue.m_objContent.m_strRTRuleSeq)
                    {
                        case "0":
                            m_strRTRule = "连续";
                            break;
                        case "1":
                            m_strRTRule = "间断";
                            break;
                        case "2":
                            m_strRTRule = "分段";
                            break;
                    }
                    // Radiotherapy mode codes 0 to 2 map to 根治性, 姑息性 and 辅助性. The chemotherapy
                    // mode below extends the same scale up to code 5.
                    switch (objValue.m_objContent.m_strRTModeSeq)
                    {
                        case "0":
                            m_strRTMode = "根治性";
                            break;
                        case "1":
                            m_strRTMode = "姑息性";
                            break;
                        case "2":
                            m_strRTMode = "辅助性";
                            break;
                    }
                    switch (objValue.m_objContent.m_strChemotherapyModeSeq)
                    {
                        case "0":
                           m_strChemotherapyMode = "根治性";
                            break;
                        case "1":
                           m_strChemotherapyMode = "姑息性";
                            break;
                        case "2":
                            m_strChemotherapyMode = "辅助性";
                            break;
                        case "3":
                            m_strChemotherapyMode = "新辅助";
                            break;
                        case "4":
                            m_strChemotherapyMode = "新药试用";
                            break;
                        case "5":
                            m_strChemotherapyMode = "其他";
                            break;
                    }
                    // Tumour staging type 1 is 病理 and 2 is 临床; any other value leaves the marker.
                    switch (objValue.m_objContent.m_strTumor)
                    {
                        case "1":
                            m_strTumor = "病理";
                            break;
                        case "2":
                            m_strTumor = "临床";
                            break;
                    }
                    // Each set flag appends its word followed by a t used as a separator. All t
                    // characters then become commas, and the last one is cut off. With the
                    // whole-body and abdominal flags set, the text goes from 全化t腹腔注t to 全化,腹腔注,
                    // and finally to 全化,腹腔注. With no flag set, the result is empty and the tag is
                    // removed.
                    m_strChemotherapyMethod = objValue.m_objContent.m_strChemotherapyWholeBody=="1"? "全化t" : "";
                    m_strChemotherapyMethod += objValue.m_objContent.m_strChemotherapyThorax=="1"? "胸腔注t" : "";
                    m_strChemotherapyMethod += objValue.m_objContent.m_strChemotherapyAbdomen=="1"? "腹腔注t" : "";
                    m_strChemotherapyMethod += objValue.m_objContent.m_strChemotherapyOther=="1"? "其他t" : "";
                    m_strChemotherapyMethod += objValue.m_objContent.m_strChemotherapySpinal=="1"? "髓注t" : "";
                    m_strChemotherapyMethod += objValue.m_objContent.m_strChemotherapyIntubate=="1"? "动脉插管t" : "";
                    if (!string.IsNullOrEmpty(m_strChemotherapyMethod))
                    {
                        m_strChemotherapyMethod = m_strChemotherapyMethod.Replace('t', ',');
                        m_strChemotherapyMethod = m_strChemotherapyMethod.Substring(0, m_strChemotherapyMethod.Length - 1);
                    }

                    // Radiotherapy devices use the same t-separator scheme. With the first and
                    // third flags set, the text goes from 钻tX线t to 钻,X线, and ends as 钻,X线.
                    m_strRTCo = objValue.m_objContent.m_strRTCo=="1"? "钻t" : "";
                    m_strRTCo += objValue.m_objContent.m_strRTAccelerator=="1"? "直加t" : "";
                    m_strRTCo += objValue.m_objContent.m_strRTX_Ray=="1"? "X线t" : "";                    
                    m_strRTCo += objValue.m_objContent.m_strRTLacuna=="1"? "后装t" : "";
                    if (!string.IsNullOrEmpty(m_strRTCo))
                    {
                        m_strRTCo= m_strRTCo.Replace('t', ',');
                        m_strRTCo = m_strRTCo.Substring(0, m_strRTCo.Length - 1);
                    }

                    m_strHealthNum = objValue.m_objContent.m_strHealthNum;
                    m_strInsuranceNum = objValue.m_objContent.m_strInsuranceNum;
                    m_strOutPatientDate = objValue.m_objContent.m_strOutPatientDate;
                    m_strDiagnosis = objValue.m_objContent.m_strDiagnosis;
                    m_strConfirmDiagnosisDate = objValue.m_objContent.m_strConfirmDiagnosisDate;
                    m_strSalveTimes = objValue.m_objContent.m_strSalveTimes;
                    m_strSalveSuccess = objValue.m_objContent.m_strSalveSuccess;
                    m_strMainDiagnosis = objValue.m_objContent.m_strMainDiagnosis;
                    // Admission-condition codes use the same 0 to 3 words as the result code in
                    // s_mthReplaceDiagnosis.
                    switch (objValue.m_objContent.m_strMainInStateSeq)
                    {
                        case "0":
                            m_strMainInState = "有";
                            break;
                        case "1":
                            m_strMainInState = "临床未确定";
                            break;
                        case "2":
                            m_strMainInState = "情况不明";
                            break;
                        case "3":
                            m_strMainInState = "无";
                            break;
                    }
                    // Admission route codes 0 to 3 map to 急诊, 门诊, 其他医疗机构转入 and 其他.
                    switch (objValue.m_objContent.m_strInHosWaySeq)
                    {
                        case "0":
                            m_strInHosWay = "急诊";
                            break;
                        case "1":
                            m_strInHosWay = "门诊";
                            break;
                        case "2":
                            m_strInHosWay = "其他医疗机构转入";
                            break;
                        case "3":
                            m_strInHosWay = "其他";
                            break;
                    }
                    m_strModeOfPayment = objValue.m_objContent.m_strModeOfPayment;
                    // Case type is stored as a letter from A to D and mapped to 一般, 急, 疑难 and 危重.
                    switch (objValue.m_objContent.m_strINHJALRIRIATYPE)
                    {
                        case "A":
                            m_strINHJALRIRIATYPE = "一般";
                            break;
                        case "B":
                            m_strINHJALRIRIATYPE = "急";
                            break;
                        case "C":
                            m_strINHJALRIRIATYPE = "疑难";
                            break;
                        case "D":
                            m_strINHJALRIRIATYPE = "危重";
                            break;
                    }
                    m_strScacheSource = objValue.m_objContent.m_strScacheSource;
                    m_strPathologyDiagnosis = objValue.m_objContent.m_strPathologyDiagnosis;
                    // An empty allergy value renders as 无 rather than being removed. A null value
                    // is not equal to empty and passes through, which deletes the tag.
                    m_strSensitive = objValue.m_objContent.m_strSensitive == "" ? "无" : objValue.m_objContent.m_strSensitive;
                    // Blood type codes 1 to 6 map to A, B, O, AB, 不详 and 未查.
                    switch (objValue.m_objContent.m_strBloodType)
                    {
                        case "1":
                            m_strBloodType = "A";
                            break;
                        case "2":
                            m_strBloodType = "B";
                            break;
                        case "3":
                            m_strBloodType = "O";
                            break;
                        case "4":
                            m_strBloodType = "AB";
                            break;
                        case "5":
                            m_strBloodType = "不详";
                            break;
                        case "6":
                            m_strBloodType = "未查";
                            break;
                    }
                    // The five agreement fields share one scale: 0 未做, 1 符合, 2 不符合 and 3 不肯定. The
                    // order differs from the operation match array in s_mthReplaceOperation, where
                    // 2 is 不肯定 and 3 is 不符合.
                    switch (objValue.m_objContent.m_strAccordWithOutHjalriria)
                    {
                        case "0":
                            m_strAccordWithOutHjalriria = "未做";
                            break;
                        case "1":
                            m_strAccordWithOutHjalriria = "符合";
                            break;
                        case "2":
                            m_strAccordWithOutHjalriria = "不符合";
                            break;
                        case "3":
                            m_strAccordWithOutHjalriria = "不肯定";
                            break;
                    }
                    switch (objValue.m_objContent.m_strAccordInWithOut)
                    {
                        case "0":
                            m_strAccordInWithOut = "未做";
                            break;
                        case "1":
                            m_strAccordInWithOut = "符合";
                            break;
                        case "2":
                            m_strAccordInWithOut = "不符合";
                            break;
                        case "3":
                            m_strAccordInWithOut = "不肯定";
                            break;
                    }
                    switch (objValue.m_objContent.m_strAccordBeforeOperationWithAfter)
                    {
                        case "0":
                            m_strAccordBeforeOperationWithAfter = "未做";
                            break;
                        case "1":
                            m_strAccordBeforeOperationWithAfter = "符合";
                            break;
                        case "2":
                            m_strAccordBeforeOperationWithAfter = "不符合";
                            break;
                        case "3":
                            m_strAccordBeforeOperationWithAfter = "不肯定";
                            break;
                    }
                    switch (objValue.m_objContent.m_strAccordClinicWithPathology)
                    {
                        case "0":
                            m_strAccordClinicWithPathology = "未做";
                            break;
                        case "1":
                            m_strAccordClinicWithPathology = "符合";
                            break;
                        case "2":
                            m_strAccordClinicWithPathology = "不符合";
                            break;
                        case "3":
                            m_strAccordClinicWithPathology = "不肯定";
                            break;
                    }
                    switch (objValue.m_objContent.m_strAccordRadiateWithPathology)
                    {
                        case "0":
                            m_strAccordRadiateWithPathology = "未做";
                            break;
                        case "1":
                            m_strAccordRadiateWithPathology = "符合";
                            break;
                        case "2":
                            m_strAccordRadiateWithPathology = "不符合";
                            break;
                        case "3":
                            m_strAccordRadiateWithPathology = "不肯定";
                            break;
                    }
                    m_strQCTime = objValue.m_objContent.m_strQCTime;
                    m_strReceptHosName= objValue.m_objContent.m_strReceptHosName;
                    // An empty 31-day readmission plan renders as 无. The two readmission flags are
                    // integers, where only 1 gives 是 and every other value gives 否.
                    m_strReasonIn31 = objValue.m_objContent.m_strReasonIn31 == "" ? "无" : objValue.m_objContent.m_strReasonIn31;
                    m_strReadmissionIn15 = objValue.m_objContent.m_intReadmissionIn15 == 1 ? "是" : "否";
                    m_strReadmissionIn31 = objValue.m_objContent.m_intReadmissionIn31 == 1 ? "是" : "否";
                    // Coma durations join the day, hour and minute parts with their units,
                    // skipping empty parts. For example, 2, empty and 30 give 2天30分钟.
                    m_strInhosHour = objValue.m_objContent.m_strInhosDay==""? "" : objValue.m_objContent.m_strInhosDay + "天";
                    m_strInhosHour += objValue.m_objContent.m_strInhosHour==""? "" : objValue.m_objContent.m_strInhosHour + "小时";
                    m_strInhosHour += objValue.m_objContent.m_strInhosMin==""? "" : objValue.m_objContent.m_strInhosMin + "分钟";
                    m_strOuthosHour = objValue.m_objContent.m_strOuthosDay==""? "" : objValue.m_objContent.m_strOuthosDay + "天";
                    m_strOuthosHour += objValue.m_objContent.m_strOuthosHour==""? "" : objValue.m_objContent.m_strOuthosHour + "小时";
                    m_strOuthosHour += objValue.m_objContent.m_strOuthosMin==""? "" : objValue.m_objContent.m_strOuthosMin + "分钟";
                    // Both childbirth fields map 1 to 是 and 2 to 否; any other code keeps the
                    // marker.
                    switch (objValue.m_objContent.m_strChildBirth)
                    {
                        case "1":
                            m_strChildBirth = "是";                            
                            break;
                        case "2":
                            m_strChildBirth = "否";
                            break;
                    }
                    switch (objValue.m_objContent.m_strAssistChildBirth)
                    {
                        case "1":
                            m_strAssistChildBirth = "是";
                            break;
                        case "2":
                            m_strAssistChildBirth = "否";
                            break;
                    }
                    // Record quality codes 0 to 2 map to 甲, 乙 and 丙.
                    switch (objValue.m_objContent.m_strQuality)
                    {
                        case "0":
                            m_strQuality = "甲";
                            break;
                        case "1":
                            m_strQuality = "乙";
                            break;
                        case "2":
                            m_strQuality = "丙";
                            break;
                    }
                    // Leave-way codes 0 to 5 map to the six discharge routes, with 4 meaning 死亡.
                    switch (objValue.m_objContent.m_strOutWaySeq)
                    {
                        case "0":
                            m_strOutWay = "医嘱离院";
                            break;
                        case "1":
                            m_strOutWay = "医嘱转院";
                            break;
                        case "2":
                            m_strOutWay = "医嘱转社区卫生服务机构/乡镇卫生院";
                            break;
                        case "3":
                            m_strOutWay = "非医嘱离院";
                            break;
                        case "4":
                            m_strOutWay = "死亡";
                            break;
                        case "5":
                            m_strOutWay = "其他";
                            break;
                    }
                    m_strRBC = objValue.m_objContent.m_strRBC;
                    m_strPLT = objValue.m_objContent.m_strPLT;
                    m_strPlasm = objValue.m_objContent.m_strPlasm;
                    m_strWholeBlood = objValue.m_objContent.m_strWholeBlood;
                    m_strOtherBlood = objValue.m_objContent.m_strOtherBlood;
                    switch (objValue.m_objContent.m_strBloodTransActoin)
                    {
                        case "1":
                            m_strBloodTransActoin = "有";
                            break;
                        case "2":
                            m_strBloodTransActoin = "无";
                            break;
                    }
                    // These two flags are integers rather than strings. 1 and 2 map to words, and
                    // anything else keeps the marker.
                    switch (objValue.m_objContent.m_intInfusionReactions)
                    {
                        case 1:
                            m_strInfusionReactions = "有";
                            break;
                        case 2:
                            m_strInfusionReactions = "无";
                            break;
                    }
                    switch (objValue.m_objContent.m_intWhetherInfections)
                    {
                        case 1:
                            m_strWhetherInfections = "是";
                            break;
                        case 2:
                            m_strWhetherInfections = "否";
                            break;
                    }
                    m_strDtName = objValue.m_objContent.m_strDtName;
                    m_strDirectorDtName = objValue.m_objContent.m_strDirectorDtName;
                    m_strInHjalririaDtName = objValue.m_objContent.m_strInHjalririaDtName;
                    m_strAttendInForAdvancesStudyDtName = objValue.m_objContent.m_strAttendInForAdvancesStudyDtName;
                    m_strInternName = objValue.m_objContent.m_strInternName;
                    m_strQCDtName = objValue.m_objContent.m_strQCDtName;
                    m_strQCNurseName = objValue.m_objContent.m_strQCNurseName;
                    m_strRespNurseName = objValue.m_objContent.m_strRespNurseName;
                    m_strCoderName = objValue.m_objContent.m_strCoderName;
                    m_strSubDirectorDtName = objValue.m_objContent.m_strSubDirectorDtName;
                    m_strDoctorName = objValue.m_objContent.m_strDoctorName;
                }
                // This branch has no closing catch-all, so tags of these four titles with field
                // names not listed below keep their bracket form. The outpatient diagnosis is
                // matched in both its full-width and ASCII bracket spellings, and both get the
                // same value.
                strContent = strContent.Replace("[费用--住院费用总计]", m_strTotalAmt)
                    .Replace("[费用--自付金额]", m_strSelfamt)
                    .Replace("[费用--一般医疗服务费]", m_strNormalServamt)
                    .Replace("[费用--一般治疗操作费]", m_strNormalOpratamt)
                    .Replace("[费用--护理费]", m_strNurseAmt)
                    .Replace("[费用--病理诊断费]", m_strbinglizdamt)
                    .Replace("[费用--实验室诊断费]", m_strlabzdamt)
                    .Replace("[费用--影像学诊断费]", m_strimagezdamt)
                    .Replace("[费用--临床诊断项目费]", m_strzdprojectamt)
                    .Replace("[费用--非手术治疗项目费]", m_strnonoprationamt)
                    .Replace("[费用--临床物理治疗费]", m_strwulizhiliaoamt)
                    .Replace("[费用--手术治疗费]", m_strOperationtreatamt)
                    .Replace("[费用--麻醉费]", m_strAnaethesiaAmt)
                    .Replace("[费用--手术费]", m_strOperationAmt)
                    .Replace("[费用--康复费]", m_strkangfuamt)
                    .Replace("[费用--中医治疗费]", m_strzhongyiamt)
                    .Replace("[费用--西药费]", m_strWMAmt)
                    .Replace("[费用--抗菌药物费]", m_strkangjunyaoamt)
                    .Replace("[费用--中成药费]", m_strCMFinishedAmt)
                    .Replace("[费用--中草药费]", m_strCMSemiFinishedAmt)
                    .Replace("[费用--输血费]", m_strBloodAmt)
                    .Replace("[费用--白蛋白类制品费]", m_strbaidanbaiamt)
                    .Replace("[费用--球蛋白类制品费]", m_strqiudanbaiamt)
                    .Replace("[费用--凝血因子类制品费]", m_strningxueyinziamt)
                    .Replace("[费用--细胞因子类制品费]", m_strsellamt)
                    .Replace("[费用--检查用一次性医用材料费]", m_strOneCheckamt)
                    .Replace("[费用--治疗用一次性医用材料费]", m_strOneTreatamt)
                    .Replace("[费用--手术用一次性医用材料费]", m_strOneOperationamt)
                    .Replace("[费用--其他费用]", m_strOtherAmt1)
                    .Replace("[费用--其他费]", m_strOtherAmt2)
                    .Replace("[肿瘤相关--肿瘤分期类型]", m_strTumor)
                    .Replace("[肿瘤相关--T]", m_strT)
                    .Replace("[肿瘤相关--N]", m_strN)
                    .Replace("[肿瘤相关--M]", m_strM)
                    .Replace("[肿瘤相关--放疗方式]", m_strRTMode)
                    .Replace("[肿瘤相关--放疗装置]", m_strRTCo)
                    .Replace("[肿瘤相关--放疗程式]", m_strRTRule)
                    .Replace("[肿瘤相关--原发灶剂量]", m_strOriginalDiseaseGy)
                    .Replace("[肿瘤相关--原发灶次数]", m_strOriginalDiseaseSeq)
                    .Replace("[肿瘤相关--原发灶起止日期]", m_strOriginalDiseaseBeginDate)
                    .Replace("[肿瘤相关--原发灶终止日期]", m_strOriginalDiseaseEndDate)
                    .Replace("[肿瘤相关--区域淋巴结次数]", m_strLymphSeq)
                    .Replace("[肿瘤相关--区域淋巴结剂量]", m_strLymphGy)
                    .Replace("[肿瘤相关--区域淋巴结起止日期]", m_strLymphBeginDate)
                    .Replace("[肿瘤相关--区域淋巴结终止日期]", m_strLymphEndDate)
                    .Replace("[肿瘤相关--化疗方式]", m_strChemotherapyMode)
                    .Replace("[肿瘤相关--化疗方法]", m_strChemotherapyMethod)
                    .Replace("[肿瘤相关--转移灶剂量]",m_strMetastasisGy)
                    .Replace("[肿瘤相关--转移灶起止日期]", m_strMetastasisBeginDate)
                    .Replace("[肿瘤相关--转移灶终止日期]", m_strMetastasisEndDate)
                    .Replace("[肿瘤相关--分期]", m_strInstallments)
                    .Replace("[住院病案首页--健康卡号]", m_strHealthNum)
                    .Replace("[住院病案首页--医保卡号]", m_strInsuranceNum)
                    .Replace("[住院病案首页--出院日期]", m_strOutPatientDate)
                    .Replace("[住院病案首页--医疗付款方式]", m_strModeOfPayment)
                    .Replace("[住院病案首页--门（急）诊诊断]", m_strDiagnosis)
                    .Replace("[住院病案首页--门(急)诊诊断]", m_strDiagnosis)
                    .Replace("[住院病案首页--入院后确诊日期]", m_strConfirmDiagnosisDate)
                    .Replace("[住院病案首页--入院途径]", m_strInHosWay)
                    .Replace("[住院病案首页--入院病例分型]", m_strINHJALRIRIATYPE)
                    .Replace("[住院病案首页--抢救次数]", m_strSalveTimes)
                    .Replace("[住院病案首页--成功抢救次数]", m_strSalveSuccess)
                    .Replace("[住院病案首页--损伤,中毒的外部因素]", m_strScacheSource)
                    .Replace("[住院病案首页--病理诊断]", m_strPathologyDiagnosis)
                    .Replace("[住院病案首页--药物过敏]", m_strSensitive)
                    .Replace("[住院病案首页--血型]", m_strBloodType)
                    .Replace("[住院病案首页--门诊与出院符合情况]", m_strAccordWithOutHjalriria)
                    .Replace("[住院病案首页--入院与出院符合情况]", m_strAccordInWithOut)
                    .Replace("[住院病案首页--术前与术后符合情况]", m_strAccordBeforeOperationWithAfter)
                    .Replace("[住院病案首页--临床与病理符合情况]", m_strAccordClinicWithPathology)
                    .Replace("[住院病案首页--放射与病理符合情况]", m_strAccordRadiateWithPathology)
                    .Replace("[住院病案首页--病案质量]", m_strQuality)
                    .Replace("[住院病案首页--质控日期]", m_strQCTime)
                    .Replace("[住院病案首页--阴道分娩情况]", m_strChildBirth)
                    .Replace("[住院病案首页--器械辅助分娩]", m_strAssistChildBirth)
                    .Replace("[住院病案首页--拟接收医疗机构名称]", m_strReceptHosName)
                    .Replace("[住院病案首页--离院方式]", m_strOutWay)
                    .Replace("[住院病案首页--31天内再住院计划]", m_strReasonIn31)
                    .Replace("[住院病案首页--是否15日内再住院]", m_strReadmissionIn15)
                    .Replace("[住院病案首页--是否15-31日内再住院]", m_strReadmissionIn31)
                    .Replace("[住院病案首页--颅脑损伤患者昏迷时间(入院前)]", m_strInhosHour)
                    .Replace("[住院病案首页--颅脑损伤患者昏迷时间(入院后)]", m_strOuthosHour)
                    .Replace("[住院病案首页--红细胞]", m_strRBC)
                    .Replace("[住院病案首页--血小板]", m_strPLT)
                    .Replace("[住院病案首页--血浆]", m_strPlasm)
                    .Replace("[住院病案首页--全血]", m_strWholeBlood)
                    .Replace("[住院病案首页--输血其他]", m_strOtherBlood)
                    .Replace("[住院病案首页--输血反应]", m_strBloodTransActoin)
                    .Replace("[住院病案首页--输液反应]", m_strInfusionReactions)
                    .Replace("[住院病案首页--是否感染病例]", m_strWhetherInfections)
                    .Replace("[住院病案首页--主要诊断]", m_strMainDiagnosis)
                    .Replace("[住院病案首页--入院时病情]", m_strMainInState)
                    .Replace("[人员相关--主治医师]", m_strDtName)
                    .Replace("[人员相关--科主任]", m_strDirectorDtName)
                    .Replace("[人员相关--主任(副主任)医师]", m_strSubDirectorDtName)
                    .Replace("[人员相关--住院医师]", m_strInHjalririaDtName)
                    .Replace("[人员相关--进修医师]", m_strAttendInForAdvancesStudyDtName)
                    .Replace("[人员相关--实习医师]", m_strInternName)
                    .Replace("[人员相关--质控医师]", m_strQCDtName)
                    .Replace("[人员相关--质控护士]", m_strQCNurseName)
                    .Replace("[人员相关--责任护士]", m_strRespNurseName)
                    .Replace("[人员相关--编码员]", m_strCoderName)
                    .Replace("[人员相关--门(急)诊医生]", m_strDoctorName);
            }
            //联系人信息标签替换
            if (m_intTableType == 23)
            { 
                 // Contact details come from a separate lookup keyed by the register ID. A
                 // positive result overwrites all five markers, and like tables 21 and 22 this
                 // branch has no closing catch-all.
                 string m_LianXiRenName = "$$联系人信息@@联系人姓名]";
                 string m_LianXiRenLeiXing = "$$联系人信息@@联系人关系]";
                 string m_LianXiRenTel = "$$联系人信息@@联系人电话]";
                 string m_LianXiRenAdd = "$$联系人信息@@联系人地址]";
                 string m_LianXiRenZip = "$$联系人信息@@联系人邮编]";
                 clsDataShareToolDomain.LianXiRenInfo objValue;
                 objValue = new clsDataShareToolDomain.LianXiRenInfo();
                 clsDataShareToolDomain objDomain = new clsDataShareToolDomain();
                 long lngRes = objDomain.m_lngGetLXRInfo(p_strRegisterID, out objValue);
                 if (lngRes > 0)
                 {
                     m_LianXiRenName = objValue.strName;
                     m_LianXiRenAdd = objValue.strAdress;
                     m_LianXiRenLeiXing = objValue.strRelation;
                     m_LianXiRenTel = objValue.strTel;
                     m_LianXiRenZip = objValue.strZip;
                 }
                 strContent = strContent.Replace("[联系人信息--联系人姓名]", m_LianXiRenName)
                     .Replace("[联系人信息--联系人关系]", m_LianXiRenLeiXing)
                     .Replace("[联系人信息--联系人电话]", m_LianXiRenTel)
                     .Replace("[联系人信息--联系人地址]", m_LianXiRenAdd)
                     .Replace("[联系人信息--联系人邮编]", m_LianXiRenZip);
            }
            // This is the only point where the builder is copied back, after whichever branch ran.
            p_strContent = strContent.ToString();
        }
        /// <summary>
        /// Looks up one item of one record type for the register ID. When the item has content,
        /// that content replaces the whole text, not a tag inside it. An empty register ID, a null
        /// type-item, a null item or empty content leaves p_strContent unchanged. The lookup's
        /// return code is not tested; only the item object decides.
        /// </summary>
        internal static void s_mthIMROne_ReplaceDataShareValue(string p_strRegisterID, clsInpatMedRec_Type_Item p_objContent, ref string p_strContent)
        {
            if (string.IsNullOrEmpty(p_strRegisterID) || p_objContent == null) return;

            clsInpatMedRec_Item objDetValue = null;
            clsDataShareToolDomain objDomain = new clsDataShareToolDomain();
            objDomain.m_lngGetOneItemValue(p_objContent.m_strTypeID, p_strRegisterID, p_objContent.m_strItemID, out objDetValue);
            if (objDetValue == null) return;

            if (objDetValue.m_strItemContent != null && objDetValue.m_strItemContent!="") p_strContent = objDetValue.m_strItemContent;

        }
        #region 方法
        /// <summary>
        /// 检查病历是否存在
        /// </summary>
        /// <param name="p_strType"></param>
        /// <returns></returns>
        private static bool m_blnExistCaseType(string p_strType)
        {
            // Membership test against the static case-type table. Because m_mthRetPatient clears
            // that table, this returns false for every type after a reset.
            return m_hasCasetype.Contains(p_strType);
        }
        /// <summary>
        /// 获取所有替换值
        /// </summary>
        /// <param name="p_strTemp"></param>
        /// <param name="p_arlValue"></param>
        /// <param name="p_arlEmrValue"></param>
        private static void m_mthGetAllReplaceValue(string p_strTemp, out List<string> p_arlValue, out List<string> p_arlEmrValue)
        {
            // Scans the text for [Title-- openings and sorts each distinct title into the fixed
            // list or the inpatient-record list. The search for -- starts at the [ just found, so
            // the title is everything between them. For example, in ab[病人--姓名]cd[主诉项--x], the
            // fixed list gets 病人 and the record list gets 主诉项.
            List<string> arlV1 = new List<string>();
            arlV1.AddRange(m_strTitles);//形成新对象
            // Both lists are created before any early return, so callers always receive non-null
            // lists, even for text without tags.
            p_arlValue = new List<string>();
            p_arlEmrValue = new List<string>();

            int pos1 = p_strTemp.IndexOf("[");
            // With no [ at all, or no -- after the first [, the scan ends with both lists empty.
            // In the second case, no later [ could be followed by -- either.
            if (pos1 < 0) return;
            int pos2 = p_strTemp.IndexOf("--", pos1);
            if (pos2 < 0) return;
            string val = "";
            string str = p_strTemp;
            while (pos1 >= 0 && pos2 > pos1)
            {
                // If a [ has no -- before its closing ], the title runs on to the next -- anywhere
                // later in the text. A stray bracket in prose therefore yields a long title that
                // lands in the record list and matches no record type.
                val = str.Substring(pos1 + 1, pos2 - pos1 - 1);
                // Only the rentatia hjalriria without the Inspur derive version treats the
                // diagnosis, chemotherapy, obstetric and operation timed titles as its own.
                // Everywhere else those titles go to the EMR list and are looked up as record type
                // names.
                if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.rentatia
                    && !clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.Inspur))
                {
                    // Listed titles are matched exactly, and timed ones by prefix including the
                    // colon. Duplicates are dropped here, so each title is processed once per
                    // text, however often it appears.
                    if (arlV1.Contains(val) || val.StartsWith("病程记录时间:")
                        || val.StartsWith("其他诊断时间:") || val.StartsWith("化疗时间:") ||
                        val.StartsWith("产科记录时间:") || val.StartsWith("手术记录时间:"))
                    {
                        if (!p_arlValue.Contains(val)) p_arlValue.Add(val);
                    }
                    else
                    {
                        if (!p_arlEmrValue.Contains(val)) p_arlEmrValue.Add(val);
                    }
                }
                else
                {
                    if (arlV1.Contains(val) || val.StartsWith("病程记录时间:"))
                    {
                        if (!p_arlValue.Contains(val)) p_arlValue.Add(val);
                    }
                    else
                    {
                        if (!p_arlEmrValue.Contains(val)) p_arlEmrValue.Add(val);//加入日常病历的标签里面
                    }
                }
                // Scanning resumes just after the --. The field name and closing bracket of the
                // current tag are skipped only because the next search looks for the next [.
                str = str.Substring(pos2 + 2);
                pos1 = -1;
                pos2 = -1;
                // The loop stops when no further [ exists or no -- follows it. val is cleared so
                // that a stopped scan carries no title forward.
                pos1 = str.IndexOf("[");
                if (pos1 >= 0)
                {
                    pos2 = str.IndexOf("--", pos1);
                }
                val = "";
            }
        }
        #endregion


    }
}
