/*
 * Carries one serializable synchronization record: a patient known by several IDs, a target form
 * with its controls, and one field name with its data, both kept as strings.
 */
using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Pacs.ValueObject
{
    [Serializable()]
    public class clsCustom_SyncInfo : clsJALMEDOR_BaseVO
    {
        public int m_intRecordID;
        /// <summary>
        /// 目標 Target Form ID
        /// </summary>
        public clsCustom_Target_GUI m_objTarget_GUI; 
        public string m_strPatientID = string.Empty;
        public string m_strPatientCardID = string.Empty;
        public string m_strInPatientID = string.Empty;
        /// <summary>
        /// Stays at DateTime.MinValue, not the current time, until whoever creates the record sets
        /// it.
        /// </summary>
        public DateTime m_dtmCreatedDate = DateTime.MinValue;
        /// <summary>
        /// 原控制項的ID
        /// </summary>
        public string m_strSyncField = string.Empty;
        public string m_strSyncData = string.Empty;


    }
}
