/*
 * Holds a gastroenterology nursing record entry, a container that groups such entries into two
 * arrays, and a print bundle that joins patient header data with arrays of those containers. All
 * three are serializable classes with public fields and no methods. Callers fill the fields and
 * pass the objects on, so the code that creates and reads them decides which fields get set and
 * how the arrays line up.
 */
using System;

namespace jalmeDor.Emr.ValueObject
{
    //自定义护理文件主表模型类
    /// <summary>
    /// 数据访问对象:自定义护理文件主表模型类
    /// </summary>
    [Serializable]
    public class clsGastroenterologyNurseRecord_VO : clsTrackRecordContent
    {
        
        /// <summary>
        /// Each observed item uses three strings that share one stem and end in _VCHR, _XML and
        /// _RIGHT. None of them has an initializer, so all start as null rather than empty, and
        /// readers must allow for that.
        /// </summary>
        public string m_strCONSCIOUS_VCHR;
        public string m_strCONSCIOUS_XML;
        public string m_strCONSCIOUS_RIGHT;

        /// <summary>
        /// Diameter and light items come in numbered pairs, 1 and 2, and each member of a pair has
        /// its own three fields.
        /// </summary>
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

        /// <summary>
        /// Vital signs are also kept as strings, so any parsing, range check or unit handling falls
        /// to the code that reads them.
        /// </summary>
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
        
        public string m_strNAUSEA_VCHR;
        public string m_strNAUSEA_XML;
        public string m_strNAUSEA_RIGHT;
        public string m_strBLOATING_VCHR;
        public string m_strBLOATING_XML;
        public string m_strBLOATING_RIGHT;
        public string m_strVENTRALPAIN_VCHR;
        public string m_strVENTRALPAIN_XML;
        public string m_strVENTRALPAIN_RIGHT;
        public string m_strDIZZINESS_VCHR;
        public string m_strDIZZINESS_XML;
        public string m_strDIZZINESS_RIGHT;
        public string m_strVOMITINGCOLOR_VCHR;
        public string m_strVOMITINGCOLOR_XML;
        public string m_strVOMITINGCOLOR_RIGHT;
        public string m_strVOMITINGNATURE_VCHR;
        public string m_strVOMITINGNATURE_XML;
        public string m_strVOMITINGNATURE_RIGHT;
        public string m_strVOMITINGVOLUME_VCHR;
        public string m_strVOMITINGVOLUME_XML;
        public string m_strVOMITINGVOLUME_RIGHT;
        public string m_strSTOOLCOLOR_VCHR;
        public string m_strSTOOLCOLOR_XML;
        public string m_strSTOOLCOLOR_RIGHT;
        public string m_strSTOOLVOLUME_VCHR;
        public string m_strSTOOLVOLUME_XML;
        public string m_strSTOOLVOLUME_RIGHT;
        public string m_strMUCOCUTANEOUS_VCHR;
        public string m_strMUCOCUTANEOUS_XML;
        public string m_strMUCOCUTANEOUS_RIGHT;
        public string m_strCUSTOM_VCHR;
        public string m_strCUSTOM_XML;
        public string m_strCUSTOM_RIGHT;
        /// <summary>
        /// Only the custom item has a fourth field: a name stored beside its value, XML and right
        /// strings.
        /// </summary>
        public string m_strCUSTOM_NAME;
        
        public string m_strSPECIAL_VCHR;
        public string m_strSPECIAL_XML;
        public string m_strSPECIAL_RIGHT;


        /// <summary>
        /// Both arrays stay null until assigned. For a record holding them to serialize, their
        /// element types must be serializable as well.
        /// </summary>
        public clsNurseRecordEductionInfo[] m_objEductionArr;
        public clsNurseRecordInpectInfo[] m_objInpectArr;

        /// <summary>
        /// These four intake and output fields start as string.Empty, so an unset value reads as
        /// empty, not null as with the item fields above.
        /// </summary>
        public string m_strINTAKE = string.Empty;
        public string m_strOUTPUT = string.Empty;


        public string m_strINTAKE_RIGHT = string.Empty;
        public string m_strOUTPUT_RIGHT = string.Empty;
       
      
    }

    [Serializable]
    /// <summary>
    /// 消化内科护理记录单数据类
    /// </summary>
    public class clsGastroenterologyNurseRecord_DataInfo : clsTransDataInfo
    {
        public clsGastroenterologyNurseRecord_VO[] m_objRecordArr; //主表信息
        public clsGastroenterologyNurseRecord_VO[] m_objDetailArr; //细表信息
    }

    [Serializable]
    public class clsPrintInfo_GastroenterologyNurseRecord
    {
        /// <summary>
        /// Unset header strings read as null, and unset DateTime fields read as DateTime.MinValue,
        /// the default for that type.
        /// </summary>
        public String m_StrRegisterId;  //住院登记ID
        public String m_strInPatentID;  //住院号
        public String m_strPatientName; //病人姓名
        public String m_strSex;  //病人性别
        public String m_strAge;  //病人年龄
        public String m_strBedName; //床位名称
        public String m_strDeptName; //科室名称
        public String m_strAreaName;  //病区名称
        public DateTime m_dtmInPatientDate; //病人住院日期
        public DateTime m_dtmOpenDate; //出院日期
        public DateTime m_dtmBirthDate; //生日
        public String m_strHISInPatientID;  //HIS住院号
        public DateTime m_dtmHISInPatientDate; //HIS住院日期

        /// <summary>
        /// Nothing in this class ties the lengths of these four arrays together, so code that pairs
        /// them by index has to keep them the same size.
        /// </summary>
        public clsTransDataInfo[] m_objTransDataArr;
        public DateTime[] m_dtmFirstPrintDateArr;
        public Boolean[] m_blnIsFirstPrintArr;
        public clsGastroenterologyNurseRecord_DataInfo[] m_objPrintDataArr; //打印记录

    }


}
