/*
 * Serializable data holders for an endocrine nursing record. They have no logic, so callers fill
 * and read every field. clsEndocrineDivisionVO extends clsTrackRecordContent and stores each
 * observed item as a group of public strings. clsEndocrineDivision_DataInfo bundles arrays of
 * those records under clsTransDataInfo. clsPrintInfo_EndocrineDivision combines patient header
 * fields with arrays of those bundles and per-entry first-print arrays. The class enforces no
 * length relation between these arrays.
 */
using System;

namespace jalmeDor.Emr.ValueObject
{
    /// <summary>
    /// Serializing this type also needs clsTrackRecordContent and the element types of both array
    /// fields to be serializable, or serialization of an instance fails.
    /// </summary>
    [Serializable]
    public class clsEndocrineDivisionVO : clsTrackRecordContent
    { 
        /// <summary>
        /// Each item uses three strings suffixed _VCHR, _XML and _RIGHT. The groups that follow
        /// repeat this pattern. None of them has an initializer, so all start as null.
        /// </summary>
        public string m_strCONSCIOUS_VCHR;
        public string m_strCONSCIOUS_XML;
        public string m_strCONSCIOUS_RIGHT;

        /// <summary>
        /// 瞳孔直径
        /// </summary>
        public string m_strPUPILDIAMETER1_VCHR;
        /// <summary>
        /// Diameter groups 1 and 2 share the same doc comment and differ only by their numeric
        /// suffix.
        /// </summary>
        public string m_strPUPILDIAMETER1_XML;
        public string m_strPUPILDIAMETER1_RIGHT;

        /// <summary>
        /// 瞳孔直径
        /// </summary>
        public string m_strPUPILDIAMETER2_VCHR;
        public string m_strPUPILDIAMETER2_XML;
        public string m_strPUPILDIAMETER2_RIGHT;

        /// <summary>
        /// 瞳孔对光反映
        /// 左
        /// </summary>
        public string m_strPUPILLIGHT1_VCHR;
        public string m_strPUPILLIGHT1_XML;
        public string m_strPUPILLIGHT1_RIGHT;

        /// <summary>
        /// 瞳孔对光反映
        /// 右
        /// </summary>
        public string m_strPUPILLIGHT2_VCHR;
        public string m_strPUPILLIGHT2_XML;
        public string m_strPUPILLIGHT2_RIGHT;

        /// <summary>
        /// 体温
        /// </summary>
        public string m_strTEMPERATURE_VCHR;
        public string m_strTEMPERATURE_XML;
        public string m_strTEMPERATURE_RIGHT;

        /// <summary>
        /// 脉搏
        /// </summary>
        public string m_strPULSE_VCHR;
        public string m_strPULSE_XML;
        public string m_strPULSE_RIGHT;

        /// <summary>
        /// 呼吸
        /// </summary>
        public string m_strBREATHING_VCHR;
        public string m_strBREATHING_XML;
        public string m_strBREATHING_RIGHT;

        /// <summary>
        /// 血压
        /// </summary>
        public string m_strBLOODPRESS_VCHR;
        public string m_strBLOODPRESS_XML;
        public string m_strBLOODPRESS_RIGHT;

        /// <summary>
        /// 血氧
        /// </summary>
        public string m_strBLOODOXYGEN_VCHR;
        public string m_strBLOODOXYGEN_XML;
        public string m_strBLOODOXYGEN_RIGHT;

        /// <summary>
        /// 血糖1
        /// </summary>
        public string m_strGLUCOSE1_VCHR;
        public string m_strGLUCOSE1_XML;
        public string m_strGLUCOSE1_RIGHT;

        /// <summary>
        /// 血糖2
        /// </summary>
        public string m_strGLUCOSE2_VCHR;
        public string m_strGLUCOSE2_XML;
        public string m_strGLUCOSE2_RIGHT;

        /// <summary>
        /// 血糖3
        /// </summary>
        public string m_strGLUCOSE3_VCHR;
        public string m_strGLUCOSE3_XML;
        public string m_strGLUCOSE3_RIGHT;

        /// <summary>
        /// 血糖4
        /// </summary>
        public string m_strGLUCOSE4_VCHR;
        public string m_strGLUCOSE4_XML;
        public string m_strGLUCOSE4_RIGHT;

