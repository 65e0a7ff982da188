/*
 * Stores one plan record on clsTrackRecordContent as sixteen numbered content slots, CONTENT1 to
 * CONTENT16, each with a _XML, _RIGHT and _VCHR string. It also has five DATE slots that have only
 * a _RIGHT string. The _XML and _RIGHT fields have no initializer and start null, while every
 * _VCHR field starts as an empty string, so a fresh object mixes null and empty values. Each
 * marker comment ends with its field's name after '@', so renaming a field leaves the marker
 * naming the old field until the marker is edited too. clsPrintInfo_clsGYOperationPlan carries a
 * single instance of this class.
 */
using System;

namespace jalmeDor.Emr.ValueObject
{
    /// <summary>
    /// 妇科手术计划
    /// </summary>
    /// 
    [Serializable]
    public class clsGYOperationPlan_VO : clsTrackRecordContent
    {
        //<!!!--诊断XML  !!!--@m_strCONTENT1_XML-->
        public string m_strCONTENT1_XML;
        //<!!!--诊断RIGHT !!!--@m_strCONTENT1_RIGHT-->
        public string m_strCONTENT1_RIGHT;

        //<!!!--仅手术时施行的医疗行为XML  !!!--@m_strCONTENT2_XML-->
        public string m_strCONTENT2_XML;
        //<!!!--仅手术时施行的医疗行为RIGHT !!!--@m_strCONTENT2_RIGHT-->
        public string m_strCONTENT2_RIGHT;

        //<!!!--术式XML  !!!--@m_strCONTENT3_XML-->
        public string m_strCONTENT3_XML;
        //<!!!--术式RIGHT !!!--@m_strCONTENT3_RIGHT-->
        public string m_strCONTENT3_RIGHT;

        //<!!!--预计手术日期XML  !!!--@m_strCONTENT4_XML-->
        public string m_strCONTENT4_XML;
        //<!!!--预计手术日期RIGHT !!!--@m_strCONTENT4_RIGHT-->
        public string m_strCONTENT4_RIGHT;

        //<!!!--术前医嘱XML  !!!--@m_strCONTENT5_XML-->
        public string m_strCONTENT5_XML;
        //<!!!--术前医嘱RIGHT !!!--@m_strCONTENT5_RIGHT-->
        public string m_strCONTENT5_RIGHT;
        //<!!!--!!!--@m_strCONTENT5_VCHR-->
        public string m_strCONTENT5_VCHR = string.Empty;
        /// <summary>
        /// The _VCHR strings for slots 1 to 4 are declared here, after slot 5, rather than beside
        /// their own _XML and _RIGHT pairs. Unlike the other slots, they carry no marker comment.
        /// Look here when changing slots 1 to 4. Like every _VCHR field, they start as an empty
        /// string rather than null.
        /// </summary>
        public string m_strCONTENT1_VCHR = string.Empty;
        /// <summary>
        /// This is the slot 2 _VCHR value. It starts as an empty string, while m_strCONTENT2_XML
        /// and m_strCONTENT2_RIGHT start null.
        /// </summary>
        public string m_strCONTENT2_VCHR = string.Empty;
        /// <summary>
        /// This is the slot 3 _VCHR value. It starts empty, while its _XML and _RIGHT partners
        /// start null.
        /// </summary>
        public string m_strCONTENT3_VCHR = string.Empty;
        /// <summary>
        /// This is the slot 4 _VCHR value. It starts empty, while its _XML and _RIGHT partners
        /// start null.
        /// </summary>
        public string m_strCONTENT4_VCHR = string.Empty;

        //<!!!--术中医嘱XML  !!!--@m_strCONTENT6_XML-->
        public string m_strCONTENT6_XML;
        //<!!!--术中医嘱RIGHT !!!--@m_strCONTENT6_RIGHT-->
        public string m_strCONTENT6_RIGHT;
        //<!!!--!!!--@m_strCONTENT6_VCHR-->
        public string m_strCONTENT6_VCHR = string.Empty;

        //<!!!--输血医嘱XML  !!!--@m_strCONTENT7_XML-->
        public string m_strCONTENT7_XML;
        //<!!!--输血医嘱RIGHT !!!--@m_strCONTENT7_RIGHT-->
        public string m_strCONTENT7_RIGHT;
        //<!!!--!!!--@m_strCONTENT7_VCHR-->
        public string m_strCONTENT7_VCHR = string.Empty;

