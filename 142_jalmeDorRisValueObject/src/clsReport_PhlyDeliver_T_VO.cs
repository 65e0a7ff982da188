/*
 * Holds a pathology specimen submission: how long the illness has lasted, where the sample came
 * from, operative findings and the purpose of the request. Each is a private string that starts
 * empty and is read and written unchanged.
 */
using System;using System.Collections.Generic;using System.Text;
namespace jalmeDor.Ris.ValueObject
{
    /// <summary>
    ///病理组织送检单值对象
    /// </summary>
    [Serializable]
    public class clsReport_PhlyDeliver_T_VO
    {
        /// <summary>
        /// The duration of illness is free text, not a number or a date, so it cannot be compared
        /// or computed without parsing.
        /// </summary>
        private string m_strSickTime = "";
        public string m_StrSickTime 
        {
            get { return m_strSickTime; }
            set { m_strSickTime = value; }
        }//患病时间

        private string m_strSampleFrom = "";
        public string m_StrSampleFrom 
        {
            get { return m_strSampleFrom; }
            set { m_strSampleFrom = value; }
        }//标本来源

        private string m_strOperationSaw = "";
        public string m_StrOperationSaw 
        {
            get { return m_strOperationSaw; }
            set { m_strOperationSaw = value; }
        }//手术所见

        private string m_strApplyIntent = "";
        public string m_StrApplyIntent 
        {
            get { return m_strApplyIntent; }
            set { m_strApplyIntent = value; }
        }//申请目的

        /// <summary>
        /// Returns a constant label, independent of the field values.
        /// </summary>
        public override string ToString()
        {
            return "病理组织送检单";
        }
    }
}