        /// <summary>
        /// 昏迷感觉
        /// </summary>
        public string m_strCOMAFEELING_VCHR;
        public string m_strCOMAFEELING_XML;
        public string m_strCOMAFEELING_RIGHT;

        /// <summary>
        /// 劳动耐受性
        /// </summary>
        public string m_strDEPENDING_VCHR;
        public string m_strDEPENDING_XML;
        public string m_strDEPENDING_RIGHT;

        /// <summary>
        /// 胰岛素剂量
        /// </summary>
        public string m_strINSULIN1_VCHR;
        public string m_strINSULIN1_XML;
        public string m_strINSULIN1_RIGHT;

        /// <summary>
        /// The second insulin group has no doc comment of its own and follows the same three-field
        /// pattern as the first.
        /// </summary>
        public string m_strINSULIN2_VCHR;
        public string m_strINSULIN2_XML;
        public string m_strINSULIN2_RIGHT;

        /// <summary>
        /// 自定义
        /// </summary>
        public string m_strCUSTOM_VCHR;
        public string m_strCUSTOM_XML;
        public string m_strCUSTOM_RIGHT;
        /// <summary>
        /// The custom group is the only one with a fourth string field.
        /// </summary>
        public string m_strCUSTOM_NAME;

        /// <summary>
        /// 备注
        /// </summary>
        public string m_strSPECIAL_VCHR;
        public string m_strSPECIAL_XML;
        public string m_strSPECIAL_RIGHT;

        /// <summary>
        /// Both arrays stay null until assigned, so code that iterates them must check for null
        /// first.
        /// </summary>
        public clsNurseRecordEductionInfo[] m_objEductionArr;
        public clsNurseRecordInpectInfo[] m_objInpectArr;


        /// <summary>
        /// These four start as string.Empty rather than null. Intake and output have only a _RIGHT
        /// companion, with no _VCHR or _XML field.
        /// </summary>
        public string m_strINTAKE=string.Empty;
        public string m_strOUTPUT=string.Empty;
        public string m_strINTAKE_RIGHT=string.Empty;
        public string m_strOUTPUT_RIGHT=string.Empty;

    }
    /// <summary>
    /// Carries two independently filled arrays of the record type. Each is null until set.
    /// </summary>
    [Serializable]
    public class clsEndocrineDivision_DataInfo : clsTransDataInfo
    {
        public clsEndocrineDivisionVO[] m_objRecordArr;
        public clsEndocrineDivisionVO[] m_objDetailArr;
    }

    /// <summary>
    /// Print payload: patient header fields, dates and the record bundles to print.
    /// </summary>
    [Serializable]
    public class clsPrintInfo_EndocrineDivision
    {
        public string m_StrRegisterId;
        public string m_strInPatentID;
        /// <summary>
        /// 患者姓名
        /// </summary>
        public string m_strPatientName;
        /// <summary>
        /// 性别
        /// </summary>
        public string m_strSex;
        /// <summary>
        /// 年龄
        /// </summary>
        public string m_strAge;

        /// <summary>
        /// 床位
        /// </summary>
        public string m_strBedName;

        /// <summary>
        /// 科室
        /// </summary>
        public string m_strDeptName;

        /// <summary>
        /// 病区
        /// </summary>
        public string m_strAreaName;

        /// <summary>
        /// Unassigned DateTime fields hold default(DateTime), which equals DateTime.MinValue.
        /// </summary>
        public DateTime m_dtmInPatientDate;

        public DateTime m_dtmOpenDate;

        public DateTime m_dtmBirthDate;

        public string m_strHISInPatientID;

        public DateTime m_dtmHISInPatientDate;

        /// <summary>
        /// Typed as the base clsTransDataInfo, while m_objPrintDataArr below uses the
        /// endocrine-specific subclass.
        /// </summary>
        public clsTransDataInfo[] m_objTransDataArr;

        /// <summary>
        /// 第一次打印日期
        /// </summary>       
        public DateTime[] m_dtmFirstPrintDateArr;
        /// <summary>
        /// 是不是第一次打印
        /// </summary>
        public bool[] m_blnIsFirstPrintArr;

        //记录内容
        public clsEndocrineDivision_DataInfo[] m_objPrintDataArr;
    }
}
