using System;

namespace jalmeDor.Opd.ValueObject
{
    /// <summary>
    /// 诊室描述
    /// </summary>
    [Serializable]
    public class clsMFZRoomVO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        /// <summary>诊室ID</summary>
        public int m_intRoomID;
        /// <summary>诊段ID</summary>
        public int m_intAreaId;
        /// <summary>诊室名称</summary>
        public  string m_strRoomName=string.Empty;
        /// <summary>诊室是否设置担任职能诊室</summary>
        public bool m_blnFlag;
        /// <summary>科室ID</summary>
        public string m_strDeptID=string.Empty;
        /// <summary>科室名称</summary>
        public string m_strDeptName=string.Empty;
        /// <summary>摘要</summary>
        public string m_strSummary=string.Empty;
    }
}
