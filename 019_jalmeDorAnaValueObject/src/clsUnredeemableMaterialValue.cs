using System;

namespace jalmeDor.Ana.ValueObject
{
	/// <summary>
    /// 物料对应表。
	/// </summary>
    [Serializable]
    public class clsUnredeemableMaterialValue
    {
        /// <summary>
        /// Unlike most VOs here, this class does not derive from clsJALMEDOR_BaseVO.
        /// </summary>
        public string strMaterialID;            // 物料ID
        public string strMaterialName;          // 物料名称
        public DateTime dtmModifyDate;          // 修改时间
        public string strOperatorID;            // 操作员ID
    }
}
