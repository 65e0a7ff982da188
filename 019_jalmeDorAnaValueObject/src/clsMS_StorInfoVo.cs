/*
 * Serializable storage entry with IDs, names, two code fields and a type ID. ToString returns the
 * storage name, so controls that display objects through ToString show that name.
 */
using System;

namespace jalmeDor.Ana.ValueObject
{
    [Serializable]
    public class clsMS_StorInfoVo : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        public string m_ID;

        public string m_storId;

        public string m_storName;

        public string m_ageID;

        public string m_ageName;

        public string m_pycode;

        public string m_wbcode;

        public int m_intTypeid;

        #region ToString
        /// <summary>
        /// ToString
        /// </summary>
        /// <returns>string</returns>
        public override string ToString()
        { 
            // Returns null when m_storName was never set.
            return m_storName; 
        }
        #endregion

    }
}
