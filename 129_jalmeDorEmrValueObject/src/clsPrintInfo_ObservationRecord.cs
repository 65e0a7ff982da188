/*
 * Gathers patient header and contact fields plus one clsObservationRecord_VO into a serializable
 * object, with no logic. No field has an initializer, so the strings and the record reference
 * start null, and the four dates start at DateTime.MinValue.
 */
using System;

namespace jalmeDor.Emr.ValueObject
{
    [Serializable]
    public class clsPrintInfo_ObservationRecord
    {
        public string m_strInPatentID;
        ///<summary>
        ///病人姓名
        ///</summary>
        public string m_strPatientName;
        public DateTime m_dtmFirstPrintDate;
        ///<summary>
        ///病人性别
        ///</summary>
        public string m_strSex;
        ///<summary>
        ///病人年龄
        ///</summary>
        public string m_strAge;
        public string m_strBedName;
        public string m_strDeptName;
        public string m_strAreaName;
        ///<summary>
        ///联系人
        ///</summary>
        public string m_strlianxiren;
        ///<summary>
        ///病人手机
        ///</summary>
        public string m_strphone;
        ///<summary>
        ///联系人关系
        ///</summary>
        public string m_strrelation;
        public DateTime m_dtmInPatientDate;
        public DateTime m_dtmOpenDate;
        public DateTime m_dtmHISInDate;
        public string m_strHISInPatientID;
        /// <summary>
        /// The observation content is held by reference and stays null until a caller assigns it,
        /// so code reading its fields must check it first.
        /// </summary>
        public jalmeDor.Emr.ValueObject.clsObservationRecord_VO m_objRecordContent;
    }

}
