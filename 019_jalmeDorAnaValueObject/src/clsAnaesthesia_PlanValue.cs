/*
 * Holds an anaesthesia plan on clsTrackRecordContent, using the same item layout as the other plan
 * classes. Each item has an _All and an XML string, followed later by a plain value, and the
 * emergency flag is a Boolean. The plan also lists its anaesthetists as
 * clsAnaesthesia_PlanAnasthetistValue entries and its equipment as clsEquipmentParameter entries.
 * No field is initialised, so unset strings and arrays are null.
 */
using System;
using jalmeDor.Base.ValueObject;
using jalmeDor.Emr.ValueObject;

namespace jalmeDor.Ana.ValueObject
{
    /// <summary>
    /// 麻醉计划记录单值对象类
    /// </summary>
    [Serializable]
    public class clsAnaesthesia_PlanValue : clsTrackRecordContent
    {

        /// <summary>
        /// Same plan items as clsAnaesthesiaPlan and clsAnaesthesia_Plan_obdatixValue, but on
        /// clsTrackRecordContent. Only this class carries m_objAnasthetistArr.
        /// </summary>
        public string m_strWeight_All;
        public string m_strWeightXML;
        public string m_strBloodType_All;
        public string m_strBloodTypeXML;
        public string m_strDiagnose_All;
        public string m_strDiagnoseXML;
        public string m_strOperationName_All;
        public string m_strOperationNameXML;
        public string m_strSpecialCase_All;
        public string m_strSpecialCaseXML;
        public string m_strAnaMode_All;
        public string m_strAnaModeXML;
        public string m_strObserveSelect_All;
        public string m_strObserveSelectXML;
        public string m_strAnaInducement_All;
        public string m_strAnaInducementXML;
        public string m_strASALevel_All;
        public string m_strASALevelXML;
        public string m_strASAEmergency_All;
        public string m_strASAEmergencyXML;
        public string m_strKeepDrug_All;
        public string m_strKeepDrugXML;
        public string m_strKeepLiquid_All;
        public string m_strKeepLiquidXML;
        public string m_strRemark_All;
        public string m_strRemarkXML;
        public string m_strUnReusedDrug_All;
        public string m_strUnReusedDrugXML;
        public string m_strInducementDrug_All;
        public string m_strInducementDrugXML;
        public string m_strRestoreDrug_All;
        public string m_strRestoreDrugXML;
        /// <summary>
        /// Plain values start here, in the same order as the pairs above. Each one is set
        /// independently of its stored forms.
        /// </summary>
        public string m_strWeight;
        public string m_strBloodType;
        public string m_strDiagnose;
        public string m_strOperationName;
        public string m_strSpecialCase;
        public string m_strAnaMode;
        public string m_strObserveSelect;
        public string m_strAnaInducement;
        public string m_strASALevel;
        /// <summary>
        /// This flag is a Boolean, while both stored emergency forms are strings.
        /// </summary>
        public Boolean m_bolASAEmergency;
        public string m_strKeepDrug;
        public string m_strKeepLiquid;
        public string m_strRemark;

        public string m_strUnReusedDrug;

        public string m_strInducementDrug;
        public string m_strRestoreDrug;
        /// <summary>
        /// The room ID and room name are separate strings, and nothing checks that they match.
        /// </summary>
        public string m_strAnaOperationRoomID;
        public string m_strAnaOperationRoomName;
        //麻醉医师列表值
        public clsAnaesthesia_PlanAnasthetistValue[] m_objAnasthetistArr;

        //设备型号集合(m_objEquipmentArr 格式化使用)
        public string m_strEquipmentModelNames;
        /// <summary>
        /// The model-name string above is a separate field and is not rebuilt when this array
        /// changes. The anaesthetist array is likewise null until it is assigned.
        /// </summary>
        public clsEquipmentParameter[] m_objEquipmentArr;
        
    }
}
