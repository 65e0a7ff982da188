/*
 * Defines the value objects of a nursing record form. They are an editable row of measured values
 * such as temperature, pulse and blood pressure plus six custom items, a free-text detail entry, a
 * container carrying arrays of both, and the print package for one patient. Most items use three
 * strings: an All text, an XML form and a _RIGHT form. All string fields of the two record types
 * start as empty strings and their dates as DateTime.MinValue, so unset values never read as null.
 */
using System;

namespace jalmeDor.Emr.ValueObject
{
 #region 编辑区显示
    /// <summary>
    /// 护理记录单值对象
    /// </summary>
    [Serializable]
    public  class clsNurseRecordContent : clsTrackRecordContent
    {
        public int m_intClass=0;
        
        
        /// <summary>
        /// Nothing here keeps the All, XML and _RIGHT forms of an item consistent, so code that
        /// changes one form has to set the others itself.
        /// </summary>
        public string m_strTEMPERATUREAll = string.Empty;
        public string m_strTEMPERATUREXML = string.Empty;
        public string m_strTEMPERATURE_RIGHT = string.Empty;

    
        public string m_strPULSEAll = string.Empty;
        public string m_strPULSEXML = string.Empty;
        public string m_strPULSE_RIGHT = string.Empty;

        public string m_strRESPIRATIONAll=string.Empty;
        public string m_strRESPIRATIONXML = string.Empty;
        public string m_strRESPIRATION_RIGHT = string.Empty;

        public string m_strBLOODPRESSAll=string.Empty;
        public string m_strBLOODPRESSXML = string.Empty;
        public string m_strBLOODPRESS_RIGHT = string.Empty;

        public string m_strSPO2All = string.Empty;
        public string m_strSPO2XML = string.Empty;
        public string m_strSPO2_RIGHT = string.Empty;

        /// <summary>
        /// MIND, INCEPT_KIND and EDUCTION_KIND have only the All and _RIGHT forms, so code that
        /// walks the items cannot assume an XML member exists.
        /// </summary>
        public string m_strMINDAll = string.Empty;
        public string m_strMIND_RIGHT = string.Empty;

        public string m_strINCEPT_KINDAll = string.Empty;
        public string m_strINCEPT_KIND_RIGHT = string.Empty;

        public string m_strINCEPT_METEAll = string.Empty;
        public string m_strINCEPT_METEXML = string.Empty;
        public string m_strINCEPT_METE_RIGHT = string.Empty;

        public string m_strEDUCTION_KINDAll = string.Empty;
        public string m_strEDUCTION_KIND_RIGHT = string.Empty;

        public string m_strEDUCTION_METEAll = string.Empty;
        public string m_strEDUCTION_METEXML = string.Empty;
        public string m_strEDUCTION_METE_RIGHT = string.Empty;

        /// <summary>
        /// DateTime.MinValue marks a date not yet set, since a DateTime field cannot be null.
        /// </summary>
        public DateTime m_dtmRECORDDATE = DateTime.MinValue;
        public string m_strContentCreateUserName = string.Empty;
        public string m_strContentModifyUserName = string.Empty;

        //新增自定义属性
        public string m_strCUSTOM1=string.Empty;
        /// <summary>
        /// Custom items 1 to 6 each add a NAME field to the usual value, XML and _RIGHT forms. The
        /// pattern is written out by hand, so a seventh item would need four new fields here.
        /// </summary>
        public string m_strCUSTOM1XML = string.Empty;
        public string m_strCUSTOM1NAME = string.Empty; //自定义项目1名
        public string m_strCUSTOM1_RIGHT = string.Empty;

        public string m_strCUSTOM2 = string.Empty;
        public string m_strCUSTOM2XML = string.Empty;
        public string m_strCUSTOM2NAME = string.Empty; //自定义项目2名
        public string m_strCUSTOM2_RIGHT = string.Empty;

        public string m_strCUSTOM3 = string.Empty;
        public string m_strCUSTOM3XML = string.Empty;
        public string m_strCUSTOM3NAME = string.Empty; //自定义项目3名
        public string m_strCUSTOM3_RIGHT = string.Empty;

