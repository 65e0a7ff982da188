/*
 * Describes one intensive-care monitoring entry as serializable fields extending
 * clsTrackRecordContent. Six int tallies at the top share suffixes (InD, InI, OutU, OutS, OutV,
 * OutE) with the intake and output string pairs further down, and all of them start at zero. Vital
 * signs and other observed items each come as three strings: a value, an All variant and an XML
 * variant. The intake and output items carry only the All and XML strings. Every string field
 * starts empty rather than null, and because runtime serialization stores fields by name, renaming
 * one changes the serialized form.
 */
using System;

namespace jalmeDor.Emr.ValueObject
{
    /// <summary>
    /// 监护系统（心电监护）
    /// </summary>
    [Serializable]
    public class clsIntensiveTendRecordContent_obdatix : clsTrackRecordContent
    {
        #region 汇总
        /// <summary>
        /// The tallies are plain ints starting at 0, so a missing total and a recorded zero look
        /// the same.
        /// </summary>
        public int m_intInD = 0;
        public int m_intInI = 0;
        public int m_intOutU = 0;
        public int m_intOutS = 0;
        public int m_intOutV = 0;
        public int m_intOutE = 0;
        /// <summary>
        /// Right-hand text for the record content, placed in the summary region though it belongs
        /// with m_strRecordContent.
        /// </summary>
        public string m_strRecordContent_Right = string.Empty;
        #endregion

        #region 数据库对应属性
        /// <summary>
        /// 专科护理记录 已经转化为杂交格式   不转化为XML格式
        /// </summary>
        public string m_strRecordContent = string.Empty;
        /// <summary>
        /// XML counterpart kept beside m_strRecordContent, which its note says is not held as XML.
        /// </summary>
        public string m_strRecordContentXml = string.Empty;

        /// <summary>
        /// 体温
        /// </summary>
        public string m_strTemperature = string.Empty;
        /// <summary>
        /// Sets the value, All and XML trio repeated for breath, mind, pulse, both blood pressures,
        /// pupils, light reflexes, oxygen saturation, CVP, oxygen therapy, pipeline care, sputum,
        /// the six custom slots and SaO2.
        /// </summary>
        public string m_strTemperatureAll = string.Empty;
        public string m_strTemperatureXML = string.Empty;



        /// <summary>
        /// 呼吸
        /// </summary>
        public string m_strBreath = string.Empty;
        public string m_strBreathAll = string.Empty;
        public string m_strBreathXML = string.Empty;



        /// <summary>
        /// 神志
        /// </summary>
        public string m_strMind = string.Empty;
        public string m_strMindAll = string.Empty;
        public string m_strMindXML = string.Empty;



        /// <summary>
        /// 脉搏
        /// </summary>
        public string m_strPulse = string.Empty;
        public string m_strPulseAll = string.Empty;
        public string m_strPulseXML = string.Empty;



        /// <summary>
        /// 血压（收缩压）
        /// </summary>
        public string m_strBloodPressureS = string.Empty;
        /// <summary>
        /// Systolic (S) and diastolic (A) are separate trios, so one blood pressure reading spans
        /// two sets of fields.
        /// </summary>
        public string m_strBloodPressureSAll = string.Empty;
        public string m_strBloodPressureSXML = string.Empty;



        /// <summary>
        /// 血压（舒张压）
        /// </summary>
        public string m_strBloodPressureA = string.Empty;
        public string m_strBloodPressureAAll = string.Empty;
        public string m_strBloodPressureAXML = string.Empty;



        /// <summary>
        /// 瞳孔（左）
        /// </summary>
        public string m_strPupilLeft = string.Empty;
        /// <summary>
        /// Left and right pupils, and later the left and right light reflexes, are independent
        /// trios rather than one combined field.
        /// </summary>
        public string m_strPupilLeftAll = string.Empty;
        public string m_strPupilLeftXML = string.Empty;



        /// <summary>
        /// 瞳孔（右）
        /// </summary>
        public string m_strPupilRight = string.Empty;
        public string m_strPupilRightAll = string.Empty;
        public string m_strPupilRightXML = string.Empty;



        /// <summary>
        /// 对光反射（左）
        /// </summary>
        public string m_strEchoLeft = string.Empty;
        public string m_strEchoLeftAll = string.Empty;
        public string m_strEchoLeftXML = string.Empty;



        /// <summary>
        /// 对光反射（右）
        /// </summary>
        public string m_strEchoRight = string.Empty;
        public string m_strEchoRightAll = string.Empty;
        public string m_strEchoRightXML = string.Empty;



        /// <summary>
        /// 血氧饱和度
        /// </summary>
        public string m_strBloodOxygenSaturation = string.Empty;
        /// <summary>
        /// Kept apart from the SaO2 trio near the end; each has its own fields.
        /// </summary>
        public string m_strBloodOxygenSaturationAll = string.Empty;
        public string m_strBloodOxygenSaturationXML = string.Empty;



        /// <summary>
        /// 饮入量
        /// </summary>
        public string m_strInDAll = string.Empty;
        /// <summary>
        /// Drinking intake has no plain value field, only All and XML; m_intInD in the summary
        /// region shares its suffix.
        /// </summary>
        public string m_strInDXML = string.Empty;



