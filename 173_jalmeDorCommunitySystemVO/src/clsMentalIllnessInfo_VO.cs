using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.CommunitySystemVO
{
    /// <summary>
    /// 精神疾病人员
    /// </summary>
    [Serializable]
    public class clsMentalIllnessInfo_VO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 档案编号
        /// </summary>
        public string m_strInhabitantCode_chr = string.Empty;
        /// <summary>
        /// 监护人姓名
        /// </summary>
        public string m_strguardianname_vchr = string.Empty;
        /// <summary>
        /// 监护人与患者关系
        /// </summary>
        public string m_strrelation_vchr = string.Empty;
        /// <summary>
        /// 监护人联系电话
        /// </summary>
        public string m_strguardianphone_vchr = string.Empty;
        /// <summary>
        /// 家庭地址
        /// </summary>
        public string m_strguardianaddr_vchr = string.Empty;
        /// <summary>
        /// 村委会名称
        /// </summary>
        public string m_strneighborhoodname_vchr = string.Empty;
        /// <summary>
        /// 网格化联合小组名称
        /// </summary>
        public string m_strjwhlxrname_vchr = string.Empty;
        /// <summary>
        /// 首次发病时间
        /// </summary>
        public DateTime m_dtfristdate_dat = DateTime.Now;
        /// <summary>
        /// 最近一次发病症状
        /// </summary>
        public string m_strjwzyjszz_vchr = string.Empty;
        /// <summary>
        /// 最近一次发病症状其他
        /// </summary>
        public string m_strjwzyjszzqt_vchr = string.Empty;
        /// <summary>
        /// 至今总治疗情况
        /// </summary>
        public int m_intjwmzzlqk_int = 0;
        /// <summary>
        /// 至今服药与治疗总次数
        /// </summary>
        public string m_strjwjszkzytimes_chr = string.Empty;
        /// <summary>
        /// 诊断名称
        /// </summary>
        public string m_strjwdiagnosisname_vchr = string.Empty;
        /// <summary>
        /// 确诊医院
        /// </summary>
        public string m_strdiagnosehjalriria_vchr = string.Empty;
        /// <summary>
        /// 确诊日期
        /// </summary>
        public DateTime m_dtdiagnosedate_dat = DateTime.Now;
        /// <summary>
        /// 类型
        /// </summary>
        public int m_intjwzlxglb_int = 0;
        /// <summary>
        /// 非工作时段卫生院负责人联系电话
        /// </summary>
        public string m_strfbdshjtyx_chr = string.Empty;
        /// <summary>
        /// 情绪高涨程度
        /// </summary>
        public string m_strqdzscs_vchr = string.Empty;
        /// <summary>
        /// 脏乱程度
        /// </summary>
        public string m_strzscs_vchr = string.Empty;
        /// <summary>
        /// 杂乱程度
        /// </summary>
        public string m_strzhcs_vhcr = string.Empty;
        /// <summary>
        /// 纵火程度
        /// </summary>
        public string m_strzshcs_vchr = string.Empty;
        /// <summary>
        /// 走失程度
        /// </summary>
        public string m_strzswscs_vchr = string.Empty;
        /// <summary>
        /// 滥用药物程度
        /// </summary>
        public int m_intgsqk_int = 0;
        /// <summary>
        /// 记录日期
        /// </summary>
        public DateTime m_dtrecordedate_dat = DateTime.Now;
        /// <summary>
        /// 记录人编号
        /// </summary>
        public string m_strrecordeid_chr = string.Empty;
        /// <summary>
        /// 记录人
        /// </summary>
        public string m_strrecordename_vchr = string.Empty;
        /// <summary>
        /// 状态
        /// </summary>
        public int m_intstatus_int = 0;
        /// <summary>
        /// 修改人ID
        /// </summary>
        public string m_strEntryPersonID_chr = string.Empty;
        /// <summary>
        /// 修改人
        /// </summary>
        public string m_strEntryPersonName_vchr = string.Empty;
        /// <summary>
        /// 摸底或复核 1 摸底 2 复核 3不能完成摸底情况
        /// </summary>
        public int m_inttype_int = 0;
    }
}
