/*
 * Serializable carrier for one report's patient details, findings, conclusions, doctors, time and
 * pictures, with every field public and no behaviour. Each string field starts as an empty string,
 * so unset text reads as "" rather than null. m_strCheckTime is a string, not a DateTime, so its
 * format is whatever the writer stored.
 */
using System;
using jalmeDor;
using jalmeDor.Base.ValueObject;
namespace jalmeDor.Ris.ValueObject
{
    /// <summary>
    /// m_objPictrueArr has no initializer and stays null until assigned. Because it is a
    /// non-generic ArrayList, its items come back as object and must be cast by the reader.
    /// </summary>
    [Serializable()]
    public class clsEleMicVO : clsJALMEDOR_BaseVO
    {
        /// <summary>图片</summary>
        public System.Collections.ArrayList m_objPictrueArr;

        /// <summary>姓名</summary>
        public string m_strPatientName = "";

        /// <summary>性别</summary>
        public string m_strSex = "";

        /// <summary>年龄</summary>
        public string m_strAge = "";

        /// <summary>科室名</summary>
        public string m_strDepName = "";

        /// <summary>床位号</summary>
        public string m_strBedNo = "";

        /// <summary>超声号</summary>
        public string m_strBultraSoundNo = "";

        /// <summary>住院号</summary>
        public string m_strBihNo = "";

        /// <summary>申请医师</summary>
        public string m_strApplyDoctor = "";

        /// <summary>检查部位</summary>
        public string m_strCheckPart = "";

        /// <summary>临床诊断</summary>
        public string m_strClinicalDiano = "";

        /// <summary>超声所见</summary>
        public string m_strBultraSoundSee = "";

        /// <summary>超声提示</summary>
        public string m_strBultraSoundTip = "";

        /// <summary>执行医师</summary>
        public string m_strCheckDoctor = "";

        /// <summary>执行时间</summary>
        public string m_strCheckTime = "";

        /// <summary>意见</summary>
        public string m_strAddvise = string.Empty;

        /// <summary>病理诊断</summary>
        public string m_strPathologyDia = string.Empty;

        /// <summary>ICD编码</summary>
        public string m_strPathologyICD = string.Empty;

        /// <summary>Hp测试</summary>
        public string m_strHPTest = string.Empty;

        /// <summary>检查设备编码</summary>
        public string m_strCheckMachine = string.Empty;

        /// <summary>取活组织检查部位</summary>
        public string m_strBiopsyPart = string.Empty;
    }
}
