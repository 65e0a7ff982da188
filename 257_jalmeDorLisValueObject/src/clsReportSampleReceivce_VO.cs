/*
 * Holds filter values for a report sample receive query, all kept as strings except the array of
 * application unit IDs.
 */
using System;
namespace jalmeDor.Lis.ValueObject
{
    [Serializable]
    public class clsReportSampleReceivce_VO
    {
        public string m_strDataFrom;
        public string m_strDataTo;
        public string m_strPatientTypeId;
        public string[] m_strAppUnitIdArr;
        public string m_strEmergency;
        public string m_strCheckCategory;
    }

}
