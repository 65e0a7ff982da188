/*
 * Serializable record of one patient's registration data: identity, names, contacts, addresses and
 * postcodes, insurance and payment type, emergency contact, allergy and visit details, status,
 * audit fields, and salesman and source-channel fields. It is a flat property bag with no
 * behaviour. PATIENTID_CHR identifies the record, and HJALRIRIAID_CHR ties it to an entry of that
 * kind. Names are stored both split (FIRSTNAME_VCHR, LASTNAME_VCHR) and whole (NAME_VCHR) as
 * independent fields, so nothing here keeps them consistent. Every date and numeric field,
 * STATUS_INT and DEACTIVATE_DAT included, is nullable, so readers must handle null.
 */
using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Ris.ValueObject
{
    /// <summary>
    /// REGISTERTYPEID is a string whose summary lists codes 1 to 5 for window, appointment,
    /// self-service kiosk, phone app and phone official account, so comparisons must use text such
    /// as "2", not numbers. Flags such as ISEMPLOYEE_INT, IFALLERGIC_INT, ISVIP_INT, ISUPDATE and
    /// INFER are decimal?, so a test like ISVIP_INT == 1 is false when the value is null. The
    /// counters OPTIMES_INT and BREAKANAPPOINTMENT_INT are also decimal?, so incrementing a null
    /// count leaves it null, because null + 1 is null in C#.
    /// </summary>
    [Serializable]
    public class T_BSE_PATIENT : clsJALMEDOR_BaseVO
    {
        /// <summary>病人id,非空</summary>
        public string PATIENTID_CHR { get; set; }
        /// <summary>病人住院号,非空</summary>
        public string INPATIENTID_CHR { get; set; }
        /// <summary>病人姓,为为空</summary>
        public string LASTNAME_VCHR { get; set; }
        /// <summary>证件卡/号，为为空</summary>
        public string IDCARD_CHR { get; set; }
        /// <summary>婚姻状况，为为空</summary>
        public string MARRIED_CHR { get; set; }
        /// <summary>出生地，为为空</summary>
        public string BIRTHPLACE_VCHR { get; set; }
        /// <summary>家庭住址，可以为空</summary>
        public string HOMEADDRESS_VCHR { get; set; }
        /// <summary>性别，为为空</summary>
        public string SEX_CHR { get; set; }
        /// <summary>国籍，可以为空</summary>
        public string NATIONALITY_VCHR { get; set; }
        /// <summary>病人名，为为空</summary>
        public string FIRSTNAME_VCHR { get; set; }
        /// <summary>出生日期，为为空</summary>
        public System.DateTime? BIRTH_DAT { get; set; }
        /// <summary>民族，可以为空</summary>
        public string RACE_VCHR { get; set; }
        /// <summary>籍贯，可以为空</summary>
        public string NATIVEPLACE_VCHR { get; set; }
        /// <summary>职业，可以为空</summary>
        public string OCCUPATION_VCHR { get; set; }
        /// <summary>全名，可以为空</summary>
        public string NAME_VCHR { get; set; }
        /// <summary>家庭电话，可以为空</summary>
        public string HOMEPHONE_VCHR { get; set; }
        /// <summary>办公电话，可以为空</summary>
        public string OFFICEPHONE_VCHR { get; set; }
        /// <summary>保险号，可以为空</summary>
        public string INSURANCEID_VCHR { get; set; }
        /// <summary>手机号码。可以为空。</summary>
        public string MOBILE_CHR { get; set; }
        /// <summary>办公地址。可以为空。</summary>
        public string OFFICEADDRESS_VCHR { get; set; }
        /// <summary>工作单位。可以为空。</summary>
        public string EMPLOYER_VCHR { get; set; }
        /// <summary>病人工作单位邮编。可以为空。</summary>
        public string OFFICEPC_VCHR { get; set; }
        /// <summary>病人家庭地址邮编。可以为空。</summary>
        public string HOMEPC_CHR { get; set; }
        /// <summary>病人的电子邮件。可以为空。</summary>
        public string EMAIL_VCHR { get; set; }
        /// <summary>紧急联系人名。可以为空。</summary>
        public string CONTACTPERSONFIRSTNAME_VCHR { get; set; }
        /// <summary>紧急联系人的姓。可以为空。</summary>
        public string CONTACTPERSONLASTNAME_VCHR { get; set; }
        /// <summary>紧急联系人的地址。可以为空。</summary>
        public string CONTACTPERSONADDRESS_VCHR { get; set; }
        /// <summary>紧急联系人的电话。可以为空。</summary>
        public string CONTACTPERSONPHONE_VCHR { get; set; }
        /// <summary>紧急联系人的邮编。可以为空。</summary>
        public string CONTACTPERSONPC_CHR { get; set; }
        /// <summary>病人的关系。可以为空。</summary>
        public string PATIENTRELATION_VCHR { get; set; }
        /// <summary>病人的初次到院日期。可以为空。</summary>
        public DateTime? FIRSTDATE_DAT { get; set; }
        /// <summary>是否是员工。可以为空。</summary>
        public decimal? ISEMPLOYEE_INT { get; set; }
        /// <summary>病人的状态，非空。</summary>
        public decimal? STATUS_INT { get; set; }


        /// <summary>状态作废时间，非空。</summary>
        public DateTime? DEACTIVATE_DAT { get; set; }


        /// <summary>操作员的id，可以为空。</summary>
        public string OPERATORID_CHR { get; set; }

        /// <summary>编辑时间。可以为空。</summary>
        public DateTime? MODIFY_DAT { get; set; }

        /// <summary>保险类型ID。可以为空。</summary>
        public string PAYTYPEID_CHR { get; set; }

        /// <summary>门诊次数。可以为空。</summary>
        public decimal? OPTIMES_INT { get; set; }

        /// <summary>健康卡号。可以为空。</summary>
        public string GOVCARD_CHR { get; set; }
        /// <summary>血型。可以为空。</summary>
        public string BLOODTYPE_CHR { get; set; }

        /// <summary>过敏史。可以为空。</summary>
        public decimal? IFALLERGIC_INT { get; set; }
        /// <summary>过敏详情。可以为空。</summary>
        public string ALLERGICDESC_VCHR { get; set; }
        /// <summary>诊治情况。可以为空。</summary>
        public string DIFFICULTY_VCHR { get; set; }

        /// <summary>扩展的id。可以为空。</summary>
        public string EXTENDID_VCHR { get; set; }


        /// <summary>病人住院标识。可以为空。</summary>
        public string INPATIENTTEMPID_VCHR { get; set; }

        /// <summary>病人地址地区。可以为空。</summary>
        public string DISTRICT_VCHR { get; set; }

        /// <summary>登记时间。可以为空。</summary>
        public DateTime? REGISTERTIME_DAT { get; set; }

        /// <summary>登记人。可以为空。</summary>
        public string REGISTERMAN_VCHR { get; set; }
        /// <summary>修改时间。可以为空。</summary>
        public DateTime? MODIFYTIME_DAT { get; set; }
        /// <summary>修改人。可以为空。</summary>
        public string MODIFYMAN_VCHR { get; set; }

        /// <summary>门诊建议进一步治疗。可以为空。</summary>
        public decimal? OPFURTHERDIAG_INT { get; set; }

        /// <summary>门诊建议进一步治疗医生。可以为空。</summary>
        public string OPFURTHERDIAGDOCT_CHR { get; set; }

        /// <summary>门诊建议进一步治疗时间。可以为空。</summary>
        public DateTime? OPFURTHERDIAGDATE_DAT { get; set; }


        /// <summary>病人来源。可以为空。</summary>
        public string PATIENTSOURCES_VCHR { get; set; }

        /// <summary>乡村地址。可以为空。</summary>
        public string VILLAGEADDRESS_VCHR { get; set; }

        /// <summary>医院id。可以为空。</summary>
        public string HJALRIRIAID_CHR { get; set; }


        /// <summary>进出所标记。可以为空。</summary>
        public string CARDTYPE_CHR { get; set; }



        /// <summary>是否VIP用户。可以为空。</summary>
        public Decimal? ISVIP_INT { get; set; }




        /// <summary>现住地址。可以为空。</summary>
        public string NOWADDRESS { get; set; }


        /// <summary>现住地邮编。可以为空。</summary>
        public string NOWTEL { get; set; }


        /// <summary>现住地地区代码。可以为空。</summary>
        public string NOWPC { get; set; }


        /// <summary>籍贯地址缩写。可以为空。</summary>
        public string BIRTHPLACESPLIT_VCHR { get; set; }


        /// <summary>医保统筹单位代码。可以为空。</summary>
        public string GOVORGCODE_CHR { get; set; }


        /// <summary>具体的门牌号。可以为空。</summary>
        public string STREETINFOID_CHR { get; set; }


        /// <summary>发证机关。可以为空。</summary>
        public string IDCARAUTHORORG_CHR { get; set; }


        /// <summary>电子病历门诊医保备案更新标志。可以为空。</summary>
        public Decimal? ISUPDATE { get; set; }

        /// <summary>工作单位代码。可以为空。</summary>
        public string UNITCODE_CHR { get; set; }

        /// <summary>工作单位名称。可以为空。</summary>
        public string UNITNAME_CHR { get; set; }

        /// <summary>门诊病人来源。可以为空。</summary>
        public string OPDPATIENTSOURCES_CHR { get; set; }
        /// <summary>病人注册时的登记方式（1：窗口，2：预约，3：自助机，4：手机app，5：手机公众号）</summary>
        public string REGISTERTYPEID { get; set; }
        /// <summary>爽约次数。可以为空。</summary>
        public Decimal? BREAKANAPPOINTMENT_INT { get; set; }


        /// <summary>1证件编号是否被其他病人使用且不是自费病人</summary>
        public Decimal? INFER { get; set; }

        /// <summary>业务员Id。可以为空。</summary>
        public string SALESMANID_VCHR { get; set; }

        /// <summary>业务员名称。可以为空。</summary>
        public string SALESMANNAME_VCHR { get; set; }

        /// <summary>客户渠道ID。可以为空。</summary>
        public string SOURCECHANNELID_VCHR { get; set; }

        /// <summary>客户渠道名称。可以为空。</summary>
        public string SOURCECHANNELNAME_VCHR { get; set; }
    }
}
