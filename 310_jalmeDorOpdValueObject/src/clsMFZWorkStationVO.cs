using System;

namespace jalmeDor.Opd.ValueObject
{
    /// <summary>
    /// 岗位描述
    /// </summary>
    [Serializable]
    public class clsMFZWorkStationVO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        /// <summary>岗位ID</summary>
        public int m_intWorkStationID;
        /// <summary>诊室ID</summary>
        public  int  m_intRoomID;
        /// <summary>岗位描述</summary>
        public string m_strWorkStationDesc=string.Empty;
        /// <summary>岗位名称</summary>
        public  string m_strWorkStationName=string.Empty;
        /// <summary>摘要</summary>
        public  string m_strSummary=string.Empty;
    }
}
