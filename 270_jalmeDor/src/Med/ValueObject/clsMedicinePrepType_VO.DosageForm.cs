using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Med.ValueObject
{
    /// <summary>
    /// Summary description for clsMedicinePrepType_VO.
    /// </summary>
    [Serializable]
    public class clsMedicinePrepType_VO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 药品剂型代码
        /// </summary>
        public string m_strMedicinePrepTypeID = null;
        /// <summary>
        /// 药品剂型名称
        /// </summary>
        public string m_strMedicinePrepTypeName = null;
        /// <summary>
        /// 剂型类型
        /// </summary>
        public int m_intDoseType = 0;
        /// <summary>
        /// 备药计算标识
        /// </summary>
        public int m_intPIECEFLAG_INT=0;
        /// <summary>
        /// 重载函数 Override the "ToString" function.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Returns only the prep type name. That name starts null, so ToString returns null
            // until a name is set.
            return this.m_strMedicinePrepTypeName;
        }
    }
}
