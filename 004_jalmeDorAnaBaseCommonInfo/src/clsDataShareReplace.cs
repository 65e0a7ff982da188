/*
 * Replaces bracketed patient tokens of the form "[病人--…]" in template text with values from a
 * clsPatientBaseInfo. The public overloads copy the patient fields into static strings and run the
 * table-type-0 replacement over the text. They then turn the masked markers back into brackets and
 * reset the statics, so values do not carry over from one patient to the next. A separate scan
 * splits a template's bracketed fields into known titles and other names.
 */
using System;
using System.Collections;
using jalmeDor.Ana.ValueObject;
using System.Text;
using jalmeDor.Emr.ValueObject;

namespace jalmeDor.Ana.Base.CommonInfo
{
    /// <summary>
    /// 替换数据共享词汇
    /// </summary>
    public class clsDataShareReplace
    {
        /// <summary>
        /// Static working copies of the current patient's fields. They are filled at the start of
        /// each replacement and cleared by m_mthRetPatient at its end.
        /// </summary>
        private static string m_strPatientID = string.Empty;
        private static string m_strInPatientID = string.Empty;
        private static string m_strInPatientDate = string.Empty;
        private static string m_strPatientName = string.Empty;
        private static string m_strPatientSex = string.Empty;
        private static string m_strPatientAge = string.Empty; 
        private static string m_strPatientHomeplace = string.Empty;
        private static string m_strPatienthome_street = string.Empty;
        private static string m_strPatientAreaName = string.Empty;
        private static string m_strPatientBedName = string.Empty;
        private static string m_strPatientDeptName = string.Empty;
        public clsDataShareReplace()
        {
        }
        //替换共享数据表词汇
        public static void s_mthReplaceDataShareValue(clsPatientBaseInfo p_objPatient, ref string[] p_strContentArr)
        {
                    // Each non-empty element is replaced in place through the single-string
                    // overload; null or empty elements are left as they are.
                    for (int i = 0; i < p_strContentArr.Length; i++)
                    {
                        if (!string.IsNullOrEmpty(p_strContentArr[i]))
                        {
                            string p_strContent = p_strContentArr[i];
                            s_mthReplaceDataShareValue(p_objPatient, ref p_strContent, true);
                            p_strContentArr[i] = p_strContent;
                        }
                    }
        }
        //替换非表词汇（同时替换共享数据表词汇）
        public static void s_mthReplaceDataShareValue(clsPatientBaseInfo p_objPatient, ref string p_strContent, bool m_blnTemp)
        {
            // A null patient or empty content returns with the text untouched, and the statics are
            // not reset.
            if (p_objPatient == null)
            {
                return;
            }
            if (string.IsNullOrEmpty(p_strContent))
            {
                return;
            }
            // A null ID, address, native place, department, bed or area leaves that static at its
            // previous value, which is empty after the last reset. Name and sex are copied even
            // when null.
            if (p_objPatient.m_strPatientID != null)
            {
                m_strPatientID = p_objPatient.m_strPatientID;
            }
            m_strPatientName = p_objPatient.m_strName;
            m_strPatientSex = p_objPatient.m_strSex;
            if (p_objPatient.m_strAddress != null)
            {
                m_strPatienthome_street = p_objPatient.m_strAddress;
            }
            if (p_objPatient.m_strNative != null)
            {
                m_strPatientHomeplace = p_objPatient.m_strNative.Trim();
            }
            if (p_objPatient.m_strDeptName != null)
            {
                m_strPatientDeptName = p_objPatient.m_strDeptName.Trim();
            }
            if (p_objPatient.m_strBedNO != null)
            {
                m_strPatientBedName = p_objPatient.m_strBedNO.Trim();
            }
            if (p_objPatient.m_strAreaName != null)
            {
                m_strPatientAreaName = p_objPatient.m_strAreaName.Trim();
            }
            // Age and inpatient ID are trimmed without a null check, so both must be set on the
            // patient.
            m_strPatientAge = p_objPatient.m_strAge.Trim();
            m_strInPatientID = p_objPatient.m_strInPatientID.Trim();
            m_strInPatientDate = p_objPatient.m_dtmInPatientDate.ToString("yyyy-MM-dd HH:mm:ss");
            s_mthReplaceDataShareValue(p_objPatient.m_strInPatientID, m_strInPatientDate, ref p_strContent, 0);
            // Tokens whose value was empty, and any unknown "[病人--" token, were rewritten with
            // "$$" and "@@". This step restores them, so "[病人--床号]" with an empty bed comes back
            // unchanged, while with bed "12" it has become "12".
            p_strContent = p_strContent.Replace("$$", "[").Replace("@@", "--");
            m_mthRetPatient();
        }
        /// <summary>
        /// Only table type 0 replaces anything; any other type returns the content unchanged. The
        /// inpatient ID and admission date are inserted even when empty, so an empty ID makes its
        /// token disappear.
        /// </summary>
        internal static void s_mthReplaceDataShareValue(string p_strInPatientID, string p_strInPatientDate, ref string p_strContent, int m_intTableType)
        {
            if (string.IsNullOrEmpty(p_strContent))
            {
                return;
            }
            StringBuilder s_sbContent = new StringBuilder(p_strContent);
            if (m_intTableType == 0)
            {
                s_sbContent = s_sbContent.Replace("[病人--姓名]", m_strPatientName == ""? "$$病人@@姓名]" :  m_strPatientName).Replace("[病人--性别]", m_strPatientSex == ""? "$$病人@@性别]" : m_strPatientSex).Replace("[病人--年龄]", m_strPatientAge == ""? "$$病人@@年龄]" : m_strPatientAge).Replace("[病人--籍贯]", m_strPatientHomeplace == ""? "$$病人@@籍贯]" : m_strPatientHomeplace).Replace("[病人--地址]", m_strPatienthome_street == ""? "$$病人@@地址]" : m_strPatienthome_street).Replace("[病人--科室]", m_strPatientDeptName == ""? "$$病人@@科室]" : m_strPatientDeptName).Replace("[病人--病区]", m_strPatientAreaName == ""? "$$病人@@病区]" : m_strPatientAreaName).Replace("[病人--床号]", m_strPatientBedName == ""? "$$病人@@床号]" : m_strPatientBedName).Replace("[病人--住院号]", m_strInPatientID).Replace("[病人--入院时间]", m_strInPatientDate);
                // Masks every "[病人--" token still left after the known names, so it survives the
                // final unmasking as literal text.
                s_sbContent = s_sbContent.Replace("[病人--", "$$病人@@");
            }
            p_strContent = s_sbContent.ToString();
        }
        /// <summary>
        /// 清空数值
        /// </summary>
        private static void m_mthRetPatient()
        {
            // The case-type table is cleared together with the patient fields.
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
         
        }
        private static bool m_blnExistCaseType(string p_strType)
        {
            // True when the given type is a key in m_hasCasetype.
            return m_hasCasetype.Contains(p_strType);
        }
        /// <summary>
        /// Field names that m_mthGetAllReplaceValue treats as shared-data titles; any other name
        /// goes to the EMR list.
        /// </summary>
        private static string[] m_strTitles = new string[] { 
            "病人", "住院病历", 
            "手术记录单", 
            "出院记录", "首次病程记录", 
            "病程记录", "交班记录", 
            "接班记录", "转出记录", 
            "转入记录", "阶段小结", 
            "查房记录", "病例讨论", 
            "术前讨论", "死亡病例讨论", 
            "死亡记录", "抢救记录", 
            "手术后病程记录", "术前小结", 
            "会诊记录" ,
            "病程记录时间"
        };
        private static Hashtable m_hasCasetype = new Hashtable(20);
        /// <summary>
        /// 获得模板内容中要替换的世界共享词汇
        /// </summary>
        private static void m_mthGetAllReplaceValue(string p_strTemp, out ArrayList p_arlValue, out ArrayList p_arlEmrValue)
        {
            // Takes the text between each "[" and the next "--" as a field name. Names found in
            // m_strTitles, or starting with "病程记录时间:", go to p_arlValue; others go to
            // p_arlEmrValue, each listed once in order of first appearance. For example,
            // "[病人--a][查房记录--b][abc--c]" gives {病人, 查房记录} and {abc}.
            ArrayList s_arlTitle = new ArrayList();
            s_arlTitle.AddRange(m_strTitles);
            p_arlValue = new ArrayList();
            p_arlEmrValue = new ArrayList();
            int s_intBe = p_strTemp.IndexOf("[");
            if (s_intBe < 0)
            {
                return;
            }
            // With no "[" or no "--" after it, both lists are returned empty.
            int s_intEnd = p_strTemp.IndexOf("--", s_intBe);
            if (s_intEnd < 0)
            {
                return;
            }
            string s_strField = "";
            string s_strRestorContent = p_strTemp;
            while (s_intBe >= 0 && s_intEnd > s_intBe)
            {
                s_strField = s_strRestorContent.Substring(s_intBe + 1, s_intEnd - s_intBe - 1);
                if (s_arlTitle.Contains(s_strField) || s_strField.StartsWith("病程记录时间:"))
                {
                    if (!p_arlValue.Contains(s_strField))
                    {
                        p_arlValue.Add(s_strField);
                    }
                }
                else
                {
                    if (!p_arlEmrValue.Contains(s_strField))
                    {
                        p_arlEmrValue.Add(s_strField);
                    }
                }
                // Searching resumes after the "--" so the same marker is not found again. The loop
                // ends when no "[" with a later "--" is left.
                s_strRestorContent = s_strRestorContent.Substring(s_intEnd + 2);

                s_intBe = -1;
                s_intEnd = -1;
                s_intBe = s_strRestorContent.IndexOf("[");
                if (s_intBe >= 0)
                {
                    s_intEnd = s_strRestorContent.IndexOf("--", s_intBe);
                }
                s_strField = "";
            }
        }
    }
}
