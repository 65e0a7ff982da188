/*
 * Holds one baby-assessment entry as public fields only, with no methods, so code reads and writes
 * the fields directly. The class extends clsTrackRecordContent and is marked [Serializable], so
 * every field, inherited or its own, travels with the object when it is serialized. Each assessed
 * item is kept in three strings that share a stem: one plain, one ending in Right and one ending
 * in XML.
 */
using System;

namespace jalmeDor.Emr.ValueObject
{
   
    [Serializable]
    public class clsAYQBabyAssessmentContent: clsTrackRecordContent
    {
        /// <summary>
        /// DateTime is a value type, so dates start at DateTime.MinValue rather than null. Code
        /// that must tell an unset date from a real one has to compare against that value.
        /// </summary>
        public DateTime m_dtmAssessmentDate = DateTime.MinValue;
        public string m_strFacecolorRight = string.Empty;
        public string m_strFacecolor = string.Empty;
        public string m_strFacecolorXML = string.Empty;
        public string m_strRespirationRight = string.Empty;
        public string m_strRespiration = string.Empty;
        public string m_strRespirationXML = string.Empty;
        public string m_strReactionRight = string.Empty;
        public string m_strReaction = string.Empty;
        public string m_strReactionXML = string.Empty;
        public string m_strTakeFoodRight = string.Empty;
        public string m_strTakeFood = string.Empty;
        public string m_strTakeFoodXML = string.Empty;
        public string m_strArmpitWetRight = string.Empty;
        public string m_strArmpitWet = string.Empty;
        public string m_strArmpitWetXML = string.Empty;
        public string m_strDermRight = string.Empty;
        public string m_strDerm = string.Empty;
        public string m_strDermXML = string.Empty;
        public string m_strAurigoRight = string.Empty;
        public string m_strAurigo = string.Empty;
        public string m_strAurigoXML = string.Empty;
        public string m_strUmbilicalRegionRight = string.Empty;
        public string m_strUmbilicalRegion = string.Empty;
        public string m_strUmbilicalRegionXML = string.Empty;
        public string m_strLimbActivityRight = string.Empty;
        public string m_strLimbActivity = string.Empty;
        public string m_strLimbActivityXML = string.Empty;
        public string m_strStoolRight = string.Empty;
        public string m_strStool = string.Empty;
        public string m_strStoolXML = string.Empty;
        public string m_strUrineRight = string.Empty;
        public string m_strUrine = string.Empty;
        public string m_strUrineXML = string.Empty;
        public string m_strSignUserID = string.Empty;
        public string m_strSignUserName = string.Empty;
        public DateTime m_dtmRecordDate = DateTime.MinValue;
    }
}
