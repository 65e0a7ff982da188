/*
 * Extends the person fields with patient identity, registration and medical details, and defines
 * the pay type a patient refers to. A patient holds its pay type both as an object and as a letter
 * string, and keeps most dates as strings.
 */
using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Pacs.ValueObject
{
    [Serializable()]
    public class clsPatientVO : clsPersonVO
    {
        public string strPatientID; //病歷號碼
        /// <summary>
        /// Starts at 1, so a new patient is active unless it is set otherwise.
        /// </summary>
        public int intStatus=1;   //狀態 0 刪除 1 生效   
        public string strInPatientID;  //住院號
        public string strModifyDate;  //修改日期    
        public string strID_Card;
        public string strInsuranceID;
        public string strPatientCardID;
        public string strPatientCard_IssueDate;
        public bool blnNewPatientCard;

        public string strOccupation;
        public string strEmployer; //Office

        // Medical
        public string strFirstVisitDate;
        public int intIsEmployee;
        public string strDeactivated_Date;
        public string strOperatorID;
        //條列出所有種類。
        public clsPatientType_VO objPatType;
        public string strPatType;//以字母列出
        public string m_strBLOODTYPE_CHR;//血型
        public int m_intIFALLERGIC_INT;//是否过敏
        public string m_strALLERGICDESC_VCHR;//过敏描述
        public string m_strGOVCARD_CHR;//身份證
        public string m_strDIFFICULTY_VCHR;//困难线路
        public string OPTIMES_INT;//經歷次數
        public int m_intERNALFLAG_INT;//转入标识
        public string m_strRegistertime_dat;//建档时间
        public string m_strRegisterman_vchr;//建档人
        public string m_strModifytime_dat;//修改时间
        public string m_strModifyman_vchr;//修改人
    }

    [Serializable()]
    public class clsPatientType_VO : clsJALMEDOR_BaseVO
    {
        public string m_strPayTypeID;
        public string m_strPayTypeName;
        public string m_strMemo;
        public decimal m_decRecipeLimit; // 处方限额
        public decimal m_decBedFeeLimit;  // 床位限额
        public string m_strPayTypeNo;

        public override string ToString()
        {
            return m_strPayTypeName;
        }
        
        
	    /// <summary>
	    /// Discount starts at 1 while both limits start at 0; the empty constructor adds nothing
	    /// beyond these initializers.
	    /// </summary>
	    public decimal m_decDiscount=1;
	    public clsPatientType_VO()
	    {}
    }
}
