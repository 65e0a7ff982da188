/*
 * Holds one person's demographic, contact, insurance and admission details as a serializable data
 * object. Nearly all members are string properties over private fields that start as empty strings
 * and are stored as given. The only logic lives in setters: the four name setters trim their
 * input, and the birth-date setter compares the new date with m_dtInpatient and forces both age
 * strings to 未知 when birth falls after it. Because of that comparison, m_dtInpatient, which the
 * constructor sets to the current time, has to be assigned before m_DtmBirth, and nothing
 * recomputes the ages afterwards.
 */
using System;

namespace jalmeDor.Base.ValueObject
{
    /// <summary>
    /// 病人信息类
    /// </summary>
    [Serializable]
    public class clsPeopleInfo
    {
        /// <summary>
        /// Plain flag with no logic attached in this class; it starts false and changes only when a
        /// caller assigns it.
        /// </summary>
        private bool m_blnSetAll;

        public bool m_BlnSetAll
        {
            get { return m_blnSetAll; }
            set { m_blnSetAll = value; }
        }

        /// <summary>
        /// 住院时间，用于计算年龄
        /// </summary>
        public DateTime m_dtInpatient;

        /// <summary>
        /// 挂号登记时关联的就诊签
        /// </summary>
        public string m_strRegisterID;

        /// <summary>
        /// Runs before any property setter can be used, so on a newly constructed object the
        /// birth-date check never compares against an unset m_dtInpatient.
        /// </summary>
        public clsPeopleInfo()
        {
            // Local current time, not an admission date; a caller with the real admission time has
            // to overwrite this field before setting m_DtmBirth, otherwise a past birth date is
            // checked against the moment of construction.
            m_dtInpatient = DateTime.Now;
        }
        
        /// <summary>
        /// Counter with no rules in this class: it starts at 0 and accepts any int, negatives
        /// included.
        /// </summary>
        private int m_intTimes;

        public int m_IntTimes
        {
            get { return m_intTimes; }
            set { m_intTimes = value; }
        }

        /// <summary>
        /// 执医证号
        /// </summary>
        private string m_strhic_no = "";

        /// <summary>
        /// 执医证号
        /// </summary>
        public string m_Strhic_no
        {
            get { return m_strhic_no; }
            // Stored as given with no trimming or format check, like most setters in this class;
            // only the four name setters trim.
            set { m_strhic_no = value; }
        }

        /// <summary>
        /// 工资号
        /// </summary>
        private string m_strbook_no = "";

        /// <summary>
        /// 工资号
        /// </summary>
        public string m_Strbook_no
        {
            get { return m_strbook_no; }
            set { m_strbook_no = value; }
        }

        /// <summary>
        /// 姓
        /// </summary>
        private string m_strFirstName = "";

        /// <summary>
        /// 姓
        /// </summary>
        public string m_StrFirstName
        {
            get { return m_strFirstName; }
            // Trim removes leading and trailing whitespace, so " X " is stored as "X"; a null
            // value throws NullReferenceException here instead of being stored, unlike the
            // untrimmed setters.
            set { m_strFirstName = value.Trim(); }
        }

        /// <summary>
        /// 名
        /// </summary>
        private string m_strLastName = "";

        /// <summary>
        /// 名
        /// </summary>
        public string m_StrLastName
        {
            get { return m_strLastName; }
            // Same trimming as the surname setter, with the same exception on null.
            set { m_strLastName = value.Trim(); }
        }

        /// <summary>
        /// 性别
        /// </summary>
        private string m_strSex = "";

        /// <summary>
        /// 性别
        /// </summary>
        public string m_StrSex
        {
            get { return m_strSex; }
            // Kept exactly as passed, so a padded value stays padded, unlike the name fields.
            set { m_strSex = value; }
        }

        /// <summary>
        /// Birth place, residence place and the home place field further down are three unrelated
        /// fields; nothing copies one into another.
        /// </summary>
        private string m_strBirthPlace = "";
        /// <summary>
        /// 出生地
        /// </summary>
        public string m_StrBirthPlace
        {
            get { return m_strBirthPlace; }
            set { m_strBirthPlace = value; }
        }

