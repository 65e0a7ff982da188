/*
 * Holds one row that joins a household code, a resident's identity and phones, one health entry
 * with its ICPC code and dates, and the doctor, remark and status. Each private field is reached
 * only through a matching public M_ property that stores and returns the value unchanged. There is
 * no validation, so callers set and read every value directly.
 */
using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.CommunitySystemVO
{
  [Serializable()]
    public  class clsFamilyMainHealthList_VO:clsJALMEDOR_BaseVO
    {
        #region Fields

        /// <summary>
        /// None of these fields has an initializer. Strings start as null, the long and int start
        /// at 0, and the DateTime fields start at DateTime.MinValue.
        /// </summary>
        private long m_lngSeqId_int;
        private string m_strFamilyCord_chr;
        private string m_strCommunityName_vchr;
        private string m_strInhabitantCode_chr;
        private string m_strInhabitantName;
        private string m_strFixPhone_vchr;
        private string m_strMobilePhone_vchr;
        private string m_strHomeAddress_vchr;
        /// <summary>
        /// This is the health entry's text, and the next field holds its ICPC code. The class never
        /// checks that the two match.
        /// </summary>
        private string m_strHEALTHNAME;
        private string m_strICPCCODE;
        /// <summary>
        /// There are two separate dates, one for the health event and one for when it was recorded.
        /// If either is never assigned it reads as DateTime.MinValue, so a blank date has to be
        /// tested against that value.
        /// </summary>
        private DateTime m_dtmHAPPENDATE;
        private DateTime m_dtmRECORDDATE;
        /// <summary>
        /// The doctor is stored as both an id and a name. Setting one does not update the other, so
        /// callers must fill both.
        /// </summary>
        private string m_strDOCTORID;
        private string m_strDOCTORNAME;
        private string m_strREMARK;
        /// <summary>
        /// This is a plain int status. No values are defined or checked here, and an unassigned
        /// status reads 0.
        /// </summary>
        private int m_intSTATUS;
    
        #endregion
        #region Properties
        /// <summary>
        /// Each property below is a pass-through with no side effects. Reading a string property
        /// that was never set returns null, not an empty string.
        /// </summary>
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
        public string M_strFamilyCord_chr
        {
            get
            {
                return m_strFamilyCord_chr;
            }
            set
            {
                m_strFamilyCord_chr = value;
            }
        }
       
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
        public string M_strFixPhone_vchr
        {
            get
            {
                return m_strFixPhone_vchr;
            }
            set
            {
                m_strFixPhone_vchr = value;
            }
        }
        public string M_strMobilePhone_vchr
        {
            get
            {
                return m_strMobilePhone_vchr;
            }
            set
            {
                m_strMobilePhone_vchr = value;
            }
        }
       
        public string M_strHomeAddress_vchr
        {
            get
            {
                return m_strHomeAddress_vchr;
            }
            set
            {
                m_strHomeAddress_vchr = value;
            }
        }
        public string M_strHEALTHNAME
        {
            get
            {
                return m_strHEALTHNAME;
            }
            set
            {
                m_strHEALTHNAME = value;
            }
        }
        /// <summary>
        /// The code is stored exactly as given, with no trimming or format check.
        /// </summary>
        public string M_strICPCCODE
        {
            get
            {
                return m_strICPCCODE;
            }
            set
            {
                m_strICPCCODE = value;
            }
        }
        public DateTime M_dtmHAPPENDATE
        {
            get
            {
                return m_dtmHAPPENDATE;
            }
            set
            {
                m_dtmHAPPENDATE = value;
            }
        }
        public DateTime M_dtmRECORDDATE
        {
            get
            {
                return m_dtmRECORDDATE;
            }
            set
            {
                m_dtmRECORDDATE = value;
            }
        }
        public string M_strDOCTORID
        {
            get
            {
                return m_strDOCTORID;
            }
            set
            {
                m_strDOCTORID = value;
            }
        }
        public string M_strDOCTORNAME
        {
            get
            {
                return m_strDOCTORNAME;
            }
            set
            {
                m_strDOCTORNAME = value;
            }
        }
        public string M_strREMARK
        {
            get
            {
                return m_strREMARK;
            }
            set
            {
                m_strREMARK = value;
            }
        }
        /// <summary>
        /// Any int is accepted, including negative values.
        /// </summary>
        public int M_intSTATUS
        {
            get
            {
                return m_intSTATUS;
            }
            set
            {
                m_intSTATUS = value;
            }
        }
      
        #endregion
    }
}
