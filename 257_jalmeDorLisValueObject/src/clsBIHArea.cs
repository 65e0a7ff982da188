/*
 * Holds an area's ID, name and code, each starting empty, and converting it to text gives the
 * name.
 */
using System;

namespace jalmeDor.Lis.ValueObject
{
    [Serializable]
    public class clsBIHArea
    {
        public string m_strAreaID = "";
        public string m_strAreaName = "";
        public string code = "";
        public override string ToString()
        {
            return m_strAreaName;
        }
    }
}
