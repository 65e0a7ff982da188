/*
 * Serializable record of one check result: item, sample, device, value, reference range, flag,
 * dates, and the staff who checked and confirmed it. Dates and limits are plain strings, so
 * nothing here parses or validates them.
 */
using System;

namespace jalmeDor.Lis.ValueObject
{
    [Serializable]
    public class clsCheckResult_VO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// These seven graph, limit, second-result and method fields have no initializer and start
        /// null or 0, while the rest start empty.
        /// </summary>
        public int intIsGraphResult;
        public string strGraphFormatName;
        public string m_strMin_Val;
        public string m_strMax_Val;
        public byte[] m_byaGraph;
        public string m_strResult2;
        public string m_strCheckMethod;
        public string m_strModify_Dat = "";
        public string m_strGroupID = "";
        public string m_strCheck_Item_ID = "";
        public string m_strSample_ID = "";
        public string m_strResult = "";
        public string m_strUnit = "";
        public string m_strDeviceID = "";
        public string m_strDevice_Check_Item_Name = "";
        public string m_strRefrange = "";
        public string m_strCheck_Item_Name = "";
        public string m_strCheck_Item_English_Name = "";
        public string m_strAbnormal_Flag = "";
        public string m_strCheck_Dat = "";
        public string m_strClinicApp = "";
        public string m_strMemo = "";
        public string m_strConfirm_Dat = "";
        public string m_strPointliststr = "";
        public string m_strSummary = "";
        /// <summary>
        /// Status is the one field with a nonzero starting value, 1.
        /// </summary>
        public int m_intStatus = 1;
        public string m_strChecker1 = "";
        public string m_strChecker2 = "";
        public string m_strConfirm_Person = "";
        public string m_strOperator_ID = "";
        public string m_strCheck_DeptID = "";
    }
}
