using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Lis.ValueObject
{
    /// <summary>
    /// [LIS_REQ_ITEMS]
    /// </summary>
    [Serializable]
    public class clsLisReqItems_TORNEVEL : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 流水号 
        /// </summary>
        public string m_strSERIALNO=string.Empty;
        /// <summary>
        /// 序号
        /// </summary>
        public int m_intSEQNO;
        /// <summary>
        /// 数量
        /// </summary>
        public int m_intQTY;

        /// <summary>
        /// 项目编号 
        /// </summary>
        public string m_strITEMNO=string.Empty;
        /// <summary>
        /// 名称 
        /// </summary>
        public string m_strITEMNAME=string.Empty;
        /// <summary>
        /// 价格
        /// </summary>
        public decimal m_decPRICE;
        /// <summary>
        /// HIS中的医嘱
        /// </summary>
        public int m_intHJ_YLDID;
        /// <summary>
        /// 备注
        /// </summary>
        public string m_strCOMMENT_VCHR=string.Empty;
    }
}
