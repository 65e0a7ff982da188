using jalmeDor.Base.ValueObject;
using System;

namespace jalmeDor.CommunitySystemVO
{
    /// <summary>
    ///clsInhabitantRecords_VO:社区系统中的居民信息表
    /// </summary>
    [Serializable]
    public class clsInhabitantRecords_VO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// Public fields mirror table columns. The trailing comments give each column's type and
        /// length, and nothing here enforces those lengths.
        /// </summary>
        public long	m_lngSERIESID						= 0	        ;//SERIESID	int	
        public string m_strMEMBERFILECODEID				;//MEMBERFILECODEID	nvarchar(20)	
        public string m_strFAMILYRECORDID				;//FAMILYRECORDID	nvarchar(20)
        public string m_strDEFINERECORDNO				;//DEFINERECORDNO	nvarchar(20)
        public string m_strCARDID						;//CARDID	nvarchar(40)
        public string m_strMEMBERNAME					;//MEMBERNAME	nvarchar(20)
        public string m_strRELATIONHOUSEHOLDER			;//RELATIONHOUSEHOLDER	nvarchar(10)
        public string m_strFATHER						;//FATHER	nvarchar(20)
        public string m_strMOTHER						;//MOTHER	nvarchar(20)
        public string m_strINVESTIGATOR					;//INVESTIGATOR	nvarchar(20)
        /// <summary>
        /// DateTime.MinValue marks a date not yet set. SQL Server datetime starts in 1753, so this
        /// value cannot be stored there as it is.
        /// </summary>
        public System.DateTime m_datINVESTIGATORDATE    = System.DateTime.MinValue;//INVESTIGATORDATE	datetime	
        /// <summary>
        /// Age is a plain int with no link to m_datBIRTHDAY, and nothing here keeps the two in
        /// step.
        /// </summary>
        public int m_intAge								;
        public string m_strSex							;
        public int m_intPROVINCE						= 0	   ;//PROVINCE	int	
        public int m_intCITY							= 0	   ;//CITY	int	
        public int m_intCOUNTRY							= 0	   ;//COUNTRY	int	
        public int m_intSTREET							= 0	   ;//STREET	int	
        public int m_intCOMMITTEE						= 0	   ;//COMMITTEE	int	
        public string m_strPlace                        = string.Empty;//PLACE	nvarchar(255)
        public System.DateTime m_datBIRTHDAY		    = System.DateTime.MinValue;//BIRTHDAY	datetime	
        public string m_strREGISTEREDRESIDENCE		    ;//REGISTEREDRESIDENCE	nvarchar(10)	
        public string m_strNATION						;//NATION	nvarchar(10)	
        public string m_strCULTUREM						;//CULTUREM	nvarchar(10)	
        public string m_strOCCUPATION					;//OCCUPATION	nvarchar(10)	
        public string m_strPHONE						;//PHONE	nvarchar(20)	
        public string m_strMobilePhone					;//MOBILEPHONE	nvarchar(20)	
        public string m_strE_mail						;//E-MAIL	nvarchar(30)	
        public string m_strNative						;//NATIVE	nvarchar(50)	
        public string m_strBirthAddress					;//BIRTHADDRESS	nvarchar(50)	
        public string m_strWORKPLACE					;//WORKPLACE	nvarchar(50)	
        public string m_strBLOODTYPE					;//BLOODTYPE	nvarchar(5)	
        public int m_intSTATURE						    = 0;//STATURE	int	
        public int m_intAVOIRDUPOIS					    = 0;//AVOIRDUPOIS	int	
        public float m_intHEALTHSTATUS						;//HEALTHSTATUS	int	
        public string m_strTMARRIAGESTATUS				;//TMARRIAGESTATUS	nvarchar(10)	
        /// <summary>
        /// Move-out and death each pair an int flag, default 0, with a date, default MinValue.
        /// Setting one never sets the other.
        /// </summary>
        public int m_intMOVEOUT                         = 0;//MOVEOUT	int	
        public System.DateTime m_datMOVEOUTDAT          = System.DateTime.MinValue;//MOVEOUTDAT	datetime	
        public int m_intDEATH                           = 0;//DEATH	int	
        public System.DateTime m_datDEATHDATE           = System.DateTime.MinValue;//DEATHDATE	datetime	
        public System.DateTime m_datCREATEDATE          = System.DateTime.MinValue;//CREATEDATE	datetime	
        public string m_strPAYMENTE						;//PAYMENTE	nvarchar(20)	
        public string m_strSOCIALINSURANCEID			;//SOCIALINSURANCEID	nvarchar(30)	
        public int m_intStatus							;//STATUS	int	
    }
}
