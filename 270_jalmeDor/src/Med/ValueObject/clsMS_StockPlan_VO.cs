using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Med.ValueObject
{
    /// <summary>
    /// [功能描述: 采购计划表MS_PURCHASEPLAN_HM--值对象类]<br></br>
    /// </summary>
    [Serializable]
    public class clsMS_StockPlan_VO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 序列号
        /// </summary>
        public long m_lngSERIESID_INT;

        /// <summary>
        /// 采购单号
        /// </summary>
        public string m_strSTOCKPLANID_VCHR;

        /// <summary>
        /// 单据状态 1申请 2审核 3处理
        /// </summary>
        public long m_lngSTATE_INT;

        /// <summary>
        /// 药库编码
        /// </summary>
        public string m_strSTORAGEID_CHR;

        /// <summary>
        /// 药库名称
        /// </summary>
        public string m_strSTORAGENAME_VCHR;

        /// <summary>
        /// 供应商编码
        /// </summary>
        public string m_strVENDORID_CHR;

        /// <summary>
        /// 供应商名称
        /// </summary>
        public string m_strVENDORNAME_VCHR;

        /// <summary>
        /// 采购日期
        /// </summary>
        public DateTime m_datSTOCKPLAN_DAT;

        /// <summary>
        /// 预定送货日期
        /// </summary>
        public DateTime m_datNEWORDER_DAT;

        /// <summary>
        /// 审核日期
        /// </summary>
        public DateTime m_datEXAM_DAT;

        /// <summary>
        /// 备注
        /// </summary>
        public string m_strCOMMENT_VCHR;

        /// <summary>
        /// 制单人ID
        /// </summary>
        public string m_strMAKERID_CHR;

        /// <summary>
        /// 审核人ID
        /// </summary>
        public string m_strEXAMERID_CHR;

        /// <summary>
        /// 制单人
        /// </summary>
        public string m_strMAKERNAME_VCHR;

        /// <summary>
        /// 审核人
        /// </summary>
        public string m_strEXAMERNAME_VCHR;


        /// <summary>
        /// 采购计划单创建方式
        /// </summary>
        public int m_intCreateType = 0;

    
    }
}
