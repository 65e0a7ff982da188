/*
 * Abstract base for structured reports, holding the patient, equipment, doctor, study and report
 * identifiers they share.
 */
using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Ris.ValueObject
{
    /// <summary>
    /// No field has an initializer, so every reference starts null until a caller fills it.
    /// </summary>
    [Serializable()]
    public abstract class clsStructuredReport : clsJALMEDOR_BaseVO
    {
        public clsPatientBaseInfo m_objPatientInfo;
        public clsDicomEquipment m_objEquipment;
        public string m_strReportDoctorID;
        public string m_strReportDoctorName;
        public string m_strAduitDoctorID;
        public string m_strAduitDoctorName;
        /// <summary>
        /// 检查实体UID
        /// </summary>
        public string m_strStudyUID;

        /// <summary>
        /// 设备编号
        /// </summary>
        public string m_strEquipmentID;

        /// <summary>
        /// 他院编号
        /// </summary>
        public string m_strOtherPatientID;

        /// <summary>
        /// 报告单编号
        /// </summary>
        public string m_strReportID;

        /// <summary>
        /// 检查部位
        /// </summary>
        public string m_strCheckParts;

        /// <summary>
        /// 临床诊断
        /// </summary>
        public string m_strClinicDianose;

        /// <summary>
        /// 影像类型
        /// </summary>
        public string m_strModality;


        /// <summary>
        /// Each subclass supplies its own XML conversion; since this returns nothing, the subclass
        /// decides where the result goes.
        /// </summary>
        public abstract void m_mthToXml();
    }
}
