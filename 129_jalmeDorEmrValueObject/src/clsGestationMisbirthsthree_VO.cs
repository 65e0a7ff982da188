/*
 * Defines four serializable types. The first is a per-entry content class with eight measurement
 * trios plus signer data. The second is a class of flat string fields that inherits
 * clsBaseCaseHistoryInfo. The third is a transfer container holding one instance of the second
 * type plus two arrays. The fourth is a grouping class that pairs an array of entries with one
 * base-typed content object. No field here has a non-null initializer, so every string and array
 * starts null, the numbers start at 0 and the DateTime starts at MinValue, and readers must
 * null-check before use.
 */
using System;

namespace jalmeDor.Emr.ValueObject
{
    /// <summary>
    /// 文件名：clsGestationMisbirthsthree_VO.cs
    /// 文件功能描述：孕产妇产程
    /// </summary>
    /// 
    [System.Serializable]
    public class clsGestationMisbirthsthreeVO : clsTrackRecordContent
    {
        #region 栏目Value

        /// <summary>
        /// Each measurement is a trio of _VCHR, _XML and _RIGHT strings, and all three start null
        /// rather than empty.
        /// </summary>
        public string m_strBLOODPRESSURE_VCHR;
        public string m_strBLOODPRESSURE_XML;
        public string m_strBLOODPRESSURE_RIGHT;

        public string m_strTEMPERATURE_VCHR;
        public string m_strTEMPERATURE_XML;
        public string m_strTEMPERATURE_RIGHT;

        public string m_strPULSE_VCHR;
        public string m_strPULSE_XML;
        public string m_strPULSE_RIGHT;

        public string m_strCONTRACTIONS_VCHR;
        public string m_strCONTRACTIONS_XML;
        public string m_strCONTRACTIONS_RIGHT;

        public string m_strBLEEDING_VCHR;
        public string m_strBLEEDING_XML;
        public string m_strBLEEDING_RIGHT;

        public string m_strBROKENWATER_VCHR;
        public string m_strBROKENWATER_XML;
        public string m_strBROKENWATER_RIGHT;

        public string m_strFETAL_VCHR;
        public string m_strFETAL_XML;
        public string m_strFETAL_RIGHT;

        public string m_strMIYAGUCHISIZE_VCHR;
        public string m_strMIYAGUCHISIZE_XML;
        public string m_strMIYAGUCHISIZE_RIGHT;

        public string m_strSignUserID;
        public string m_strSignUserName;
        public DateTime m_dtmRecordDate;
        /// <summary>
        /// The class is marked Serializable, so serializing an instance also requires the
        /// clsEmrSigns_VO element type to be serializable. A null array is written as null.
        /// </summary>
        public clsEmrSigns_VO[] objSignerArr;

        #endregion
    }

    /// <summary>
    /// 文件名：clsGestationMisbirthsthreeRelation_VO.cs
    /// 文件功能描述：孕产妇产程关联接收产时返回值
    /// </summary>
    [System.Serializable]
    public class clsGestationMisbirthsthreeRelationVO : clsBaseCaseHistoryInfo
    {
        #region 栏目Value
        /// <summary>
        /// Status and sequence are numeric and start at 0, while the date-named fields such as
        /// m_strMODIFYDATE and m_strOPERATIONDATE are strings. Any parsing of those dates, and the
        /// choice of format, therefore happens outside this class.
        /// </summary>
        public int m_intSTATUS;
        public Int64 m_lngSEQUENCE_INT;
        public string m_strMODIFYDATE;
        public string m_strMODIFYUSERID;
        public string m_strOPERATIONDATE;
        public string m_strOPERATIONREADY;
        public string m_strLABORINDUCTION;
        public string m_strMEDICNAME;
        public string m_strMEDICDOSE;
        public string m_strDILUENTDOSE;
        public string m_strMEDICLOT;
        public string m_strABDOMINALPUNCTURE;
        public string m_strNONEEDLE;
        public string m_strPUNCTURESIZE;
        public string m_strAMNIOTIC;
        public string m_strAMNIOTICCOLOR;
        public string m_strAMNIOTICOTHER;
        public string m_strVAGINALCERVIX;
        public string m_strINSERTIONDEPTH;
        public string m_strMEILAN;
        public string m_strVAGINALGAUZE;
        public string m_strCYSTICTIME;
        public string m_strOUTOF;
        public string m_strAFTERSURGERY;
        public string m_strSURGICALBLEEDING;
        public string m_strNOTES;
        public string m_strCONTRACTIONSTIME;
        public string m_strBROKENWATERTIME;
        public string m_strFETALDITIME;
        public string m_strFETALDIMETHOD;
        public string m_strFETAL;
        public string m_strFETALLENGTH;
        public string m_strFETALWEIGHT;
        public string m_strPLACENTA;
        public string m_strPALACE;
        public string m_strPALACECONTENT;
        public string m_strPOSTPARTUMBLEEDING;
        public string m_strCONTRACTIONSAGENT;
        public string m_strDOSE;
        public string m_strBIRTHCHECK;
        public string m_strSHEXIANG;
        public string m_strTREATMENT;
        #endregion
    }

    /// <summary>
    /// 文件名：clsGestationMisbirthsthreeGxDataInfo.cs
    /// 文件功能描述：产程记录数据集
    /// </summary>
    [System.Serializable]
    public class clsGestationMisbirthsthree_DataInfo : clsTransDataInfo
    {
        #region 用于存放关联的请求值
        /// <summary>
        /// All three members are explicitly set to null, which is the same as their default, so a
        /// container can arrive with any of them unassigned.
        /// </summary>
        public clsGestationMisbirthsthreeRelationVO m_objMannoValue = null;
        /// <summary>
        /// m_objRecordArr holds grouping objects, each with its own inner entry array, while
        /// m_objDetailArr holds entries directly. The same entry type can therefore appear at two
        /// depths.
        /// </summary>
        public clsGestationMisbirthsthreeArr[] m_objRecordArr = null;
        public clsGestationMisbirthsthreeVO[] m_objDetailArr = null;
        #endregion
    }

    /// <summary>
    /// 文件名：clsGestationMisbirthsthreeValueArr.cs
    /// 文件功能描述：孕产妇产程内容集
    /// </summary>
    [System.Serializable]
    public class clsGestationMisbirthsthreeArr
    {
        #region 栏目Array

        public clsGestationMisbirthsthreeVO[] m_objRecordArr;
        /// <summary>
        /// This field is typed as the base clsTrackRecordContent, so it can hold any subclass.
        /// Serialization records the runtime type, and a reader must cast back to that type to
        /// reach subclass fields.
        /// </summary>
        public clsTrackRecordContent m_objRecordContent;
        #endregion
    }
}
