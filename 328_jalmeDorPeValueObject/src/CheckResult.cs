/*
 * Serializable data holders for physical-exam results: per-item result rows with reference bounds
 * and flags, per-check reports with diagnosis and findings text, and the images attached to a
 * report. The three classes extend the shared base VO and hold no logic. A report owns its images
 * through a list that starts empty rather than null, so callers can add to it at once. Every
 * item-result string starts empty, but several report fields start null.
 */
using System;
using System.Collections.Generic;

namespace jalmeDor.Pe.ValueObject
{
    [Serializable]
    public class clsPEItemResult_VO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        public int Disporder = 0;
        public string m_strRegNo = "";
        public string RecordID = "";
        public string DeptID = "";
        public string GroupCode = "";
        public string ItemID = "";
        public string Result = "";
        /// <summary>
        /// Reference bounds and the result are all strings, so comparing them numerically needs
        /// parsing first.
        /// </summary>
        public string RefLower = "";
        public string RefUpper = "";
        public string Hint = "";
        public string ReceiveFlag = "";
        public string AbnormalFlag = "";
        public string ResultDoctID = "";
        public string ResultDate = "";
        public string RefRelult = "";
        public string strPERecord = string.Empty;
        public string strPEItemID = string.Empty;
        public string Checker = "";
        public string CheckDate = "";
    }


    [Serializable]
    public class clsPECheckResult_VO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        public string strRecordID = string.Empty;
        public string strEquipmentType;
        public string strCheckPark;
        public string strDiagnose;
        public string strCheckDoctor;
        public string strAuditingDoctor;
        /// <summary>
        /// 检查过程
        /// </summary>
        public string strCheckcontent;
        /// <summary>
        /// 检查所见
        /// </summary>
        public string strCheckShow;
        public string strResultDate;
        public string strReportID = string.Empty;
        public string strRegNo = string.Empty;
        public string strApplyID = string.Empty;
        public List<clsPeCheckResultImage_Vo> m_objImageVo = new List<clsPeCheckResultImage_Vo>();
        public string strItemID = string.Empty;
    }
    [Serializable]
    public class clsPeCheckResultImage_Vo : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        public byte[] m_bytBigImage;
        public byte[] m_bytMiddleImage;
        public byte[] m_bytSmallImage;
        public int intImageIndex;
    }
}
