/*
 * Holds these values as public fields of one serializable object with no behaviour; strings start
 * empty rather than null, and the int fields start at zero.
 */
using System;

namespace jalmeDor.Base.ValueObject
{
    /// <summary>
    /// clsBaseAIDRecipeFreq
    /// </summary>
    [Serializable]
    public class clsBaseAIDRecipeFreq
    {
        public string m_strFreqID = "";
        public string m_strFreqName = "";	
        public string m_strUserCode = "";
        public string m_strLExecTime = "";
        public string m_strTExecTime = "";
        public string m_strExecWeekDay = "";
        public int m_intTimes;
        public int m_intDays;
        public string m_strPrintDesc = "";
        /// <summary>
        /// Does nothing itself, so the field initializers above are all the setup an instance gets.
        /// </summary>
        public clsBaseAIDRecipeFreq()
        {
        }
    }
}
