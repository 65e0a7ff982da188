/*
 * Serializable operation report header that holds the patient key, dates, creator, confirmation,
 * status, room and monitor fields; the internal clsAnaReportValue declares no members.
 */
using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Ana.ValueObject
{
    internal class clsAnaReportValue
    {
    }

    //手术外观、内容对象
    [Serializable]
    public class clsAnaReportOperationInfo
    {
        /// <summary>
        /// String fields start as empty strings and DateTime fields as DateTime.MinValue;
        /// m_strDeActiveDoperatorID has no initializer and so starts null.
        /// </summary>
        public string m_strPat_ID = "";
        public DateTime m_dtPatDate;
        public DateTime m_dtOpenDate;
        public DateTime m_dtCreateDate;
        public string m_strCreateUserID = "";
        public string m_strIfConfirm = "";
        public string m_strConfirmReason = "";
        public string m_strConfirmReasonXML = "";
        public string m_strStatus = "";
        public DateTime m_dtFirstPrintDate;
        public DateTime m_dtDeActiveDate;
        public string m_strDeActiveDoperatorID;
        public DateTime m_dtFinishDate;
        public string m_strRoomID = "";
        public string m_strRoomName = "";
        public string m_strMonitorName = "";
    }
}
