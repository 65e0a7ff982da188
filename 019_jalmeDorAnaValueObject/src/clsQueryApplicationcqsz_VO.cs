/*
 * Carries the same search criteria as clsQueryApplication_VO, except that this class has no
 * operation room code. The dates start at DateTime.MinValue and the strings start null.
 */
using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Ana.ValueObject
{
    /// <summary>
    /// 预占手术查询条件值对象类
    /// </summary>
    [Serializable]
    public class clsQueryApplicationcqsz_VO : clsJALMEDOR_BaseVO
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
    }
}
