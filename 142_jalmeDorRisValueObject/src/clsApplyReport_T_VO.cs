/*
 * Holds the shared header of an examination request or report in one serializable object, on top
 * of whatever the base class already holds: record and part identifiers, sender, several dates,
 * patient contact details and free-text findings. It also holds one slot for each specialised
 * application or report form. Every member is a property that only reads or writes its private
 * field, with no validation, conversion or change notice. Callers build an instance by setting
 * just the fields and slots that apply, and they read them back unchanged. No member calls another
 * one. The only behaviour is ToString, which shows the patient name from the base class.
 */
using System;using System.Collections.Generic;using System.Text;using System.Data;
namespace jalmeDor.Ris.ValueObject
{
    /// <summary>
    ///负责检查的值对象
    /// </summary>
    [Serializable]
    public class clsApplyReport_T_VO:clsApplyReportBase_VO
    {
        /// <summary>
        /// Every string field in this class starts as the empty string, so a new object's getters
        /// do not return null. A setter still accepts null, and after that the getter returns null.
        /// Readers that call string methods should not assume the initial value survives.
        /// </summary>
        private string  m_strRecordID = "";
        /// <summary>
        /// Like every property here, this one passes the value straight to and from the field. It
        /// does no trimming, no format check and no lookup, so any rule about what a valid
        /// identifier looks like must be enforced by the code that fills it.
        /// </summary>
        public string m_StrRecordID
        {
            get { return m_strRecordID; }
            set { m_strRecordID = value; }
        }//病历ID

        /// <summary>
        /// The part identifier is plain text and is not linked to m_StrDeliverAreaName. The two can
        /// disagree unless the caller sets both.
        /// </summary>
        private string m_strCheckPartID = "";
        public string m_StrCheckPartID 
        {
            get { return m_strCheckPartID; }
            set { m_strCheckPartID = value; }
        }//检查部位ID
        
        /// <summary>
        /// Its note names both an original pathology number and a diagnosis, while
        /// m_StrPathologyDiag below also holds a diagnosis. The class keeps the two fields
        /// independent and never copies one into the other.
        /// </summary>
        private string m_strOrigiPathoID = "";
        public string m_StrOrigiPathoID
        {
            get { return m_strOrigiPathoID; }
            set { m_strOrigiPathoID = value; }
        }//原病理号/病理诊断
       
        /// <summary>
        /// This field and m_StrUltrasonicID are separate strings, and clsReport_Obs_B_Ultra_T_VO
        /// carries its own m_StrBUltrasonicID. Nothing here keeps these identifiers in step, so
        /// whoever loads or saves the object must fill each one it needs.
        /// </summary>
        private string m_strCheckID = "";
        public string m_StrCheckID
        {
            get { return m_strCheckID; }
            set { m_strCheckID = value; }
        }//超声检查ID
        
        private string m_strUltrasonicID = "";
        public string m_StrUltrasonicID
        {
            get { return m_strUltrasonicID; }
            set { m_strUltrasonicID = value; }
        }//B型超声检查ID
        
        /// <summary>
        /// The CT, X-ray and MR identifiers are independent slots. Setting one does not clear the
        /// others, so one instance can carry identifiers for several modalities at once.
        /// </summary>
        private string m_strCT_ID = "";
        public string m_StrCT_ID
        {
            get { return m_strCT_ID; }
            set { m_strCT_ID = value; }
        }//CT检查ID

        private string m_strX_Ray_ID = "";
        public string m_StrX_Ray_ID
        {
            get { return m_strX_Ray_ID; }
            set { m_strX_Ray_ID = value; }
        }//DR检查ID

        private string m_strMR_ID = "";
        public string m_StrMR_ID
        {
            get { return m_strMR_ID; }
            set { m_strMR_ID = value; }
        }//MRI检查ID

        /// <summary>
        /// The sent-area name is free text, stored separately from the part identifier above.
        /// </summary>
        private string m_strDeliverAreaName = "";
        public string m_StrDeliverAreaName 
        {
            get { return m_strDeliverAreaName; }
            set { m_strDeliverAreaName = value; }
        }//送检部位
        
