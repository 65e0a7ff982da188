/*
 * Defines eight serializable value objects that carry the fields of examination request forms and
 * one report form. Each field is a private value behind a plain get/set property with no
 * validation or derived logic. String fields start as empty strings, so a fresh object reads as a
 * blank form rather than a set of nulls, while DateTime fields start at DateTime.MinValue. The
 * five cardiogram and brain request classes repeat one sixteen-field layout, differ only in their
 * first identifier and title, and share no base type. Each class overrides ToString to return a
 * fixed title and never field data.
 */
using System;

namespace jalmeDor.Ris.ValueObject
{
    /// <summary>
    /// The attribute binds to clsApply_CTCheck_T_VO even with the comment between them, because
    /// comments do not separate an attribute from its declaration. Serializers that honour it write
    /// the private fields by name, so renaming a field breaks reading data that was saved under the
    /// old name.
    /// </summary>
    [Serializable]

    //CT检查申请单

    public class clsApply_CTCheck_T_VO
    {
        /// <summary>
        /// Every backing field starts as an empty string, so a getter returns "" rather than null
        /// until a caller stores something. The setters do not reject null, so assigning null does
        /// make the getter return null.
        /// </summary>
        private string m_strMRIID = "";
        private string m_strSensitiveHistory = "";
        private string m_strSickHistory = "";
        private string m_strBodyCheck = "";
        private string m_strMRIResult = "";
        private string m_strXRayResult = "";
        private string m_strBUltraResult = "";
        private string m_strAssayResult = "";
        private string m_strPostalcode = "";
        private string m_strPhoneNum = "";
        private string m_strRelationAddress = "";
        /// <summary>
        /// m_strCheckPart also appears in the MRI and ENT classes below. The three are separate
        /// fields with no shared type, so copying between forms has to be done property by
        /// property.
        /// </summary>
        private string m_strCheckPart = "";

        /// <summary>
        /// Property names differ from their backing fields only in the capital S of the prefix, so
        /// a case slip inside a class reaches the private field directly instead of the property.
        /// Here both read and write the same storage, because the accessors add no logic.
        /// </summary>
        public string m_StrMRIID
        {
            get { return m_strMRIID; }
            set { m_strMRIID = value; }
        }
        public string m_StrSensitiveHistory
        {
            get { return m_strSensitiveHistory; }
            set { m_strSensitiveHistory = value; }
        }
        public string m_StrSickHistory
        {
            get { return m_strSickHistory; }
            set { m_strSickHistory = value; }
        }
        public string m_StrBodyCheck
        {
            get { return m_strBodyCheck; }
            set { m_strBodyCheck = value; }
        }
        public string m_StrMRIResult
        {
            get { return m_strMRIResult; }
            set { m_strMRIResult = value; }
        }
        public string m_StrXRayResult
        {
            get { return m_strXRayResult; }
            set { m_strXRayResult = value; }
        }
        public string m_StrBUltraResult
        {
            get { return m_strBUltraResult; }
            set { m_strBUltraResult = value; }
        }
        public string m_StrAssayResult
        {
            get { return m_strAssayResult; }
            set { m_strAssayResult = value; }
        }
        public string m_StrPostalcode
        {
            get { return m_strPostalcode; }
            set { m_strPostalcode = value; }
        }
        public string m_StrPhoneNum
        {
            get { return m_strPhoneNum; }
            set { m_strPhoneNum = value; }
        }
        public string m_StrRelationAddress
        {
            get { return m_strRelationAddress; }
            set { m_strRelationAddress = value; }
        }
        public string m_StrCheckPart
        {
            get { return m_strCheckPart; }
            set { m_strCheckPart = value; }
        }

        /// <summary>
        /// ToString ignores every field and returns the same title for any instance. Code that
        /// formats the object, such as string concatenation or a list display, therefore shows the
        /// form kind and not its contents; read the properties to get data.
        /// </summary>
        public override string ToString()
        {
            return "CT检查申请单";
        }
    }

    //磁共振成像检查

