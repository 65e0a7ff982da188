using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Med.ValueObject
{
    /// <summary>
    /// [功能描述: 出库单表MS_OUTSTORAGEDETAIL_HM--值对象类]<br></br>
    /// </summary>
    [Serializable]
    public class clsMS_OutStorage_VO : clsJALMEDOR_BaseVO
    {

        /// <summary>
        /// 序列号
        /// </summary>
        public long m_lngSERIESID_INT; 

        /// <summary>
        /// 药库ID2005-2-2
        /// </summary>
        public string m_strSTORAGEID_CHR;

        /// <summary>
        /// 出库单号
        /// </summary>
        public string m_strOUTSTORAGEID_VCHR;

        /// <summary>
        /// 出库类型：0正常 1药品损毁 2药品遗失 3报损出库 5手工取药
        /// </summary>
        public int m_intOutStorageTYPE_INT;

        /// <summary>
        /// 出库方式：1正常 2零差价 3报损 4调价
        /// </summary>
        public int m_intFORMTYPE_INT;

        /// <summary>
        /// 领取部门编码
        /// </summary>
        public string m_strEXPORTDEPT_CHR;
        /// <summary>
        /// Display name for the receiving department code above. Nothing in this class keeps the
        /// name and the code in step.
        /// </summary>
        public string m_strEXPORTDEPTName;

        /// <summary>
        /// 发药部门编码
        /// </summary>
        public string m_strASKDEPT_CHR;
        /// <summary>
        /// Name for the department code above, set separately from the code.
        /// </summary>
        public string m_strASKDEPTName;

        /// <summary>
        /// 单据状态:1申请 2审核 3记账
        /// </summary>
        public int m_intSTATUS;


        /// <summary>
        /// 申请日期
        /// </summary>
        public DateTime m_dtmASKDATE_DAT;


        /// <summary>
        /// 审核日期
        /// </summary>
        public DateTime m_dtmEXAMDATE_DAT;


        /// <summary>
        /// 记账日期
        /// </summary>
        public DateTime m_dtmINACCOUNTDATE_DAT;


        /// <summary>
        /// 申请人编码
        /// </summary>
        public string m_strASKERID_CHR;
        /// <summary>
        /// The asker, examiner and account-keeper names each sit beside their ID and start null.
        /// </summary>
        public string m_strASKERName;

        /// <summary>
        /// 审核人编码
        /// </summary>
        public string m_strEXAMERID_CHR;
        /// <summary>
        /// DateTime fields in this class have no initializer, so an unset date is
        /// DateTime.MinValue.
        /// </summary>
        public string m_strEXAMERName;

        /// <summary>
        /// 记账人编码
        /// </summary>
        public string m_strINACCOUNTID_CHR;
        public string m_strINACCOUNTName;

        /// <summary>
        /// 申请单号
        /// </summary>
        public string m_strASKID_VCHR;

        /// <summary>
        /// 父出库单号2005－3－12
        /// </summary>
        public string m_strPARENTNID;

        /// <summary>
        /// 退药原因
        /// </summary>
        public string m_strCOMMENT_VCHR;

        /// <summary>
        /// 出库日期2005-3-23
        /// </summary>
        public DateTime m_dtmOutStorageDate;  //出库时的输入日期


        /// <summary>
        /// 领药人编码
        /// </summary>
        public string m_strRECEIPTORID_CHR;

        /// <summary>
        /// Receiver name for the ID above. The in-storage type below defaults to 1, which its
        /// summary gives as a loss report, not a normal form.
        /// </summary>
        public string m_strRECEIPTORName;

        /// <summary>
        /// 入库类型:0 当前单据 为退药单 or  1 当前单据 为报损单 or 2 当前单据 为正常单
        /// </summary>
        public int m_intInStorageTYPE_INT = 1;

        /// <summary>
        /// 补账状态
        /// </summary>
        public int m_intISMAKEUP_INT = 0;

        /// <summary>
        /// 是否只退院区药房
        /// </summary>
        public string m_strINDRUGSTOREID = string.Empty;

        /// <summary>
        /// 调价单号
        /// </summary>
        public string m_strInOutStorageID = string.Empty;
    }
}
