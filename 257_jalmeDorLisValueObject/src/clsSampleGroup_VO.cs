/*
 * Sample group definition with ID, name, lookup codes, handwork flag, device model, remark, check
 * category, sample type, and print order and title.
 */
using System;

namespace jalmeDor.Lis.ValueObject
{
    [Serializable]
    public class clsSampleGroup_VO:jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        public string strSampleGroupID;
        public string strSampleGroupName;
        public string strPYCode;
        public string strWBCode;
        public string strAssistCode01;
        public string strAssistCode02;
        
        public string strIsHandWork;
        public string strDeviceModleID;
        public string strDeviceModelName;
        public string strRemark;
        public string strCheckCategoryID;
        public string strSampleTypeID;
        /// <summary>
        /// Print order starts at -1, so an unset group reads -1, not 0.
        /// </summary>
        public int intPRINT_SEQ_INT = -1;
        public string strPRINT_TITLE_VCHR;
    }
}
