/*
 * Holds one household list row: codes, community, resident identity and contacts, address and
 * postal code, and member counts. It also holds living conditions, creating doctor and
 * organisation, move-out state, entry person, e-mail and a regional code. Many of the conditions
 * are stored twice, once as an int and once as a string under the same stem. Every private field
 * is exposed by an M_ property that stores and returns the value unchanged, with no checks or
 * derived values.
 */
using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.CommunitySystemVO
{
    /// <summary>
    /// The Serializable attribute allows instances to be copied as a whole object graph. Every
    /// field here is a primitive, a string or a DateTime.
    /// </summary>
    [Serializable()]
    public class clsFamilyRecordsList_VO:clsJALMEDOR_BaseVO
    {
        #region Fields

        /// <summary>
        /// No field has an initializer. Unset strings read as null, numbers as 0, and dates as
        /// DateTime.MinValue.
        /// </summary>
        private long m_lngSeqId_int;
        private string m_strFamilyCord_chr;
        /// <summary>
        /// The community is held as both a code and a name in two independent fields, and nothing
        /// keeps them consistent.
        /// </summary>
        private string m_strcommunityCode_chr;
        private string m_strCommunityName_vchr;
        /// <summary>
        /// This is the resident's code and the next field is the name. The class does not link
        /// them, so either can be set alone.
        /// </summary>
        private string m_strInhabitantCode_chr;
        private string m_strInhabitantName;
        /// <summary>
        /// A fixed and a mobile phone are kept apart. Both are free strings, and either may stay
        /// null.
        /// </summary>
        private string m_strFixPhone_vchr;
        private string m_strMobilePhone_vchr;
        /// <summary>
        /// The postal code is stored as given, without any length or digit check.
        /// </summary>
        private string m_strPostalCode_chr;
        private string m_strHomeAddress_vchr;
        /// <summary>
        /// This count has a second, separate count further down in the file. Neither is derived
        /// from the other.
        /// </summary>
        private int m_intMemberCount_int;
        /// <summary>
        /// This string has no int partner, unlike the type, house, drinking, earning, elding and
        /// distance stems.
        /// </summary>
        private string m_strEntironment;
        /// <summary>
        /// For the int and string pairs that start here, writing the int never changes the string,
        /// and writing the string never changes the int. Code that fills one must fill both, or the
        /// row will show stale or null text.
        /// </summary>
        private int m_intFamilyType_int;
        private string m_strFamilyType;
        private int m_intFamilyHouse_int;
        private string m_strFamilyHouse;
        /// <summary>
        /// This is an int and string pair of the same kind, with independent values.
        /// </summary>
        private int m_intDrinking_int;
        private string m_strDrinking;
        /// <summary>
        /// The earning level is an int code with its own text in the next field. The class does not
        /// hold any mapping between them.
        /// </summary>
        private int m_intEarning_int;
        private string m_strEarning;
        /// <summary>
        /// This int is read and written through the property M_strElding_int, not through a name
        /// with an int prefix.
        /// </summary>
        private int m_intElding_int;
        private string m_strElding;
        /// <summary>
        /// This field is text only and has no paired int code.
        /// </summary>
        private string m_strWashroom;
        /// <summary>
        /// This is another int code with its text stored separately in the next field.
        /// </summary>
        private int m_intDistance_int;
        private string m_strDistance;
        /// <summary>
        /// The house area is a double, so it can hold fractional values. An unset area reads 0.
        /// </summary>
        private double m_dblHouseArea_int;
        /// <summary>
        /// The creating doctor is kept as an id and a name in two fields that are not linked.
        /// </summary>
        private string m_strCreateDoctorId_chr;
        private string m_strCreateDoctorName;
        /// <summary>
        /// An unset creation date reads DateTime.MinValue, not null.
        /// </summary>
        private DateTime m_datCreateDate_dat;
        /// <summary>
        /// The move-out state is an int, and the next field, though its name ends in _int, is a
        /// string holding separate text.
        /// </summary>
        private int m_intMoveout_int;
        private string m_strMoveout_int;
        /// <summary>
        /// The move-out date is independent of the move-out flag. A row can carry a date while the
        /// flag reads 0, or the other way round.
        /// </summary>
        private DateTime m_datMoveoutdate_dat;
        /// <summary>
        /// The status is a plain int with no defined set of values.
        /// </summary>
        private int m_intStatus_int;
        private string m_strCreateOrgan_vchr;
        /// <summary>
        /// This is a second member count, which the class neither compares with
        /// M_intMemberCount_int nor computes.
        /// </summary>
        private int m_intMemberCount2_int;
        /// <summary>
        /// The person who entered the row is stored as an id and a name, in two independent fields.
        /// </summary>
        private string m_strEntryPersonID_chr;
        private string m_strEntryPersonName_vchr;
        /// <summary>
        /// The e-mail is stored without format validation.
        /// </summary>
        private string m_strEMAIL_VCHR;
        private string m_strRegionalism_vchr;
        #endregion
        #region Properties
        /// <summary>
        /// Every property below is a direct get and set of its field, so binding or copying through
        /// properties sees exactly the stored values.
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
        public string M_strcommunityCode_chr
        {
            get
            {
                return m_strcommunityCode_chr;
            }
            set
            {
                m_strcommunityCode_chr = value;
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
        public string M_strPostalCode_chr
        {
            get
            {
                return m_strPostalCode_chr;
            }
            set
            {
                m_strPostalCode_chr = value;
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
        public int M_intMemberCount_int
        {
            get
            {
                return m_intMemberCount_int;
            }
            set
            {
                m_intMemberCount_int = value;
            }
        }
        public string M_strEntironment
        {
            get
            {
                return m_strEntironment;
            }
            set
            {
                m_strEntironment = value;
            }
        }
        public int M_intFamilyType_int
        {
            get
            {
                return m_intFamilyType_int;
            }
            set
            {
                m_intFamilyType_int = value;
            }
        }
        public string M_strFamilyType
        {
            get
            {
                return m_strFamilyType;
            }
            set
            {
                m_strFamilyType = value;
            }
        }
        public int M_intFamilyHouse_int
        {
            get
            {
                return m_intFamilyHouse_int;
            }
            set
            {
                m_intFamilyHouse_int = value;
            }
        }
        public string M_strFamilyHouse
        {
            get
            {
                return m_strFamilyHouse;
            }
            set
            {
                m_strFamilyHouse = value;
            }
        }
        public int M_intDrinking_int
        {
            get
            {
                return m_intDrinking_int;
            }
            set
            {
                m_intDrinking_int = value;
            }
        }
        public string M_strDrinking
        {
            get
            {
                return m_strDrinking;
            }
            set
            {
                m_strDrinking = value;
            }
        }
        public int M_intEarning_int
        {
            get
            {
                return m_intEarning_int;
            }
            set
            {
                m_intEarning_int = value;
            }
        }
        public string M_strEarning
        {
            get
            {
                return m_strEarning;
            }
            set
            {
                m_strEarning = value;
            }
        }
        /// <summary>
        /// This property is typed int and maps to m_intElding_int.
        /// </summary>
        public int M_strElding_int
        {
            get
            {
                return m_intElding_int;
            }
            set
            {
                m_intElding_int = value;
            }
        }
        public string M_strElding
        {
            get
            {
                return m_strElding;
            }
            set
            {
                m_strElding = value;
            }
        }
        public string M_strWashroom
        {
            get
            {
                return m_strWashroom;
            }
            set
            {
                m_strWashroom = value;
            }
        }
        public int M_intDistance_int
        {
            get
            {
                return m_intDistance_int;
            }
            set
            {
                m_intDistance_int = value;
            }
        }
        public string M_strDistance
        {
            get
            {
                return m_strDistance;
            }
            set
            {
                m_strDistance = value;
            }
        }
        /// <summary>
        /// The getter returns the double unchanged, with no rounding or unit conversion.
        /// </summary>
        public double M_dblHouseArea_int
        {
            get
            {
                return m_dblHouseArea_int;
            }
            set
            {
                m_dblHouseArea_int = value;
            }
        }
        public string M_strCreateDoctorId_chr
        {
            get
            {
                return m_strCreateDoctorId_chr;
            }
            set
            {
                m_strCreateDoctorId_chr = value;
            }
        }
        public string M_strCreateDoctorName
        {
            get
            {
                return m_strCreateDoctorName;
            }
            set
            {
                m_strCreateDoctorName = value;
            }
        }
        public DateTime M_datCreateDate_dat
        {
            get
            {
                return m_datCreateDate_dat;
            }
            set
            {
                m_datCreateDate_dat = value;
            }
        }
        public int M_intMoveout_int
        {
            get
            {
                return m_intMoveout_int;
            }
            set
            {
                m_intMoveout_int = value;
            }
        }
        /// <summary>
        /// This string property maps to m_strMoveout_int and is separate from M_intMoveout_int.
        /// </summary>
        public string M_strMoveout_int
        {
            get
            {
                return m_strMoveout_int;
            }
            set
            {
                m_strMoveout_int = value;
            }
        }
        public DateTime M_datMoveoutdate_dat
        {
            get
            {
                return m_datMoveoutdate_dat;
            }
            set
            {
                m_datMoveoutdate_dat = value;
            }
        }

        public int M_intStatus_int
        {
            get
            {
                return m_intStatus_int;
            }
            set
            {
                m_intStatus_int = value;
            }
        }
        public string M_strCreateOrgan_vchr
        {
            get
            {
                return m_strCreateOrgan_vchr;
            }
            set
            {
                m_strCreateOrgan_vchr = value;
            }
        }

        /// <summary>
        /// Reading this property returns only the second count field and never combines it with the
        /// first.
        /// </summary>
        public int M_intMemberCount2_int
        {
            get
            {
                return m_intMemberCount2_int;
            }
            set
            {
                m_intMemberCount2_int = value;
            }
        }
        public string M_strEntryPersonID_chr
        {
            get
            {
                return m_strEntryPersonID_chr;
            }
            set
            {
                m_strEntryPersonID_chr = value;
            }
        }
        public string M_strEntryPersonName_vchr
        {
            get
            {
                return m_strEntryPersonName_vchr;
            }
            set
            {
                m_strEntryPersonName_vchr = value;
            }
        }

        public string M_strEMAIL_VCHR
        {
            get
            {
                return m_strEMAIL_VCHR;
            }
            set
            {
                m_strEMAIL_VCHR = value;
            }
        }
        /// <summary>
        /// This is the last property. It passes through the regional code string unchanged.
        /// </summary>
        public string M_strRegionalism_vchr
        {
            get
            {
                return m_strRegionalism_vchr;
            }
            set
            {
                m_strRegionalism_vchr = value;
            }
        }
        #endregion
      
    }
}
