using System;

namespace com.obsania.jalmeDor.ValueObject
{
    /// <summary>
    /// 药房药品口座VO
    /// </summary>
    [Serializable]
    public class clsDS_AccountDetail_VO : clsJALMEDOR_BaseVO
    {
        //类型编码
        public string m_strTYPECODE_CHR;
        //调价流水号
        public long m_lngSERIESID_INT = 0;
        //药剂科仓库编长
        public string m_strDrugStoreID_CHR = string.Empty;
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
        public double m_dblOPCALLPRICE_INT = 0;
        //住院核准价
        public double m_dblIPCALLPRICE_INT = 0;
        //门诊零售价
        public double m_dblOPRETAILPRICE_INT = 0;
        //住院零售价
        public double m_dblIPRETAILPRICE_INT = 0;
        //门诊金额
        public double m_dblOPAMOUNT_INT = 0;
        //住院金额
        public double m_dblIPAMOUNT_INT = 0;
        //库存科室ID
        public string m_strDEPTID_CHR = string.Empty;
        //类型
        public int m_intTYPE_INT = 0;
        //库存科室
        public string m_strDeptid_chr = string.Empty;
        //门诊原进价金额
        public double m_dblOPOLDGROSS_INT = 0;
        //住院原进价金额
        public double m_dblIPOLDGROSS_INT = 0;
        //调后门诊金额
        public double m_dblENDOPAMOUNT_INT = 0;
        //调后住院金额
        public double m_dblENDIPAMOUNT_INT = 0;
        //调后门诊批发价
        public double m_dblENDOPWHOLESALEPRICE_INT = 0;
        //调后住院批发价
        public double m_dblENDIPWHOLESALEPRICE_INT = 0;
        //调后门诊零售价
        public double m_dblENDOPRETAILPRICE_INT = 0;
        //调后住院零售价
        public double m_dblENDIPRETAILPRICE_INT = 0;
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
        //住院单位
        public string m_strIPUNIT_CHR = string.Empty;

        /// <summary>
        /// 厂家id
        /// </summary>
        public string m_strPRODUCTORID_CHR =string.Empty;

        /// <summary>
        /// 包装系数
        /// </summary>
        public double  m_dblPACKQTY_DEC = 1;

    }
}