    [Serializable]
    public class clsApply_MRICheck_T_VO
    {
        /// <summary>
        /// The MRI form holds six strings. Its identifier field is spelled m_strMRI_ID with an
        /// underscore, unlike m_strMRIID on the CT form, so mapping code keyed by field or property
        /// name must treat them as different names.
        /// </summary>
        private string m_strMRI_ID = "";
        private string m_strRoom = "";
        private string m_strSymptom = "";
        private string m_strXRayCheck = "";
        private string m_strAssayResult = "";
        private string m_strCheckPart = "";
        /// <summary>
        /// Each MRI property reads and writes its field directly with no trimming or checks, so the
        /// value read back is exactly the value last stored.
        /// </summary>
        public string m_StrMRI_ID
        {
            get { return m_strMRI_ID; }
            set { m_strMRI_ID = value; }
        }
        public string m_StrRoom
        {
            get { return m_strRoom; }
            set { m_strRoom = value; }
        }
        public string m_StrSymptom
        {
            get { return m_strSymptom; }
            set { m_strSymptom = value; }
        }
        public string m_StrXRayCheck
        {
            get { return m_strXRayCheck; }
            set { m_strXRayCheck = value; }
        }
        public string m_StrAssayResult
        {
            get { return m_strAssayResult; }
            set { m_strAssayResult = value; }
        }
        public string m_StrCheckPart
        {
            get { return m_strCheckPart; }
            set { m_strCheckPart = value; }
        }

        /// <summary>
        /// Returns a constant title that includes the Latin letters MRI; it does not depend on any
        /// field.
        /// </summary>
        public override string ToString()
        {
            return "磁共振成像(MRI)检查申请单";
        }
    }

    /// <summary>
    /// 功能设计：心电图申请
    /// </summary>
    [Serializable]
    public class clsApply_Cardiogram_T_VO
    {
        /// <summary>
        /// This is the first of five classes with an identical sixteen-field layout: twelve strings
        /// initialised to empty and four DateTime values left at their default.
        /// </summary>
        private string m_strLastCardioID = "";
        private string m_strNowSick = "";
        private string m_strSickHistory = "";
        private string m_strHeartChar = "";
        private string m_strHeartCrockUp = "";
        /// <summary>
        /// Blood pressure is held as two separate free-text strings. Nothing parses or checks them,
        /// so any text, including non-numeric text, is stored as given.
        /// </summary>
        private string m_strBloodPressure1 = "";
        private string m_strBloodPressure2 = "";
        private string m_strVasChar = "";
        private string m_strXRayResult = "";
        private string m_strFoxgloveDose = "";
        private string m_strOtherMedicine = "";
        private string m_strOtherMedDose = "";
        /// <summary>
        /// The four DateTime fields have no initialiser, so they start at DateTime.MinValue
        /// (0001-01-01 00:00:00). Being value types, they can never be null, so code that must tell
        /// "not entered" from a real date has to compare against that default.
        /// </summary>
        private DateTime m_dtmFoxgloveBegin;
        private DateTime m_dtmFoxgloveEnd;
        private DateTime m_dtmOtherMedBegin;
        private DateTime m_dtmOtherMedEnd;

        /// <summary>
        /// m_StrLastCardioID is the only identifier property on this form. Nothing here links it to
        /// another record or checks its format.
        /// </summary>
        public string m_StrLastCardioID
        {
            get { return m_strLastCardioID; }
            set { m_strLastCardioID = value; }
        }

        public string m_StrNowSick
        {
            get { return m_strNowSick; }
            set { m_strNowSick = value; }
        }

        public string m_StrSickHistory
        {
            get { return m_strSickHistory; }
            set { m_strSickHistory = value; }
        }

        public string m_StrHeartChar
        {
            get { return m_strHeartChar; }
            set { m_strHeartChar = value; }
        }

        public string m_StrHeartCrockUp
        {
            get { return m_strHeartCrockUp; }
            set { m_strHeartCrockUp = value; }
        }

        public string m_StrBloodPressure1
        {
            get { return m_strBloodPressure1; }
            set { m_strBloodPressure1 = value; }
        }

        public string m_StrBloodPressure2
        {
            get { return m_strBloodPressure2; }
            set { m_strBloodPressure2 = value; }
        }

        public string m_StrVasChar
        {
            get { return m_strVasChar; }
            set { m_strVasChar = value; }
        }

        public string m_StrXRayResult
        {
            get { return m_strXRayResult; }
            set { m_strXRayResult = value; }
        }

        /// <summary>
        /// Begin and end dates are stored independently and the class never compares them, so an
        /// end earlier than the begin is accepted unchanged. The matching dose is a separate string
        /// with no unit handling.
        /// </summary>
        public System.DateTime m_DtmFoxgloveBegin
        {
            get { return m_dtmFoxgloveBegin; }
            set { m_dtmFoxgloveBegin = value; }
        }

