/*
 * Carries one patient's context for a drug-use check: the ordering doctor and department, the
 * patient's identifiers and body measurements, and three child lists of allergies, diagnoses and
 * orders. The root class owns the three lists and creates them empty, so a consumer can append and
 * iterate without null checks. The child classes are flat string holders. Codes such as order type
 * or the long-term flag are kept as text rather than enums, so any value passes through unchecked.
 * All four types are [Serializable], so the whole graph can be binary-serialized together.
 */
using System;
using System.Collections.Generic;

namespace jalmeDor.Base.ValueObject
{
    /// <summary>
    /// 功能描述：医生站数据传递VO
    /// </summary>
    [Serializable]
    public class clsRationalUseDrugs_VO_Velrano
    {
        /// <summary>
        /// The doctor and patient text fields all start as empty strings rather than null, so
        /// string methods called on an untouched instance do not throw.
        /// </summary>
        public string m_strJob_Number = string.Empty;
        public string m_strDoctor_Name = string.Empty;
        public string m_strDepartment_Code = string.Empty;
        public string m_strDepartment_Name = string.Empty;
        public string m_strInHos_Code = string.Empty;
        public string m_strPatrent_Code = string.Empty;
        public string m_strBed_NO = string.Empty;
        public string m_strInHjalriria_NO = string.Empty;
        public string m_strWeight = string.Empty;
        public string m_strHeight = string.Empty;
        public string m_strAge = string.Empty;
        /// <summary>
        /// Starts at DateTime.MinValue, so a reader must treat that value as "no birth date" rather
        /// than a real date. The text field m_strAge is separate, and nothing here keeps the two
        /// consistent.
        /// </summary>
        public DateTime m_dtBirthDate = DateTime.MinValue;
        public string m_strPatrent_Name = string.Empty;
        public string m_strPatrent_Sex = string.Empty;

        /// <summary>
        /// The lists are created together with the object, so a freshly built instance never has a
        /// null list. A caller or serializer can still assign null, because the fields are public.
        /// </summary>
        public List<clsAllergic_Velrano> m_lstAllergicArr = new List<clsAllergic_Velrano>();        //过敏记录
        public List<clsICD10_Velrano> m_lstICD10Arr = new List<clsICD10_Velrano>();                 //诊断记录
        public List<clsPrescriptionInfo_Velrano> m_lstPrescriptionInfo = new List<clsPrescriptionInfo_Velrano>();//医嘱记录
    }

    /// <summary>
    /// 医嘱VO
    /// </summary>
    [Serializable]
    public class clsPrescriptionInfo_Velrano
    {
        public string m_strPrescriptionID = string.Empty;
        public string m_strType = string.Empty;                 //服药标志1-出院2-急诊3-普通门诊4-住院
        /// <summary>
        /// Defaults to true, so an order keeps this flag set unless its producer clears it
        /// explicitly.
        /// </summary>
        public bool m_blnIsCurrent = true;                      //是否长期用药记录
        public string m_strGeneral_Name = string.Empty;         //通用名
        public string m_strc_drugcode = string.Empty;           //药品编码
        public string m_strc_drugname = string.Empty;           //药品名称
        public string m_strc_startdate = string.Empty;          //开立日期(YYYY-MM-DD)
        public string m_strc_stopdate = string.Empty;           //停止日期
        public string m_strc_starttime = string.Empty;          //开始时间(HH:MM)
        public string m_strc_stoptime = string.Empty;           //停止时间
        public string m_strc_aduse = string.Empty;              //每次剂量和单位
        public string m_stri_temp = string.Empty;               //0:长期，1:长期（临时医嘱），2:临时，3:当时，
        public string m_stri_addflag = string.Empty;            //1:当前 0:历史
        public string m_strc_groupnum = string.Empty;           //组号
        public string m_strc_yscode = string.Empty;             //开立医生
        public string m_strc_kscode = string.Empty;             //开立科室
        public string m_strc_ordercode = string.Empty;          //医嘱编码
        public string m_strc_back_fileld = string.Empty;        //用药时间说明(如:睡前)
        public string m_strc_back_fileldext = string.Empty;     //医嘱状态(如：作废)
    }

    /// <summary>
    /// 过敏记录
    /// </summary>
    [Serializable]
    public class clsAllergic_Velrano
    {
        public string m_strAllergicCode = string.Empty;         //药品编码
        public string m_strAllergicName = string.Empty;         //药品名
    }

    /// <summary>
    /// 诊断记录
    /// </summary>
    [Serializable]
    public class clsICD10_Velrano
    {
        /// <summary>
        /// Defaults to the text "0", so a diagnosis added without setting its type falls under the
        /// first code of the existing comment.
        /// </summary>
        public string m_strType = "0";              //0:门急次诊断1:正式诊断
        public string m_strIcd10Code = string.Empty;
        public string m_strIcd10Name = string.Empty;
    }
}
