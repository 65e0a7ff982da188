using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Med.ValueObject
{
    /// <summary>
    /// [功能描述: 采购计划单明细表  MS_PURCHASEPLAN_DETAIL_HM--值对象类]<br></br>
    /// </summary>
    [Serializable]
    public class clsMS_StockPlan_Detail_VO : clsJALMEDOR_BaseVO
    {

        /// <summary>
        /// 序列号
        /// </summary>
        public long m_lngSERIESID_INT;

        /// <summary>
        /// 采购单号
        /// </summary>
        public long m_lngSERIESID2_INT;

        /// <summary>
        /// 药品编码
        /// </summary>
        public string m_strMEDICINEID_CHR;

        /// <summary>
        /// 药品助记符
        /// </summary>
        public string m_strASSISTCODE_CHR;

        /// <summary>
        /// 药品拼音码
        /// </summary>
        public string m_strpycode_chr;

        /// <summary>
        /// 药品五笔码
        /// </summary>
        public string m_strwbcode_chr;

        /// <summary>
        /// 药品名称
        /// </summary>
        public string m_strMEDICINENAME_VCHR;

        /// <summary>
        /// 规格型号
        /// </summary>
        public string m_strMEDSPEC_VCHR;

        /// <summary>
        /// 单位
        /// </summary>
        public string m_strUNIT_VCHR;

        /// <summary>
        /// 采购数量
        /// </summary>
        public double m_dblAMOUNT;

        /// <summary>
        /// 药品生产商
        /// </summary>
        public string m_strPRODUCTORID_CHR;

        /// <summary>
        /// 药品状态
        /// </summary>
        public long m_lngSTATUS;

        /// <summary>
        /// 药库备注
        /// </summary>
        public string m_strREMARK_VCHR;

        /// <summary>
        /// 上次采购供应商编码
        /// </summary>
        public string m_strVENDORID_CHR;

        /// <summary>
        /// 上次采购供应商名称
        /// </summary>
        public string m_strVENDORNAME_VCHR;

        /// <summary>
        /// 最近入库日期
        /// </summary>
        public DateTime m_datLASTINSTORAGEDATE_DAT;

        /// <summary>
        /// 上次采购进价
        /// </summary>
        public double m_dblCALLPRICE_INT;

        /// <summary>
        /// 库     存
        /// </summary>
        public double m_dblSTOCKSUM;

        /// <summary>
        /// 出库数量
        /// </summary>
        public double m_dblOutStorageGross = 0;

        /// <summary>
        /// 入库数量
        /// </summary>
        public double m_dblInStorageGross = 0;

        /// <summary>
        /// 最小卖出数量
        /// </summary>
        public double m_dblRequestpackqty = 0;

        /// <summary>
        /// 当前库存
        /// </summary>
        public double m_dblCURRENTGROSS_NUM = 0;

        /// <summary>
        /// 上月销售
        /// </summary>
        public double m_dblLastMonthSales = 0;

        /// <summary>
        /// 上月采购量
        /// </summary>
        public double m_dblLastInStorageAmount = 0;
    }
}