        public System.DateTime m_DtmFoxgloveEnd
        {
            get { return m_dtmFoxgloveEnd; }
            set { m_dtmFoxgloveEnd = value; }
        }

        public string m_StrFoxgloveDose
        {
            get { return m_strFoxgloveDose; }
            set { m_strFoxgloveDose = value; }
        }

        public string m_StrOtherMedicine
        {
            get { return m_strOtherMedicine; }
            set { m_strOtherMedicine = value; }
        }

        public System.DateTime m_DtmOtherMedBegin
        {
            get { return m_dtmOtherMedBegin; }
            set { m_dtmOtherMedBegin = value; }
        }

        public System.DateTime m_DtmOtherMedEnd
        {
            get { return m_dtmOtherMedEnd; }
            set { m_dtmOtherMedEnd = value; }
        }

        public string m_StrOtherMedDose
        {
            get { return m_strOtherMedDose; }
            set { m_strOtherMedDose = value; }
        }

        /// <summary>
        /// Apart from the type itself, this title is what separates an instance from the next two
        /// classes, whose fields match this one name for name.
        /// </summary>
        public override string ToString()
        {
            return "心电图申请单";
        }
    }

    /// <summary>
    /// 功能设计：动态心电图申请
    /// </summary>
    [Serializable]
    public class clsApply_DynCardiogram_T_VO
    {
        /// <summary>
        /// This class matches clsApply_Cardiogram_T_VO field for field, including names and
        /// defaults. Because the types are unrelated, an instance of one cannot be cast to the
        /// other, and moving data between them means copying each of the sixteen properties.
        /// </summary>
        private string m_strLastCardioID = "";
        private string m_strNowSick = "";
        private string m_strSickHistory = "";
        private string m_strHeartChar = "";
        private string m_strHeartCrockUp = "";
        private string m_strBloodPressure1 = "";
        private string m_strBloodPressure2 = "";
        private string m_strVasChar = "";
        private string m_strXRayResult = "";
        private string m_strFoxgloveDose = "";
        private string m_strOtherMedicine = "";
        private string m_strOtherMedDose = "";
        /// <summary>
        /// As in the class above, these dates read as DateTime.MinValue until set.
        /// </summary>
        private DateTime m_dtmFoxgloveBegin;
        private DateTime m_dtmFoxgloveEnd;
        private DateTime m_dtmOtherMedBegin;
        private DateTime m_dtmOtherMedEnd;

        /// <summary>
        /// The accessors mirror the cardiogram class one for one; only the names have to be kept in
        /// step, since there is no behaviour in them.
        /// </summary>
        public string m_StrLastCardioID
        {
            get { return m_strLastCardioID; }
            set { m_strLastCardioID = value; }
        }

        public string m_StrNowSick
        {
            get { return m_strNowSick; }
            set { m_strNowSick = value; }
        }

        public string m_StrSickHistory
        {
            get { return m_strSickHistory; }
            set { m_strSickHistory = value; }
        }

        public string m_StrHeartChar
        {
            get { return m_strHeartChar; }
            set { m_strHeartChar = value; }
        }

        public string m_StrHeartCrockUp
        {
            get { return m_strHeartCrockUp; }
            set { m_strHeartCrockUp = value; }
        }

        public string m_StrBloodPressure1
        {
            get { return m_strBloodPressure1; }
            set { m_strBloodPressure1 = value; }
        }

        public string m_StrBloodPressure2
        {
            get { return m_strBloodPressure2; }
            set { m_strBloodPressure2 = value; }
        }

        public string m_StrVasChar
        {
            get { return m_strVasChar; }
            set { m_strVasChar = value; }
        }

        public string m_StrXRayResult
        {
            get { return m_strXRayResult; }
            set { m_strXRayResult = value; }
        }

        public System.DateTime m_DtmFoxgloveBegin
        {
            get { return m_dtmFoxgloveBegin; }
            set { m_dtmFoxgloveBegin = value; }
        }

        public System.DateTime m_DtmFoxgloveEnd
        {
            get { return m_dtmFoxgloveEnd; }
            set { m_dtmFoxgloveEnd = value; }
        }

        public string m_StrFoxgloveDose
        {
            get { return m_strFoxgloveDose; }
            set { m_strFoxgloveDose = value; }
        }

