/*
 * Holds one household's health record as a plain data object with public fields. The record has
 * its identifiers, the householder and phone, and an address given as five integer region ids plus
 * free text. It also has housing, income and doctor details, and registration, move-out and status
 * values. Strings default to String.Empty and dates to DateTime.MinValue, so no string starts out
 * null.
 */
using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.CommunitySystemVO
{
    /// <summary>
    /// Serializable lets the runtime copy instances field by field, and every field here is a
    /// primitive, a string or a DateTime.
    /// </summary>
    [Serializable]
    public class clsCS_FamilyHealthRecords : clsJALMEDOR_BaseVO
    {
       

        public long m_lngSERIESID_INT = 0;

  
        public string m_strFAMILYRECORDID_CHR = String.Empty;

    
        public string m_strDEFINERECORDNO_VCHR = String.Empty;


        public string m_strHOUSEHOLDERNAME_VCHR = String.Empty;


        public string m_strPHONE_VCHR = String.Empty;

 
        /// <summary>
        /// This is the widest of the five integer address levels. The narrower levels follow, and
        /// nothing here checks that they belong to one another.
        /// </summary>
        public int m_intADDRESS_PROVINCEID_INT = 0;

        /// 住址市州
     
        public int m_intADDRESS_CITYID_INT = 0;

        /// 住址区县
 
        public int m_intADDRESS_CONID_INT = 0;

        /// 住址街道
  
        public int m_intADDRESS_STREETID_INT = 0;

        /// 住址居委会
   
        public int m_intADDRESS_COMMITTEEID_INT = 0;

        /// 详细住址
      
        public string m_strADDRESS_PLACE_VCHR = String.Empty;

        /// 户人口
     
        public int m_intMEMBERCOUNT_INT = 0;

        /// 房屋类型
     
         public string m_strHOUSTYPEID_VCHR = String.Empty;

        /// 房屋面积
    
        public float m_fltHOUSEAREA_INT = 0;

        /// 燃料种类
      
        public string m_strFUELTYPEID_VCHR = String.Empty;

        /// 厕所类型
    
        public string m_strTOILETTYPEID_VCHR = String.Empty;

        /// 家庭年收入
  
        public double m_dblFAMILYEARNING_INT = 0;

        /// 离最近医疗点距离
 
        public string m_strDISTANCEID_VCHR = String.Empty;

        /// 责任医生
    
        public string m_strDUTYDOCTORID_CHR = String.Empty;

        /// 创建者
   
        public string m_strCREATORID_CHR = String.Empty;

        /// 登记日期
     
        public DateTime m_dtmRECORDDATE_DAT = DateTime.MinValue;

        /// 是否迁出
      
        public int m_intISMOVE_INT = 0;

        /// 迁出日期
       
        public DateTime m_dtmMOVEDATE_DAT = DateTime.MinValue;

        /// 创建时间
   
        public DateTime m_dtmCREATEDATE_DAT = DateTime.MinValue;

        /// 状态
    
        public int m_intSTATUS_INT = 0;
    }
}