        public string m_strCUSTOM4 = string.Empty;
        public string m_strCUSTOM4XML = string.Empty;
        public string m_strCUSTOM4NAME = string.Empty; //自定义项目4名
        public string m_strCUSTOM4_RIGHT = string.Empty;

        public string m_strCUSTOM5 = string.Empty;
        public string m_strCUSTOM5XML = string.Empty;
        public string m_strCUSTOM5NAME = string.Empty; //自定义项目5名
        public string m_strCUSTOM5_RIGHT = string.Empty;

        public string m_strCUSTOM6 = string.Empty;
        public string m_strCUSTOM6XML = string.Empty;
        public string m_strCUSTOM6NAME = string.Empty; //自定义项目6名
        public string m_strCUSTOM6_RIGHT = string.Empty;

        public DateTime m_dtOpenDt = DateTime.MinValue; //创建日期

    }


    #endregion


   #region 详细记录
    /// <summary>
    /// 护理记录单_详细内容.
    /// </summary>
    [Serializable]
    public class clsNurseRecordContent_Detail : clsTrackRecordContent
    {
        
        /// <summary>
        /// A detail entry carries its own patient keys (in-patient ID, in-patient date, open date),
        /// create and modify stamps, and one record content text in All, XML and _RIGHT forms.
        /// </summary>
        public int m_intClass=0;
        public string m_strINPATIENTID = string.Empty;
        public DateTime m_dtmINPATIENTDATE = DateTime.MinValue;
        public DateTime m_dtmOPENDATE = DateTime.MinValue;
        public DateTime m_dtmCREATERECORDDATE = DateTime.MinValue;
        public string m_strCREATERECORDUSERID = string.Empty;
        public string m_strMODIFYRECORDUSERID = string.Empty;
        public DateTime m_dtmMODIFYDATE = DateTime.MinValue;
        public string m_strRECORDCONTENTAll = string.Empty;
        public string m_strRECORDCONTENTXML = string.Empty;
        public string m_strRECORDCONTENT_RIGHT = string.Empty;

        public DateTime m_dtmRECORDDATE = DateTime.MinValue;
        public string m_strDetailCreateUserName = string.Empty;
        public string m_strDetailModifyUserName = string.Empty;

    }
    #endregion

    

    #region 整个人体上下文
  

 /// <summary>
    /// 身体数据
    /// </summary>
    [Serializable]
    public class clsNurseRecordContent_DataInfo:clsTransDataInfo
    {
        /// <summary>
        /// Both arrays start null, not empty, so readers must check for null before taking a length
        /// or looping.
        /// </summary>
        public clsNurseRecordContent[] m_objRecordArr = null;
        public clsNurseRecordContent_Detail[] m_objDetailArr = null;
        public clsNurseRecordContent_DataInfo() 
        { }
    }
   #endregion

    /// <summary>
    /// Print package for one patient's nursing record. It holds page header fields plus arrays of
    /// clsTransDataInfo objects, first print dates, first print flags and
    /// clsNurseRecordContent_DataInfo print data. Nothing here ties the four array lengths
    /// together, and none has an initializer, so each may be null.
    /// </summary>
    [Serializable]
    public class clsPrintInfo_NurseRecord
    {
        public string m_strRegistID;
        public string m_strInPatentID;
        public string m_strPatientName;
        public string m_strSex;
        public string m_strAge;
        public string m_strBedName;
        public string m_strDeptName;
        public string m_strAreaName;
        public DateTime m_dtmInPatientDate;
        public DateTime m_dtmOpenDate;
        public string m_strHISInPatientID;
        public DateTime m_dtmHISInPatientDate;
        /// <summary>
        /// Because clsNurseRecordContent_DataInfo derives from clsTransDataInfo, its instances can
        /// be stored in this array as well as in m_objPrintDataArr.
        /// </summary>
        public clsTransDataInfo[] m_objTransDataArr;
        public DateTime[] m_dtmFirstPrintDateArr;
        public bool[] m_blnIsFirstPrintArr;
        public clsNurseRecordContent_DataInfo[] m_objPrintDataArr;
    }
}
