using System;

namespace jalmeDor.Lis.ValueObject
{
    /// <summary>
    /// 机构表
    /// </summary>
    [Serializable]
    public class clsOrg
    {
        /// <summary>
        /// No values for intState are defined here; it is zero until set.
        /// </summary>
        public string strOrgid;// 机构标识 
        public string strOrgName;// 机构名称 
        public string strHjalririaid; // 所属医院 
        public string strComment;// 备注 
        public int intState;
    }
}
