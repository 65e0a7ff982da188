/*
 * Holds one row of a head-surgery observation record: vital signs, ventilator settings, nursing
 * text and three custom columns, all kept as strings. Nearly every measured item is a pair made of
 * the value and a RIGHT twin, and nursing also has an XML field. The three CUSTOMCOLUMNNAME fields
 * repeat the field names of clsHeadSurgerycolum. Rows of this type travel in the array inside
 * clsHeadSurgeryDataInfo.
 */
using System;

namespace jalmeDor.Emr.ValueObject
{
    [Serializable]
    public class clsHeadSurgeryRecordContent : clsTrackRecordContent
    {
        /// <summary>
        /// The sequence is kept as text, so any ordering by this field has to parse it first;
        /// compared as strings, "10" comes before "9".
        /// </summary>
        public string m_strSEQUENCE = string.Empty;

        /// <summary>
        /// 体温（℃）
        /// </summary>
        public string m_strTEMPERATURE = string.Empty;

        /// <summary>
        /// Each measurement is a string rather than a number, so a value such as "36.5" or a blank
        /// is stored exactly as entered and must be parsed before any arithmetic.
        /// </summary>
        public string m_strTEMPERATURERIGHT = string.Empty;

        /// <summary>
        /// 心率(次/分)
        /// </summary>
        public string m_strHEARTRATE = string.Empty;

        public string m_strHEARTRATERIGHT = string.Empty;

        /// <summary>
        /// 呼吸(次/分)
        /// </summary>
        public string m_strBREATH = string.Empty;

        public string m_strBREATHRIGHT = string.Empty;

        /// <summary>
        /// 血压(mmHg)
        /// </summary>
        public string m_strBLOODPRESSURE = string.Empty;

        /// <summary>
        /// Blood pressure is a single string, so a reading such as "120/80" can stay in one field
        /// instead of being split into two numbers.
        /// </summary>
        public string m_strBLOODPRESSURERIGHT = string.Empty;

        /// <summary>
        /// RAP
        /// </summary>
        public string m_strRAP = string.Empty;

        public string m_strRAPRIGHT = string.Empty;

        /// <summary>
        /// SaO2
        /// </summary>
        public string m_strSAO = string.Empty;

        public string m_strSAORIGHT = string.Empty;

        /// <summary>
        /// 精神
        /// </summary>
        public string m_strMIND = string.Empty;

        public string m_strMINDRIGHT = string.Empty;

        /// <summary>
        /// 瞳孔
        /// </summary>
        public string m_strPUPIL = string.Empty;

        public string m_strPUPILRIGHT = string.Empty;

        /// <summary>
        /// 光反应
        /// </summary>
        public string m_strLIGHT = string.Empty;

        public string m_strLIGHTRIGHT = string.Empty;

        /// <summary>
        /// 痰
        /// </summary>
        public string m_strSPILE = string.Empty;

        public string m_strSPILERIGHT = string.Empty;

        /// <summary>
        /// 模式
        /// </summary>
        public string m_strMODETYPE = string.Empty;

        public string m_strMODETYPERIGHT = string.Empty;

        /// <summary>
        /// V'T(ml)
        /// </summary>
        public string m_strTV = string.Empty;

        public string m_strTVRIGHT = string.Empty;

        /// <summary>
        /// f(次/min）
        /// </summary>
        public string m_strF = string.Empty;

        public string m_strFRIGHT = string.Empty;

        /// <summary>
        ///FiO2(%)
        /// </summary>
        public string m_strFIO = string.Empty;

        public string m_strFIORIGHT = string.Empty;

        /// <summary>
        /// PEEP（cmH20）
        /// </summary>
        public string m_strPEEP = string.Empty;

        public string m_strPEEPRIGHT = string.Empty;

        /// <summary>
        /// Ti(s)
        /// </summary>
        public string m_strTI = string.Empty;

        public string m_strTIRIGHT = string.Empty;

        /// <summary>
        /// V'E(L)
        /// </summary>
        public string m_strVE = string.Empty;

        public string m_strVERIGHT = string.Empty;

        /// <summary>
        ///Vte(ml)
        /// </summary>
        public string m_strVTE = string.Empty;

        public string m_strVTERIGHT = string.Empty;

        /// <summary>
        /// PIP(cmH20)
        /// </summary>
        public string m_strPIP = string.Empty;

        public string m_strPIPRIGHT = string.Empty;

        /// <summary>
        /// 护理
        /// </summary>
        public string m_strTAKECARE = string.Empty;
        /// <summary>
        /// Nursing is the only item in this class that has an XML companion in addition to its
        /// RIGHT field.
        /// </summary>
        public string m_strTAKECAREXML = string.Empty;


        public string m_strTAKECARERIGHT = string.Empty;
        /// <summary>
        /// These three column titles have the same field names as clsHeadSurgerycolum, so renaming
        /// one set breaks the name match between the two classes.
        /// </summary>
        public string m_strCUSTOMCOLUMNNAME1 = string.Empty;
        public string m_strCUSTOMCOLUMNNAME2 = string.Empty;
        public string m_strCUSTOMCOLUMNNAME3 = string.Empty;

        /// <summary>
        /// 自定义1
        /// </summary>
        public string m_strCUSTOMCOLUMN1 = string.Empty;

        /// <summary>
        /// Custom values 1 to 3 follow the same value-plus-RIGHT pattern as the fixed measurements
        /// above.
        /// </summary>
        public string m_strCUSTOMCOLUMN1RIGHT = string.Empty;

        /// <summary>
        /// 自定义2
        /// </summary>
        public string m_strCUSTOMCOLUMN2 = string.Empty;

        public string m_strCUSTOMCOLUMN2RIGHT = string.Empty;

        /// <summary>
        /// 自定义3
        /// </summary>
        public string m_strCUSTOMCOLUMN3 = string.Empty;

        public string m_strCUSTOMCOLUMN3RIGHT = string.Empty;


    }
}
