using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.CommunitySystemVO
{
    /// <summary>
    /// Serializable so it can travel between layers. Each impairment (vision, hearing, language,
    /// intelligence, body, spirit) is held as strings: a barrier value, mostly a grade, a reason,
    /// and a REASON_OTHER text beside the reason; language has no grade field. Grades are strings,
    /// not numbers, so nothing here range-checks or orders them. Text fields start as string.Empty,
    /// so a fresh instance never holds null text. Visitor, checker and recorder each keep a name
    /// and an ID in separate fields, and changing one does not update the other.
    /// </summary>
    [Serializable]
    public class clsHandicappedArchive_VO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// The four dates (visit, check, record, sign) start as DateTime.Now, read from the local
        /// clock when the object is constructed, not DateTime.MinValue. An unfilled date therefore
        /// looks like a real one, and two objects built a moment apart carry different times.
        /// Binary deserialization does not run field initializers, so a deserialized instance keeps
        /// the stored dates rather than the current time. SEQID and STATUS start at 0.
        /// </summary>
        public long m_lngSEQID_INT = 0;
        /// <summary>
        /// 状态
        /// </summary>
        public int m_intSTATUS_INT = 0;
        /// <summary>
        /// 档案编号
        /// </summary>
        public string m_strINHABITANTCODE_CHR = string.Empty;
        /// <summary>
        /// 视力障碍
        /// </summary>
        public string m_strVISION_BARRIER_VCHR = string.Empty;
        /// <summary>
        /// 视力障碍级别
        /// </summary>
        public string m_strVISION_GRADE_VCHR = string.Empty;
        /// <summary>
        /// 视力障碍病因
        /// </summary>
        public string m_strVISION_REASON_VCHR = string.Empty;
        /// <summary>
        /// 视力障碍病因其他
        /// </summary>
        public string m_strVISION_REASON_OTHER_VCHR = string.Empty;
        /// <summary>
        /// 听力障碍
        /// </summary>
        public string m_strHEARING_BARRIER_VCHR = string.Empty;
        /// <summary>
        /// 辅助工具
        /// </summary>
        public string m_strHEARING_AIDS_VCHR = string.Empty;
        /// <summary>
        /// 听力障碍级别
        /// </summary>
        public string m_strHEARING_GRADE_VCHR = string.Empty;
        /// <summary>
        /// 听力障碍病因
        /// </summary>
        public string m_strHEARING_REASON_VCHR = string.Empty;
        /// <summary>
        /// 听力障碍病因其他
        /// </summary>
        public string m_strHEARING_REASON_OTHER_VCHR = string.Empty;
        /// <summary>
        /// 言语障碍
        /// </summary>
        public string m_strLANGUAGE_BARRIER_VCHR = string.Empty;
        /// <summary>
        /// 言语障碍病因
        /// </summary>
        public string m_strLANGUAGE_REASON_VCHR = string.Empty;
        /// <summary>
        /// 言语障碍
        /// </summary>
        public string m_strLANGUAGE_REASON_OTHER_VCHR = string.Empty;
        /// <summary>
        /// 智力障碍
        /// </summary>
        public string m_strINTELLIGENCE_BARRIER_VCHR = string.Empty;
        /// <summary>
        /// 智力障碍级别
        /// </summary>
        public string m_strINTELLIGENCE_GRADE_VCHR = string.Empty;
        /// <summary>
        /// 智力障碍病因
        /// </summary>
        public string m_strINTELLIGENCE_REASON_VCHR = string.Empty;
        /// <summary>
        /// 智力障碍病因其他
        /// </summary>
        public string m_strINTELLIGENCE_REASON_OTHER_VCHR = string.Empty;
        /// <summary>
        /// 肢体障碍
        /// </summary>
        public string m_strBODY_BARRIER_VCHR = string.Empty;
        /// <summary>
        /// 肢体障碍级别
        /// </summary>
        public string m_strBODY_GRADE_VCHR = string.Empty;
        /// <summary>
        /// 肢体障碍病因
        /// </summary>
        public string m_strBODY_REASON_VCHR = string.Empty;
        /// <summary>
        /// 肢体障碍病因
        /// </summary>
        public string m_strBODY_REASON_OTHER_VCHR = string.Empty;
        /// <summary>
        /// 肢体障碍分类
        /// </summary>
        public string m_strBODY_CLASS_VCHR = string.Empty;
        /// <summary>
        /// 精神障碍
        /// </summary>
        public string m_strSPIRIT_BARRIER_VCHR=string.Empty;
        /// <summary>
        /// 精神障碍诊断结果
        /// </summary>
        public string m_strSPIRIT_DIAGNOSISRESULT_VCHR = string.Empty;
        /// <summary>
        /// 精神障碍诊断机构
        /// </summary>
        public string m_strSPIRIT_DIAGNOSISORG_VCHR = string.Empty;
        /// <summary>
        /// 精神障碍级别
        /// </summary>
        public string m_strSPIRIT_GRADE_VCHR = string.Empty;
        /// <summary>
        /// 精神障碍主要病因
        /// </summary>
        public string m_strSPIRIT_REASON_VCHR = string.Empty;
        /// <summary>
        /// 精神障碍主要病因
        /// </summary>
        public string m_strSPIRIT_REASON_OTHER_VCHR = string.Empty;
        /// <summary>
        /// 面容畸形
        /// </summary>
        public string m_strMERGEDEFORMITY_VCHR = string.Empty;

        /// <summary>
        /// 既往治疗史
        /// </summary>
        public string m_strCURE_HISTORY_VCHR = string.Empty;
        /// <summary>
        /// 既往治疗机构
        /// </summary>
        public string m_strCURE_INSTITUTION_VCHR = string.Empty;
        /// <summary>
        /// 既往治疗机构其他
        /// </summary>
        public string m_strCURE_INSTITUTION_OTHER_VCHR = string.Empty;
        /// <summary>
        /// 治疗周期
        /// </summary>
        public string m_strCURE_TIMES_VCHR = string.Empty;
        /// <summary>
        /// 治疗周期其他
        /// </summary>
        public string m_strCURE_TIMES_OTHER_VCHR = string.Empty;
        /// <summary>
        /// 治疗需求
        /// </summary>
        public string m_strCURE_NEED_VCHR = string.Empty;
        /// <summary>
        /// 治疗机构选择
        /// </summary>
        public string m_strCURE_INSTINTUTIONCHOOSE_VCHR = string.Empty;
        /// <summary>
        /// 机构选择其他
        /// </summary>
        public string m_strCURE_INSTINCHOOSE_OTHER_VCHR = string.Empty;
        /// <summary>
        /// 不需要治疗原因
        /// </summary>
        public string m_strCURE_NONEEDREASON_VCHR = string.Empty;
        /// <summary>
        /// 不需要治疗原因
        /// </summary>
        public string m_strCURE_NONEEDREASON_OTHER_VCHR = string.Empty;
        /// <summary>
        /// 入户调查员姓名
        /// </summary>
        public string m_strVISITOR_VCHR = string.Empty;
        /// <summary>
        /// 入户调查人ID
        /// </summary>
        public string m_strVISITORID_VCHR = string.Empty;
        /// <summary>
        /// 入户调查时间
        /// </summary>
        public DateTime m_dtpVISITDATE_DAT = DateTime.Now;
        /// <summary>
        /// 复核员姓名
        /// </summary>
        public string m_strCHECKER_VHCR = string.Empty;
        /// <summary>
        /// 复核员ID
        /// </summary>
        public string m_strCHECKERID_VHCR = string.Empty;
        /// <summary>
        /// 复核日期
        /// </summary>
        public DateTime m_dtpCHECKDATE_VHCR = DateTime.Now;
        /// <summary>
        /// 登记员姓名
        /// </summary>
        public string m_strRECORDER_VHCR = string.Empty;
        /// <summary>
        /// 登记员ID
        /// </summary>
        public string m_strRECORDERID_VHCR = string.Empty;
        /// <summary>
        /// 登记日期
        /// </summary>
        public DateTime m_dtpRECORDATE_DAT = DateTime.Now;
        /// <summary>
        /// 知情同意书签字日期
        /// </summary>
        public DateTime m_dtpSIGNDATE_DAT = DateTime.Now;
    }
}
