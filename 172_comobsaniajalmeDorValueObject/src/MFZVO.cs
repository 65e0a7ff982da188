/*
 * Plain serializable records for an outpatient clinic's layout and staffing: diagnosis areas,
 * departments, rooms, workstations, doctors, duty schemes, and a doctor-workstation pair. They
 * have no behaviour beyond four ToString overrides. They refer to each other only through matching
 * key fields, so nothing here checks that a referenced area, room, workstation or scheme exists.
 */
using System;

namespace com.obsania.jalmeDor.ValueObject
{
    /// <summary>
    /// 诊区vo
    /// </summary>
    [Serializable]
    public class clsMFZDiagnoseAreaVO : clsJALMEDOR_BaseVO
    {
        public int m_intDiagnoseAreaID;
        public string m_strDiagnoseAreaName;
        public string m_strSummary;
        /// <summary>
        /// Returns the area name, so formatting the object as text shows that name; it returns null
        /// while the name is unset.
        /// </summary>
        public override string ToString()
        {
            return this.m_strDiagnoseAreaName;
        }
    }
    /// <summary>
    /// 科室vo
    /// </summary>
    [Serializable]
    public class clsMFZDeptVO : clsJALMEDOR_BaseVO
    {
        public string m_strDeptID;
        public string m_strDeptName;
        public string m_strDeptNameShort;
        /// <summary>
        /// Links the department to the area whose m_intDiagnoseAreaID equals this value; the int is
        /// 0 until set.
        /// </summary>
        public int m_intDiagnoseAreaID;
        public string m_strSummary;
        public override string ToString()
        {
            return this.m_strDeptName;
        }
    }
    /// <summary>
    /// 诊室Vo
    /// </summary>
    [Serializable]
    public class clsMFZRoomVO : clsJALMEDOR_BaseVO
    {
        public int m_intRoomID;
        public string m_strRoomName;
        public int m_intAreaId;
        public string m_strDeptID;
        /// <summary>
        /// A name copied beside m_strDeptID; nothing here keeps the two in step.
        /// </summary>
        public string m_strDeptName;
        public string m_strSummary;
    }
    /// <summary>
    /// 诊室工作站Vo
    /// </summary>
    [Serializable]
    public class clsMFZWorkStationVO : clsJALMEDOR_BaseVO
    {
        public int m_intWorkStationID;
        public string m_strWorkStationDesc;
        public string m_strWorkStationName;
        public int m_intRoomID;
        public string m_strSummary;
    }
    /// <summary>
    /// 医生Vo
    /// </summary>
    [Serializable]
    public class clsMFZDoctorVO : clsJALMEDOR_BaseVO
    {
        public string m_strDoctorID;
        public string m_strDeptID;
        public string m_strDeptName;
        /// <summary>
        /// Matches clsMFZSchemeVO.m_intSchemeSeq, which ties the doctor to a duty scheme.
        /// </summary>
        public int m_intSchemeSeq;
        public string m_strDoctorName;
        public int m_intRoomID;
        public int m_intWorkStationID;
        public enmMFZDoctorType m_enmDoctorType;
        public string m_strSummary;
        public override string ToString()
        {
            return this.m_strDoctorName;
        }
    }
    /// <summary>
    /// 诊室排班计划VO
    /// </summary>
    [Serializable]
    public class clsMFZSchemeVO : clsJALMEDOR_BaseVO
    {
        public int m_intSchemeSeq;
        public string m_strSchemeDesc;
        public DateTime m_dtBegin;
        public DateTime m_dtEnd;
        public int m_intWeekDay;
        public override string ToString()
        {
            return this.m_strSchemeDesc;
        }
    }
    /// <summary>
    /// 医生及工作站Vo
    /// </summary>
    [Serializable]
    public class clsMFZDoctorStationVO
    {
        /// <summary>
        /// Does not derive from clsJALMEDOR_BaseVO, and both references start null.
        /// </summary>
        public clsMFZDoctorVO m_objDoctor;
        public clsMFZWorkStationVO m_objStation;
    }
}
