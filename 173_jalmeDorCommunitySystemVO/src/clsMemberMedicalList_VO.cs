/*
 * Carries one row of a resident's disease history: the community and resident identity, the
 * disease name and ICD code, the onset and cure dates, the outcome, a remark and the diagnosing
 * hospital. It is a serializable object derived from clsJALMEDOR_BaseVO, and each property passes
 * straight through to its private field with no checks. Both dates are strings, so their format is
 * whatever the code that fills the object writes.
 */
using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.CommunitySystemVO
{
    [Serializable]
    public class clsMemberMedicalList_VO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// This long sequence id reads 0 until set. Nothing here assigns it or enforces uniqueness.
        /// </summary>
        private long m_lngSeqId_int;
        /// <summary>
        /// 序号ID
        /// </summary>
        public long M_lngSeqId_int
        {
            get { return m_lngSeqId_int; }
            set { m_lngSeqId_int = value; }
        }

        private string m_strCommunityName_vchr;
        /// <summary>
        /// 社区名称
        /// </summary>
        public string M_strCommunityName_vchr
        {
            get { return m_strCommunityName_vchr; }
            set { m_strCommunityName_vchr = value; }
        }

        /// <summary>
        /// These resident code and name properties use mixed-case names, unlike the upper-case
        /// INHABITANTCODE/INHABITANTNAME spellings in the other list objects. Mapping by property
        /// name must use this exact spelling.
        /// </summary>
        private string m_strInhabitantCode_chr;
        /// <summary>
        /// 居民ID
        /// </summary>
        public string M_strInhabitantCode_chr
        {
            get { return m_strInhabitantCode_chr; }
            set { m_strInhabitantCode_chr = value; }
        }

        private string m_strInhabitantName;
        /// <summary>
        /// 姓名
        /// </summary>
        public string M_strInhabitantName
        {
            get { return m_strInhabitantName; }
            set { m_strInhabitantName = value; }
        }

        private string m_strPATIENTCARDID_CHR;
        /// <summary>
        /// 卡号
        /// </summary>
        public string M_strPATIENTCARDID_CHR
        {
            get { return m_strPATIENTCARDID_CHR; }
            set { m_strPATIENTCARDID_CHR = value; }
        }

        private string m_strSEX_VCHR;
        /// <summary>
        /// 性别
        /// </summary>
        public string M_strSEX_VCHR
        {
            get { return m_strSEX_VCHR; }
            set { m_strSEX_VCHR = value; }
        }

        private string m_strDiseaseName_vchr;
        /// <summary>
        /// 疾病名称
        /// </summary>
        public string M_strDiseaseName_vchr
        {
            get { return m_strDiseaseName_vchr; }
            set { m_strDiseaseName_vchr = value; }
        }

        /// <summary>
        /// The ICD code is kept as text, so codes containing letters and dots survive. No check is
        /// made that it matches the disease name.
        /// </summary>
        private string m_strDiseaseICD_vchr;
        /// <summary>
        /// ICD编码
        /// </summary>
        public string M_strDiseaseICD_vchr
        {
            get { return m_strDiseaseICD_vchr; }
            set { m_strDiseaseICD_vchr = value; }
        }

        /// <summary>
        /// This is the backing field for M_strHappenDate_dat. Unlike the other fields it has no m_
        /// prefix, so trace it by the property name.
        /// </summary>
        private string strHappenDate_dat;
        /// <summary>
        /// 发病日期
        /// </summary>
        public string M_strHappenDate_dat
        {
            get { return strHappenDate_dat; }
            set { strHappenDate_dat = value; }
        }

        /// <summary>
        /// The onset and cure dates are independent strings, and nothing orders them, so a cure
        /// date earlier than the onset is accepted. Comparing them as text orders correctly only
        /// when both use the same zero-padded, year-first layout.
        /// </summary>
        private string m_strHealDate_dat;
        /// <summary>
        /// 治愈日期
        /// </summary>
        public string M_strHealDate_dat
        {
            get { return m_strHealDate_dat; }
            set { m_strHealDate_dat = value; }
        }

        /// <summary>
        /// The outcome is free text with no fixed set of values.
        /// </summary>
        private string m_strHealEffect_vchr;
        /// <summary>
        /// 治愈效果
        /// </summary>
        public string M_strHealEffect_vchr
        {
            get { return m_strHealEffect_vchr; }
            set { m_strHealEffect_vchr = value; }
        }

        private string m_strRemark_vchr;
        /// <summary>
        /// 备注
        /// </summary>
        public string M_strRemark_vchr
        {
            get { return m_strRemark_vchr; }
            set { m_strRemark_vchr = value; }
        }

        /// <summary>
        /// The diagnosing-hospital field is stored as given and is not linked to any hospital list.
        /// </summary>
        private string m_strDIAGNOSEHJALRIRIA_VCHR;
        /// <summary>
        /// 诊断医院
        /// </summary>
        public string M_strDIAGNOSEHJALRIRIA_VCHR
        {
            get { return m_strDIAGNOSEHJALRIRIA_VCHR; }
            set { m_strDIAGNOSEHJALRIRIA_VCHR = value; }
        }
    }
}
