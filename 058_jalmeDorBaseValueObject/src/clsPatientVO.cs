using System;
using jalmeDor.Emr.ValueObject;

namespace jalmeDor.Base.ValueObject
{
	/// <summary>
	/// 病人VO
	/// </summary>
	[Serializable]
	public class clsPatientVO: clsPersonVO
	{
		/// <summary>
		/// 病人ID
		/// </summary>
		public string strPatientID;
		/// <summary>
		/// 住院ID
		/// </summary>
		public string strInPatientID;
		/// <summary>
		/// 修改时间
		/// </summary>
		public string strModifyDate;
		/// <summary>
		/// 身份证号
		/// </summary>
		public string strID_Card;
		/// <summary>
		/// 医保卡号
		/// </summary>
		public string strInsuranceID;
		/// <summary>
		/// 门诊卡号
		/// </summary>
		public string strPatientCardID;
		/// <summary>
		/// 门诊卡发放日期
		/// </summary>
		public string strPatientCard_IssueDate;
		/// <summary>
		/// 是否新门诊卡
		/// </summary>
		public bool blnNewPatientCard;
		/// <summary>
		/// 职业
		/// </summary>
		public string strOccupation;
		/// <summary>
		/// 雇主
		/// </summary>
		public string strEmployer;
		/// <summary>
		/// 第一次到诊时间
		/// </summary>
		public string strFirstVisitDate;
		/// <summary>
		/// 0.非本院员工 1.本院员工
		/// </summary>
		public int intIsEmployee;
		/// <summary>
		/// 停用日期
		/// </summary>
		public string strDeactivated_Date;
		/// <summary>
		/// 操作员ID
		/// </summary>
		public string strOperatorID;
		/// <summary>
		/// 病人类型
		/// </summary>
		public clsPatientType_VO objPatType;
		/// <summary>
		/// 病人类型ID
		/// </summary>
		public string strPatType;
		/// <summary>
		/// 病人是否激活
		/// </summary>
		public int intStatus = 1;
		/// <summary>血型</summary>
		public string      m_strBLOODTYPE_CHR;
		/// <summary>过敏史 0:无 1：有过敏史</summary>
		public int         m_intIFALLERGIC_INT;
		/// <summary>过敏说明</summary>
		public string      m_strALLERGICDESC_VCHR;
		/// <summary>医保卡账目</summary>
		public string      m_strGOVCARD_CHR;
		/// <summary>病人困难类型</summary>
		public string      m_strDIFFICULTY_VCHR;
		/// <summary>参保情况</summary>
		public string OPTIMES_INT;
		/// <summary>
		/// 内外标识 1外部病人 0内部病人
		/// </summary>
		public int m_intERNALFLAG_INT;
		/// <summary>
		/// 注册时间
		/// </summary>
		public string m_strRegistertime_dat;
		/// <summary>
		/// 注册人
		/// </summary>
		public string m_strRegisterman_vchr;
		/// <summary>
		/// 修改时间
		/// </summary>
		public string m_strModifytime_dat;
		/// <summary>
		/// 修改人
		/// </summary>
		public string m_strModifyman_vchr;
 
	}
}
