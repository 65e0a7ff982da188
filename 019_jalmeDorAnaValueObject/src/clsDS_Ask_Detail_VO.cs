using System;
using jalmeDor;
using jalmeDor.Base.ValueObject;
namespace jalmeDor.Ana.ValueObject 
{
    /// <summary>
    /// 药剂科请领单明细表
    /// </summary>
    [Serializable]
    public class clsDS_Ask_Detail_VO : clsJALMEDOR_BaseVO
    {
        #region "药剂科请领单明细表变量"
        //关键SeriesID
        public long m_lngSERIESID_INT = 0;
        //关键Serieseid2
        public long m_lngSERIESID2_INT = 0;
        //药品代码
        public string m_strMEDICINEID_CHR;
        //药品名称
        public string m_strMEDICINENAME_VCHR;
        //规格
        public string m_strMEDSPEC_VCHR_VCHR;
        //核算单位
        public string m_strOPUNIT_CHR;
        //库存科使用单位
        public string m_strIPUNIT_CHR;
        //库存核算数量
        public double m_dblOPAMOUNT_INT = 0.00;
        //库存核算库存核算数量
        public double m_dblIPAMOUNT_INT = 0.00;
        //包装系数
        public double m_dblPACKQTY_DEC = 0.00;
        //厂家
        public string m_strPRODUCTORID_CHR;
        //药剂科包装单位请领数量
        public double m_dblREQUESTPACKQTY_DEC = 0.00;
        //药剂科核算单位请领数量
        public double m_dblREQUESTAMOUNT_INT = 0.00;
        //药剂科使用单位
        public string m_strREQUESTUNIT_CHR = string.Empty;
        #endregion
    }
}
