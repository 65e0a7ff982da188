/*
 * Holds one disease-diagnosis record as a serializable value object built on
 * clsTrackRecordContent, plus a transfer object that carries two arrays of such records. Nearly
 * every field is a public string that starts as string.Empty, so readers get an empty string
 * rather than null until a caller assigns null. In the value class only the two doctor arrays
 * start as null. The two arrays in the transfer object have no initializer, so they start null as
 * well, and code that walks any of these arrays must check for null first.
 */
using System;
namespace jalmeDor.Emr.ValueObject
{
    /// <summary>
    /// Marked Serializable, so every field is part of its serialized form; renaming or removing one
    /// changes what existing serialized data maps onto.
    /// </summary>
    [Serializable]
    public class clsDiseaseDiagnoserecordValue:clsTrackRecordContent
   {
       public int m_intSTATUS = 0;
       public string m_strDISEASESOURCE_VCHR = string.Empty;
       public string m_strSHOUSHUSEE_VCHR = string.Empty;
       public string m_strFIRSTYUEJING_VCHR = string.Empty;
       public string m_strLASTYUEJING_VCHR = string.Empty;
       public string m_strYUEJINGZQ_VCHR = string.Empty;
       public string m_strYUNCHANGSHI_VCHR = string.Empty;
       public string m_strBLJCSDATE1_VCHR = string.Empty;
       public string m_strBLJCSDATE2_VCHR = string.Empty;
       public string m_strBLJCSDATE3_VCHR = string.Empty;
       public string m_strBLJCSTIME1_VCHR = string.Empty;
       public string m_strBLJCSTIME2_VCHR = string.Empty;
       public string m_strBLJCSTIME3_VCHR = string.Empty;
       public string m_strBLJCSADDRESS1_VCHR = string.Empty;
       public string m_strBLJCSADDRESS2_VCHR = string.Empty;
       public string m_strBLJCSADDRESS3_VCHR = string.Empty;
       public string m_strBLJCSDIGNASE1_VCHR = string.Empty;
       public string m_strBLJCSDIGNASE2_VCHR = string.Empty;
       public string m_strBLJCSDIGNASE3_VCHR = string.Empty;
       public string m_strSJOBJECTBW_VCHR = string.Empty;
       public string m_strLCDIGNASE_VCHR = string.Empty;
       public string m_strYSBH_VCHR = string.Empty;
       public string m_strSONGJIANDATE_VCHR = string.Empty;
       public string m_strTLMYZHXM_VCHR = string.Empty;
       public string m_strBINLIDIGNASE_VCHR = string.Empty;
       public string m_strREPORTDATE_VCHR = string.Empty;
       public string m_strQCDATE_VCHR = string.Empty;
       public string m_strQCTIME_VCHR = string.Empty;
       public string m_strOBJECTSEE_VCHR = string.Empty;
       public string m_strOBJECTA = string.Empty;
       public string m_strOBJECTB = string.Empty;
       public string m_strOBJECTC = string.Empty;
       public string m_strOBJECTD = string.Empty;
       public string m_strOBJECTE = string.Empty;
       public string m_strOBJECTF = string.Empty;
       public string m_strOBJECTG = string.Empty;
       public string m_strOBJECTH = string.Empty;
       public string m_strOBJECTI = string.Empty;
       public string m_strOBJECTJ = string.Empty;
       public string m_strOBJECTK = string.Empty;
       public string m_strMainDoctorName = string.Empty;               //医师签名
       /// <summary>
       /// Nothing ties this array's length to the name array below, so code that pairs IDs and
       /// names by index must check both lengths.
       /// </summary>
       public string[] m_strConsultationDoctorIDArr = null;            //会诊医师ID数组
       public string[] m_strConsultationDoctorNameArr = null;          //会诊医师数组
       public string m_strApplyConsultationDeptID = string.Empty;      //申请会诊科室ID
       public string m_strApplyConsultationDeptName = string.Empty;    //申请会诊科室名称
       /// <summary>
       /// Starts at DateTime.MinValue; compare against it to tell an unset modify date from a real
       /// one.
       /// </summary>
       public DateTime m_dtmMODIFYDATE = DateTime.MinValue;
       public string m_strMODIFYUSERID = string.Empty;
       /// <summary>
       /// Has no initializer, so it reads 0 until set.
       /// </summary>
       public long m_lngSEQUENCE_INT;
   }


    [Serializable]
    public class clsDiseaseDiagnoserecord_DataInfo : clsTransDataInfo
    {
        public clsDiseaseDiagnoserecordValue[] m_objRecordArr;		//专科检查数组
        public clsDiseaseDiagnoserecordValue[] m_objDetailArr;		//专科检查详细数组

    }
}
