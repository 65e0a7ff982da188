/*
 * Defines three serializable types: a per-entry nursing content class, a transfer container for an
 * array of those entries, and a print-information class. The content class declares every column
 * as a _VCHR, _XML and _RIGHT trio, and two custom columns add a _NAME string. The print class
 * gathers patient header strings, admission, opening and birth dates, and separate arrays of
 * first-print dates and flags. It also holds both a base-typed clsTransDataInfo array and a typed
 * clsNewbornNurseRecord_DataInfo array. No field in these classes has an initializer, so strings
 * and arrays start null and dates start at DateTime.MinValue.
 */
using System;

namespace jalmeDor.Emr.ValueObject
{
    /// <summary>
    /// 文件名：clsNewbornNurseRecord_VO.cs
    /// 文件功能描述：新生儿护理记录单
    /// </summary>
    /// 
    [System.Serializable]
    public class clsNewbornNurseRecord_VO : clsTrackRecordContent 
    {

        #region 栏目Value

        /// <summary>
        /// Because nothing here is initialized, every _VCHR, _XML and _RIGHT value starts null.
        /// This differs from sibling classes that default to String.Empty, so readers must handle
        /// null rather than an empty string.
        /// </summary>
        public string m_strCONSCIOUS_VCHR;
        public string m_strCONSCIOUS_XML;
        public string m_strCONSCIOUS_RIGHT;

        /// <summary>
        /// Pupil fields come in LEFT and RIGHT variants, and the companion of each RIGHT variant
        /// ends in RIGHT_RIGHT. Code that builds names by pattern must append _RIGHT to the full
        /// column name, including the side.
        /// </summary>
        public string m_strPUPILDIAMETERLEFT_VCHR;
        public string m_strPUPILDIAMETERLEFT_XML;
        public string m_strPUPILDIAMETERLEFT_RIGHT;

        public string m_strPUPILDIAMETERRIGHT_VCHR;
        public string m_strPUPILDIAMETERRIGHT_XML;
        public string m_strPUPILDIAMETERRIGHT_RIGHT;

        public string m_strPUPILLIGHTREFLEXLEFT_VCHR;
        public string m_strPUPILLIGHTREFLEXLEFT_XML;
        public string m_strPUPILLIGHTREFLEXLEFT_RIGHT;

        public string m_strPUPILLIGHTREFLEXRIGHT_VCHR;
        public string m_strPUPILLIGHTREFLEXRIGHT_XML;
        public string m_strPUPILLIGHTREFLEXRIGHT_RIGHT;

        /// <summary>
        /// Temperature, pulse, breathing and blood oxygen are stored as text, so no unit, range or
        /// numeric check applies in this class.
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

        public string m_strBLOODOXYGEN_VCHR;
        public string m_strBLOODOXYGEN_XML;
        public string m_strBLOODOXYGEN_RIGHT;

        /// <summary>
        /// Intake and output each have a content column and an amount column. The amounts are
        /// strings, so this class neither totals nor validates them.
        /// </summary>
        public string m_strINCONTENT_VCHR;
        public string m_strINCONTENT_XML;
        public string m_strINCONTENT_RIGHT;

        public string m_strINAMOUNT_VCHR;
        public string m_strINAMOUNT_XML;
        public string m_strINAMOUNT_RIGHT;

        public string m_strOUTCONTENT_VCHR;
        public string m_strOUTCONTENT_XML;
        public string m_strOUTCONTENT_RIGHT;

        public string m_strOUTAMOUNT_VCHR;
        public string m_strOUTAMOUNT_XML;
        public string m_strOUTAMOUNT_RIGHT;

        public string m_strFEEDWAY_VCHR;
        public string m_strFEEDWAY_XML;
        public string m_strFEEDWAY_RIGHT;

        public string m_strFEEDTYPE_VCHR;
        public string m_strFEEDTYPE_XML;
        public string m_strFEEDTYPE_RIGHT;

        public string m_strOXYGENWAY_VCHR;
        public string m_strOXYGENWAY_XML;
        public string m_strOXYGENWAY_RIGHT;

        public string m_strOXYGENFLOW_VCHR;
        public string m_strOXYGENFLOW_XML;
        public string m_strOXYGENFLOW_RIGHT;

