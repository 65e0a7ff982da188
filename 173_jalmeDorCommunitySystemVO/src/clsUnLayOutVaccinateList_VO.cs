/*
 * Serializable row for one inhabitant entry with two long IDs, an inhabitant code, name, card ID,
 * sex, checkup date, status, a name, a date, another name and three ID strings. Most values sit in
 * private fields behind pass-through properties, but the IDs, code and the modify and delete
 * strings are public fields; nothing is validated or converted.
 */
using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.CommunitySystemVO
{
    [Serializable]
    public class clsUnLayOutVaccinateList_VO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// Public fields are invisible to code that only inspects properties, such as data binding,
        /// unlike the M_ members below.
        /// </summary>
        public long m_lngSEQID_INT;
        /// <summary>
        /// Independent of m_lngSEQID_INT; both default to 0.
        /// </summary>
        public long m_lngMAINSEQID_INT;
        public string m_strINHABITANTCODE_CHR;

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
        /// The two dates here, this and M_dtmDATE_DAT, have no enforced order; each reads
        /// DateTime.MinValue until set.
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
        /// Separate from M_strInhabitantName; the two name strings are never compared.
        /// </summary>
        private string m_strNAME_VCHR;
        public string M_strNAME_VCHR
        {
            get
            {
                return m_strNAME_VCHR;
            }
            set
            {
                m_strNAME_VCHR = value;
            }
        }

        private DateTime m_dtmDATE_DAT;
        public DateTime M_dtmDATE_DAT
        {
            get
            {
                return m_dtmDATE_DAT;
            }
            set
            {
                m_dtmDATE_DAT = value;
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
        /// Only the create ID is property-wrapped; the modify and delete IDs after it are bare
        /// public fields.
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

        /// <summary>
        /// Null until set; assigning them changes no other member.
        /// </summary>
        public string m_strMODIFYDOTROID_CHR;
        public string m_strDELETEDOTROID_CHR;
    }
}