        private string m_strDeliverOrganism = "";
        public string m_StrDeliverOrganism
        {
            get { return m_strDeliverOrganism; }
            set { m_strDeliverOrganism = value; }
        }//送检标本
        
        /// <summary>
        /// The doctor name and the doctor identifier below are stored separately, with no lookup
        /// between them. Changing the identifier leaves the name as it was, so both must be set
        /// together to stay consistent.
        /// </summary>
        private string m_strDeliverDoctorName = "";
        public string m_StrDeliverDoctorName 
        {
            get { return m_strDeliverDoctorName; }
            set { m_strDeliverDoctorName = value; }
        }//送检医生
        
        private string m_strDeliverDoctorID = "";
        public string m_StrDeliverDoctorID
        {
            get { return m_strDeliverDoctorID; }
            set { m_strDeliverDoctorID = value; }
        }//送检医生
       
        /// <summary>
        /// DateTime is a value type, so this and every date field below is never null. Until set,
        /// each holds default(DateTime), which equals DateTime.MinValue. Code that needs to detect
        /// a date that was never entered must compare against that value, not against null.
        /// </summary>
        private DateTime m_dtmDeliverDate;
        public DateTime m_DtmDeliverDate
        {
            get { return m_dtmDeliverDate; }
            set { m_dtmDeliverDate = value; }
        }//送检日期
        
        /// <summary>
        /// The application, report, check and operation dates are each stored as given. No ordering
        /// between them is checked, so, for example, a report date earlier than the application
        /// date is kept unchanged.
        /// </summary>
        private DateTime m_dtmAppryDate;
        public DateTime m_DtmAppryDate
        {
            get { return m_dtmAppryDate; }
            set { m_dtmAppryDate = value; }
        }//申请日期
        
        private DateTime m_dtmReportDate;
        public DateTime m_DtmReportDate
        {
            get { return m_dtmReportDate; }
            set { m_dtmReportDate = value; }
        }//报告日期
        
        private DateTime m_dtmCheckDate;
        public DateTime m_DtmCheckDate
        {
            get { return m_dtmCheckDate; }
            set { m_dtmCheckDate = value; }
        }//检查日期
        
        private DateTime m_dtmOperationDate;
        public DateTime m_DtmOperationDate
        {
            get { return m_dtmOperationDate; }
            set { m_dtmOperationDate = value; }
        }//操作日期
       
        /// <summary>
        /// The room number is kept as text, so values such as a leading-zero room code are
        /// preserved exactly as entered.
        /// </summary>
        private string m_strRoomID = "";
        public string m_StrRoomID
        {
            get { return m_strRoomID; }
            set { m_strRoomID = value; }
        }//病室号

        private string m_strNation = "";
        public string m_StrNation 
        {
            get { return m_strNation; }
            set { m_strNation = value; }
        }//民族
        
        private string m_strOccupy = "";
        public string m_StrOccupy
        {
            get { return m_strOccupy; }
            set { m_strOccupy = value; }
        }//职业
        
        /// <summary>
        /// The serial number is a string, so it compares and sorts as text. If a caller sorts on
        /// this property, "10" comes before "9".
        /// </summary>
        private string m_strSerial_Number = "";
        public string m_StrSerial_Number 
        {
            get { return m_strSerial_Number; }
            set { m_strSerial_Number = value; }
        }//序号
        
        private string m_strAddress = "";
        public string m_StrAddress
        {
            get { return m_strAddress; }
            set { m_strAddress = value; }
        }//地址
       
        private string m_strWorkSpace = "";
        public string m_StrWorkSpace
        {
            get { return m_strWorkSpace; }
            set { m_strWorkSpace = value; }
        }//单位
        
