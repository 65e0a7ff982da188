/*
 * Holds one intubation procedure linked to a patient record: the patient keys and dates, the
 * procedure ID, a clsAnaHickey object and several text details. The text fields start empty, while
 * the IDs start null and the dates start at DateTime.MinValue.
 */
using System;

namespace jalmeDor.Ana.ValueObject
{
    // 插管术数据
    // m_strHickeyID插管术编号
    // m_dtmModifyDate修改时间
    /// <summary>
    /// 插管术实体类
    /// </summary>
    [Serializable]
    public class clsANA_OPERATIONHICKEY
    {
        public string m_strPat_ID;
        public DateTime m_dtmPat_Date;
        public DateTime m_dtmOpenDate;
        public DateTime m_dtmModifyDate;
        public string m_strHickeyID;
        /// <summary>
        /// 页面使用临时对象
        /// </summary>
        public clsAnaHickey m_objHickey;
        public string m_strOperationHickeyName = "";
        public string m_strHickeyBeforeAmount = "";
        public string m_strHickeyAssociateWith = "";
        public string m_strHickeyCCelomBefore = "";
        public string m_strHickeyCCelomAfter = "";
        public string m_strHickeyOPSAfter = "";
        public string m_strCheckRecord_ID = "";
    }
}
