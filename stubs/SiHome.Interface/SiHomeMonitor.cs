// Stand-in for the SiHome monitor SDK (SiHome.Interface.SiHomeMonitor, not served by NuGet).
// The real SDK talks to the SiHome monitoring host; that host is not rebuilt here.
// Only the members clsSiHomePublic calls: IsInit, CallMonitor(option, xml), ErrorMessage.
using System;

namespace SiHome.Interface
{
    public class SiHomeMonitor
    {
        private int m_intIsInit;
        private string m_strErrorMessage = string.Empty;

        /// <summary>1 once "InitInterface" has been called, 0 before and after "Dispose"</summary>
        public int IsInit
        {
            get { return m_intIsInit; }
        }

        /// <summary>error text of the last call that returned a negative value</summary>
        public string ErrorMessage
        {
            get { return m_strErrorMessage; }
        }

        /// <summary>
        /// Calls the monitor. No monitoring host is present: "InitInterface" and "Dispose" set the
        /// state, any other option returns -1 with an error message.
        /// </summary>
        public int CallMonitor(string option, string strXML)
        {
            m_strErrorMessage = string.Empty;
            if (option == "InitInterface")
            {
                m_intIsInit = 1;
                return 0;
            }
            if (option == "Dispose")
            {
                m_intIsInit = 0;
                return 0;
            }
            m_strErrorMessage = "SiHome monitor host not available (" + option + ")";
            return -1;
        }
    }
}
