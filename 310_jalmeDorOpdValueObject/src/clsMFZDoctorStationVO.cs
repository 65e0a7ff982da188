using System;

namespace jalmeDor.Opd.ValueObject
{
    /// <summary>
    /// 医生岗位描述
    /// </summary>
    [Serializable]
    public class clsMFZDoctorStationVO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        /// <summary>医生描述</summary>
        public clsMFZDoctorVO m_objDoctor;
        /// <summary>岗位描述</summary>
        public clsMFZWorkStationVO m_objStation;
    }
}
