/*
 * A report type record with an ID, a name and a request form string. ToString returns the type
 * name, so the object shows as its name wherever it is turned into text.
 */
using System;
using com.obsania.jalmeDor.ValueObject;
using System.Windows.Forms;
using System.Drawing.Printing;

namespace com.obsania.jalmeDor.ValueObject
{
    [Serializable]
    public class clsImageReportType : com.obsania.jalmeDor.ValueObject.clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 重写ToString
        /// </summary>
        /// <returns>报告类型名</returns>
        public override string ToString()
        {
            // Returns null, not empty text, if m_strTypeName was set to null.
            return m_strTypeName;
        }
        /// <summary>
        /// 报告类型ID
        /// </summary>
        public string m_strTypeID = "";
        /// <summary>
        /// 报告类型名称
        /// </summary>
        public string m_strTypeName = "";
        /// <summary>
        /// 报告单
        /// </summary>
        public string m_strRequestForm = "";
    }
}
