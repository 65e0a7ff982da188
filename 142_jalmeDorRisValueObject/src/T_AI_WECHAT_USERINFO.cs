/*
 * Serializable record of a user's identity and contact details, keyed by USERID_CHR and optionally
 * linked to a patient through PATIENTID_CHR. Every field but USERID_CHR is documented as optional.
 * All fields are strings except BIRTHDAY_DAT, which is a nullable date.
 */
using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Ris.ValueObject
{
    /// <summary>
    /// Fields are plain auto-properties with no validation, so ID-card and phone values are stored
    /// exactly as given and any format check falls to the caller.
    /// </summary>
    [Serializable]
    public class T_AI_WECHAT_USERINFO : clsJALMEDOR_BaseVO
    {

        /// <summary>用户ID,非空</summary>
        public string USERID_CHR { get; set; }
        /// <summary>姓名,可以为空</summary>
        public string NAME_CHR { get; set; }


        /// <summary>病人ID,can null</summary>
        public string PATIENTID_CHR { get; set; }

        /// <summary>出生日期可以为空</summary>
        public DateTime? BIRTHDAY_DAT { get; set; }
        /// <summary>籍贯，可以为空</summary>
        public string NATIVEPLACE_VCHR { get; set; }
        /// <summary>民族，可以为空</summary>
        public string NATION_VCHR { get; set; }
        /// <summary>身份证号，可以为空</summary>
        public string IDENTITYCARD_VCHR { get; set; }
        /// <summary>手机，可以为空</summary>
        public string MOBILE_VCHR { get; set; }
        /// <summary>座机电话，可以为空</summary>
        public string TELEPHONE_VCHR { get; set; }
        /// <summary>已知其它联系方式1，可以为空</summary>
        public string CONTACTMOBILE1_VCHR { get; set; }
        /// <summary>已知其它联系方式2，可以为空</summary>
        public string CONTACTMOBILE2_VCHR { get; set; }
        /// <summary>现住地，可以为空</summary>
        public string ADDRESS_VCHR { get; set; }
        /// <summary>工作单位，可以为空</summary>
        public string WORKUNIT_VCHR { get; set; }
    }
}
