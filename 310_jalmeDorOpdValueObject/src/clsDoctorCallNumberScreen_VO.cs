using System;

namespace jalmeDor.Opd.ValueObject
{
    /// <summary>
    /// One row of a doctor call-number screen. It does not derive from clsJALMEDOR_BaseVO, and its
    /// strings start null.
    /// </summary>
    [Serializable]
    public class clsDoctorCallNumberScreen_VO
    {
        /// <summary>
        /// DEPTNAME科室
        /// </summary>
        public string strDeptName;
        /// <summary>
        /// DOCTORNAME医生
        /// </summary>
        public string strDoctorName;
        /// <summary>
        /// 完成人数
        /// </summary>
        public int intFinishedCount;
        /// <summary>
        /// 等待人数
        /// </summary>
        public int intWaitCount;
        /// <summary>
        /// REGISTERNO 当前就诊病人挂号序号
        /// </summary>
        public string strRegisterNum;
        /// <summary>
        ///  NAME 当前就诊病人病人姓名
        /// </summary>
        public string strPatientName;

        /// <summary>
        ///  CURSTATUS 当前就诊病人状态
        /// </summary>
        public string strPatientState;
    }
    #region 配置文件的结构体描述完整路径
    /// <summary>
    /// One doctor plan entry held in a configuration file. IDs are strings here, except
    /// intSchemeSeq, while clsMFZRoomVO and clsMFZWorkStationVO hold room and station IDs as ints.
    /// </summary>
    [Serializable]
    public class clsDoctorPlanFoxYX_VO
    {
        /// <summary>诊室名称</summary>
        public string strRoomName;
        /// <summary>医生名称</summary>
        public string strDoctorName;
        /// <summary>科室ID</summary>
        public string strDeptID;
        /// <summary>诊室ID</summary>
        public string strRoomID;
        /// <summary>医生ID</summary>
        public string strDoctorID;
        /// <summary>岗位id</summary>
        public string strWorkStationID;
        /// <summary>方案ID</summary>
        public int intSchemeSeq;
        /// <summary>是否启用</summary>
        public int intReccount;
        /// <summary>时间段</summary>
        public string m_strTime;
    }
    #endregion 配置文件的结构体描述完整路径
}