        public string m_StrOtherMedicine
        {
            get { return m_strOtherMedicine; }
            set { m_strOtherMedicine = value; }
        }

        public System.DateTime m_DtmOtherMedBegin
        {
            get { return m_dtmOtherMedBegin; }
            set { m_dtmOtherMedBegin = value; }
        }

        public System.DateTime m_DtmOtherMedEnd
        {
            get { return m_dtmOtherMedEnd; }
            set { m_dtmOtherMedEnd = value; }
        }

        public string m_StrOtherMedDose
        {
            get { return m_strOtherMedDose; }
            set { m_strOtherMedDose = value; }
        }

        /// <summary>
        /// Returns its own fixed title, which differs from the cardiogram title above even though
        /// the data is laid out the same way.
        /// </summary>
        public override string ToString()
        {
            return "动态心电图申请单";
        }
    }

    /// <summary>
    /// 功能设计：平板运动心电图申请
    /// </summary>
    [Serializable]
    public class clsApply_FlatCardiogram_T_VO
    {
        /// <summary>
        /// This is the third copy of the same sixteen-field layout. A field added to one of these
        /// forms has to be added to each copy separately if the forms are to stay interchangeable
        /// by property name.
        /// </summary>
        private string m_strLastCardioID = "";
        private string m_strNowSick = "";
        private string m_strSickHistory = "";
        private string m_strHeartChar = "";
        private string m_strHeartCrockUp = "";
        private string m_strBloodPressure1 = "";
        private string m_strBloodPressure2 = "";
        private string m_strVasChar = "";
        private string m_strXRayResult = "";
        private string m_strFoxgloveDose = "";
        private string m_strOtherMedicine = "";
        private string m_strOtherMedDose = "";
        private DateTime m_dtmFoxgloveBegin;
        /// <summary>
        /// These DateTime fields also default to DateTime.MinValue, so an unset begin or end reads
        /// as that minimum value.
        /// </summary>
        private DateTime m_dtmFoxgloveEnd;
        private DateTime m_dtmOtherMedBegin;
        private DateTime m_dtmOtherMedEnd;

        public string m_StrLastCardioID
        {
            get { return m_strLastCardioID; }
            set { m_strLastCardioID = value; }
        }

        public string m_StrNowSick
        {
            get { return m_strNowSick; }
            set { m_strNowSick = value; }
        }

        public string m_StrSickHistory
        {
            get { return m_strSickHistory; }
            set { m_strSickHistory = value; }
        }

        public string m_StrHeartChar
        {
            get { return m_strHeartChar; }
            set { m_strHeartChar = value; }
        }

        public string m_StrHeartCrockUp
        {
            get { return m_strHeartCrockUp; }
            set { m_strHeartCrockUp = value; }
        }

        public string m_StrBloodPressure1
        {
            get { return m_strBloodPressure1; }
            set { m_strBloodPressure1 = value; }
        }

        public string m_StrBloodPressure2
        {
            get { return m_strBloodPressure2; }
            set { m_strBloodPressure2 = value; }
        }

        public string m_StrVasChar
        {
            get { return m_strVasChar; }
            set { m_strVasChar = value; }
        }

        public string m_StrXRayResult
        {
            get { return m_strXRayResult; }
            set { m_strXRayResult = value; }
        }

        public System.DateTime m_DtmFoxgloveBegin
        {
            get { return m_dtmFoxgloveBegin; }
            set { m_dtmFoxgloveBegin = value; }
        }

        public System.DateTime m_DtmFoxgloveEnd
        {
            get { return m_dtmFoxgloveEnd; }
            set { m_dtmFoxgloveEnd = value; }
        }

        public string m_StrFoxgloveDose
        {
            get { return m_strFoxgloveDose; }
            set { m_strFoxgloveDose = value; }
        }

        public string m_StrOtherMedicine
        {
            get { return m_strOtherMedicine; }
            set { m_strOtherMedicine = value; }
        }

        public System.DateTime m_DtmOtherMedBegin
        {
            get { return m_dtmOtherMedBegin; }
            set { m_dtmOtherMedBegin = value; }
        }

        public System.DateTime m_DtmOtherMedEnd
        {
            get { return m_dtmOtherMedEnd; }
            set { m_dtmOtherMedEnd = value; }
        }

        public string m_StrOtherMedDose
        {
            get { return m_strOtherMedDose; }
            set { m_strOtherMedDose = value; }
        }