        /// <summary>
        /// 输液
        /// </summary>
        public string m_strInIAll = string.Empty;
        /// <summary>
        /// Infusion intake follows the same two-string layout and pairs by suffix with m_intInI.
        /// </summary>
        public string m_strInIXML = string.Empty;



        /// <summary>
        /// 尿液
        /// </summary>
        public string m_strOutUAll = string.Empty;
        /// <summary>
        /// Output items OutU, OutS, OutV and OutE all use this two-string layout, each matching an
        /// int tally above.
        /// </summary>
        public string m_strOutUXML = string.Empty;



        /// <summary>
        /// 大便
        /// </summary>
        public string m_strOutSAll = string.Empty;
        public string m_strOutSXML = string.Empty;



        /// <summary>
        /// 呕吐
        /// </summary>
        public string m_strOutVAll = string.Empty;
        public string m_strOutVXML = string.Empty;



        /// <summary>
        /// 引流
        /// </summary>
        public string m_strOutEAll = string.Empty;
        public string m_strOutEXML = string.Empty;



        /// <summary>
        /// 出入量展示
        /// </summary>
        public string m_strClass = string.Empty;



        /// <summary>
        /// 中心静脉压
        /// </summary>
        public string m_strCVP = string.Empty;
        /// <summary>
        /// Central venous pressure returns to the full three-string layout.
        /// </summary>
        public string m_strCVPAll = string.Empty;
        public string m_strCVPXML = string.Empty;



        /// <summary>
        /// 氧疗
        /// </summary>
        public string m_strOcygen = string.Empty;
        public string m_strOcygenAll = string.Empty;
        public string m_strOcygenXML = string.Empty;



        /// <summary>
        /// 管路维护（固定）
        /// </summary>
        public string m_strPipelineCareFixed = string.Empty;
        /// <summary>
        /// Pipeline care is split into three trios (fixed, unobstructed, colour), each recorded on
        /// its own.
        /// </summary>
        public string m_strPipelineCareFixedAll = string.Empty;
        public string m_strPipelineCareFixedXML = string.Empty;



        /// <summary>
        /// 管路维护（通畅）
        /// </summary>
        public string m_strPipelineCareUnobstructed = string.Empty;
        public string m_strPipelineCareUnobstructedAll = string.Empty;
        public string m_strPipelineCareUnobstructedXML = string.Empty;



        /// <summary>
        /// 管路维护（颜色）
        /// </summary>
        public string m_strPipelineCareColor = string.Empty;
        public string m_strPipelineCareColorAll = string.Empty;
        public string m_strPipelineCareColorXML = string.Empty;



        /// <summary>
        /// 痰液性状
        /// </summary>
        public string m_strSputumTraits = string.Empty;
        public string m_strSputumTraitsAll = string.Empty;
        public string m_strSputumTraitsXML = string.Empty;



        /// <summary>
        /// 自定义1
        /// </summary>
        public string m_str1 = string.Empty;
        /// <summary>
        /// Custom slots 1 to 6 hold values only; this class has no field for their labels, unlike
        /// clsSubSpecialNurseRecordContent, which has name fields.
        /// </summary>
        public string m_str1All = string.Empty;
        public string m_str1XML = string.Empty;



        /// <summary>
        /// 自定义2
        /// </summary>
        public string m_str2 = string.Empty;
        public string m_str2All = string.Empty;
        public string m_str2XML = string.Empty;



        /// <summary>
        /// 自定义3
        /// </summary>
        public string m_str3 = string.Empty;
        public string m_str3All = string.Empty;
        public string m_str3XML = string.Empty;



        /// <summary>
        /// 自定义4
        /// </summary>
        public string m_str4 = string.Empty;
        public string m_str4All = string.Empty;
        public string m_str4XML = string.Empty;



        /// <summary>
        /// 自定义5
        /// </summary>
        public string m_str5 = string.Empty;
        public string m_str5All = string.Empty;
        public string m_str5XML = string.Empty;



        /// <summary>
        /// 自定义6
        /// </summary>
        public string m_str6 = string.Empty;
        public string m_str6All = string.Empty;
        public string m_str6XML = string.Empty;



        /// <summary>
        /// SaO2
        /// </summary>
        public string m_strSaO2 = string.Empty;
        /// <summary>
        /// SaO2 is the last of the three-string items.
        /// </summary>
        public string m_strSaO2All = string.Empty;
        public string m_strSaO2XML = string.Empty;
        /// <summary>
        /// 内部生成的内容    以 §,     为间隔存储 
        /// </summary>
        public string m_strInnerItemXML = string.Empty;
        /// <summary>
        /// Outer counterpart to m_strInnerItemXML.
        /// </summary>
        public string m_strOuterItemXML = string.Empty;

        /// <summary>
        /// Intake and output sums are strings, unlike the int tallies in the summary region; both
        /// start empty.
        /// </summary>
        public string m_strSumIn = string.Empty;

        public string m_strSumOut = string.Empty;

        #endregion
    }
}
