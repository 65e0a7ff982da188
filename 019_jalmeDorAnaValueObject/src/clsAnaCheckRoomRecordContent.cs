/*
 * Describes a pre-operative visit record on clsRecordContentBase. The override always reports
 * enmRecordTrackType.AnaCheckRoom. The content strings start empty and the check date starts at
 * DateTime.MinValue, so a new record reads as blank rather than null.
 */
using System;
using jalmeDor.Base.ValueObject;
using jalmeDor.Base.Global.Data;

namespace jalmeDor.Ana.ValueObject
{
    /// <summary>
    /// 术前访视记录单值对象类
    /// </summary>

    [Serializable]
    public class clsAnaCheckRoomRecordContent : clsRecordContentBase
    {
        public override enmRecordTrackType m_enmGetTrackType()
        {
            return enmRecordTrackType.AnaCheckRoom;
        }

        public string m_strContent_Right = string.Empty;

        public string m_strContent = string.Empty;

        public string m_strContentXML = string.Empty;

        public DateTime m_dtmCheckDate = DateTime.MinValue;

       
    }
}
