/*
 * Holds one sort group with its own ID, a PID and a name that starts empty.
 */
using System;

namespace jalmeDor.Ana.ValueObject {
    [Serializable]
    public class clsAnaHickeySort {
        public string m_strHickeySortID;
        public string m_strHickeySort_PID;
        public string m_strHickeySortName = "";
    }
}