        public override string ToString()
        {
            return "平板运动心电图申请单";
        }
    }

    /// <summary>
    /// 功能设计：TCD(经颅多普勒)脑电图申请
    /// </summary>
    [Serializable]
    public class clsApply_TCDBrain_T_VO
    {
        /// <summary>
        /// The layout repeats again, except that the first identifier is m_strLastBrainID rather
        /// than m_strLastCardioID. Code that reads the identifier by property name must use
        /// m_StrLastBrainID for this class and the EEG class.
        /// </summary>
        private string m_strLastBrainID = "";
        private string m_strNowSick = "";
        private string m_strSickHistory = "";
        private string m_strHeartChar = "";
        private string m_strHeartCrockUp = "";
        private string m_strBloodPressure1 = "";
        private string m_strBloodPressure2 = "";
        private string m_strVasChar = "";
        private string m_strXRayResult = "";
        private string m_strFoxgloveDose = "";
        private string m_strOtherMedicine = "";
        private string m_strOtherMedDose = "";
        private DateTime m_dtmFoxgloveBegin;
        private DateTime m_dtmFoxgloveEnd;
        private DateTime m_dtmOtherMedBegin;
        private DateTime m_dtmOtherMedEnd;

        /// <summary>
        /// This property takes the place of m_StrLastCardioID from the cardiogram classes; the
        /// other fifteen properties keep the cardiogram names, HeartChar and FoxgloveDose included.
        /// </summary>
        public string m_StrLastBrainID
        {
            get { return m_strLastBrainID; }
            set { m_strLastBrainID = value; }
        }

        public string m_StrNowSick
        {
            get { return m_strNowSick; }
            set { m_strNowSick = value; }
        }

        public string m_StrSickHistory
        {
            get { return m_strSickHistory; }
            set { m_strSickHistory = value; }
        }

        public string m_StrHeartChar
        {
            get { return m_strHeartChar; }
            set { m_strHeartChar = value; }
        }

        public string m_StrHeartCrockUp
        {
            get { return m_strHeartCrockUp; }
            set { m_strHeartCrockUp = value; }
        }

        public string m_StrBloodPressure1
        {
            get { return m_strBloodPressure1; }
            set { m_strBloodPressure1 = value; }
        }

        public string m_StrBloodPressure2
        {
            get { return m_strBloodPressure2; }
            set { m_strBloodPressure2 = value; }
        }

        public string m_StrVasChar
        {
            get { return m_strVasChar; }
            set { m_strVasChar = value; }
        }

        public string m_StrXRayResult
        {
            get { return m_strXRayResult; }
            set { m_strXRayResult = value; }
        }

        public System.DateTime m_DtmFoxgloveBegin
        {
            get { return m_dtmFoxgloveBegin; }
            set { m_dtmFoxgloveBegin = value; }
        }

        public System.DateTime m_DtmFoxgloveEnd
        {
            get { return m_dtmFoxgloveEnd; }
            set { m_dtmFoxgloveEnd = value; }
        }

        public string m_StrFoxgloveDose
        {
            get { return m_strFoxgloveDose; }
            set { m_strFoxgloveDose = value; }
        }

        public string m_StrOtherMedicine
        {
            get { return m_strOtherMedicine; }
            set { m_strOtherMedicine = value; }
        }

        public System.DateTime m_DtmOtherMedBegin
        {
            get { return m_dtmOtherMedBegin; }
            set { m_dtmOtherMedBegin = value; }
        }

        public System.DateTime m_DtmOtherMedEnd
        {
            get { return m_dtmOtherMedEnd; }
            set { m_dtmOtherMedEnd = value; }
        }

        public string m_StrOtherMedDose
        {
            get { return m_strOtherMedDose; }
            set { m_strOtherMedDose = value; }
        }

        /// <summary>
        /// The title carries the TCD prefix and, like the others, does not vary with content.
        /// </summary>
        public override string ToString()
        {
            return "TCD脑电图申请单";
        }
    }

