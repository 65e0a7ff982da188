using System;

namespace jalmeDor.Ana.ValueObject
{
	/// <summary>
    /// 手术和物料的对应关系
	/// </summary>
    [Serializable]
    public class clsRelationAnaModeMaterialValue
    {
        public string strFuncID;           // 麻醉方式ID
        public string strMaterialID;       // 物料ID
        public DateTime dtmModifyDate;     // 修改时间
        /// <summary>
        /// The default-material mark is an int, while the delete mark below is a string.
        /// </summary>
        public int    intFlag;             // 是否是默认物料
        public string strStatue;           // 删除标志
        public string strOperatorID;       // 操作员ID
        /// <summary>
        /// Starts at 0 until a quantity is set.
        /// </summary>
        public int    intQuantity;         // 物料需要数量
    }
}
