/*
 * Holds one cardiovascular nursing-record entry as plain public fields. It also defines a
 * transport wrapper that carries arrays of those entries, and a print bundle that joins patient
 * header data with one or more wrappers. Most observations are stored as three parallel strings
 * that share a stem and end in _VCHR, _XML and _RIGHT. No class here has methods, so the code that
 * fills them must keep each triplet in step. All three classes are marked Serializable, so every
 * field is serialized with the object, including the nested arrays.
 */
using System;
namespace jalmeDor.Emr.ValueObject
{
    [Serializable]
    public class clsCardiovascular_VO : clsTrackRecordContent
    {
        /// <summary>
        /// These fields have no initializer, so on a new object they are null rather than empty.
        /// Readers should test for null here, unlike the intake and output fields at the end of the
        /// class, which start as string.Empty.
        /// </summary>
        public string m_strCONSCIOUS_VCHR;
        public string m_strCONSCIOUS_XML;
        public string m_strCONSCIOUS_RIGHT;

        public string m_strPUPILDIAMETER1_VCHR;
        public string m_strPUPILDIAMETER1_XML;
        public string m_strPUPILDIAMETER1_RIGHT;

        public string m_strPUPILDIAMETER2_VCHR;
        public string m_strPUPILDIAMETER2_XML;
        public string m_strPUPILDIAMETER2_RIGHT;

        public string m_strPUPILLIGHT1_VCHR;
        public string m_strPUPILLIGHT1_XML;
        public string m_strPUPILLIGHT1_RIGHT;
        public string m_strPUPILLIGHT2_VCHR;
        public string m_strPUPILLIGHT2_XML;
        public string m_strPUPILLIGHT2_RIGHT;

        public string m_strTEMPERATURE_VCHR;
        public string m_strTEMPERATURE_XML;
        public string m_strTEMPERATURE_RIGHT;

        public string m_strPULSE_VCHR;
        public string m_strPULSE_XML;
        public string m_strPULSE_RIGHT;

        public string m_strBREATHING_VCHR;
        public string m_strBREATHING_XML;
        public string m_strBREATHING_RIGHT;

        public string m_strBLOODPRESS_VCHR;
        public string m_strBLOODPRESS_XML;
        public string m_strBLOODPRESS_RIGHT;

        public string m_strBLOODOXYGEN_VCHR;
        public string m_strBLOODOXYGEN_XML;
        public string m_strBLOODOXYGEN_RIGHT;

        /// <summary>
        /// There are fourteen numbered glucose slots, GLUCOSE1 through GLUCOSE14, each with the
        /// same three suffixes and no array behind them. A fifteenth reading would need three new
        /// fields declared here.
        /// </summary>
        public string m_strGLUCOSE1_VCHR;
        public string m_strGLUCOSE1_XML;
        public string m_strGLUCOSE1_RIGHT;
        public string m_strGLUCOSE2_VCHR;
        public string m_strGLUCOSE2_XML;
        public string m_strGLUCOSE2_RIGHT;
        public string m_strGLUCOSE3_VCHR;
        public string m_strGLUCOSE3_XML;
        public string m_strGLUCOSE3_RIGHT;
        public string m_strGLUCOSE4_VCHR;
        public string m_strGLUCOSE4_XML;
        public string m_strGLUCOSE4_RIGHT;
        public string m_strGLUCOSE5_VCHR;
        public string m_strGLUCOSE5_XML;
        public string m_strGLUCOSE5_RIGHT;
        public string m_strGLUCOSE6_VCHR;
        public string m_strGLUCOSE6_XML;
        public string m_strGLUCOSE6_RIGHT;
        public string m_strGLUCOSE7_VCHR;
        public string m_strGLUCOSE7_XML;
        public string m_strGLUCOSE7_RIGHT;
        public string m_strGLUCOSE8_VCHR;
        public string m_strGLUCOSE8_XML;
        public string m_strGLUCOSE8_RIGHT;
        public string m_strGLUCOSE9_VCHR;
        public string m_strGLUCOSE9_XML;
        public string m_strGLUCOSE9_RIGHT;
        public string m_strGLUCOSE10_VCHR;
        public string m_strGLUCOSE10_XML;
        public string m_strGLUCOSE10_RIGHT;
        public string m_strGLUCOSE11_VCHR;
        public string m_strGLUCOSE11_XML;
        public string m_strGLUCOSE11_RIGHT;
        public string m_strGLUCOSE12_VCHR;
        public string m_strGLUCOSE12_XML;
        public string m_strGLUCOSE12_RIGHT;
        public string m_strGLUCOSE13_VCHR;
        public string m_strGLUCOSE13_XML;
        public string m_strGLUCOSE13_RIGHT;
        public string m_strGLUCOSE14_VCHR;
        public string m_strGLUCOSE14_XML;
        public string m_strGLUCOSE14_RIGHT;

