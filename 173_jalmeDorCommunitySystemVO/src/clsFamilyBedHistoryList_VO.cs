/*
 * Serializable record of one inhabitant entry holding IDs, name, card ID, sex, checkup date,
 * status, bed creation and deletion dates, a reason, a name, an inpatient ID, and three ID strings
 * tied to create, modify and delete. Every value lives in a private field behind a public property
 * that passes it through unchanged, with no checks, conversions or links between members. Unset
 * members keep language defaults: 0 for numbers, null for strings and DateTime.MinValue for dates.
 */
using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.CommunitySystemVO
{
    [Serializable]
    public class clsFamilyBedHistoryList_VO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// Properties are named like their fields apart from the capital M; since all are
        /// pass-through, either spelling reads the same value inside the class.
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
        /// DateTime here is not nullable, so an unset checkup date reads as DateTime.MinValue
        /// rather than null.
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
        /// No range is enforced; an unset status reads 0.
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
        /// Creation and deletion dates are independent: nothing requires deletion to follow
        /// creation, and both read MinValue until set.
        /// </summary>
        private DateTime m_dtmCREATEBEDDATE_DAT;
        public DateTime M_dtmCREATEBEDDATE_DAT
        {
            get
            {
                return m_dtmCREATEBEDDATE_DAT;
            }
            set
            {
                m_dtmCREATEBEDDATE_DAT = value;
            }
        }

        private DateTime m_dtmDELETEBEDDATE_DAT;
        public DateTime M_dtmDELETEBEDDATE_DAT
        {
            get
            {
                return m_dtmDELETEBEDDATE_DAT;
            }
            set
            {
                m_dtmDELETEBEDDATE_DAT = value;
            }
        }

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
        /// Stored as text, so leading zeros or letters in an inpatient ID survive unchanged.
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
        /// The three _CHR ID strings for create, modify and delete are independent and null until
        /// set; nothing here fills them from the other members.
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
        /// Assigning this sets no other member, so it can be present while M_intSTATUS_INT still
        /// holds any value.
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