        /// <summary>
        /// The phone number is kept as a string, so leading zeros and separators stay intact, where
        /// a numeric type would drop them.
        /// </summary>
        private string m_strRelationCall = "";
        public string m_StrRelationCall 
        {
            get { return m_strRelationCall; }
            set { m_strRelationCall = value; }
        }//联系电话
        
        /// <summary>
        /// This field and m_StrRecordID both hold record identifiers, according to their notes, but
        /// they are separate fields. Setting one never updates the other.
        /// </summary>
        private string m_strCaseHistory = "";
        public string m_StrCaseHistory 
        {
            get { return m_strCaseHistory; }
            set { m_strCaseHistory = value; }
        }//病历号
        
        private string m_strPathologyDiag = "";
        public string m_StrPathologyDiag 
        {
            get { return m_strPathologyDiag; }
            set { m_strPathologyDiag = value; }
        }//病理诊断
        
        /// <summary>
        /// The endoscopic findings are free text. The bronchoscope report below has its own
        /// diagnosis field, and nothing copies between the two.
        /// </summary>
        private string m_strEyesSaw = "";
        public string m_StrEyesSaw 
        {
            get { return m_strEyesSaw; }
            set { m_strEyesSaw = value; }
        }//内镜所见

        /// <summary>
        /// Each sub-form slot from here on is a reference to another value object and stays null
        /// until a caller assigns it. A reader must check for null before touching a slot's
        /// members. Because the class is marked Serializable, binary serialization follows these
        /// references, so the type of every assigned sub-form must itself be serializable for the
        /// whole object to serialize.
        /// </summary>
        private clsApply_BCH_T_VO m_objApply_BCH_T_VO;
        /// <summary>
        /// The setter stores the reference itself, not a copy. Later changes made through the
        /// original variable show up here too, and the same sub-form object can be shared by
        /// several aggregates.
        /// </summary>
        public clsApply_BCH_T_VO m_ObjApply_BCH_T_VO 
        {
            get { return m_objApply_BCH_T_VO; }
            set { m_objApply_BCH_T_VO = value; }
        }//支纤镜申请单表
        
        /// <summary>
        /// Application and report forms for the same examination sit in separate slots. Pairing a
        /// bronchoscope application with its report is left to whoever fills both.
        /// </summary>
        private clsReport_BCH_T_VO m_objReport_BCH_T_VO;
        public clsReport_BCH_T_VO m_ObjReport_BCH_T_VO
        {
            get { return m_objReport_BCH_T_VO; }
            set { m_objReport_BCH_T_VO = value; }
        }//支纤镜报告单表
        
        private clsApply_DR_T_VO m_objApply_DR_T_VO;
        public clsApply_DR_T_VO m_ObjApply_DR_T_VO
        {
            get { return m_objApply_DR_T_VO; }
            set { m_objApply_DR_T_VO = value; }
        }//DR申请信息表
       
        private clsReport_PhlyActive_T_VO m_objReport_PhlyActive_T_VO;
        public clsReport_PhlyActive_T_VO m_ObjReport_PhlyActive_T_VO
        {
            get { return m_objReport_PhlyActive_T_VO; }
            set { m_objReport_PhlyActive_T_VO = value; }
        }//病理活体组织检验报告单
        
        private clsReport_PhlyDeliver_T_VO m_objReport_PhlyDeliver_T_VO;
        public clsReport_PhlyDeliver_T_VO m_ObjReport_PhlyDeliver_T_VO
        {
            get { return m_objReport_PhlyDeliver_T_VO; }
            set { m_objReport_PhlyDeliver_T_VO = value; }
        }//病理组织送检单

        /// <summary>
        /// The B-mode ultrasound application and the several ultrasound report slots below (B-mode,
        /// obstetric, Doppler, slice imaging) can all be set at the same time. The class does not
        /// limit an instance to one of them.
        /// </summary>
        private clsApply_B_Ultrasonic_T_VO m_objApply_B_Ultrasonic_T_VO;
        public clsApply_B_Ultrasonic_T_VO m_ObjApply_B_Ultrasonic_T_VO
        {
            get { return m_objApply_B_Ultrasonic_T_VO; }
            set { m_objApply_B_Ultrasonic_T_VO = value; }
        }//B型超声切面显像检查申请单
        