        private string m_strResidencePlace = "";
        /// <summary>
        /// 户口地
        /// </summary>
        public string m_StrResidencePlace
        {
            get { return m_strResidencePlace; }
            set { m_strResidencePlace = value; }
        }

        private DateTime m_dtmBirth;
        /// <summary>
        /// 出生年月
        /// </summary>
        public DateTime m_DtmBirth
        {
            get { return m_dtmBirth; }
            set {
                // The new date is stored before the check, so even a date later than m_dtInpatient
                // is kept as is; only the age strings react to it.
                m_dtmBirth = value;
                //如果出生日期大于住院日期,年龄置为"未知"
                if (m_dtInpatient < m_dtmBirth)
                {
                    // The test is strict: a birth date equal to or earlier than m_dtInpatient
                    // leaves m_strAge and m_strAgeLong untouched, and they are never recomputed
                    // from the dates here. Example: with m_dtInpatient at noon, a birth at 12:01
                    // the same day sets both to 未知, while a birth at exactly noon does not.
                    m_strAge = "未知";
                    m_strAgeLong = "未知";
                }
            }
        }

        /// <summary>
        /// Numeric age kept apart from the string forms: the birth-date setter does not touch it,
        /// so it keeps whatever was last assigned, 0 by default.
        /// </summary>
        private int m_intAge;
        /// <summary>
        /// 年龄 (年)
        /// </summary>
        public int m_IntAge
        {
            get { return m_intAge; }
            set { m_intAge = value; }
        }

        private string m_strAge = "";
        /// <summary>
        /// 年龄 (年)
        /// </summary>
        public string m_StrAge
        {
            get { return m_strAge; }
            // Assigning here replaces any 未知 set by m_DtmBirth, so the order of the two calls
            // decides which value survives: if the birth date is set last and falls after
            // m_dtInpatient, 未知 remains; if the age string is set last, the assigned text remains.
            set { m_strAge = value; }
        }

        private string m_strAgeLong = "";
        /// <summary>
        /// 年龄 (岁月日)
        /// </summary>
        public string m_StrAgeLong
        {
            get { return m_strAgeLong; }
            // Follows the same order rule as m_StrAge; both are forced together by the birth-date
            // setter but are otherwise set independently.
            set { m_strAgeLong = value; }
        }

        /// <summary>
        /// The year, month and day strings start as String.Empty and are filled only by callers;
        /// they are not tied to m_strAge, m_strAgeLong or the birth date.
        /// </summary>
        private string m_strYearOfAge = String.Empty;
        /// <summary>
        /// 病人年龄周岁(年)
        /// </summary>
        public string m_StrYearOfAge
        {
            get { return m_strYearOfAge; }
            set { m_strYearOfAge = value; }
        }

        private string m_strMonthOfAge = String.Empty;
        /// <summary>
        /// 病人年龄周岁(月)
        /// </summary>
        public string m_StrMonthOfAge
        {
            get { return m_strMonthOfAge; }
            set { m_strMonthOfAge = value; }
        }

        private string m_strDayOfAge = String.Empty;
        /// <summary>
        /// 病人年龄周岁(日：仅在年月日全部为0时传)
        /// </summary>
        public string m_StrDayOfAge
        {
            // The rule in the comment above, that days are passed only when the other parts are
            // zero, is not checked here; any string is stored.
            get { return m_strDayOfAge; }
            set { m_strDayOfAge = value; }
        }

        private string m_strMarried = "";
        /// <summary>
        /// 婚姻状况
        /// </summary>
        public string m_StrMarried
        {
            get { return m_strMarried; }
            set { m_strMarried = value; }
        }

        private string m_strOccupation = "";
        /// <summary>
        /// 职业
        /// </summary>
        public string m_StrOccupation
        {
            get { return m_strOccupation; }
            set { m_strOccupation = value; }
        }

        /// <summary>
        /// 级别(自定义担保等级)
        /// </summary>
        private string m_strvip_code = "";

        /// <summary>
        /// 级别(自定义担保等级)
        /// </summary>
        public string m_Strvip_code
        {
            // Free text with no check against any list of levels.
            get { return m_strvip_code; }
            set { m_strvip_code = value; }
        }

        private string m_strHomeplace = "";
        /// <summary>
        /// 籍贯
        /// </summary>
        public string m_StrHomeplace
        {
            get { return m_strHomeplace; }
            set { m_strHomeplace = value; }
        }

