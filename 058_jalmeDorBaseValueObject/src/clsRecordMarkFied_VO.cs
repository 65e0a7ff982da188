using System;

namespace jalmeDor.Base.ValueObject
{
    /// <summary>
    /// 插入语句，字段值捕获类
    /// </summary>
    [Serializable]
    public class clsRecordMarkFied_VO
    {
        /// <summary>
        /// 字段名
        /// </summary>
        public string m_strFiedName_VCHR;
        /// <summary>
        /// 插入字段数据 
        /// </summary>
		public string m_strFiedValues_CHR;
        /// <summary>
        /// 插入字段备注
        /// </summary>
		public string m_strFiedComments_CHR;
        /// <summary>
        /// 修改前值_修改用
        /// </summary>
        public string m_strFiedValuesOLD_CHR;
    }
}
