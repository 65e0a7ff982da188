/*
 * Serializable ICU intensive-care content that extends clsTrackRecordContent and consists of 32
 * string pairs, each a value and its XML companion. Unlike the nurse-record classes here, it has
 * no _RIGHT strings. Every field starts as string.Empty, so an unfilled item reads as empty rather
 * than null. The class holds data only, so nothing here checks that a value and its XML agree.
 */
namespace jalmeDor.Emr.ValueObject
{
    using System;

    [Serializable]
    public class clsICUIntensiveTendValue : clsTrackRecordContent
    {
        public string m_strBreathSoundLeft = string.Empty;
        public string m_strBreathSoundLeftXML = string.Empty;
        public string m_strBreathSoundRight = string.Empty;
        public string m_strBreathSoundRightXML = string.Empty;
        /// <summary>
        /// Short-named items put an underscore before XML (m_strBp_XML, m_strCVP_XML, m_strP_XML,
        /// m_strR_XML, m_strT_XML), while the rest append XML directly. Code that refers to these
        /// by name must use the exact spelling.
        /// </summary>
        public string m_strBp = string.Empty;
        public string m_strBp_XML = string.Empty;
        public string m_strBloodSugar = string.Empty;
        public string m_strBloodSugarXML = string.Empty;
        public string m_strCaseHistory = string.Empty;
        public string m_strCaseHistoryXML = string.Empty;
        public string m_strConsciousness = string.Empty;
        public string m_strConsciousnessXML = string.Empty;
        public string m_strCVP = string.Empty;
        public string m_strCVP_XML = string.Empty;
        /// <summary>
        /// Defecate and sputum items split into property and quantity pairs. Lead, pee and stomach
        /// items also have a direction pair, so each of those three is three separate values.
        /// </summary>
        public string m_strDefecateProperty = string.Empty;
        public string m_strDefecatePropertyXML = string.Empty;
        public string m_strDefecateQuantity = string.Empty;
        public string m_strDefecateQuantityXML = string.Empty;
        /// <summary>
        /// Drug name and dosage are single strings, so one instance holds one name and one dosage.
        /// </summary>
        public string m_strDrugDosage = string.Empty;
        public string m_strDrugDosageXML = string.Empty;
        public string m_strDrugName = string.Empty;
        public string m_strDrugNameXML = string.Empty;
        public string m_strInOral = string.Empty;
        public string m_strInOralXML = string.Empty;
        public string m_strLeadDirection = string.Empty;
        public string m_strLeadDirectionXML = string.Empty;
        public string m_strLeadProperty = string.Empty;
        public string m_strLeadPropertyXML = string.Empty;
        public string m_strLeadQuantity = string.Empty;
        public string m_strLeadQuantityXML = string.Empty;
        public string m_strMachineMode = string.Empty;
        public string m_strMachineModeXML = string.Empty;
        public string m_strPeeDirection = string.Empty;
        public string m_strPeeDirectionXML = string.Empty;
        public string m_strPeeProperty = string.Empty;
        public string m_strPeePropertyXML = string.Empty;
        public string m_strPeeQuantity = string.Empty;
        public string m_strPeeQuantityXML = string.Empty;
        public string m_strP = string.Empty;
        public string m_strP_XML = string.Empty;
        /// <summary>
        /// Left and right are kept as separate pairs for pupil size, reflex and breath sound.
        /// </summary>
        public string m_strPupilSizeLeft = string.Empty;
        public string m_strPupilSizeLeftXML = string.Empty;
        public string m_strPupilSizeRight = string.Empty;
        public string m_strPupilSizeRightXML = string.Empty;
        public string m_strR = string.Empty;
        public string m_strR_XML = string.Empty;
        public string m_strReflectLeft = string.Empty;
        public string m_strReflectLeftXML = string.Empty;
        public string m_strReflectRight = string.Empty;
        public string m_strReflectRightXML = string.Empty;
        public string m_strSkin = string.Empty;
        public string m_strSkinXML = string.Empty;
        public string m_strSputumProperty = string.Empty;
        public string m_strSputumPropertyXML = string.Empty;
        public string m_strSputumQuantity = string.Empty;
        public string m_strSputumQuantityXML = string.Empty;
        public string m_strStomachDirection = string.Empty;
        public string m_strStomachDirectionXML = string.Empty;
        public string m_strStomachProperty = string.Empty;
        public string m_strStomachPropertyXML = string.Empty;
        public string m_strStomachQuantity = string.Empty;
        public string m_strStomachQuantityXML = string.Empty;
        public string m_strT = string.Empty;
        public string m_strT_XML = string.Empty;
    }
}