        public string m_strCUSTOM_VCHR;
        public string m_strCUSTOM_XML;
        public string m_strCUSTOM_RIGHT;
        /// <summary>
        /// The custom group is the only one with a fourth field, a name string, next to the usual
        /// three.
        /// </summary>
        public string m_strCUSTOM_NAME;

        public string m_strSPECIAL_VCHR;
        public string m_strSPECIAL_XML;
        public string m_strSPECIAL_RIGHT;

        /// <summary>
        /// Both arrays default to null, not to an empty array, so an entry may carry null here and
        /// needs a null check before iteration.
        /// </summary>
        public clsNurseRecordEductionInfo[] m_objEductionArr;
        public clsNurseRecordInpectInfo[] m_objInpectArr;

        /// <summary>
        /// 生命体征表格中的入量
        /// </summary>
        public string m_strINTAKE = string.Empty;
        /// <summary>
        /// 生命体征表格中的出量
        /// </summary>
        public string m_strOUTPUT = string.Empty;
        /// <summary>
        /// 生命体征表格中的入量打印后显示
        /// </summary>
        public string m_strINTAKE_RIGHT = string.Empty;
        /// <summary>
        /// 生命体征表格中的出量打印后显示
        /// </summary>
        public string m_strOUTPUT_RIGHT = string.Empty;
    }

    /// <summary>
    /// 入参/出参类
    /// </summary>
    [Serializable]
    public class clsCardiovascular_DataInfo : clsTransDataInfo
    {
        /// <summary>
        /// This array is null until assigned, so an unfilled wrapper shows null while an empty
        /// result shows a zero-length array.
        /// </summary>
        public clsCardiovascular_VO[] m_objRecordArr;

        public clsCardiovascular_VO[] m_objDetailArr;   // 记录详细数据

    }


    [Serializable]
    public class clsPrintInfo_Cardiovascular
    {
        public string m_StrRegisterId;
        // 病人基本信息
        public string m_strInPatentID;
        public string m_strPatientName;
        public string m_strSex;
        public string m_strAge;
        public string m_strBedName;
        public string m_strDeptName;
        public string m_strAreaName;
        /// <summary>
        /// An unassigned DateTime holds default(DateTime), which equals DateTime.MinValue, so a
        /// date that was never set reads as that value instead of failing.
        /// </summary>
        public DateTime m_dtmInPatientDate;
        public DateTime m_dtmOpenDate;
        public DateTime m_dtmBirthDate;
        public string m_strHISInPatientID;
        public DateTime m_dtmHISInPatientDate;

        // 追加2个属性，便于批量打印
        public clsTransDataInfo[] m_objTransDataArr;
        /// <summary>
        /// Nothing ties the lengths of m_objTransDataArr, this array and m_blnIsFirstPrintArr
        /// together. Code that reads them with a shared index must keep their lengths equal itself.
        /// </summary>
        public DateTime[] m_dtmFirstPrintDateArr;
        public bool[] m_blnIsFirstPrintArr;

        // multi-row
        public clsCardiovascular_DataInfo[] m_objPrintDataArr;
    }
}
