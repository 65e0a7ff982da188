/*
 * Links a form code to a file name and a parameter XML string; all three start empty.
 */
using System;

namespace jalmeDor.Base.ValueObject
{
    [Serializable]
    public class clsCustom_Print_Set
    {
        /// <summary>
        /// 表单代码
        /// </summary>
        public string m_strAppForm_ID = string.Empty;
        public string m_strFileName = string.Empty;
        /// <summary>
        /// 参数集合
        /// </summary>
        public string m_strParameterXML = string.Empty; 
    }
}
