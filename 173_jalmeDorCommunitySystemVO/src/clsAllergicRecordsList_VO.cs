/*
 * Holds one allergy entry for a resident: the community name, resident code, name, card number and
 * sex, plus the allergic drug, the allergy date, a remark and a record status. It is a
 * serializable object derived from clsJALMEDOR_BaseVO, and every property reads and writes its own
 * private field directly. Nothing is validated, trimmed or converted, so the object returns
 * exactly what the code that fills it stored. The allergy date is kept as a string rather than a
 * DateTime, so its format depends entirely on the caller.
 */
using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.CommunitySystemVO
{
    /// <summary>
    /// [Serializable] lets the runtime's formatter serializers write the private fields below by
    /// name, so renaming a field or changing its type changes the serialized form.
    /// </summary>
    [Serializable]
    public class clsAllergicRecordsList_VO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// An Int64 that reads 0 until it is set. Nothing here makes it unique or assigns it.
        /// </summary>
        private Int64 m_lngSeqId_int;
        /// <summary>
        /// 序号ID
        /// </summary>
        public Int64 M_lngSeqId_int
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
        /// This resident code uses the _CHR suffix. The operation and wound list objects spell the
        /// same concept INHABITANTCODE_VCHR, so any mapping by property name must use each class's
        /// own spelling.
        /// </summary>
        private string m_strINHABITANTCODE_CHR;
        /// <summary>
        /// 居民ID
        /// </summary>
        public string M_strINHABITANTCODE_CHR
        {
            get { return m_strINHABITANTCODE_CHR; }
            set { m_strINHABITANTCODE_CHR = value; }
        }

        private string m_strINHABITANTNAME_VCHR;
        /// <summary>
        /// 姓名
        /// </summary>
        public string M_strINHABITANTNAME_VCHR
        {
            get { return m_strINHABITANTNAME_VCHR; }
            set { m_strINHABITANTNAME_VCHR = value; }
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

        private string m_strHOMEADDRESS_VCHR;
        /// <summary>
        /// 居住地
        /// </summary>
        public string M_strHOMEADDRESS_VCHR
        {
            get { return m_strHOMEADDRESS_VCHR; }
            set { m_strHOMEADDRESS_VCHR = value; }
        }

        private string m_strALLERGICREMEDY_VCHR;
        /// <summary>
        /// 药物名称
        /// </summary>
        public string M_strALLERGICREMEDY_VCHR
        {
            get { return m_strALLERGICREMEDY_VCHR; }
            set { m_strALLERGICREMEDY_VCHR = value; }
        }

        /// <summary>
        /// This date is a string, so the setter stores any text, an empty string or null. A caller
        /// that needs a real date must parse it and handle a parse failure. Text sorting matches
        /// date order only when every value uses the same zero-padded, year-first layout; otherwise
        /// a day of "9" sorts after "10".
        /// </summary>
        private string m_strALLERGICDATE_DAT;
        /// <summary>
        /// 过敏日期
        /// </summary>
        public string M_strALLERGICDATE_DAT
        {
            get { return m_strALLERGICDATE_DAT; }
            set { m_strALLERGICDATE_DAT = value; }
        }

        private string m_strREMARK_VCHR;
        /// <summary>
        /// 备注
        /// </summary>
        public string M_strREMARK_VCHR
        {
            get { return m_strREMARK_VCHR; }
            set { m_strREMARK_VCHR = value; }
        }

        /// <summary>
        /// A plain int with no meanings defined in this class. The setter accepts any value,
        /// negatives included, and an unset record reads 0.
        /// </summary>
        private int m_intSTATUS_INT;
        /// <summary>
        /// 记录状态
        /// </summary>
        public int M_intSTATUS_INT
        {
            get { return m_intSTATUS_INT; }
            set { m_intSTATUS_INT = value; }
        }
    }
}
