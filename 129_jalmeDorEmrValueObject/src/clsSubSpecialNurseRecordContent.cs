/*
 * Defines a sub-specialty nursing record entry as serializable fields on top of
 * clsTrackRecordContent. Eight int totals open the class at zero and share suffixes with the
 * intake and output string pairs below, including the extra OutOther and InB items. Observed items
 * are value, All and XML string trios, while intake and output items are only All and XML pairs.
 * Three custom columns use a value, a _Last string and an XML form, with separate name fields for
 * their labels at the end. Every string starts empty rather than null.
 */
using System;

namespace jalmeDor.Emr.ValueObject
{
    /// <summary>
    /// 亚专科护理记录
    /// </summary>
    [Serializable]
    public class clsSubSpecialNurseRecordContent:clsTrackRecordContent
    {
        #region 汇总信息
        /// <summary>
        /// 饮食总量
        /// </summary>
        public int m_intInD = 0;

        /// <summary>
        /// 输液总量
        /// </summary>
        public int m_intInI = 0;

        /// <summary>
        /// 尿量
        /// </summary>
        public int m_intOutU = 0;

        /// <summary>
        /// 大便
        /// </summary>
        public int m_intOutS = 0;

        /// <summary>
        /// 呕吐
        /// </summary>
        public int m_intOutV = 0;

        /// <summary>
        /// 引流
        /// </summary>
        public int m_intOutE = 0;

        /// <summary>
        /// 其它--出量
        /// </summary>
        public int m_intOutOther = 0;

        /// <summary>
        /// 输血
        /// </summary>
        public int m_intInB = 0;
        #endregion

        #region 数据库对应属性
        /// <summary>
        /// 体温
        /// </summary>
        public string m_strTemperature = string.Empty;
        /// <summary>
        /// The temperature trio sets the pattern of plain value, All variant and XML form that the
        /// observed items below repeat.
        /// </summary>
        public string m_strTemperatureAll = string.Empty;
        public string m_strTemperatureXML = string.Empty;

        /// <summary>
        /// 心律
        /// </summary>
        public string m_strHeartRhythm = string.Empty;
        /// <summary>
        /// Heart rhythm and heart rate are separate trios; the intensive-care record has neither
        /// and keeps only pulse.
        /// </summary>
        public string m_strHeartRhythmAll = string.Empty;
        public string m_strHeartRhythmXML = string.Empty;

        /// <summary>
        /// 心率
        /// </summary>
        public string m_strHeartFrequency = string.Empty;
        public string m_strHeartFrequencyAll = string.Empty;
        public string m_strHeartFrequencyXML = string.Empty;

        /// <summary>
        /// 指氧
        /// </summary>
        public string m_strBloodOxygenSaturation = string.Empty;
        /// <summary>
        /// Finger oxygen uses the same field names as the intensive-care record's saturation item,
        /// m_strBloodOxygenSaturation and its All and XML forms.
        /// </summary>
        public string m_strBloodOxygenSaturationAll = string.Empty;
        public string m_strBloodOxygenSaturationXML = string.Empty;

        /// <summary>
        /// 血糖
        /// </summary>
        public string m_strBedsideBloodSugar = string.Empty;
        /// <summary>
        /// Bedside glucose is a single trio, unlike the numbered glucose slots of the ward record
        /// classes.
        /// </summary>
        public string m_strBedsideBloodSugarAll = string.Empty;
        public string m_strBedsideBloodSugarXML = string.Empty;

        /// <summary>
        /// 呼吸
        /// </summary>
        public string m_strBreath = string.Empty;
        public string m_strBreathAll = string.Empty;
        public string m_strBreathXML = string.Empty;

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
        /// Systolic (S) and diastolic (A) pressure are separate trios, so one reading fills two
        /// sets of fields.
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
        /// Left and right pupils, and then the left and right light reflexes, each get their own
        /// trio.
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
        /// 饮食量
        /// </summary>
        public string m_strInDAll = string.Empty;
        /// <summary>
        /// Intake items have no plain value field, only All and XML; m_intInD in the summary region
        /// shares this suffix.
        /// </summary>
        public string m_strInDXML = string.Empty;

        /// <summary>
        /// 输液量
        /// </summary>
        public string m_strInIAll = string.Empty;
        public string m_strInIXML = string.Empty;

        /// <summary>
        /// 尿量
        /// </summary>
        public string m_strOutUAll = string.Empty;
        /// <summary>
        /// Urine, stool, vomit and drainage outputs use the same two-string layout and pair by
        /// suffix with m_intOutU, m_intOutS, m_intOutV and m_intOutE.
        /// </summary>
        public string m_strOutUXML = string.Empty;

        /// <summary>
        /// 大便
        /// </summary>
        public string m_strOutSAll = string.Empty;
        public string m_strOutSXML = string.Empty;

        /// <summary>
        /// 呕吐量
        /// </summary>
        public string m_strOutVAll = string.Empty;
        public string m_strOutVXML = string.Empty;

        /// <summary>
        /// 引流量
        /// </summary>
        public string m_strOutEAll = string.Empty;
        public string m_strOutEXML = string.Empty;

        /// <summary>
        /// 神志
        /// </summary>
        public string m_strMind = string.Empty;
        /// <summary>
        /// Mind and CVP go back to the full three-string layout.
        /// </summary>
        public string m_strMindAll = string.Empty;
        public string m_strMindXML = string.Empty;

        /// <summary>
        /// 中心静脉压
        /// </summary>
        public string m_strCVP = string.Empty;
        public string m_strCVPAll = string.Empty;
        public string m_strCVPXML = string.Empty;

        /// <summary>  
        /// 出量--其它
        /// </summary>
        public string m_strOutOtherAll = string.Empty;
        /// <summary>
        /// Other output and blood transfusion extend the six intake and output codes shared with
        /// the intensive-care record; their totals are m_intOutOther and m_intInB.
        /// </summary>
        public string m_strOutOtherXML = string.Empty;

        /// <summary>
        /// 输血量
        /// </summary>
        public string m_strInBAll = string.Empty;
        public string m_strInBXML = string.Empty;

        /// <summary>
        /// 自订项目1
        /// </summary>
        public string m_strCustomColumn1 = string.Empty;
        /// <summary>
        /// The custom columns use a _Last string in place of the All variant; their label texts
        /// live in m_strCustomColumnName1 to m_strCustomColumnName3 at the end of the class.
        /// </summary>
        public string m_strCustomColumn1_Last = string.Empty;
        public string m_strCustomColumn1XML = string.Empty;

        /// <summary>
        /// 自订项目2
        /// </summary>
        public string m_strCustomColumn2 = string.Empty;
        /// <summary>
        /// Second custom column, with the same value, _Last and XML layout.
        /// </summary>
        public string m_strCustomColumn2_Last = string.Empty;
        public string m_strCustomColumn2XML = string.Empty;

        /// <summary>
        /// 自订项目3
        /// </summary>
        public string m_strCustomColumn3 = string.Empty;
        /// <summary>
        /// Third and last custom column; its label is m_strCustomColumnName3.
        /// </summary>
        public string m_strCustomColumn3_Last = string.Empty;
        public string m_strCustomColumn3XML = string.Empty;

        /// <summary>
        /// 自订项目1
        /// </summary>
        public string m_strCustomColumnName1 = string.Empty;

        /// <summary>
        /// 自订项目2
        /// </summary>
        public string m_strCustomColumnName2 = string.Empty;

        /// <summary>
        /// 自订项目3
        /// </summary>
        public string m_strCustomColumnName3 = string.Empty;
        #endregion
    }
}
