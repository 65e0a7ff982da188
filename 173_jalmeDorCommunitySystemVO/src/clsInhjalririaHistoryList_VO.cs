/*
 * Serializable record for an inhabitant holding IDs, community name, inhabitant name, card ID,
 * sex, checkup date, status, the INHJALRIRIADATE and OUTHJALRIRIADATE dates, a reason, a name, an
 * inpatient ID and three ID strings for create, modify and delete. Every private field sits behind
 * a public property that stores and returns the value unchanged, so the type enforces no rule
 * between members. Unset members keep language defaults: 0, null or DateTime.MinValue. Its layout
 * matches clsFamilyBedHistoryList_VO apart from the community name and its two dates, but the two
 * types share no code.
 */
using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.CommunitySystemVO
{
    [Serializable]
    public class clsInhjalririaHistoryList_VO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// Defaults to 0 until set; nothing here makes it unique.
        /// </summary>
        private long m_lngSeqId_int;
        public long M_lngSeqId_int
        {
            get
            {
                return m_lngSeqId_int;
            }
            set
            {
                m_lngSeqId_int = value;
            }
        }

        private string m_strCommunityName_vchr;
        public string M_strCommunityName_vchr
        {
            get
            {
                return m_strCommunityName_vchr;
            }
            set
            {
                m_strCommunityName_vchr = value;
            }
        }

        private string m_strInhabitantCode_chr;
        public string M_strInhabitantCode_chr
        {
            get
            {
                return m_strInhabitantCode_chr;
            }
            set
            {
                m_strInhabitantCode_chr = value;
            }
        }

        private string m_strInhabitantName;
        public string M_strInhabitantName
        {
            get
            {
                return m_strInhabitantName;
            }
            set
            {
                m_strInhabitantName = value;
            }
        }

        /// <summary>
        /// Card ID kept as a string, so no digit check is applied.
        /// </summary>
        private string m_strPATIENTCARDID_CHR;
        public string M_strPATIENTCARDID_CHR
        {
            get
            {
                return m_strPATIENTCARDID_CHR;
            }
            set
            {
                m_strPATIENTCARDID_CHR = value;
            }
        }

        private string m_strSEX_VCHR;
        public string M_strSEX_VCHR
        {
            get
            {
                return m_strSEX_VCHR;
            }
            set
            {
                m_strSEX_VCHR = value;
            }
        }

        /// <summary>
        /// Not nullable, so an unset checkup date reads as DateTime.MinValue, never null.
        /// </summary>
        private DateTime m_dtmCHECKUPDATE_DAT;
        public DateTime M_dtmCHECKUPDATE_DAT
        {
            get
            {
                return m_dtmCHECKUPDATE_DAT;
            }
            set
            {
                m_dtmCHECKUPDATE_DAT = value;
            }
        }
  
        /// <summary>
        /// No range or meaning is enforced; unset reads 0.
        /// </summary>
        private int m_intSTATUS_INT;
        public int M_intSTATUS_INT
        {
            get
            {
                return m_intSTATUS_INT;
            }
            set
            {
                m_intSTATUS_INT = value;
            }
        }

        /// <summary>
        /// Starts as DateTime.MinValue, and the setter accepts any value, including dates after
        /// M_dtmCHECKUPDATE_DAT.
        /// </summary>
        private DateTime m_dtmINHJALRIRIADATE_DAT;
        public DateTime M_dtmINHJALRIRIADATE_DAT
        {
            get
            {
                return m_dtmINHJALRIRIADATE_DAT;
            }
            set
            {
                m_dtmINHJALRIRIADATE_DAT = value;
            }
        }

        /// <summary>
        /// Nothing here relates this date to M_dtmINHJALRIRIADATE_DAT. Either may be MinValue on its
        /// own, and setters store values unchanged.
        /// </summary>
        private DateTime m_dtmOUTHJALRIRIADATE_DAT;
        public DateTime M_dtmOUTHJALRIRIADATE_DAT
        {
            get
            {
                return m_dtmOUTHJALRIRIADATE_DAT;
            }
            set
            {
                m_dtmOUTHJALRIRIADATE_DAT = value;
            }
        }

        /// <summary>
        /// Free text stored as given; may be null or empty.
        /// </summary>
        private string m_strREASON_VCHR;
        public string M_strREASON_VCHR
        {
            get
            {
                return m_strREASON_VCHR;
            }
            set
            {
                m_strREASON_VCHR = value;
            }
        }

        /// <summary>
        /// A name string separate from M_strCommunityName_vchr; the two are never compared here.
        /// </summary>
        private string m_strHJALRIRIANAME_VCHR;
        public string M_strHJALRIRIANAME_VCHR
        {
            get
            {
                return m_strHJALRIRIANAME_VCHR;
            }
            set
            {
                m_strHJALRIRIANAME_VCHR = value;
            }
        }

        /// <summary>
        /// Kept as text, so leading zeros or letters in the ID survive unchanged.
        /// </summary>
        private string m_strINPATIENTID_VCHR;
        public string M_strINPATIENTID_VCHR
        {
            get
            {
                return m_strINPATIENTID_VCHR;
            }
            set
            {
                m_strINPATIENTID_VCHR = value;
            }
        }

        /// <summary>
        /// These three ID strings are independent of each other and of M_intSTATUS_INT; none is
        /// filled automatically.
        /// </summary>
        private string m_strCREATEDOTROID_CHR;
        public string M_strCREATEDOTROID_CHR
        {
            get
            {
                return m_strCREATEDOTROID_CHR;
            }
            set
            {
                m_strCREATEDOTROID_CHR = value;
            }
        }

        private string m_strMODIFYDOTROID_CHR;
        public string M_strMODIFYDOTROID_CHR
        {
            get
            {
                return m_strMODIFYDOTROID_CHR;
            }
            set
            {
                m_strMODIFYDOTROID_CHR = value;
            }
        }

        /// <summary>
        /// Assigning it changes no other member, including M_intSTATUS_INT and the dates.
        /// </summary>
        private string m_strDELETEDOTROID_CHR;
        public string M_strDELETEDOTROID_CHR
        {
            get
            {
                return m_strDELETEDOTROID_CHR;
            }
            set
            {
                m_strDELETEDOTROID_CHR = value;
            }
        }
    }
}
