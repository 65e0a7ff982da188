using System;

namespace jalmeDor.Lis.ValueObject
{
    /// <summary>
    /// 机构项目表
    /// </summary>
    [Serializable]
    public class clsOrgItem
    {
        public string strItemid; // 项目标识 
        public string strItemName;// 项目名称 
        /// <summary>
        /// The price is kept as text, so it must be parsed before any sum.
        /// </summary>
        public string strPrice;// 项目价格 
        public string strOrgid;// 机构标识 
        public string strHjalririaid;// 所属医院 
    }
}
