/*
 * Holds an anaesthesia plan on clsRecordContentBase. Each plan item appears as an _All string, an
 * XML string and a plain value; only the emergency flag is a Boolean in its plain form. Equipment
 * is held as an array of clsEquipmentParameter next to a formatted name string. No field has an
 * initializer, so unset strings and arrays are null.
 */
using System;
using jalmeDor.Base.ValueObject;
using jalmeDor.Base.Global.Data;
using jalmeDor.Emr.ValueObject;

namespace jalmeDor.Ana.ValueObject {
    /// <summary>
    /// 患者多表单记录
    /// </summary>
    [Serializable]
    public class clsAnaesthesiaPlan : clsRecordContentBase {
        /// <summary>
        /// Same plan items as clsAnaesthesia_PlanValue and clsAnaesthesia_Plan_obdatixValue, here
        /// on clsRecordContentBase. An item added to one class is not added to the others.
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
        /// Plain values follow here in the same order as the _All and XML pairs above. Nothing in
        /// the class copies between the forms, so each one must be set on its own.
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
        /// This flag is a Boolean, while m_strASAEmergency_All and m_strASAEmergencyXML hold
        /// strings.
        /// </summary>
        public Boolean m_bolASAEmergency;
        public string m_strKeepDrug;
        public string m_strKeepLiquid;
        public string m_strRemark;
        public string m_strUnReusedDrug;
        public string m_strInducementDrug;
        public string m_strRestoreDrug;
        /// <summary>
        /// The room ID and room name are held side by side, with nothing linking them.
        /// </summary>
        public string m_strAnaOperationRoomID;
        public string m_strAnaOperationRoomName;//手术间名
        //设备型号集合(m_objEquipmentArr 格式化使用)
        public string m_strEquipmentModelNames;
        /// <summary>
        /// m_strEquipmentModelNames above is a separate string; changing this array leaves it
        /// unchanged.
        /// </summary>
        public clsEquipmentParameter[] m_objEquipmentArr;

    }
}
