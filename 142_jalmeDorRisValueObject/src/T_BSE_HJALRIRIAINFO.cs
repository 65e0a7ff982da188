/*
 * Serializable record for one HJALRIRIAID_CHR entry: names and codes, contact details, image
 * strings, coordinates, country-to-town region codes and names, and service switches. It carries
 * data only and performs no checks. Every member is a string, a nullable decimal or a nullable
 * date, so any of them may be null. SHORTCODE_VCHR's summary says it is used as a prefix.
 * PARENT_HJALRIRIAID_CHR holds an ID of the same form as HJALRIRIAID_CHR, so one entry can be
 * grouped under another by ID.
 */
using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Ris.ValueObject
{
    /// <summary>
    /// LONGLATITUDE and LATITUDE are strings, so coordinates must be parsed before any arithmetic
    /// and may be null or not numeric. Switches such as AI_WECHAT_STATUS_INT (1 running, 0 paused
    /// per its summary), STATUS_INT, ISBRANCHCOURTS_INT and MOTHERORTARGET_INT are decimal? and so
    /// have three states. A test such as AI_WECHAT_STATUS_INT == 1 is false when the value is null,
    /// so an unset switch behaves as off under that test. CREATE_DAT and DELDATE_DAT are nullable
    /// dates that stay null when not set.
    /// </summary>
    [Serializable]
    public class T_BSE_HJALRIRIAINFO : clsJALMEDOR_BaseVO
    {

        /// <summary>医院名称。可以为空。</summary>
        public string HJALRIRIA_NAME_CHR { get; set; }
        /// <summary>地址。可以为空。</summary>
        public string ADDRESS_VCHR { get; set; }
        /// <summary>电话号码1。可以为空。</summary>
        public string PHONE_NUMBER_CHR { get; set; }
        /// <summary>电话号码。可以为空。</summary>
        public string PHONE_NUMBER2_CHR { get; set; }


        /// <summary>邮编。可以为空。</summary>
        public string ZIP_CHR { get; set; }
        /// <summary>备注。可以为空。</summary>
        public string MEMO_VCHR { get; set; }


        /// <summary>医院编码。可以为空。</summary>
        public string HJALRIRIA_NO_CHR { get; set; }

        /// <summary>医院名称简写。将用于PREFIX。可以为空。</summary>
        public string SHORTCODE_VCHR { get; set; }

        /// <summary>医院id。可以为空。</summary>
        public string HJALRIRIAID_CHR { get; set; }


        /// <summary>医院真实名称。可以为空。</summary>
        public string HJALRIRIA_REALNAME_CHR { get; set; }


        /// <summary>是否是分支机构。可以为空。</summary>
        public decimal? ISBRANCHCOURTS_INT { get; set; }


        /// <summary>机构编码。可以为空。</summary>
        public string AGENCYID { get; set; }

        /// <summary>经度。可以为空。</summary>
        public string LONGLATITUDE { get; set; }

        /// <summary>纬度。可以为空。</summary>
        public string LATITUDE { get; set; }

        /// <summary>医院logo图片。可以为空。</summary>
        public string LOGOIMAGE { get; set; }

        /// <summary>医院图片。可以为空。</summary>
        public string HJALRIRIAIMAGE { get; set; }

        /// <summary>集团id。可以为空。</summary>
        public string PARENT_HJALRIRIAID_CHR { get; set; }

        /// <summary>创建时间。可以为空。</summary>
        public DateTime? CREATE_DAT { get; set; }

        /// <summary>作废时间。可以为空。</summary>
        public DateTime? DELDATE_DAT { get; set; }

        /// <summary>状态。可以为空。</summary>
        public decimal? STATUS_INT { get; set; }

        /// <summary>妈妈和宝宝的切换功能。可以为空。</summary>
        public Decimal? MOTHERORTARGET_INT { get; set; }

        /// <summary>微信预约厂家在HIS的该院区的服务开关，可以为空（1：启动状态，0：暂停状态）。</summary>
        public Decimal? AI_WECHAT_STATUS_INT { get; set; }

        /// <summary>检验页标题图片。可以为空。</summary>
        public string PEREPORTTITLEIMAGE { get; set; }

        /// <summary>检验报告底部二维码图片。可以为空。</summary>
        public string QRCODEIMAGE { get; set; }

        /// <summary>官方地址。可以为空。</summary>
        public string OFFICIALADDRESS_CHR { get; set; }

        /// <summary>国家编码。可以为空。</summary>
        public string COUNTRYID_VCHR { get; set; }

        /// <summary>国家地区名称。可以为空。</summary>
        public string COUNTRYNAME_VCHR { get; set; }

        /// <summary>省份编码。可以为空。</summary>
        public string PROVINCEID_VCHR { get; set; }

        /// <summary>省份名称。可以为空。</summary>
        public string PROVINCENAME_VCHR { get; set; }

        /// <summary>市编码。可以为空。</summary>
        public string CITYID_VCHR { get; set; }

        /// <summary>市名称。可以为空。</summary>
        public string CITYNAME_VCHR { get; set; }

        /// <summary>区县编码。可以为空。</summary>
        public string COUNTYID_VCHR { get; set; }

        /// <summary>区县名称。可以为空。</summary>
        public string COUNTYNAME_VCHR { get; set; }

        /// <summary>乡镇编码。可以为空。</summary>
        public string TOWNID_VCHR { get; set; }

        /// <summary> 乡镇名称。可以为空。</summary>
        public string TOWNNAME_VCHR { get; set; }
    }
}
