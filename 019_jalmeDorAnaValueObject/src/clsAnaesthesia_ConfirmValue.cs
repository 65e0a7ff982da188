/*
 * Holds a pre-operative consent record on clsTrackRecordContent. It covers diagnosis, operation,
 * anaesthesia mode, announcement choices and signer details, each as an _All string, an XML string
 * and a plain value. The announcement choices are also held as seventeen separate Boolean flags,
 * declared from 17 down to 1 and all false until set.
 */
using System;
using jalmeDor.Emr.ValueObject;

namespace jalmeDor.Ana.ValueObject
{
    /// <summary>
    /// 麻醉术前总访谈记录单值对象类
    /// </summary>
    [Serializable]
    public class clsAnaesthesia_ConfirmValue : clsTrackRecordContent
    {
        public string m_strDiagnose_All;
        public string m_strDiagnoseXML;
        public string m_strOperationName_All;
        public string m_strOperationNameXML;
        public string m_strAnaMode_All;
        public string m_strAnaModeXML;
        public string m_strAnnounceSelection_All;
        public string m_strAnnounceSelectionXML;
        public string m_strAnnounceOther_All;
        public string m_strAnnounceOtherXML;
        public string m_strPatientSign_All;
        public string m_strPatientSignXML;
        public string m_strPatientSibSign_All;
        public string m_strPatientSibSignXML;
        public string m_strPatient_Tel_All;
        public string m_strPatient_TelXML;
        public string m_strSignerRelation_All;
        public string m_strSignerRelationXML;
        public string m_strSignerID_All;
        public string m_strSignerIDXML;
        public string m_strDiagnose;
        public string m_strOperationName;
        public string m_strAnaMode;
        /// <summary>
        /// The flags and the m_strAnnounceSelection_All/XML pair are separate fields, so setting a
        /// flag does not change the stored strings.
        /// </summary>
        public Boolean m_bolAnnounceSelection17;
        public Boolean m_bolAnnounceSelection16;
        public Boolean m_bolAnnounceSelection15;
        public Boolean m_bolAnnounceSelection14;
        public Boolean m_bolAnnounceSelection13;
        public Boolean m_bolAnnounceSelection12;
        public Boolean m_bolAnnounceSelection11;
        public Boolean m_bolAnnounceSelection10;
        public Boolean m_bolAnnounceSelection9;
        public Boolean m_bolAnnounceSelection8;
        public Boolean m_bolAnnounceSelection7;
        public Boolean m_bolAnnounceSelection6;
        public Boolean m_bolAnnounceSelection5;
        public Boolean m_bolAnnounceSelection4;
        public Boolean m_bolAnnounceSelection3;
        public Boolean m_bolAnnounceSelection2;
        public Boolean m_bolAnnounceSelection1;
        public string m_strAnnounceOther;
        public string m_strPatientSign;
        public string m_strPatientSibSign;
        public string m_strPatient_Tel;
        public string m_strSignerRelation;
        public string m_strSignerID;
        /// <summary>
        /// 新增，此字段保存在Xml节点里
        /// </summary>
        public string m_strOthers;
        /// <summary>
        /// m_strOthers has only this XML partner and no _All field, unlike the other items.
        /// </summary>
        public string m_strOthers_XML;

        /// <summary>
        /// 特殊病例
        /// </summary>
        public String m_strSpecialCase = "";
        /// <summary>
        /// These special-case fields start as empty strings, whereas every other string here starts
        /// null. Only these three can therefore be trimmed or compared without a null check.
        /// </summary>
        public String m_strSpecialCase_All = "";
        public String m_strSpecialCase_Xml = "";
    }
}
