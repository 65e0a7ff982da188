/*
 * Holds one entry's signer, record date and a set of str_ values, each paired with an XML
 * companion, on a clsTrackRecordContent base. Strings start empty and the date starts at
 * DateTime.MinValue.
 */
namespace jalmeDor.Emr.ValueObject
{
    using System;

    [Serializable]
    public class clsBrothRecords_F2Rec : clsTrackRecordContent
    {
        public string m_strSignUserID = string.Empty;
        public string m_strSignUserName = string.Empty;
        public DateTime m_dtmRecordDate = DateTime.MinValue;
        public string str_FENMIWU = string.Empty;
        public string str_FENMIWUXML = string.Empty;
        public string str_GONGDIJIZHOU = string.Empty;
        public string str_GONGDIJIZHOUXML = string.Empty;
        public string str_GONGKOU = string.Empty;
        public string str_GONGKOUXML = string.Empty;
        public string str_GONGSUOJIANXUE = string.Empty;
        public string str_GONGSUOJIANXUEXML = string.Empty;
        /// <summary>
        /// GONGSUOTIME is kept as a string with its XML partner, not as a DateTime like
        /// m_dtmRecordDate.
        /// </summary>
        public string str_GONGSUOTIME = string.Empty;
        public string str_GONGSUOTIMEXML = string.Empty;
        public string str_JIANCHAFA = string.Empty;
        public string str_JIANCHAFAXML = string.Empty;
        /// <summary>
        /// JIANCHAZHENAME pairs with an ID field instead of an XML field, which breaks the pattern
        /// the other str_ fields follow.
        /// </summary>
        public string str_JIANCHAZHENAME = string.Empty;
        public string str_JIANCHAZHENAMEID = string.Empty;
        public string str_TAIMO = string.Empty;
        public string str_TAIMOXML = string.Empty;
        public string str_TAIXIN = string.Empty;
        public string str_TAIXINXML = string.Empty;
        public string str_XIANLU = string.Empty;
        public string str_XIANLUXML = string.Empty;
        public string str_XUEYA = string.Empty;
        public string str_XUEYAXML = string.Empty;
    }
}
