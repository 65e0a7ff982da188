using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Ana.ValueObject
{
    /// <summary>
    /// 功能：标准麻醉用药
    /// </summary>	
    [Serializable]
    public class clsMEDICINESTD : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 药物ID
        /// </summary>
        public string m_strMEDICINESTDID_CHR;
        /// <summary>
        /// 药物名称
        /// </summary>
        public string m_strMEDICINESTDNAME_VCHR;
        /// <summary>
        /// 英文名称
        /// </summary>
        public string m_strMEDICINESTDENAME_VCHR;
        /// <summary>
        /// 药物分类(基类ID)
        /// </summary>
        public string m_strMEDICINESTDCATID_CHR;
        /// <summary>
        /// 药物别名
        /// </summary>
        public string m_strALIASCN_VCHR;
        /// <summary>
        /// 英文别名
        /// </summary>
        public string m_strALIASEN_VCHR;
        /// <summary>
        /// 药物代码
        /// </summary>
        public string m_strUSERNO_CHR;
        /// <summary>
        /// 拼音码
        /// </summary>
        public string m_strPYCODE_CHR;
        /// <summary>
        /// 五笔码
        /// </summary>
        public string m_strWBCODE_CHR;

        /// <summary>
        /// 基本信息
        /// </summary>
        public string m_strBasicInfo;

        /// <summary>
        /// 备注
        /// </summary>
        public string m_strReMark;

    }

    /// <summary>
    /// Drug-to-drug contraindication row. It pairs m_strMEDICINESTDID_CHR with the contraindicated
    /// drug in m_strREFMEDICINESTDID_CHR. The name is kept beside that ID and is not tied to it
    /// here, so it can drift from the catalogue name.
    /// </summary>
    [Serializable]
    public class clsMedicineTabu : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 麻醉药物禁忌表ID
        /// </summary>
        public string m_strMEDICINESTDID_CHR;
        /// <summary>
        /// 禁忌药物ID
        /// </summary>
        public string  m_strREFMEDICINESTDID_CHR;
        /// <summary>
        /// 禁忌药物名称
        /// </summary>
        public string m_strREFMEDICINESTDNAME_CHR;
        /// <summary>
        /// 适用标志
        /// </summary>
        public int m_intAPPLICABILITYFLAG_INT;
       /// <summary>
       /// 备注
       /// </summary>
        public string m_strMEMO_VCHR;

    }
    /// <summary>
    /// Drug-to-disease contraindication. The disease is held only as descriptive text with no
    /// disease ID, so any matching against it is by string.
    /// </summary>
    [Serializable]
    public class clsDiseaseTabu : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 药物ID
        /// </summary>
        public string m_strMEDICINESTDID_CHR;
       /// <summary>
       /// 适用标志
       /// </summary>
        public int m_intAPPLICABILITYFLAG_INT;
        /// <summary>
        /// 备注
        /// </summary>
        public string m_strMEMO_VCHR;
        /// <summary>
        /// 禁忌类别描述
        /// </summary>
        public string m_strDISEASENAME_VCHR;
       
    }
    /// <summary>
    /// Category tree node. m_strPMEDICINESTDCATID_CHR points to the parent, and m_intLEVEL_INT is
    /// the stored depth. Nothing here keeps the level consistent with the parent chain.
    /// </summary>
    [Serializable]
    public class clsMedicineSTDCAT : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 麻醉药物基类代码
        /// </summary>
        public string m_strMEDICINESTDCATID_CHR;
        /// <summary>
        /// 父节点类别编码
        /// </summary>
        public string m_strPMEDICINESTDCATID_CHR;
        /// <summary>
        /// 类别中文名称
        /// </summary>
        public string m_strMEDICINESTDCATNAME_VCHR;
        /// <summary>
        /// 树层级
        /// </summary>
        public int m_intLEVEL_INT;
        /// <summary>
        /// 类别英文名称
        /// </summary>
        public string m_strMEDICINESTDCATENAME_VCHR;

    }
}
