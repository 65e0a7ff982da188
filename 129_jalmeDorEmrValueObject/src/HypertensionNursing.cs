/*
 * Holds the serializable data of a hypertension intensive-care nursing record and a container that
 * passes arrays of such records. clsHypertensionNursing_VO adds fifteen numbered columns, six
 * custom slots and one special item to clsTrackRecordContent, all as public strings. It has no
 * behaviour, so the code that fills or reads it decides what each string holds.
 * clsHypertensionNursing_DataInfo wraps two arrays of that record type under clsTransDataInfo.
 */
namespace jalmeDor.Emr.ValueObject
{
    using System;

    /// <summary>
    /// With [Serializable], every field here is part of the serialized form, so adding, renaming or
    /// retyping a field changes the shape that stored or transmitted instances carry.
    /// </summary>
    [Serializable]
    public class clsHypertensionNursing_VO:clsTrackRecordContent
    {

        #region//护理等级及内容
        /// <summary xml:lang="zh-cn">
        /// 入院时间
        /// </summary>
        public string m_strCOLOMN1_VCHR;
        /// <summary>
        /// Every numbered column is a triple of _VCHR, _XML and _RIGHT strings that share one
        /// number. None of them has an initializer, so unlike the classes here that start at
        /// string.Empty, each one is null until assigned, and readers must allow for that.
        /// </summary>
        public string m_strCOLOMN1_XML;
        /// <summary>
        /// The _RIGHT string closes the column 1 triple; a new column needs all three members with
        /// the next number.
        /// </summary>
        public string m_strCOLOMN1_RIGHT;
        /// <summary xml:lang="zh-cn">
        /// 诊断
        /// </summary>
        public string m_strCOLOMN2_VCHR;
        public string m_strCOLOMN2_XML;
        public string m_strCOLOMN2_RIGHT;
        /// <summary xml:lang="zh-cn">
        ///病情观察
        /// </summary>
        public string m_strCOLOMN3_VCHR;
        public string m_strCOLOMN3_XML;
        public string m_strCOLOMN3_RIGHT;
        /// <summary xml:lang="zh-cn">
        /// 护理措施
        /// </summary>
        public string m_strCOLOMN4_VCHR;
        public string m_strCOLOMN4_XML;
        public string m_strCOLOMN4_RIGHT;
        /// <summary xml:lang="zh-cn">
        /// 急救物品
        /// </summary>
        public string m_strCOLOMN5_VCHR;
        public string m_strCOLOMN5_XML;
        public string m_strCOLOMN5_RIGHT;
        /// <summary xml:lang="zh-cn">
        ///处理结果
        /// </summary>
        public string m_strCOLOMN6_VCHR;
        public string m_strCOLOMN6_XML;
        public string m_strCOLOMN6_RIGHT;
        /// <summary xml:lang="zh-cn">
        /// 抢救记录
        /// </summary>
        public string m_strCOLOMN7_VCHR;
        public string m_strCOLOMN7_XML;
        public string m_strCOLOMN7_RIGHT;
        /// <summary xml:lang="zh-cn">
        /// 入院原因
        /// </summary>
        public string m_strCOLOMN8_VCHR;
        public string m_strCOLOMN8_XML;
        public string m_strCOLOMN8_RIGHT;
        /// <summary xml:lang="zh-cn">
        /// 病情
        /// </summary>
        public string m_strCOLOMN9_VCHR;
        public string m_strCOLOMN9_XML;
        public string m_strCOLOMN9_RIGHT;
        /// <summary xml:lang="zh-cn">
        /// 护理重点
        /// </summary>
        public string m_strCOLOMN10_VCHR;
        public string m_strCOLOMN10_XML;
        public string m_strCOLOMN10_RIGHT;
        /// <summary xml:lang="zh-cn">
        /// 皮肤
        /// </summary>
        public string m_strCOLOMN11_VCHR;
        public string m_strCOLOMN11_XML;
        public string m_strCOLOMN11_RIGHT;
        /// <summary xml:lang="zh-cn">
        /// 血压
        /// </summary>
        public string m_strCOLOMN12_VCHR;
        public string m_strCOLOMN12_XML;
        public string m_strCOLOMN12_RIGHT;
        /// <summary xml:lang="zh-cn">
        ///药物过敏史
        /// </summary>
        public string m_strCOLOMN13_VCHR;
        public string m_strCOLOMN13_XML;
        public string m_strCOLOMN13_RIGHT;
        /// <summary xml:lang="zh-cn">
        /// 入院时身体情况
        /// </summary>
        public string m_strCOLOMN14_VCHR;
        public string m_strCOLOMN14_XML;
        public string m_strCOLOMN14_RIGHT;
        /// <summary xml:lang="zh-cn">
        /// 心电监护
        /// </summary>
        public string m_strCOLOMN15_VCHR;
        public string m_strCOLOMN15_XML;
        /// <summary>
        /// Column 15 is the last numbered column; the custom slots below number again from 1.
        /// </summary>
        public string m_strCOLOMN15_RIGHT;

