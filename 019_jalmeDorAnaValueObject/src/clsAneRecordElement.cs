using System;
using jalmeDor.Base.ValueObject;
using jalmeDor.Base.Global.Data;


namespace jalmeDor.Ana.ValueObject
{
    /// <summary>
    /// 麻醉记录核心类
    /// </summary>
    public class clsAneRecordElement : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 麻醉记录ID
        /// </summary>
        public int m_intAneID;
        /// <summary>
        /// 手术开始时间
        /// </summary>
        public DateTime m_dtmOperateDate;
        /// <summary>
        /// 最后修改人
        /// </summary>
        public string m_strModifyUserID;
        /// <summary>
        /// 最后修改时间
        /// </summary>
        public DateTime m_dtmModifyDate;
        /// <summary>
        /// 表头内容
        /// </summary>
        public string m_strTitle;
        
    }
}
