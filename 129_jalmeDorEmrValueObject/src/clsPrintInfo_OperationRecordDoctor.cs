/*
 * Gathers what an operation record printout needs: patient header strings and dates, the selected
 * record with its content and signature objects, operation ID and name arrays, and picture values.
 * It is a serializable holder with no logic.
 */
using System;

namespace jalmeDor.Emr.ValueObject
{
    [Serializable]
    public class clsPrintInfo_OperationRecordDoctor
    {
        public string m_strInPatientID; // 住院号
        public string m_strPatientName; // 姓名
        public string m_strSex; // 性别
        public string m_strAge; // 年龄
        public string m_strBedName; // 床号
        public string m_strRoomName; // 病房名称
        public string m_strDeptName; // 科室名称
        public string m_strAreaName; // 病区名称
        public string m_strOccupation;//单位名称
        public string m_strOfficeAddress;//单位地址
        public DateTime m_dtmInPatientDate; // 住院日期
        public DateTime m_dtmOpenDate; // 建档日期
        public DateTime m_dtmHISInDate = DateTime.MinValue; // 入院日期
        public string m_strHISInPatientID; // HIS的InPatientID
        public clsOperationRecordDoctor m_objSelectOperationRecord;//记录单                
        public clsOperationRecordContentDoctor m_objSelectOperationRecordContent; // 记录单内容
        public clsOperationRecordDoctorSign m_objSelectDoctorSign; // 手签
        //内容
        public int m_intNurseCount; // 巡台护士长度
        /// <summary>
        /// The ID and name arrays are separate fields. Code that pairs them by index relies on
        /// whoever fills them keeping their lengths and order aligned.
        /// </summary>
        public string[] m_strOperationIDArr;//术式ID
        public string[] m_strOperationNameArr;//术式名称
        public jalmeDor.Base.ValueObject.clsPictureBoxValue[] m_objPics;
    }
}
