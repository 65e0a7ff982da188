/*
 * Serializable data holder for one check record, exposed as public fields and auto-properties with
 * no methods, so callers fill and read each member directly.
 */
using System; using System.Collections.Generic; using System.Text; 
namespace jalmeDor.Mid.CheckValueObject 
{ 
	[Serializable]
	public class clsEMR_CheckInterfaceVO 
	{
		/// <summary>
		/// Starts at DateTime.MinValue, so an unassigned check date can be detected by comparing
		/// against that value.
		/// </summary>
		public DateTime m_dtmCheckDate = DateTime.MinValue; 
		public int m_intDateType; 
		public int m_intDataSource; 
		public string m_strApplyNo = string.Empty; 
		public string m_strCheckContent = string.Empty; 
		public string m_strCheckName = string.Empty; 
		public string m_strCheckNo = string.Empty; 
		public string m_strRegisterID = string.Empty; 
		/// <summary>
		/// Unlike the string fields above, which start empty, these auto-properties have no
		/// initializer and stay null until assigned.
		/// </summary>
		public string m_strPatientName 
		{
			get;set;
		} 
		public string m_strSex 
		{
			get;set;
		} 
		public string m_strAge 
		{
			get;set;
		} 
		public string m_strBedNo 
		{
			get;set;
		} 
		public string m_strDeptName 
		{
			get;set;
		} 
		public string m_strExaminedesc 
		{
			get;set;
		} 
		public string m_strReportdoctorName 
		{
			get;set;
		} 
		public string m_strAduitdoctorName 
		{
			get;set;
		} 
		public string m_strOprdoctorName 
		{
			get;set;
		} 
		public string m_strCategoryName 
		{
			get;set;
		} 
		public string m_strHisinpatientid 
		{
			get;set;
		} 
		public string m_strReportid 
		{
			get;set;
		} 
	} 
}
