/*
 * Describes a doctor's assignment: doctor, department, room and workstation identifiers, a summary
 * and a doctor-type enum. The scheme, room and workstation IDs are integers starting at zero,
 * while the other IDs are strings starting empty.
 */
using System;

namespace jalmeDor.Opd.ValueObject
{
    /// <summary>
    /// 医生描述
    /// </summary>
    [Serializable]
    public class clsMFZDoctorVO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        /// <summary>医生ID</summary>
        public  string m_strDoctorID=string.Empty;
        /// <summary>科室ID</summary>
        public  string m_strDeptID=string.Empty;
        /// <summary>科室名称</summary>
        public string m_strDeptName=string.Empty;
        /// <summary>医生名称</summary>
        public  string m_strDoctorName=string.Empty;
        /// <summary>摘要</summary>
        public  string m_strSummary=string.Empty;
        /// <summary>方案ID</summary>
        public  int m_intSchemeSeq;
        /// <summary>诊室ID</summary>
        public  int m_intRoomID;
        /// <summary>岗位号</summary>
        public  int m_intWorkStationID;
        /// <summary>医生类型</summary>
        public    enmMFZDoctorType m_enmDoctorType;
        /// <returns>指定的对象的字符串形式表示</returns>
        public override string ToString()
        {
            // Formatting the object as text yields only the doctor name, so two doctors with the
            // same name print alike.
            return this.m_strDoctorName;
        }
    }
}
