/*
 * Holds one employee's settings as string key/value pairs reached only through the indexer.
 */
using System;
using System.Collections.Generic;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Ris.ValueObject
{
    [Serializable]
    public class clsUserConfigurationCollection : clsJALMEDOR_BaseVO
    {
        public clsUserConfigurationCollection(){ }

        private Dictionary<string, string> m_lstParam = new Dictionary<string, string>();

        public string m_strEmployeeID; //员工ID

        /// <summary>
        /// 得到或设置指定属性的值
        /// </summary>
        public string this[string key]
        {
            get
            {
                // A missing key returns empty, so an absent setting and one stored as "" look the
                // same. Keys are case-sensitive; a null key throws.
                if (m_lstParam.ContainsKey(key))
                {
                    return m_lstParam[key];
                }
                else
                {
                    return string.Empty;
                }
            }
            set
            {
                // Adds a new key or overwrites an existing one; nothing here removes or lists
                // keys.
                if (m_lstParam.ContainsKey(key))
                {
                    m_lstParam[key] = value;
                }
                else
                {
                    m_lstParam.Add(key, value);
                }
            }
        }
    }
}
