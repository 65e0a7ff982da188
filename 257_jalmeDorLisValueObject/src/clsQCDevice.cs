/*
 * Holds a QC device's ID, name and code, with no behavior of its own.
 */
using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Lis.ValueObject
{
    [Serializable]
    public class clsQCDevice : clsJALMEDOR_BaseVO
    {
        public string m_strDeviceID;
        public string m_strDeviceName;
        public string m_strDeviceCode;
    }
}
