/*
 * Groups the custom column fields of the head-surgery back sheet: five medicine fields, six wet
 * fields, BIGCOLUN and eight numbered columns. The names are identical to fields in
 * clsHeadSurgeryRecordbackContent. Unlike the other classes here it has no [Serializable]
 * attribute, so .NET binary serialization throws on it, even when it is reached through a field of
 * a serializable object.
 */
namespace jalmeDor.Emr.ValueObject
{
    public class clsHeadSurgeryBackcolum
    {
        public string m_strCUSTOMCOLUMNMEDCINE1 = string.Empty;
        public string m_strCUSTOMCOLUMNMEDCINE2 = string.Empty;
        public string m_strCUSTOMCOLUMNMEDCINE3 = string.Empty;
        public string m_strCUSTOMCOLUMNMEDCINE4 = string.Empty;
        public string m_strCUSTOMCOLUMNMEDCINE5 = string.Empty;



        public string m_strCUSTOMCOLUMNWET1 = string.Empty;
        public string m_strCUSTOMCOLUMNWET2 = string.Empty;
        public string m_strCUSTOMCOLUMNWET3 = string.Empty;
        public string m_strCUSTOMCOLUMNWET4 = string.Empty;
        public string m_strCUSTOMCOLUMNWET5 = string.Empty;
        public string m_strCUSTOMCOLUMNWET6 = string.Empty;


        public string m_strBIGCOLUN = string.Empty;
        public string m_strCOLUMN1 = string.Empty;
        public string m_strCOLUMN2 = string.Empty;
        public string m_strCOLUMN3 = string.Empty;
        public string m_strCOLUMN4 = string.Empty;
        public string m_strCOLUMN5 = string.Empty;
        public string m_strCOLUMN6 = string.Empty;
        public string m_strCOLUMN7 = string.Empty;
        public string m_strCOLUMN8 = string.Empty;
    }
}
