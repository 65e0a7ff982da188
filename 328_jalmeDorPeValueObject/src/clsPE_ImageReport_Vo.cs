/*
 * Serializable record pairing a registration number with one image as Base64 text plus device and
 * patient labels.
 */
using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Pe.ValueObject
{
    [Serializable]
    public class clsPE_ImageReport_Vo
    {
        public string strRegno;
        public string strBase64StringImage;
        public DateTime dtCreateDate;
        public string strDeviceTypeName;
        public string strDeviceName;
        public string strPatientName;
    }
}
