/*
 * Holds one record as string fields: eighteen numbered fixed columns, three custom modules and one
 * special column. Each is stored as a value string, an XML string and a _RIGHT string, and each
 * custom module adds a fourth _NAME string. None of the fields has an initializer, so every string
 * here is null on a new instance. That differs from the sibling records in this library, which
 * start their strings as string.Empty.
 */
using System;
using System.Xml.Serialization;

namespace jalmeDor.Emr.ValueObject
{
    /// <summary>
    /// No constructor is declared, so the compiler-supplied one leaves every field null.
    /// </summary>
    [Serializable]
    public class clsBreastCancerArt_VO:clsTrackRecordContent
    {


        //一各栏位
        /// <summary>
        /// 癌前病变切除物或穿刺病理检查结果
        /// </summary>
        public System.String m_strCOLOMN1_VCHR;

        /// <summary>
        /// Every column follows this pattern of stem, stem_XML and stem_RIGHT. Callers reading any
        /// of the three must check for null first, since calling a string method on an unset field
        /// throws NullReferenceException.
        /// </summary>
        public System.String m_strCOLOMN1_XML;
        public System.String m_strCOLOMN1_RIGHT;


        /// <summary>
        /// 患病侧乳房初次肿块手术
        /// </summary>
        public System.String m_strCOLOMN2_VCHR;

        /// <summary>
        /// The column numbers in these field names run from 1 to 18 without gaps.
        /// </summary>
        public System.String m_strCOLOMN2_XML;
        public System.String m_strCOLOMN2_RIGHT;

        /// <summary>
        /// 腋窝初次探查手术及结果
        /// </summary>
        public System.String m_strCOLOMN3_VCHR;

        public System.String m_strCOLOMN3_XML;
        public System.String m_strCOLOMN3_RIGHT;

        /// <summary>
        /// 切除肿瘤数及体积
        /// </summary>
        public System.String m_strCOLOMN4_VCHR;

        public System.String m_strCOLOMN4_XML;
        public System.String m_strCOLOMN4_RIGHT;

        /// <summary>
        /// 切除肿瘤器官 
        /// </summary>
        public System.String m_strCOLOMN5_VCHR;

        public System.String m_strCOLOMN5_XML;
        public System.String m_strCOLOMN5_RIGHT;

        /// <summary>
        /// 腋窝手术方式及淋巴结数
        /// </summary>
        public System.String m_strCOLOMN6_VCHR;

        public System.String m_strCOLOMN6_XML;
        public System.String m_strCOLOMN6_RIGHT;

        /// <summary>
        /// 病理分期或临床一般预后因素
        /// </summary>
        public System.String m_strCOLOMN7_VCHR;

        public System.String m_strCOLOMN7_XML;
        public System.String m_strCOLOMN7_RIGHT;

        /// <summary>
        /// 穿刺病理取材部位
        /// </summary>
        public System.String m_strCOLOMN8_VCHR;

        public System.String m_strCOLOMN8_XML;
        public System.String m_strCOLOMN8_RIGHT;

        /// <summary>
        /// 原发病灶病理类型或组织分型
        /// </summary>
        public System.String m_strCOLOMN9_VCHR;

        public System.String m_strCOLOMN9_XML;
        public System.String m_strCOLOMN9_RIGHT;

        /// <summary>
        /// 组织学分级
        /// </summary>
        public System.String m_strCOLOMN10_VCHR;

        public System.String m_strCOLOMN10_XML;
        public System.String m_strCOLOMN10_RIGHT;

        /// <summary>
        /// ER、PR、HER-2
        /// </summary>
        public System.String m_strCOLOMN11_VCHR;

        public System.String m_strCOLOMN11_XML;
        public System.String m_strCOLOMN11_RIGHT;

        /// <summary>
        /// nation另注上皮内瘤变程度
        /// </summary>
        public System.String m_strCOLOMN12_VCHR;

        public System.String m_strCOLOMN12_XML;
        public System.String m_strCOLOMN12_RIGHT;

        /// <summary>
        ///末次月经日期
        /// </summary>
        public System.String m_strCOLOMN13_VCHR;

        /// <summary>
        /// The dates in columns 13 and 15 are held as text, not DateTime, so this class enforces no
        /// format or range on them.
        /// </summary>
        public System.String m_strCOLOMN13_XML;
        public System.String m_strCOLOMN13_RIGHT;

        /// <summary>
        ///月经周期规律
        /// </summary>
        public System.String m_strCOLOMN14_VCHR;

        public System.String m_strCOLOMN14_XML;
        public System.String m_strCOLOMN14_RIGHT;

        /// <summary>
        ///绝经日期
        /// </summary>
        public System.String m_strCOLOMN15_VCHR;

        public System.String m_strCOLOMN15_XML;
        public System.String m_strCOLOMN15_RIGHT;

        /// <summary>
        /// 月经量
        /// </summary>
        public System.String m_strCOLOMN16_VCHR;

        public System.String m_strCOLOMN16_XML;
        public System.String m_strCOLOMN16_RIGHT;

        /// <summary>
        /// 孕/产次
        /// </summary>
        public System.String m_strCOLOMN17_VCHR;

        public System.String m_strCOLOMN17_XML;
        public System.String m_strCOLOMN17_RIGHT;

        /// <summary>
        /// 糖尿病等/冠心病
        /// </summary>
        public System.String m_strCOLOMN18_VCHR;

        public System.String m_strCOLOMN18_XML;
        public System.String m_strCOLOMN18_RIGHT;

        //二个栏位
        /// <summary>
        /// 自定义模块1
        /// </summary>
        public System.String m_strCUSTOM1_VCHR;

        /// <summary>
        /// The custom modules keep the same triple plus a fourth string, _NAME, which the fixed
        /// columns do not have.
        /// </summary>
        public System.String m_strCUSTOM1_XML;
        public System.String m_strCUSTOM1_RIGHT;
        public System.String m_strCUSTOM1_NAME;

        /// <summary>
        /// 自定义模块2
        /// </summary>
        public System.String m_strCUSTOM2_VCHR;

        public System.String m_strCUSTOM2_XML;
        public System.String m_strCUSTOM2_RIGHT;
        public System.String m_strCUSTOM2_NAME;

        /// <summary>
        /// CUSTOM3 has no summary but the same four fields as CUSTOM1 and CUSTOM2.
        /// </summary>
        public System.String m_strCUSTOM3_VCHR;

        public System.String m_strCUSTOM3_XML;
        public System.String m_strCUSTOM3_RIGHT;
        public System.String m_strCUSTOM3_NAME;
    

        //特殊栏位
        /// <summary>
        /// 特殊栏位
        /// </summary>
        public System.String m_strSPECIAL_VCHR;

        /// <summary>
        /// The special column has no _NAME string, only the usual three.
        /// </summary>
        public System.String m_strSPECIAL_XML;
        public System.String m_strSPECIAL_RIGHT;


    }
}
