/*
 * Describes one gynaecology ward nursing entry, its transfer wrapper and a print bundle, laid out
 * like the general-surgery classes but with its own observation set. clsGynecologyNurseRecord_VO
 * extends clsTrackRecordContent and stores each observation as _VCHR, _XML and _RIGHT strings,
 * plus two custom items with a _NAME. clsGynecologyNurseRecord_DataInfo carries two arrays of it,
 * and clsPrintInfo_GynecologyNurseRecord gathers header fields with an array of those wrappers.
 * The two sets of classes share no type beyond their base classes, so a field added to one is not
 * present in the other.
 */
using System;

namespace jalmeDor.Emr.ValueObject
{
    /// <summary>
    /// 妇科病区护理记录单的Content
    /// </summary>
    [Serializable]
    public class clsGynecologyNurseRecord_VO : clsTrackRecordContent
    {
        //意识状态
        public string m_strCONSCIOUS_VCHR;
        /// <summary>
        /// Observation strings have no initializer, so they are null on a new instance. Only the
        /// four intake and output strings at the end start as string.Empty.
        /// </summary>
        public string m_strCONSCIOUS_XML;
        public string m_strCONSCIOUS_RIGHT;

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



        //腹痛
        public string m_strVENTRALPAIN_VCHR;
        /// <summary>
        /// From here the observation list departs from the general-surgery entry, and this class
        /// has no pupil fields at all. Code shared between the two record types therefore cannot
        /// assume the same member set.
        /// </summary>
        public string m_strVENTRALPAIN_XML;
        public string m_strVENTRALPAIN_RIGHT;

        //伤口
        public string m_strWOUNDPAIN_VCHR;
        public string m_strWOUNDPAIN_XML;
        public string m_strWOUNDPAIN_RIGHT;

        //伤口敷料
        public string m_strWOUNDDRESS_VCHR;
        public string m_strWOUNDDRESS_XML;
        public string m_strWOUNDDRESS_RIGHT;

        //留置尿管/引流管
        public string m_strCATHETER_VCHR;
        public string m_strCATHETER_XML;
        public string m_strCATHETER_RIGHT;

        //产后排尿情况
        public string m_strRETENTION_VCHR;
        public string m_strRETENTION_XML;
        public string m_strRETENTION_RIGHT;

        //胎心及胎动情况
        public string m_strFETAL_VCHR;
        public string m_strFETAL_XML;
        public string m_strFETAL_RIGHT;

        //宫缩情况
        public string m_strCONTRACTIONS_VCHR;
        public string m_strCONTRACTIONS_XML;
        public string m_strCONTRACTIONS_RIGHT;

        //宫颈情况
        public string m_strCERVICAL_VCHR;
        public string m_strCERVICAL_XML;
        public string m_strCERVICAL_RIGHT;

        //阴道出血
        public string m_strVAGINABLEED_VCHR;
        public string m_strVAGINABLEED_XML;
        public string m_strVAGINABLEED_RIGHT;

        //阴道分泌物
        public string m_strVAGINALDISCHARGE_VCHR;
        public string m_strVAGINALDISCHARGE_XML;
        public string m_strVAGINALDISCHARGE_RIGHT;

        //膝跳反射情况
        public string m_strKNEEREFLEX_VCHR;
        public string m_strKNEEREFLEX_XML;
        public string m_strKNEEREFLEX_RIGHT;

        //自定义1
        public string m_strCUSTOM1_VCHR;
        public string m_strCUSTOM1_XML;
        public string m_strCUSTOM1_RIGHT;
        /// <summary>
        /// The _NAME string gives the custom item a fourth field that the fixed observations lack.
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
        /// m_strINTAKE and m_strOUTPUT have _RIGHT partners but no _XML field, unlike the
        /// observations above.
        /// </summary>
        public string m_strINTAKE = string.Empty;  //摄入量
        public string m_strOUTPUT = string.Empty;  //排出量
        public string m_strINTAKE_RIGHT = string.Empty;  //摄入量
        public string m_strOUTPUT_RIGHT = string.Empty;  //排出量

    }

    /// <summary>
    /// 妇科护理记录单的DataInfo
    /// </summary>
    [Serializable]
    public class clsGynecologyNurseRecord_DataInfo : clsTransDataInfo
    {
        //列头信息
        public clsGynecologyNurseRecord_VO[] m_objRecordArr;
        //内容信息
        public clsGynecologyNurseRecord_VO[] m_objDetailArr;
    }

    /// <summary>
    /// Has the same member list as clsPrintInfo_GeneralSurgeryNurseRecord, except that the element
    /// type of m_objPrintDataArr is the gynaecology wrapper. Strings and arrays start null and the
    /// DateTime fields start at DateTime.MinValue. Nothing here keeps the array lengths equal.
    /// </summary>
    [Serializable]
    public class clsPrintInfo_GynecologyNurseRecord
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
        public clsGynecologyNurseRecord_DataInfo[] m_objPrintDataArr;
    }
}
