using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Med.ValueObject
{
    /// <summary>
    /// Summary description for clsDS_OutStorage_VO.
    /// </summary>
    [Serializable]
    public class clsDS_OutStorage_VO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 流水号
        /// </summary>
        public long m_lngSERIESID_INT;
        /// <summary>
        /// 出库单号
        /// </summary>
        public string m_strOUTDRUGSTOREID_VCHR;
        /// <summary>
        /// 单拣双盘标识
        /// </summary>
        public int m_intFORMTYPE_INT;
        /// <summary>
        /// 状态
        /// </summary>
        public int m_intSTATUS;
        /// <summary>
        /// 药库编号
        /// </summary>
        public string m_strDRUGSTOREID_CHR;
        /// <summary>
        /// 药库名称(I)
        /// </summary>
        public string m_strDRUGSTOREName;
        /// <summary>
        /// 请领科室
        /// </summary>
        public string m_strINSTOREDEPT_CHR;
        /// <summary>
        /// 请领科室名称
        /// </summary>
        public string m_strINSTOREDEPTName_CHR;
        /// <summary>
        /// 病人编号
        /// </summary>
        public string m_strPatientid;
        /// <summary>
        /// 建单日期
        /// </summary>
        public DateTime m_datMAKEORDER_DAT;
        /// <summary>
        /// 核查日期
        /// </summary>
        public DateTime m_datEXAM_DATE;
        /// <summary>
        /// 审批日期
        /// </summary>
        public DateTime m_datINACCOUNT_DAT;
        /// <summary>
        /// 备注
        /// </summary>
        public string m_strCOMMENT_VCHR;
        /// <summary>
        /// 建单人
        /// </summary>
        public string m_strMAKERID_CHR;
        /// <summary>
        /// 建单人(I)
        /// </summary>
        public string m_strMakeName;
        /// <summary>
        /// 核查人
        /// </summary>
        public string m_strEXAMID_CHR;
        /// <summary>
        /// 核查人(I)
        /// </summary>
        public string m_strEXAMName;
        /// <summary>
        /// 审批人
        /// </summary>
        public string m_strINACCOUNTERID_CHR;
        /// <summary>
        /// 单据类型
        /// </summary>
        public string m_strTYPECODE_VCHR;
        /// <summary>
        /// 单据类型(I)
        /// </summary>
        public string m_strTYPENAME_VCHR;

        /// <summary>
        /// Empty constructor. No field in this class has an initializer, so strings start null and
        /// the three dates start as DateTime.MinValue; check for both before use. Fields marked (I)
        /// hold the display names that go with the ID fields beside them.
        /// </summary>
        public clsDS_OutStorage_VO()
        {
        }
    }
}
