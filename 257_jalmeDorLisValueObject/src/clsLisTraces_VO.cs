/*
 * Records one trace entry: a number, application and unit IDs, an employee ID and a modify date
 * kept as a string.
 */
using System;
namespace jalmeDor.Lis.ValueObject
{
    [Serializable]
    public class clsLisTraces_VO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        public int m_intTracesNum;
        public string m_strApplicitionId;
        public string m_strApplu_Unit_ID;
        public string m_strEmployeeId;
        public string m_strModify_dat;
    }
}