        /// <summary>
        /// Box temperature and humidity are plain strings, like the other measures, with no
        /// enforced format.
        /// </summary>
        public string m_strBOXTEMPERATURE_VCHR;
        public string m_strBOXTEMPERATURE_XML;
        public string m_strBOXTEMPERATURE_RIGHT;

        public string m_strBOXHUMIDITY_VCHR;
        public string m_strBOXHUMIDITY_XML;
        public string m_strBOXHUMIDITY_RIGHT;

        public string m_strPHOTOTHERAPY_VCHR;
        public string m_strPHOTOTHERAPY_XML;
        public string m_strPHOTOTHERAPY_RIGHT;

        public string m_strEYESPROTECT_VCHR;
        public string m_strEYESPROTECT_XML;
        public string m_strEYESPROTECT_RIGHT;

        public string m_strPERINEUMPROTECT_VCHR;
        public string m_strPERINEUMPROTECT_XML;
        public string m_strPERINEUMPROTECT_RIGHT;

        public string m_strNAVELINSTANCE_VCHR;
        public string m_strNAVELINSTANCE_XML;
        public string m_strNAVELINSTANCE_RIGHT;

        public string m_strCUSTOM1_VCHR;
        public string m_strCUSTOM1_XML;
        public string m_strCUSTOM1_RIGHT;
        /// <summary>
        /// Only the two custom columns carry a _NAME field alongside their trio. The name and the
        /// value are separate strings, and nothing here requires one to be set when the other is.
        /// </summary>
        public string m_strCUSTOM1_NAME;

        public string m_strCUSTOM2_VCHR;
        public string m_strCUSTOM2_XML;
        public string m_strCUSTOM2_RIGHT;
        public string m_strCUSTOM2_NAME;

        /// <summary>
        /// The special column is the last trio and has no _NAME field.
        /// </summary>
        public string m_strSPECIAL_VCHR;
        public string m_strSPECIAL_XML;
        public string m_strSPECIAL_RIGHT;

        #endregion
    }

    /// <summary>
    /// 文件名：clsNewbornNurseRecord_DataInfo.cs
    /// 文件功能描述：新生儿护理记录单数据交换层
    /// </summary>
    [System.Serializable]
    public class clsNewbornNurseRecord_DataInfo : clsTransDataInfo
    {

        #region 栏目Array

        /// <summary>
        /// The array starts null, so a container built without assigning it carries no records, and
        /// readers must null-check before reading Length.
        /// </summary>
        public clsNewbornNurseRecord_VO[] m_objRecordArr;

        #endregion
    }

    /// <summary>
    /// 文件名：clsPrintInfo_NewbornNurseRecord.cs
    /// 文件功能描述：新生儿护理记录单打印类，需要打印的全部信息
    /// </summary>
    [System.Serializable]
    public class clsPrintInfo_NewbornNurseRecord
    {

        #region 患者基本信息
        //住院号码
        public String m_StrRegisterId;

        //住院号
        public String m_strInPatentID;

        //患者姓名
        public String m_strPatientName;

        //患者性别
        public String m_strSex;

        //年龄
        public String m_strAge;

        //床号
        public String m_strBedName;

        //科室
        public String m_strDeptName;

        //病区
        public String m_strAreaName;

        //住院日期
        public DateTime m_dtmInPatientDate;

        //开始日期
        public DateTime m_dtmOpenDate;

        #endregion

        #region 护理信息
        
        //出生日期
        public DateTime m_dtmBirthDate;

        //病案首页使用的住院号
        public string m_strHISInPatientID;

        //病案首页使用的入院日期
        public DateTime m_dtmHISInPatientDate;
        #endregion

        #region 表单数据

        //记录数据
        public clsTransDataInfo[] m_objTransDataArr;


        //第一次打印日期（用来作为包含了第一次打印日期的查询条件）
        public DateTime[] m_dtmFirstPrintDateArr;

        //是否布置打印（用来作为包含这个打印信息的查询条件）
        public bool[] m_blnIsFirstPrintArr;

        //表单的数据信息
        public clsNewbornNurseRecord_DataInfo[] m_objPrintDataArr;

        #endregion
    }
}
