/*
 * Carries search criteria for reserved operations: a date range, a patient card, number and name,
 * several doctor and department IDs, and an operation room code. The date bounds start at
 * DateTime.MinValue and the strings start null.
 */
using System;
using jalmeDor.Base.ValueObject;
namespace jalmeDor.Ana.ValueObject
{
    /// <summary>
    /// 预占手术查询条件值对象类
    /// </summary>
    [Serializable]
    public class clsQueryApplication_VO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        public DateTime m_dtFrom;
        public DateTime m_dtTo;
        public string m_strPatientCard;
        public string m_strInHjalririaNO;
        public string m_strPatientName;
        public string m_strAnaEmpID;
        public string m_strApplDoctor;
        public string m_strAudiDoctor;     //审核人
        public string m_strSurgeon;        //外科医生DocID
        public string m_strAppDeptID;   //科室ID
        public string m_strRoomId; //手术间编码
    }
}
