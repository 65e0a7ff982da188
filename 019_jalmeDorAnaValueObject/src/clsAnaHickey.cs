/*
 * Holds one catalogue entry with an ID, a sort ID, a name and a key. ToString returns the trimmed
 * name, so m_strHickeyName must not be null; it starts empty.
 */
using System;

namespace jalmeDor.Ana.ValueObject
{
    /// <summary>
    /// 插管术数据
    /// </summary>
    [Serializable]
    public class clsAnaHickey
    {
        public string m_strHickeyID;
        public string m_strHickeySort_PID;
        public override string ToString()
        {
            return this.m_strHickeyName.Trim();
        }
        public string m_strHickeyName = "";
        public string m_strHickeyKey = "";
    }
}