        private string m_strIDCard = "";
        /// <summary>
        /// 身份证号
        /// </summary>
        public string m_StrIDCard
        {
            // Stored without format validation, and the birth date is not derived from it.
            get { return m_strIDCard; }
            set { m_strIDCard = value; }
        }

        private string m_strChargeCategory = "";
        /// <summary>
        /// 费用类别
        /// </summary>
        public string m_StrChargeCategory
        {
            // Charge category, payment percent, insurance and payment method are separate strings;
            // none of them is derived from another in this class.
            get { return m_strChargeCategory; }
            set { m_strChargeCategory = value; }
        }

        private string m_strPaymentPercent = "";
        /// <summary>
        /// 费用比例
        /// </summary>
        public string m_StrPaymentPercent
        {
            // Kept as text with no parsing to a number here, so values such as "80" or "0.8" both
            // pass unchanged.
            get { return m_strPaymentPercent; }
            set { m_strPaymentPercent = value; }
        }

        private string m_strNationality = "";
        /// <summary>
        /// 国籍
        /// </summary>
        public string m_StrNationality
        {
            // Nationality, nation and native place are three independent fields despite their
            // close meanings.
            get { return m_strNationality; }
            set { m_strNationality = value; }
        }

        private string m_strNation = "";
        /// <summary>
        /// 民族
        /// </summary>
        public string m_StrNation
        {
            get { return m_strNation; }
            set { m_strNation = value; }
        }

        private string m_strNativePlace = "";
        /// <summary>
        /// 国家/地区
        /// </summary>
        public string m_StrNativePlace
        {
            get { return m_strNativePlace; }
            set { m_strNativePlace = value; }
        }

        private string m_strOfficePhone = "";
        /// <summary>
        /// 工作电话
        /// </summary>
        public string m_StrOfficePhone
        {
            get { return m_strOfficePhone; }
            // The office, home and mobile phone fields are stored as typed, with no normalization
            // of digits or separators.
            set { m_strOfficePhone = value; }
        }

        private string m_strHomePhone = "";
        /// <summary>
        /// 住宅电话
        /// </summary>
        public string m_StrHomePhone
        {
            get { return m_strHomePhone; }
            set { m_strHomePhone = value; }
        }

        private string m_strMobile = "";
        /// <summary>
        /// 手机
        /// </summary>
        public string m_StrMobile
        {
            get { return m_strMobile; }
            set { m_strMobile = value; }
        }

        private string m_strOfficeAddress = "";
        /// <summary>
        /// 工作地址
        /// </summary>
        public string m_StrOfficeAddress
        {
            get { return m_strOfficeAddress; }
            set { m_strOfficeAddress = value; }
        }

        private string m_strHomeAddress = "";
        /// <summary>
        /// 户口地址
        /// </summary>
        public string m_StrHomeAddress
        {
            // This single address string is not assembled from, nor split into, the home district
            // and street fields below.
            get { return m_strHomeAddress; }
            set { m_strHomeAddress = value; }
        }

        private string m_strJob = "";
        /// <summary>
        /// 工种
        /// </summary>
        public string m_StrJob
        {
            get { return m_strJob; }
            set { m_strJob = value; }
        }

        private string m_strOfficePC = "";
        /// <summary>
        /// 工作地址邮编
        /// </summary>
        public string m_StrOfficePC
        {
            get { return m_strOfficePC; }
            // Postcodes are strings, so leading zeros survive; no length or digit check applies.
            set { m_strOfficePC = value; }
        }

        private string m_strHomePC = "";
        /// <summary>
        /// 户口地址邮编
        /// </summary>
        public string m_StrHomePC
        {
            get { return m_strHomePC; }
            set { m_strHomePC = value; }
        }

        private string m_strEMail = "";
        /// <summary>
        /// E-Mail
        /// </summary>
        public string m_StrEMail
        {
            get { return m_strEMail; }
            set { m_strEMail = value; }
        }

        private string m_strLinkManFirstName = "";
        /// <summary>
        /// 联系人姓名
        /// </summary>
        public string m_StrLinkManFirstName
        {
            get { return m_strLinkManFirstName; }
            // Trimmed like the patient's names, and it likewise throws on null.
            set { m_strLinkManFirstName = value.Trim(); }
        }