        //<!!!--术中、后输血原因XML  !!!--@m_strCONTENT8_XML-->
        public string m_strCONTENT8_XML;
        //<!!!--术中、后输血原因RIGHT !!!--@m_strCONTENT8_RIGHT-->
        public string m_strCONTENT8_RIGHT;
        //<!!!--!!!--@m_strCONTENT8_VCHR-->
        public string m_strCONTENT8_VCHR = string.Empty;

        //<!!!--术后医嘱XML  !!!--@m_strCONTENT9_XML-->
        public string m_strCONTENT9_XML;
        //<!!!--术后医嘱RIGHT !!!--@m_strCONTENT9_RIGHT-->
        public string m_strCONTENT9_RIGHT;
        //<!!!--!!!--@m_strCONTENT9_VCHR-->
        public string m_strCONTENT9_VCHR = string.Empty;

        //<!!!--术后护理XML  !!!--@m_strCONTENT10_XML-->
        public string m_strCONTENT10_XML;
        //<!!!--术后护理RIGHT !!!--@m_strCONTENT10_RIGHT-->
        public string m_strCONTENT10_RIGHT;
        //<!!!--!!!--@m_strCONTENT10_VCHR-->
        public string m_strCONTENT10_VCHR = string.Empty;

        //<!!!--手术医师签字XML  !!!--@m_strCONTENT11_XML-->
        public string m_strCONTENT11_XML;
        //<!!!--手术医师签字RIGHT !!!--@m_strCONTENT11_RIGHT-->
        public string m_strCONTENT11_RIGHT;
        //<!!!--!!!--@m_strCONTENT11_VCHR-->
        public string m_strCONTENT11_VCHR = string.Empty;

        //<!!!--医师日期XML  !!!--@m_strCONTENT12_XML-->
        public string m_strCONTENT12_XML;
        //<!!!--医师日期RIGHT !!!--@m_strCONTENT12_RIGHT-->
        public string m_strCONTENT12_RIGHT;
        //<!!!--!!!--@m_strCONTENT12_VCHR-->
        public string m_strCONTENT12_VCHR = string.Empty;

        //<!!!--主管医师签字XML  !!!--@m_strCONTENT13_XML-->
        public string m_strCONTENT13_XML;
        //<!!!--主管医师签字RIGHT !!!--@m_strCONTENT13_RIGHT-->
        public string m_strCONTENT13_RIGHT;
        //<!!!--!!!--@m_strCONTENT13_VCHR-->
        public string m_strCONTENT13_VCHR = string.Empty;

        //<!!!--手术日期XML  !!!--@m_strCONTENT14_XML-->
        public string m_strCONTENT14_XML;
        //<!!!--手术日期RIGHT !!!--@m_strCONTENT14_RIGHT-->
        public string m_strCONTENT14_RIGHT;
        //<!!!--!!!--@m_strCONTENT14_VCHR-->
        public string m_strCONTENT14_VCHR = string.Empty;

        //<!!!--注意事项XML  !!!--@m_strCONTENT15_XML-->
        public string m_strCONTENT15_XML;
        //<!!!--注意事项RIGHT !!!--@m_strCONTENT15_RIGHT-->
        public string m_strCONTENT15_RIGHT;
        //<!!!--!!!--@m_strCONTENT15_VCHR-->
        public string m_strCONTENT15_VCHR = string.Empty;

        //<!!!--初步手术情况XML  !!!--@m_strCONTENT16_XML-->
        public string m_strCONTENT16_XML;
        //<!!!--初步手术情况RIGHT !!!--@m_strCONTENT16_RIGHT-->
        public string m_strCONTENT16_RIGHT;
        //<!!!--!!!--@m_strCONTENT16_VCHR-->
        public string m_strCONTENT16_VCHR = string.Empty;

        //<!!!--千克RIGHT  !!!--@m_strDATE1_RIGHT-->
        public string m_strDATE1_RIGHT;

        //<!!!-->=40EC50RIGHT  !!!--@m_strDATE2_RIGHT-->
        public string m_strDATE2_RIGHT;

        //<!!!--斤RIGHT  !!!--@m_strDATE3_RIGHT-->
        public string m_strDATE3_RIGHT;

        //<!!!-->=20EC PRBC40RIGHT  !!!--@m_strDATE4_RIGHT-->
        public string m_strDATE4_RIGHT;

        //<!!!-->=10EC FFP40RIGHT  !!!--@m_strDATE5_RIGHT-->
        public string m_strDATE5_RIGHT;
    }
}
