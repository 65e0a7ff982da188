using System;

namespace com.obsania.jalmeDor.ValueObject
{
    /// <summary>
    /// 返回检验申请单视图
    /// </summary>
    [Serializable()]
    public class clsLISAppResults:clsJALMEDOR_BaseVO 
    {
        /// <summary>
        /// 申请单ID
        /// </summary>
        public string m_StrApplicationID;

        /// <summary>
        /// 检验种类描述
        /// </summary>
        public string m_StrAppCheckContentDesc;

        /// <summary>
        /// 申请单位ID
        /// </summary>
        public string[] m_ObjApplyUnitIDArr;

        /// <summary>
        /// 申请单标本ID
        /// </summary>
        public string m_strSampleTypeID;

        /// <summary>
        /// 申请单标本名称
        /// </summary>
        public string m_strSampleTypeName;
    
        /// <summary>
        /// 收费ID
        /// </summary>
        public string[] m_strChargeIDs;

        /// <summary>
        /// 医嘱编号
        /// </summary>
        public string[] m_arrOrderId;

    }
}
