/*
 * Links one check item, by ID and name, to the device ID it belongs to.
 */
using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Lis.ValueObject
{
    [Serializable]
    public class clsQCDeviceItem : clsJALMEDOR_BaseVO
    {
        public string m_strDeviceID;
        public string m_strDeviceItemID;
        public string m_strDeviceItemName;
    }
}
