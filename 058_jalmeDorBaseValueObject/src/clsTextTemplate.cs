/*
 * Carries one opened electronic record: patient, form, control and GUI keys, two timestamps
 * starting at DateTime.MinValue, a status int, and the array of control values.
 */
using System;

namespace jalmeDor.Base.ValueObject
{
    /// <summary>
    /// 类名:电子病历
    /// </summary>
    [Serializable]
    public class clsTextTemplate
    {
        public string m_strInPatientID = string.Empty;
        public DateTime m_dtInPatientDate = DateTime.MinValue;
        public DateTime m_dtOpenDate = DateTime.MinValue;
        public string m_strFORM_ID = string.Empty;
        public string m_strCONTROL_ID = string.Empty;
        public string m_strGUI_ID = string.Empty;

        /// <summary>
        /// 最终打开病历的注册ID
        /// </summary>
        public string m_strDoctor_ID = string.Empty;

        public int m_intSataus;


        /// <summary>
        /// Null until assigned.
        /// </summary>
        public clsTemplateControlValue[] m_objTmpCtlValueArr;
    }
}
