using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Med.ValueObject
{
    /// <summary>
    /// clsDS_Ask_Detail_VO.
    /// </summary>
    [Serializable]
    public class clsDS_Ask_Detail_VO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// Serial of this request line.
        /// </summary>
        public long m_lngSERIESID_INT;
        /// <summary>
        /// Second serial, kept apart from m_lngSERIESID_INT. Both read 0 until set. The request
        /// quantity, unit and target ID fields start at 0 or empty, while the other strings start
        /// null.
        /// </summary>
        public long m_lngSERIESID2_INT;
        /// <summary>
        /// 药名代码
        /// </summary>
        public string m_strMEDICINEID_CHR;
        /// <summary>
        /// 药名
        /// </summary>
        public string m_strMEDICINENAME_VCHR;
        /// <summary>
        /// 规格
        /// </summary>
        public string m_strMEDSPEC_VCHR_VCHR;
        /// <summary>
        /// 门诊单位
        /// </summary>
        public string m_strOPUNIT_CHR;
        /// <summary>
        /// 住院单位
        /// </summary>
        public string m_strIPUNIT_CHR;
        /// <summary>
        /// 门诊数量
        /// </summary>
        public double m_dblOPAMOUNT_INT;
        /// <summary>
        /// 住院数量
        /// </summary>
        public double m_dblIPAMOUNT_INT;
        /// <summary>
        /// 包装量
        /// </summary>
        public double m_dblPACKQTY_DEC;
        /// <summary>
        /// 厂家代码
        /// </summary>
        public string m_strPRODUCTORID_CHR;
        /// <summary>
        /// 申领数量
        /// </summary>
        public double m_dblREQUESTPACKQTY_DEC = 0;
        /// <summary>
        /// 申领单位
        /// </summary>
        public string m_strREQUESTUNIT_CHR = string.Empty;
        /// <summary>
        /// 申领量
        /// </summary>
        public double m_dblREQUESTAMOUNT_INT = 0;
        /// <summary>
        /// 供给方药名代码|二级库的时候供给方药库入库药名代码
        /// </summary>
        public string m_strTargetMedicineID = string.Empty;
    }
}
