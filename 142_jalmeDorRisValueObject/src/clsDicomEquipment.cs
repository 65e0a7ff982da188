/*
 * Serializable set of equipment attributes mirroring DICOM data. The comment above each field
 * gives its DICOM tag as group,element, except m_strEquipmentID, which has no tag. All fields are
 * strings and start null.
 */
using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Ris.ValueObject
{
  [Serializable()]
    public class clsDicomEquipment : clsJALMEDOR_BaseVO
    {
        //0008,0070
        public string m_strManufacturer;
        //0008,0080
        public string m_strInstitutionName;
        //0008,0081
        public string m_strInstitutionAddress;
        //0008,1010
        public string m_strStationName;
        //0008,1040
        public string m_strInstitutionalDepartmentName;
        //0008,1090
        public string m_strManufacturerModelName;
        //0018,1000
        public string m_strDeviceSerialNumber;
        //0018,1020
        public string m_strSoftwareVersions;
        //2050,0020
        public string m_strModality;
        //设备ID
        public string m_strEquipmentID;
    }
}
