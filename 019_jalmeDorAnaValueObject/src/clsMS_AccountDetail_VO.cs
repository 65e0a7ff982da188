using System;
using jalmeDor;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Ana.ValueObject
{
    /// <summary>
    /// 药品记账明细
    /// </summary>
    [Serializable]
    public class clsMS_AccountDetail_VO : clsJALMEDOR_BaseVO
    {
        //关键SERIESID
        public long m_lngSERIESID_INT = 0;
        //药剂科ID
        public string m_strSTORAGEID_CHR = string.Empty;
        //药品ID
        public string m_strMEDICINEID_CHR = string.Empty;
        //药品名称
        public string m_strMEDICINENAME_VCH = string.Empty;
        //药品类型
        public string m_strMEDICINETYPEID_CHR = string.Empty;
        //销售单价
        public double m_dblCALLPRICE_INT = 0.00;
        //批发价格
        public double m_dblWHOLESALEPRICE_INT = 0.00;
        //零售单价
        public double m_dblRETAILPRICE_INT = 0.00;
        //规格
        public string m_strMEDSPEC_VCHR = string.Empty;
        //基本核算单位
        public string m_strOPUNIT_CHR = string.Empty;
        //核算数量
        public double m_dblAMOUNT_INT = 0.00;
        //入出库单号
        public string m_strINSTORAGEID_VCHR = string.Empty;
        //批号
        public string m_strLOTNO_VCHR = string.Empty;
        //科室ID
        public string m_strDEPTID_CHR = string.Empty;
        //处方号
        public string m_strCHITTYID_VCHR = string.Empty;
        //类型1-入库，2-出库
        public int m_intTYPE_INT;
        //记账人
        public string m_strINACCOUNTID_CHR = string.Empty;
        //记账日期
        public DateTime m_dtmINACCOUNTDATE_DAT = DateTime.MinValue;
        //旧结存数量
        public double m_dblOLDGROSS_INT = 0.00;
        //新结存数量
        public double m_dblENDAMOUNT_INT = 0.00;
        //新计划单价
        public double m_dblENDCALLPRICE_INT =0.00;
        //新批发单价
        public double m_dblENDWHOLESALEPRICE_INT = 0.00;
        //新零售单价
        public double m_dblENDRETAILPRICE_INT =0.00;
        //记账流水号
        public string m_strACCOUNTID_CHR = string.Empty;
        //单据类型   
        public int m_intFORMTYPE_INT= 0;
        //状态 1—正常 2—出库作废因为同一药品同一批号在同一出入库单中有多条记录只有一条是有效数据；3—入库作废因为同一药品同一批号在同一出入库单中有多条记录只有一条是有效数据
        public int m_intSTATE_INT;
        //是否结算期 
        public int m_intISEND_INT = 0;
        //药品定价类型
        public string m_strTYPECODE_CHR;
        /// <summary>
        /// 本次修改零售价
        /// </summary>
        public double m_dblNewRetailPrice = -1.00D;
        /// <summary>
        /// 操作时间
        /// </summary>
        public DateTime m_dtmOperateDate = DateTime.MinValue;
        /// <summary>
        /// 生效时间
        /// </summary>
        public DateTime m_dtmValidDate = DateTime.MinValue;
        /// <summary>
        /// 包装系数
        /// </summary>
        public double m_dblPACKQTY_DEC = 0.00;

    }
}