    /// <summary>
    /// 功能设计：脑电图申请
    /// </summary>
    [Serializable]
    public class clsApply_EEGBrain_T_VO
    {
        /// <summary>
        /// This class is identical to clsApply_TCDBrain_T_VO in every field name and default; only
        /// the type and its ToString title differ.
        /// </summary>
        private string m_strLastBrainID = "";
        private string m_strNowSick = "";
        private string m_strSickHistory = "";
        private string m_strHeartChar = "";
        private string m_strHeartCrockUp = "";
        private string m_strBloodPressure1 = "";
        private string m_strBloodPressure2 = "";
        private string m_strVasChar = "";
        private string m_strXRayResult = "";
        private string m_strFoxgloveDose = "";
        private string m_strOtherMedicine = "";
        private string m_strOtherMedDose = "";
        private DateTime m_dtmFoxgloveBegin;
        private DateTime m_dtmFoxgloveEnd;
        private DateTime m_dtmOtherMedBegin;
        private DateTime m_dtmOtherMedEnd;

        /// <summary>
        /// This is the same identifier property as in the TCD class, with the same empty-string
        /// default.
        /// </summary>
        public string m_StrLastBrainID
        {
            get { return m_strLastBrainID; }
            set { m_strLastBrainID = value; }
        }

        public string m_StrNowSick
        {
            get { return m_strNowSick; }
            set { m_strNowSick = value; }
        }

        public string m_StrSickHistory
        {
            get { return m_strSickHistory; }
            set { m_strSickHistory = value; }
        }

        public string m_StrHeartChar
        {
            get { return m_strHeartChar; }
            set { m_strHeartChar = value; }
        }

        public string m_StrHeartCrockUp
        {
            get { return m_strHeartCrockUp; }
            set { m_strHeartCrockUp = value; }
        }

        public string m_StrBloodPressure1
        {
            get { return m_strBloodPressure1; }
            set { m_strBloodPressure1 = value; }
        }

        public string m_StrBloodPressure2
        {
            get { return m_strBloodPressure2; }
            set { m_strBloodPressure2 = value; }
        }

        public string m_StrVasChar
        {
            get { return m_strVasChar; }
            set { m_strVasChar = value; }
        }

        public string m_StrXRayResult
        {
            get { return m_strXRayResult; }
            set { m_strXRayResult = value; }
        }

        public System.DateTime m_DtmFoxgloveBegin
        {
            get { return m_dtmFoxgloveBegin; }
            set { m_dtmFoxgloveBegin = value; }
        }

        public System.DateTime m_DtmFoxgloveEnd
        {
            get { return m_dtmFoxgloveEnd; }
            set { m_dtmFoxgloveEnd = value; }
        }

        public string m_StrFoxgloveDose
        {
            get { return m_strFoxgloveDose; }
            set { m_strFoxgloveDose = value; }
        }

        public string m_StrOtherMedicine
        {
            get { return m_strOtherMedicine; }
            set { m_strOtherMedicine = value; }
        }

        public System.DateTime m_DtmOtherMedBegin
        {
            get { return m_dtmOtherMedBegin; }
            set { m_dtmOtherMedBegin = value; }
        }

        public System.DateTime m_DtmOtherMedEnd
        {
            get { return m_dtmOtherMedEnd; }
            set { m_dtmOtherMedEnd = value; }
        }

        public string m_StrOtherMedDose
        {
            get { return m_strOtherMedDose; }
            set { m_strOtherMedDose = value; }
        }

        /// <summary>
        /// Returns a fixed title prefixed with EEG, independent of the fields.
        /// </summary>
        public override string ToString()
        {
            return "EEG脑电图申请单";
        }
    }

    /// <summary>
    /// 功能设计：耳鼻喉科诊断报告单
    /// </summary>
    [Serializable]
    public class clsReport_ENTDept_T_VO
    {
        /// <summary>
        /// This is the only report class in this file and the smallest: it holds two strings, both
        /// starting empty.
        /// </summary>
        private string m_strCheckPart = "";
        private string m_strDiagnoseSaw = "";

        public string m_StrCheckPart
        {
            get { return m_strCheckPart; }
            set { m_strCheckPart = value; }
        }

        /// <summary>
        /// m_StrDiagnoseSaw is a plain text property; like every other property here, it stores
        /// whatever string it is given, null included.
        /// </summary>
        public string m_StrDiagnoseSaw
        {
            get { return m_strDiagnoseSaw; }
            set { m_strDiagnoseSaw = value; }
        }

        /// <summary>
        /// Returns a report title rather than a request title; the blank lines around the return do
        /// not change behaviour.
        /// </summary>
        public override string ToString()
        {

            return "耳鼻喉科诊断报告单";

        }
    }

}
