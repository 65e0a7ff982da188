using System;

namespace jalmeDor.Base.ValueObject
{
    /// <summary>
    /// 修改语句，where中字段捕获类
    /// </summary>
    [Serializable]
    public class clsRecordMarkWhere_VO
    {
        /// <summary>
        /// 字段名
        /// </summary>
        public string m_strFiedName_VCHR;
        /// <summary>
        /// =，&gt;，&lt;
        /// </summary>
		public string m_strFiedCONDITION_CHR;
        /// <summary>
        /// 条件数据 
        /// </summary>
		public string m_strFiedValues_CHR;
        /// <summary>
        /// 插入字段备注
        /// </summary>
		public string m_strFiedComments_CHR;
    }
}
