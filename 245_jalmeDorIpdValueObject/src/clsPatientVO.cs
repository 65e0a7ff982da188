/*
 * Extends clsPersonVO with patient identifiers, card, insurance, employment and operator fields
 * plus inpatient extras, so one object carries both personal and patient data.
 */
using System;

namespace jalmeDor.Ipd.ValueObject
{
	/// <summary>
	/// 病人基本信息VO
	/// </summary>
	[Serializable]
	public class clsPatientVO : clsPersonVO
	{
        public string strPatientID;			/// 病人基本信息/病人编码
		public string strInPatientID;		/// 病人基本信息/住院ID
		public string strModifyDate;		/// 病人基本信息/资料修改日期
		public string strID_Card;			/// 病人基本信息/身份证号
		public string strInsuranceID;		/// 病人基本信息/医保号
		public string strPatientCardID;		/// 病人基本信息/诊疗卡号
		public string strPatientCard_IssueDate;///病人基本信息/诊疗卡发卡日期
		public bool blnNewPatientCard;	///病人基本信息/诊疗卡(领有碎纸张或发行新诊疗卡)
		public string strOccupation;		/// 病人基本信息/职业
		public string strEmployer;			///病人基本信息/工作单位
		public string strFirstVisitDate;	///病人基本信息/初诊日期
		public int intIsEmployee;		///病人基本信息/是否员工
		public string strDeactivated_Date;	///病人基本信息/作废日期
		public string strOperatorID;		///病人基本信息/操作人
		public string strPatType;		///病人基本信息/病人费用类型
		/// <summary>
		/// This reference is null on a new instance, and strPatType holds the type as text beside
		/// it with nothing keeping the two in step.
		/// </summary>
		public clsPatientType_VO objPatType;  ///病人基本信息/病人费用类型VO
		//以下是住院VO扩增项
		public string m_strBLOODTYPE_CHR;
		public int m_intIFALLERGIC_INT;
		public string m_strALLERGICDESC_VCHR;
		public string m_strGOVCARD_CHR;
		public string m_strDIFFICULTY_VCHR;
		public string OPTIMES_INT;
		public int m_intERNALFLAG_INT=0;
		public string m_strRegistertime_dat;
		public string m_strRegisterman_vchr;
		public string m_strModifytime_dat;
		public string m_strModifyman_vchr;
		/// <summary>
		/// Starts at 1, unlike the other int fields, which default to 0.
		/// </summary>
		public int intStatus=1;
    }
}
