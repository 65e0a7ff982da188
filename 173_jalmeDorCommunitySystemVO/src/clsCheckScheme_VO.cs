/*
 * Describes one checkup scheme: its id, the community as both name and code, start, end and notice
 * dates, place, checkup type as id and name, the responsible doctor as id and name, and a remark.
 */
using System;
using jalmeDor;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.CommunitySystemVO
{
    /// <summary>
    /// 体检方案
    /// </summary>
    [Serializable]
    public class clsCheckScheme_VO : clsJALMEDOR_BaseVO
    {
        #region 属性
        public string m_strCheckSchemeId_chr;           //体检方案ID（自增序）;
        public string m_strCheckArea_vchr;          //体检单位（社区名称）
        public string m_strCheckArea;                   //体检单位（社区编码）
        /// <summary>
        /// All three dates are strings with no parsing or ordering check, so an end date before the
        /// start date is accepted here unchanged.
        /// </summary>
        public string m_strStartDat_dat;                //体检起始日期
        public string m_strEndDat_dat;                  //体检终止日期
        public string m_strNotifyDat_dat;               //通知日期
        public string m_strCheckAddress_vchr;       //体检地点
        public string m_strCheckType_chr;               //体检类别
        public string m_strCheckTypeName;               //体检类别名称
        public string m_strDutyDoctorID_chr;            //负责医生ID（体检方案的负责人）
        public string m_strDutyDoctorName;              //负责医生
        public string m_strRemark_vchr;             //备注
        #endregion
        
    }
}
