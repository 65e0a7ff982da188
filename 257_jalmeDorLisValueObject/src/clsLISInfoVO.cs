/*
 * Bundles one application's full view: the main application, its report, its sample, the device
 * relations and the simplified report units. The four member types are declared here too. Every
 * field of the bundle starts null, so the lists must be created before anything is added to them.
 */
using System;
using System.Collections.Generic;
using jalmeDor.Lis.ValueObject;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Lis.ValueObject
{
    [Serializable]
    public class clsLISInfoVO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        //申请信息
        public clsLisApplMainVO m_objAppMainVO;
        //报告
        public clsT_OPR_LIS_APP_REPORT_VO m_objReportVO;       
        //标本
        public clsT_OPR_LIS_SAMPLE_VO m_objSampleVO;
        //上机
        public List<clsT_LIS_DeviceRelationVO> m_lstDRVOArr;        
        //报告单元
        public List<clsApplyUnitSimplifyVO> m_lstApplyUnitArr;
    }

    /// <summary>
    /// Unlike the other types here, this does not derive from clsJALMEDOR_BaseVO, so it has none of
    /// the base members.
    /// </summary>
    [Serializable]
    public class clsApplyUnitSimplifyVO
    {
        public string m_strAppUnitID;
        public string m_strAppUnitName;
        public string m_strReport_Summary_vchr;
        public string m_strReport_Annotation_vchr;
    }

    [Serializable]
    public class clsT_OPR_LIS_APP_REPORT_VO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// A string array of sample group IDs, null until assigned.
        /// </summary>
        public string[] m_strSampleGroupIDArr;
        public string m_strAPPLICATION_ID_CHR;
        public string m_strREPORT_GROUP_ID_CHR;
        public string m_strMODIFY_DAT;
        public string m_strSUMMARY_VCHR;
        public string m_strANNOTATION_VCHR;
        public string m_strOPERATOR_ID_CHR;
        /// <summary>
        /// Status and report print status are ints that start at 0.
        /// </summary>
        public int m_intSTATUS_INT;
        public string m_strREPORT_DAT;
        public string m_strREPORTOR_ID_CHR;
        public string m_strCONFIRM_DAT;
        public string m_strCONFIRMER_ID_CHR;
        public string m_strXML_SUMMARY_VCHR;
        public string m_strXML_ANNOTATION_VCHR;
        public int m_intReportPrintStatus;
        public string m_strFirstPrintDate_DAT;
    }

    [Serializable]
    public class clsT_LIS_DeviceRelationVO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        public string m_strDEVICEID_CHR;
        public string m_strSEQ_ID_CHR;
        public string m_strRECEPTION_DAT;
        public string m_strDEVICE_SAMPLEID_CHR;
        public string m_strCHECK_DAT;
        public string m_strSAMPLE_ID_CHR;
        public string m_strBARCODE_VCHR;
        public string m_strPOSITIONID_CHR;
        public string m_strSEQ_ID_DEVICE_CHR;
        public string m_strCheckNO;     
        /// <summary>
        /// The four int fields start at -1 rather than 0, so a freshly made relation reads -1 until
        /// filled.
        /// </summary>
        public int m_intIMPORT_REQ_INT = -1;
        public int m_intSTATUS_INT = -1;
        public int m_intSAMPLE_STATUS_INT = -1;
        public int m_intBIND_METHOD_INT = -1;
    }
}
