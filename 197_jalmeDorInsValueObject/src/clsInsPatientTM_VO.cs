/*
 * Holds one patient's details as strings that start empty, including amounts and dates, so numeric
 * or date handling is left to callers; decimal.Parse on an empty default throws FormatException.
 * m_strmxbzhold is a separate field beside m_strMxbzh, and nothing here copies a value between
 * them.
 */
using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Ins.ValueObject
{
    //天明医保病人信息
    [Serializable()]
    public class clsInsPatientTM_VO : clsJALMEDOR_BaseVO
    {
        public string m_strName = string.Empty;
        public string m_strSex = string.Empty;
        public string m_strAge = string.Empty;
        public string m_strPercategory = string.Empty;
        public string m_strCommunity = string.Empty;
        public string m_strMediState = string.Empty;
        public string m_strDesiHos = string.Empty;
        public string m_strDeduStand = string.Empty;
        public string m_strOutpatillPamount = string.Empty;
        public string m_strAllAccPamount = string.Empty;
        public string m_strOutpatillname = string.Empty;
        public string m_strOutpatillLimit = string.Empty;
        public string m_strDeadline = string.Empty;
        public string m_strLastDateTime = string.Empty;
        public string m_strYbzh = string.Empty;
        public string m_strMxbzh = string.Empty;
        public string m_strGrcode = string.Empty;
        public string m_strmxbzhold = string.Empty; //老的慢性病字段

    }
}
