/*
 * Links a resident's record id and a chronic disease id to one syndrome code and its diagnosis
 * date. The date is kept as a string, not a DateTime, beside operator and operation-time fields.
 */
using System;

namespace jalmeDor.CommunitySystemVO
{
    [Serializable]
    public class clsChroniceSyndromeVO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        //编号
        public long m_lngSEQID_INT = 0;

        //健康档案编号       char(12) 
        public string m_strINHABITANTID_VCHR;

        //慢病ID	    
        public long m_lngCHRONICEID_INT = 0;

        //证候	   int
        public long m_lngSYNDROME_INT = 0;

        //证候诊期 char(10)--2008-04-07
        public string m_strSYNDATE_DAT;

        //操作人员ID       
        public string m_strOPERATORID_CHR;

        //操作日期          
        public DateTime m_dtOPEATEDATE_DAT;
    }
}
