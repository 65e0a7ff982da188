/*
 * Describes one general-surgery ward nursing entry, a transfer wrapper around arrays of it, and a
 * print bundle that gathers patient header data together with those wrappers.
 * clsGeneralSurgeryNurseRecord_VO groups each observation as _VCHR, _XML and _RIGHT strings. It
 * adds two custom items that also carry a _NAME, and holds health-education and inspection arrays.
 * clsPrintInfo_GeneralSurgeryNurseRecord points to clsGeneralSurgeryNurseRecord_DataInfo, which in
 * turn holds two arrays of the entry class.
 */
using System;
namespace jalmeDor.Emr.ValueObject
{
    /// <summary>
    /// 普外科病区护理记录单的Content
    /// </summary>
    [Serializable]
    public class clsGeneralSurgeryNurseRecord_VO : clsTrackRecordContent
    {
        //意识状态
        public string m_strCONSCIOUS_VCHR;
        /// <summary>
        /// Unlike the intake and output fields at the end of the class, the observation strings
        /// have no initializer and are null on a new instance. Readers need a null check before
        /// calling string members on them.
        /// </summary>
        public string m_strCONSCIOUS_XML;
        public string m_strCONSCIOUS_RIGHT;

        //瞳孔1-直径
        public string m_strPUPILDIAMETER1_VCHR;
        public string m_strPUPILDIAMETER1_XML;
        public string m_strPUPILDIAMETER1_RIGHT;

        //瞳孔2-直径
        public string m_strPUPILDIAMETER2_VCHR;
        public string m_strPUPILDIAMETER2_XML;
        public string m_strPUPILDIAMETER2_RIGHT;

        //瞳孔1-对光反应
        public string m_strPUPILLIGHT1_VCHR;
        public string m_strPUPILLIGHT1_XML;
        public string m_strPUPILLIGHT1_RIGHT;

        //瞳孔2-对光反应
        public string m_strPUPILLIGHT2_VCHR;
        public string m_strPUPILLIGHT2_XML;
        public string m_strPUPILLIGHT2_RIGHT;

        //体温
        public string m_strTEMPERATURE_VCHR;
        public string m_strTEMPERATURE_XML;
        public string m_strTEMPERATURE_RIGHT;

        //脉搏
        public string m_strPULSE_VCHR;
        public string m_strPULSE_XML;
        public string m_strPULSE_RIGHT;

        //呼吸
        public string m_strBREATHING_VCHR;
        public string m_strBREATHING_XML;
        public string m_strBREATHING_RIGHT;

        //血压
        public string m_strBLOODPRESS_VCHR;
        public string m_strBLOODPRESS_XML;
        public string m_strBLOODPRESS_RIGHT;

        //血氧
        public string m_strBLOODOXYGEN_VCHR;
        public string m_strBLOODOXYGEN_XML;
        //血氧单位
        public string m_strBLOODOXYGEN_RIGHT;

        //伤口疼痛
        public string m_strWOUNDPAIN_VCHR;
        public string m_strWOUNDPAIN_XML;
        public string m_strWOUNDPAIN_RIGHT;

        //伤口敷料
        public string m_strWOUNDDRESS_VCHR;
        public string m_strWOUNDDRESS_XML;
        public string m_strWOUNDDRESS_RIGHT;

        //腹部情况
        public string m_strABDOMINAL_VCHR;
        public string m_strABDOMINAL_XML;
        public string m_strABDOMINAL_RIGHT;

        //卧位与安全
        public string m_strPOSTURE_VCHR;
        public string m_strPOSTURE_XML;
        public string m_strPOSTURE_RIGHT;

        //自定义1
        public string m_strCUSTOM1_VCHR;
        public string m_strCUSTOM1_XML;
        public string m_strCUSTOM1_RIGHT;
        /// <summary>
        /// The _NAME string gives this custom item a fourth field that the fixed observations lack.
        /// It is null until assigned.
        /// </summary>
        public string m_strCUSTOM1_NAME;

        //自定义2
        public string m_strCUSTOM2_VCHR;
        public string m_strCUSTOM2_XML;
        public string m_strCUSTOM2_RIGHT;
        public string m_strCUSTOM2_NAME;


        //特殊措施
        public string m_strSPECIAL_VCHR;
        public string m_strSPECIAL_XML;
        public string m_strSPECIAL_RIGHT;

        //健康教育
        public clsNurseRecordEductionInfo[] m_objEductionArr;
        //护理相关检查
        public clsNurseRecordInpectInfo[] m_objInpectArr;



        /// <summary>
        /// These four are the only strings in this class initialized to string.Empty. m_strINTAKE
        /// and m_strOUTPUT have _RIGHT partners but no _XML field.
        /// </summary>
        public string m_strINTAKE = string.Empty;  //摄入量
        public string m_strOUTPUT = string.Empty;  //排出量
        public string m_strINTAKE_RIGHT = string.Empty;  //摄入量
        public string m_strOUTPUT_RIGHT = string.Empty;  //排出量

    }

    /// <summary>
    /// 普通外科护理记录单的DataInfo
    /// </summary>
    [Serializable]
    public class clsGeneralSurgeryNurseRecord_DataInfo : clsTransDataInfo
    {
        //列头信息
        public clsGeneralSurgeryNurseRecord_VO[] m_objRecordArr;
        //内容信息
        public clsGeneralSurgeryNurseRecord_VO[] m_objDetailArr;
    }

    /// <summary>
    /// The print bundle declares no base class, and its fields have no initializers: strings and
    /// arrays start null, and the DateTime fields start at DateTime.MinValue. Nothing here ties the
    /// lengths of m_objTransDataArr, m_dtmFirstPrintDateArr, m_blnIsFirstPrintArr and
    /// m_objPrintDataArr together, so any index correspondence between them depends on the code
    /// that fills them.
    /// </summary>
    [Serializable]
    public class clsPrintInfo_GeneralSurgeryNurseRecord
    {
        //住院号
        public string m_StrRegisterId;

        //就诊号
        public string m_strInPatentID;
        //姓名
        public string m_strPatientName;
        //性别
        public string m_strSex;
        //年龄
        public string m_strAge;
        //床号
        public string m_strBedName;
        //科室
        public string m_strDeptName;
        //病区
        public string m_strAreaName;
        //住院日期
        public DateTime m_dtmInPatientDate;
        //开始日期
        public DateTime m_dtmOpenDate;
        //出生日期
        public DateTime m_dtmBirthDate;
        //HIS住院号
        public string m_strHISInPatientID;
        //HIS住院日期
        public DateTime m_dtmHISInPatientDate;
        //数据记录
        public clsTransDataInfo[] m_objTransDataArr;
        //首次打印时间
        public DateTime[] m_dtmFirstPrintDateArr;
        //是否是首次打印
        public bool[] m_blnIsFirstPrintArr;
        //要打印的数据
        public clsGeneralSurgeryNurseRecord_DataInfo[] m_objPrintDataArr;
    }
}
