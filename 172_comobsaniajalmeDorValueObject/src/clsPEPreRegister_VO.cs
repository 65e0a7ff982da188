/*
 * Booking record for an exam: patient details, enterprise and group codes, dates kept as strings,
 * and int status fields. It also owns two lists of booked items and booked series. Each child row
 * points back through strBookingid to m_strBookingId; nothing here fills or checks that link.
 */
using System;
using System.Collections.Generic;

namespace com.obsania.jalmeDor.ValueObject
{
    #region 体检预约登记实体[clsPreRegister_VO]
    /// <summary>
    /// 体检预约登记实体
    /// </summary>
    [Serializable]
    public class clsPreRegister_VO : clsJALMEDOR_BaseVO
    {
        public string m_strBookingId = null;
        public string m_strPatientId = null;
        public string m_strLastName = null;
        public string m_strSex = null;
        public string m_strAge = null;
        public string m_strMarried = null;
        public string m_strNationality = null;
        public string m_strIdCard = null;
        public string m_strEntName = null;
        public string m_strWorkType = null;
        public string m_strHomeAddress = null;
        public string m_strPhone = null;
        public string m_strRegDate = null;
        public string m_strBkdate = null;
        public string m_strBkCancelDate = null;
        public string m_strBkCancelOprId = null;
        public string m_strEmpid = null;
        public string m_strJobIllHistory = null;
        public string m_strOldIllHistory = null;
        public int m_intBkType = 0;
        public int m_intRegstatus = 0;
        public int m_intStatus = 0;
        public string m_strOperatorName = null;
        public string m_strPatientCardID = null;
        /// <summary>
        /// Starts null, as does objBookingSer. A caller must create both lists before adding rows,
        /// and must null-check them when reading.
        /// </summary>
        public System.Collections.Generic.List<clsBookItemVO> objBookingItem;
        public System.Collections.Generic.List<clsBookSeriesVO> objBookingSer;
        /// <summary>
        /// Starts as an empty string, while most other strings in this class start null. A check
        /// for a blank enterprise must therefore handle both null and "".
        /// </summary>
        public string m_strEntcode = "";
        public string m_strEntGroupcode = "";
        public string m_strBegchkDate = null;
        public string m_strEndchkDate = null;
    }
    #endregion

    #region 预约登记项目表实体 [clsBookItemVO]
    /// <summary>
    /// 预约登记项目表实体 
    /// </summary>
    [Serializable]
    public class clsBookItemVO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// Starts null, while clsBookSeriesVO.strBookingid starts as an empty string.
        /// </summary>
        public string strBookingid = null;
        public string strItemCode = null;
        public int intType = 0;
    }
    #endregion

    #region 预约登记类别表实体 [clsBookSeriesVO]
    /// <summary>
    /// 预约登记类别表实体
    /// </summary>
    [Serializable]
    public class clsBookSeriesVO : clsJALMEDOR_BaseVO
    {
        public string strBookingid = "";
        public string strSercode = "";
        public string strClasscode = "";
        public string strSername = "";
    }
    #endregion
}
