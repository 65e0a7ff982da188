using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Med.ValueObject
{
    /// <summary>
    /// 药品药剂领药VO.
    /// </summary>
    [Serializable]
    public class clsDS_Ask_VO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 流水号
        /// </summary>
        public long m_lngSERIESID_INT;
        /// <summary>
        /// 领药单号
        /// </summary>
        public string m_strASKID_VCHR;
        /// <summary>
        /// 领用科室
        /// </summary>
        public string m_strASKDEPT_CHR;
        /// <summary>
        /// 领用科室名称
        /// </summary>
        public string m_strAskDeptName;
        /// <summary>
        /// 供应科室
        /// </summary>
        public string m_strEXPORTDEPT_CHR;
        /// <summary>
        /// 供应科室名称
        /// </summary>
        public string m_strExportDeptName;
        /// <summary>
        /// 目标医院编号
        /// </summary>
        public string m_strTargetHjalririaID;
        /// <summary>
        /// 状态
        /// </summary>
        public int m_intSTATUS_INT;
        /// <summary>
        /// 领药日期
        /// </summary>
        public DateTime m_datASKDATE_DAT;
        /// <summary>
        /// 领药人
        /// </summary>
        public string m_strASKERID_CHR;
        /// <summary>
        /// 领药人名称
        /// </summary>
        public string m_strAskerName;
        /// <summary>
        /// 审批人
        /// </summary>
        public string m_strCOMMITER_CHR;
        /// <summary>
        /// 审批人名称
        /// </summary>
        public string m_strCommiterName;
        /// <summary>
        /// 审批日期
        /// </summary>
        public DateTime m_datCOMMIT_DAT;
        /// <summary>
        /// 备注
        /// </summary>
        public string m_strComment;
        /// <summary>
        /// 三级库相关出库单号
        /// </summary>
        public string m_strOUTSTORAGEID_VCHR;
        /// <summary>
        /// 二级库相关出库单号
        /// </summary>
        public string m_strINSTOREID_VCHR;
    }
}
