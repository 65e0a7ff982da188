using System;

namespace jalmeDor.CommunitySystemVO
{
    /// <summary>
    /// Onset and syndrome dates are char(10) strings, not DateTime, so their format is whatever the
    /// caller stores. Status defaults to 0, so a new object counts as saved.
    /// </summary>
    [Serializable]
    public class clsChroniceMain_VO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        //编号
        public long m_lngSeqId = 0;

        //健康档案编号       char(12) 
        public string m_strINHABITANTID_CHR;

        //慢病ID	    
        public long m_lngChroniceId_int = 0;

        //慢病名称           varchar(60) 
        public string m_strChronice;

        ////慢病大类   0 传染性 1 非传染性  
        public string m_strChroniceminType_CHR;

        //慢病发病时间       char(10) 
        public string m_strSTARTDATE_DAT;

        //当前状态
        public long m_lngCurrentState_int = 0;

        //相关疾病集合       varchar(60) 
        public string m_strRelateDIsease_vchr;

        //药物        char(2)
        public string m_strMEDICINEName_CHR;

        //证候	   int
        public long m_lngSyndrome_int = 0;

        //证候诊断时间       char(10) 
        public string m_strSYNDATE_DAT;

        //删除态     整型    0是保存态   1是删除态 其他不明
        public int m_intSTATUS_INT = 0;

        //操作人员ID       
        public string m_strOperatorID_chr;

        //操作日期          
        public DateTime m_dtOpeateDate_dat;

    }
}
