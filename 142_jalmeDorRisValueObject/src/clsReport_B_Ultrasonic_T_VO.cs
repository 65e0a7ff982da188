/*
 * Holds the three result fields of a B-mode ultrasound imaging report: a recording number, the
 * image description and the diagnosis. Each is a string that starts empty and is read and written
 * without checks. ToString returns a fixed label.
 */
using System;using System.Collections.Generic;using System.Text;
namespace jalmeDor.Ris.ValueObject
{
    /// <summary>
    ///B型超声切面显像报告单值对象
    /// </summary>
    [Serializable]
    public class clsReport_B_Ultrasonic_T_VO
    {
        private string m_strKinescopeID = "";
        public string m_StrKinescopeID
        {
            get { return m_strKinescopeID; }
            set { m_strKinescopeID = value; }
        }//录像编号
       
        private string m_strVoiceImage = "";
        public string m_StrVoiceImage 
        {
            get { return m_strVoiceImage; }
            set { m_strVoiceImage = value; }
        }//声象图描述

        private string m_strBUltrsonicDiagnose = "";
        public string m_StrBUltrsonicDiagnose 
        {
            get { return m_strBUltrsonicDiagnose; }
            set { m_strBUltrsonicDiagnose = value; }
        }//B超诊断

        /// <summary>
        /// Returns a constant label, so every instance shows the same text.
        /// </summary>
        public override string ToString()
        {
            return "B型超声切面显像报告单";
        }
    }
}