        /// <summary>
        /// 联系人姓名
        /// </summary>
        private string m_strLinkManLastName = "";

        /// <summary>
        /// 联系人姓名
        /// </summary>
        public string m_StrLinkManLastName
        {
            get { return m_strLinkManLastName; }
            set { m_strLinkManLastName = value.Trim(); }
        }

        private string m_strLinkManAddress = "";
        /// <summary>
        /// 联系人地址
        /// </summary>
        public string m_StrLinkManAddress
        {
            get { return m_strLinkManAddress; }
            // The contact's address string is independent of the contact district and street
            // fields further down.
            set { m_strLinkManAddress = value; }
        }

        private string m_strLinkManPhone = "";
        /// <summary>
        /// 联系人电话
        /// </summary>
        public string m_StrLinkManPhone
        {
            get { return m_strLinkManPhone; }
            set { m_strLinkManPhone = value; }
        }

        private string m_strLinkManPC = "";
        /// <summary>
        /// 联系人地址邮编
        /// </summary>
        public string m_StrLinkManPC
        {
            get { return m_strLinkManPC; }
            set { m_strLinkManPC = value; }
        }

        private string m_strPatientRelation = "";
        /// <summary>
        /// 病人关系
        /// </summary>
        public string m_StrPatientRelation
        {
            get { return m_strPatientRelation; }
            set { m_strPatientRelation = value; }
        }

        private DateTime m_dtmFirstDate;
        /// <summary>
        /// 第一次入院时间
        /// </summary>
        public DateTime m_DtmFirstDate
        {
            // Starts at DateTime.MinValue until assigned; unlike m_DtmBirth, its setter has no
            // side effects.
            get { return m_dtmFirstDate; }
            set { m_dtmFirstDate = value; }
        }

        private bool m_blnIsEmployee;
        /// <summary>
        /// 是否企业员工
        /// </summary>
        public bool m_BlnIsEmployee
        {
            // Starts false; no other field depends on it.
            get { return m_blnIsEmployee; }
            set { m_blnIsEmployee = value; }
        }


        /// <summary>
        /// 单位名称
        /// </summary>
        private string m_strOffice_name = "";

        /// <summary>
        /// 单位名称
        /// </summary>
        public string m_StrOffice_name
        {
            // The unit name and the district and street fields below are kept apart from
            // m_strOfficeAddress; none fills in another.
            get { return m_strOffice_name; }
            set { m_strOffice_name = value; }
        }

        /// <summary>
        /// 联系人单位地区
        /// </summary>
        private string m_strOffice_district = "";

        /// <summary>
        /// 联系人单位地区
        /// </summary>
        public string m_StrOffice_district
        {
            get { return m_strOffice_district; }
            set { m_strOffice_district = value; }
        }

        /// <summary>
        /// 联系人单位街道
        /// </summary>
        private string m_strOffice_street = "";

        /// <summary>
        /// 联系人单位街道
        /// </summary>
        public string m_StrOffice_street
        {
            get { return m_strOffice_street; }
            set { m_strOffice_street = value; }
        }

        /// <summary>
        /// 联系人家庭地区
        /// </summary>
        private string m_strLinkMan_district = "";

        /// <summary>
        /// 联系人家庭地区
        /// </summary>
        public string m_StrLinkMan_district
        {
            get { return m_strLinkMan_district; }
            set { m_strLinkMan_district = value; }
        }

        /// <summary>
        /// 联系人家庭街道
        /// </summary>
        private string m_strLinkMan_street = "";

        /// <summary>
        /// 联系人家庭街道
        /// </summary>
        public string m_StrLinkMan_street
        {
            get { return m_strLinkMan_street; }
            set { m_strLinkMan_street = value; }
        }

        /// <summary>
        /// 病人家庭地区
        /// </summary>
        private string m_strhome_district = "";

        /// <summary>
        /// 病人家庭地区
        /// </summary>
        public string m_Strhome_district
        {
            get { return m_strhome_district; }
            set { m_strhome_district = value; }
        }

        /// <summary>
        /// 病人家庭街道
        /// </summary>
        private string m_strhome_street = "";

