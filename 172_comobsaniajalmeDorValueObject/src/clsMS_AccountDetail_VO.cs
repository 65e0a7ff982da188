using System;

namespace com.obsania.jalmeDor.ValueObject
{
    /// <summary>
    /// 药库调价单VO
    /// </summary>
    [Serializable]
    public class clsMS_AccountDetail_VO : clsJALMEDOR_BaseVO
    {
        //类型编码
        public string m_strTYPECODE_CHR;
        //调价流水号
        public long m_lngSERIESID_INT = 0;
        //药剂科仓库编长
        public string m_strSTORAGEID_CHR = string.Empty;
        //药品编长
        public string m_strMEDICINEID_CHR = string.Empty;
        //药品名称
        public string m_strMEDICINENAME_VCH = string.Empty;
        //药品类型
        public string m_strMEDICINETYPEID_CHR = string.Empty;
        //药品规格
        public string m_strMEDSPEC_VCHR = string.Empty;
        //门诊单位
        public string m_strOPUNIT_CHR = string.Empty;
        //检入编长
        public string m_strINSTORAGEID_VCHR = string.Empty;
        //批次
        public string m_strLOTNO_VCHR = string.Empty;
        //门诊核准价
        public double m_dblCALLPRICE_INT = 0;
        //住院核准价
        public double m_dblWHOLESALEPRICE_INT = 0;
        //门诊零售价
        public double m_dblRETAILPRICE_INT = 0;
        //门诊金额
        public double m_dblAMOUNT_INT = 0;
        //库存科室ID
        public string m_strDEPTID_CHR = string.Empty;
        //类型
        public int m_intTYPE_INT = 0;
        //门诊原进价金额
        public double m_dblOLDGROSS_INT = 0;
        //调后门诊金额
        public double m_dblENDAMOUNT_INT = 0;
        //调后门诊批发价
        public double m_dblENDCALLPRICE_INT = 0;
        //调后住院批发价
        public double m_dblENDWHOLESALEPRICE_INT = 0;
        //调后门诊零售价
        public double m_dblENDRETAILPRICE_INT = 0;
        //发药单号
        public string m_strCHITTYID_VCHR = string.Empty;
        //表单类型
        public int m_intFORMTYPE_INT = 0;
        //状态
        public int m_intSTATE_INT = 0;
        //入账人
        public string m_strINACCOUNTID_CHR = string.Empty;
        //入账时间
        public DateTime m_dtmINACCOUNTDATE_DAT = DateTime.MinValue;
        //操作工号
        public string m_strACCOUNTID_CHR = string.Empty;
        //传输状态
        public int m_intISEND_INT = 0;
        //新进价调价使用
        public double m_dblNewRetailPrice = -1;
        //操作时间
        public DateTime m_dtmOperateDate = DateTime.MinValue;
        //有效日期
        public DateTime m_dtmValidDate = DateTime.MinValue;
 
    }
}