        private clsReport_B_Ultrasonic_T_VO m_objReport_B_Ultrasonic_T_VO;
        public clsReport_B_Ultrasonic_T_VO m_ObjReport_B_Ultrasonic_T_VO
        {
            get { return m_objReport_B_Ultrasonic_T_VO; }
            set { m_objReport_B_Ultrasonic_T_VO = value; }
        }//B型超声报告单
        
        private clsReport_Obs_B_Ultra_T_VO m_objReport_Obs_B_Ultra_T_VO;
        public clsReport_Obs_B_Ultra_T_VO m_ObjReport_Obs_B_Ultra_T_VO
        {
            get { return m_objReport_Obs_B_Ultra_T_VO; }
            set { m_objReport_Obs_B_Ultra_T_VO = value; }
        }//妇产科B型超声检查
        
        private clsReport_UltraDia_T_VO m_objReport_UltraDia_T_VO;
        public clsReport_UltraDia_T_VO m_ObjReport_UltraDia_T_VO
        {
            get { return m_objReport_UltraDia_T_VO; }
            set { m_objReport_UltraDia_T_VO = value; }
        }//多普勒超声检查报告单
        
        private clsReport_BUltraSlice_T_VO m_objReport_BUltraSlice_T_VO;
        public clsReport_BUltraSlice_T_VO m_ObjReport_BUltraSlice_T_VO
        {
            get { return m_objReport_BUltraSlice_T_VO; }
            set { m_objReport_BUltraSlice_T_VO = value; }
        }//B型超声切面显像报告单

        /// <summary>
        /// The intestinal endoscopy, gastroscopy and laparoscopy slots are independent. Assigning
        /// one leaves the others as they were.
        /// </summary>
        private clsReport_IntestineMirror_T_VO m_objReport_IntestineMirror_T_VO;
        public clsReport_IntestineMirror_T_VO m_ObjReport_IntestineMirror_T_VO
        {
            get { return m_objReport_IntestineMirror_T_VO; }
            set { m_objReport_IntestineMirror_T_VO = value; }
        }//肠镜检查报告单

        private clsReport_Gastroscopy_T_VO m_objReport_Gastroscopy_T_VO;
        public clsReport_Gastroscopy_T_VO m_ObjReport_Gastroscopy_T_VO
        {
            get { return m_objReport_Gastroscopy_T_VO; }
            set { m_objReport_Gastroscopy_T_VO = value; }
        }//胃镜检查报告单
        
        private clsApply_IntestineMirror_T_VO m_objApply_IntestineMirror_T_VO;
        public clsApply_IntestineMirror_T_VO m_ObjApply_IntestineMirror_T_VO
        {
            get { return m_objApply_IntestineMirror_T_VO; }
            set { m_objApply_IntestineMirror_T_VO = value; }
        }//结肠镜检查申请单
        
        private clsApply_Gastroscopy_T_VO m_objApply_Gastroscopy_T_VO;
        public clsApply_Gastroscopy_T_VO m_ObjApply_Gastroscopy_T_VO
        {
            get { return m_objApply_Gastroscopy_T_VO; }
            set { m_objApply_Gastroscopy_T_VO = value; }
        }//胃镜检查申请单
        
        private clsReport_CeliacMirror_T_VO m_objReport_CeliacMirror_T_VO;
        public clsReport_CeliacMirror_T_VO m_ObjReport_CeliacMirror_T_VO
        {
            get { return m_objReport_CeliacMirror_T_VO; }
            set { m_objReport_CeliacMirror_T_VO = value; }
        }//腹腔镜检查报告单

        private clsApply_LungFunction_T_VO m_objApply_LungFunction_T_VO;
        public clsApply_LungFunction_T_VO m_ObjApply_LungFunction_T_VO
        {
            get { return m_objApply_LungFunction_T_VO; }
            set { m_objApply_LungFunction_T_VO = value; }
        }//肺功能检查申请单

