using System;

namespace jalmeDor.CommunitySystemVO
{
    /// <summary>
    /// One SOAP review under a chronic-disease main record, linked through m_lngChroniceMain_int to
    /// that record's m_lngSeqId. The check date is char(10) text, and status defaults to 0, which
    /// means saved.
    /// </summary>
    [Serializable]
    public class clsChnoriceSOAP_VO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        //---------------------------------------------------
        //编号
        public long m_lngSeqId = 0;

        //clsChroniceMain_VO.m_lngSeqId
        public long m_lngChroniceMain_int = 0;

        //慢病ID	    
        public long m_lngChroniceId_int = 0;

        //复查时间 char(10)
        public string m_strCHECKDATE_DAT;

        //主诉        varchar(100)
        public string m_strMAINQUESTION_VCHR;

        //主诉诊断       varchar(20)
        public string m_strMAINQUESTIONICD_VCHR;

        //主观资料	  varchar(100)
        public string m_strSUBJECTIVE_VCHR;

        //客观资料	  varchar(100)     
        public string m_strOBJECTIVITY_VCHR;

        //评估	   varchar(100)
        public string m_strASSESS_VCHR;

        //建议	   varchar(100)
        public string m_strPROPOSE_VCHR;

        //删除态     整型    0是保存态   1是删除态 其他不明
        public int m_intSTATUS_INT = 0;

        //操作人员ID       
        public string m_strOPERATORID_CHR;

        //操作日期          
        public DateTime m_dtOPEATEDATE_DAT;
    }
}