        #endregion

       

        #region//自定义

      
        /// <summary xml:lang="zh-cn">
        /// 自定义
        /// </summary>
        public string m_strCUSTOM1_VCHR;
        /// <summary>
        /// Custom slots carry a fourth string, _NAME, beside the _VCHR/_XML/_RIGHT triple; the
        /// fifteen numbered columns have no name field.
        /// </summary>
        public string m_strCUSTOM1_XML;
        public string m_strCUSTOM1_RIGHT;
        /// <summary>
        /// _NAME appears only on the six custom slots, each of which starts null like the rest.
        /// </summary>
        public string m_strCUSTOM1_NAME;
        /// <summary xml:lang="zh-cn">
        /// 自定义
        /// </summary>
        public string m_strCUSTOM2_VCHR;
        public string m_strCUSTOM2_XML;
        public string m_strCUSTOM2_RIGHT;
        public string m_strCUSTOM2_NAME;
        /// <summary xml:lang="zh-cn">
        /// 自定义
        /// </summary>
        public string m_strCUSTOM3_VCHR;
        public string m_strCUSTOM3_XML;
        public string m_strCUSTOM3_RIGHT;
        public string m_strCUSTOM3_NAME;
        /// <summary xml:lang="zh-cn">
        /// 自定义
        /// </summary>
        public string m_strCUSTOM4_VCHR;
        public string m_strCUSTOM4_XML;
        public string m_strCUSTOM4_RIGHT;
        public string m_strCUSTOM4_NAME;
        /// <summary xml:lang="zh-cn">
        /// 自定义
        /// </summary>
        public string m_strCUSTOM5_VCHR;
        public string m_strCUSTOM5_XML;
        public string m_strCUSTOM5_RIGHT;
        public string m_strCUSTOM5_NAME;
        /// <summary xml:lang="zh-cn">
        /// 自定义
        /// </summary>
        public string m_strCUSTOM6_VCHR;
        public string m_strCUSTOM6_XML;
        public string m_strCUSTOM6_RIGHT;
        public string m_strCUSTOM6_NAME;

        #endregion
        /// <summary xml:lang="zh-cn">
        /// 特殊项目
        /// </summary>
        public string m_strSPECIAL_VCHR;
        /// <summary>
        /// The special item uses the same three-string pattern as the numbered columns, but it has
        /// no number and no _NAME.
        /// </summary>
        public string m_strSPECIAL_XML;
        public string m_strSPECIAL_RIGHT;
    }

    /// <summary xml:lang="zh-cn">
    /// “重症护理记录单（高血压）”数据类。
    /// </summary>
    [Serializable]
    public class clsHypertensionNursing_DataInfo : clsTransDataInfo
    {
        /// <summary xml:lang="zh-cn">
        /// “重症护理记录单（高血压）”数据数组。
        /// </summary>
        public clsHypertensionNursing_VO[] m_objRecordArr;
        /// <summary>
        /// A second array of the same record type as m_objRecordArr; both start null, and nothing
        /// in this class ties their lengths or order together.
        /// </summary>
        public clsHypertensionNursing_VO[] m_objDetailArr;
    }
}