        private clsReport_CoronaryArtery_T_VO m_objReport_CoronaryArtery_T_VO;
        public clsReport_CoronaryArtery_T_VO m_ObjReport_CoronaryArtery_T_VO
        {
            get { return m_objReport_CoronaryArtery_T_VO; }
            set { m_objReport_CoronaryArtery_T_VO = value; }
        }//冠状动脉造影检查报告

        /// <summary>
        /// The CT and MRI application slots sit alongside the plain m_StrCT_ID and m_StrMR_ID
        /// strings above. Neither is derived from the other, so both need setting if both are used.
        /// </summary>
        private clsApply_CTCheck_T_VO m_objApply_CTCheck_T_VO;
        public clsApply_CTCheck_T_VO m_ObjApply_CTCheck_T_VO
        {
            get { return m_objApply_CTCheck_T_VO; }
            set { m_objApply_CTCheck_T_VO = value; }
        }//CT检查申请单

        private clsApply_MRICheck_T_VO m_objApply_MRICheck_T_VO;
        public clsApply_MRICheck_T_VO m_ObjApply_MRICheck_T_VO
        {
            get { return m_objApply_MRICheck_T_VO; }
            set { m_objApply_MRICheck_T_VO = value; }
        }//MRI检查申请单
        
        /// <summary>
        /// The resting, ambulatory and treadmill ECG applications each get their own slot rather
        /// than sharing one.
        /// </summary>
        private clsApply_Cardiogram_T_VO m_objApply_Cardiogram_T_VO;
        public clsApply_Cardiogram_T_VO m_ObjApply_Cardiogram_T_VO
        {
            get { return m_objApply_Cardiogram_T_VO; }
            set { m_objApply_Cardiogram_T_VO = value; }
        }//心电图检查申请单
        
        private clsApply_DynCardiogram_T_VO m_objApply_DynCardiogram_T_VO;
        public clsApply_DynCardiogram_T_VO m_ObjApply_DynCardiogram_T_VO
        {
            get { return m_objApply_DynCardiogram_T_VO; }
            set { m_objApply_DynCardiogram_T_VO = value; }
        }//动态心电图检查申请单

        private clsApply_FlatCardiogram_T_VO m_objApply_FlatCardiogram_T_VO;
        public clsApply_FlatCardiogram_T_VO m_ObjApply_FlatCardiogram_T_VO
        {
            get { return m_objApply_FlatCardiogram_T_VO; }
            set { m_objApply_FlatCardiogram_T_VO = value; }
        }//平板心电图检查申请单
        
        private clsApply_TCDBrain_T_VO m_objApply_TCDBrain_T_VO;
        public clsApply_TCDBrain_T_VO m_ObjApply_TCDBrain_T_VO
        {
            get { return m_objApply_TCDBrain_T_VO; }
            set { m_objApply_TCDBrain_T_VO = value; }
        }//经颅超多普勒检查申请单

        private clsApply_EEGBrain_T_VO m_objApply_EEGBrain_T_VO;
        public clsApply_EEGBrain_T_VO m_ObjApply_EEGBrain_T_VO
        {
            get { return m_objApply_EEGBrain_T_VO; }
            set { m_objApply_EEGBrain_T_VO = value; }
        }//脑电检查申请单
        
        private clsReport_ENTDept_T_VO m_objReport_ENTDept_T_VO;
        public clsReport_ENTDept_T_VO m_ObjReport_ENTDept_T_VO
        {
            get { return m_objReport_ENTDept_T_VO; }
            set { m_objReport_ENTDept_T_VO = value; }
        }//耳鼻喉科检查报告单

        /// <summary>
        /// Returns the patient name property inherited from the base class, so anything that
        /// displays this object through ToString shows the patient rather than the type name. None
        /// of the fields declared here affect the result.
        /// </summary>
        public override string ToString()
        {
            return this.m_StrPatientName;
        }
    }
}
