/*
 * Holds one body-surface dictionary entry on clsJALMEDOR_BaseVO: a numeric ID, name, status, two
 * lookup codes, modification time and operator. The explicit constructor sets nothing, so every
 * field starts at its default of null, 0 or DateTime.MinValue.
 */
using System;
using jalmeDor.Base.ValueObject;
using jalmeDor.Base.Global.Data;
using jalmeDor.Emr.ValueObject;

namespace jalmeDor.Ana.ValueObject {
    /// <summary>
    /// 麻醉体表值对象类
    /// </summary>
    [Serializable]
    public class clsAnaBodyValue : clsJALMEDOR_BaseVO {
        public long m_lngBodyID;   //原表中的序列号
        public string m_strBodyName;  //体表信息 
        public Int32 m_intStatus;   //状态
        public string m_strPyCode;
        public string m_strWbCode;
        public DateTime m_dtmModifyDate;
        public string m_strOperatorID;

        public clsAnaBodyValue() {
        }
    }
}