        /// <summary>
        /// 病人家庭街道
        /// </summary>
        public string m_Strhome_street
        {
            get { return m_strhome_street; }
            set { m_strhome_street = value; }
        }

        /// <summary>
        /// 病人现在地区
        /// </summary>
        private string m_strtemp_district = "";

        /// <summary>
        /// 病人现在地区
        /// </summary>
        public string m_Strtemp_district
        {
            // The temp_ group (district, street, phone, postcode) is separate from the home_
            // group, and no field falls back to the other when it is empty.
            get { return m_strtemp_district; }
            set { m_strtemp_district = value; }
        }
        /// <summary>
        /// 病人现在街道
        /// </summary>
        private string m_strtemp_street = "";

        /// <summary>
        /// 病人现在街道
        /// </summary>
        public string m_Strtemp_street
        {
            get { return m_strtemp_street; }
            set { m_strtemp_street = value; }
        }

        /// <summary>
        /// 病人暂住电话
        /// </summary>
        private string m_strtemp_tel = "";

        /// <summary>
        /// 病人暂住电话
        /// </summary>
        public string m_Strtemp_tel
        {
            get { return m_strtemp_tel; }
            set { m_strtemp_tel = value; }
        }

        /// <summary>
        /// 病人暂住邮政编码
        /// </summary>
        private string m_strtemp_zipcode = "";

        /// <summary>
        /// 病人暂住邮政编码
        /// </summary>
        public string m_Strtemp_zipcode
        {
            get { return m_strtemp_zipcode; }
            set { m_strtemp_zipcode = value; }
        }

        /// <summary>
        /// 保险类别
        /// </summary>
        private string m_strinsurance = "";

        /// <summary>
        /// 保险类别
        /// </summary>
        public string m_Strinsurance
        {
            get { return m_strinsurance; }
            set { m_strinsurance = value; }
        }

        /// <summary>
        /// 入院诊断描述
        /// </summary>
        private string m_stradmiss_diag_str = "";

        /// <summary>
        /// 入院诊断描述
        /// </summary>
        public string m_Stradmiss_diag_str
        {
            get { return m_stradmiss_diag_str; }
            set { m_stradmiss_diag_str = value; }
        }

        /// <summary>
        /// 入院时状态
        /// </summary>
        private string m_stradmiss_status = "";
        /// <summary>
        /// 入院时状态
        /// </summary>
        public string m_Stradmiss_status
        {
            get { return m_stradmiss_status; }
            set { m_stradmiss_status = value; }
        }
        /// <summary>
        /// 门诊类型
        /// </summary>
        private string m_strvisit_type = "";
        /// <summary>
        /// 门诊类型
        /// </summary>
        public string m_Strvisit_type
        {
            get { return m_strvisit_type; }
            set { m_strvisit_type = value; }
        }
        /// <summary>
        /// 病人床头卡状态（正常/治愈病人/转归病人）
        /// </summary>
        private string m_strBedClipState = "";
        /// <summary>
        /// 病人床头卡状态（正常/治愈病人/转归病人）
        /// </summary>
        public string m_StrBedClipState
        {
            // Any string is accepted; the three states named in the comment are not enforced.
            get { return m_strBedClipState; }
            set { m_strBedClipState = value; }
        }
        /// <summary>
        /// 扩展住院号
        /// </summary>
        private string m_strExtendPatientID = string.Empty;
        /// <summary>
        /// 扩展住院号
        /// </summary>
        public string m_StrExtendPatientID
        {
            get { return m_strExtendPatientID; }
            // No link to the other patient IDs is kept here; it is an independent string.
            set { m_strExtendPatientID = value; }
        }
        /// <summary>
        /// 付款方式
        /// </summary>
        private string m_strPayTypeName = string.Empty;
        /// <summary>
        /// 付款方式
        /// </summary>
        public string m_StrPayTypeName
        {
            get { return m_strPayTypeName; }
            set { m_strPayTypeName = value; }
        }
        /// <summary>
        /// 来源(从别的医院转诊)
        /// </summary>
        private string m_strPatientSource = string.Empty;
        /// <summary>
        /// 来源
        /// </summary>
        public string m_StrPatientSource
        {
            // Free text, empty by default and never validated.
            get { return m_strPatientSource; }
            set { m_strPatientSource = value; }
        }
    }
}
