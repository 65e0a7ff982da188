using System;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// clsPersonVO 的摘要说明。
	/// </summary>
	[Serializable]
	public class clsPersonVO : clsJALMEDOR_BaseVO
	{
		/// <summary>
		/// Every field starts null, including the fields that clsEmployeeVO inherits. String
		/// methods on an unfilled record therefore throw NullReferenceException. strBirthDate is a
		/// plain string with no format enforced here.
		/// </summary>
		public clsPersonVO(){}

		/// <summary>
		/// 姓名
		/// </summary>
		public string strName = null;

		/// <summary>
		/// 性别
		/// </summary>
		public string strSex = null;

		/// <summary>
		/// 出生日期
		/// </summary>
		public string strBirthDate = null;

		/// <summary>
		/// 出生地址
		/// </summary>
		public string strBirthPlace = null;

		/// <summary>
		/// 婚姻状况
		/// </summary>
		public string strMaritalStatus = null;

		/// <summary>
		/// 国籍
		/// </summary>
		public string strNationality = null;

		/// <summary>
		/// 民族
		/// </summary>
		public string strRace = null;

		/// <summary>
		/// 籍贯
		/// </summary>
		public string strNativePlace = null;

		/// <summary>
		/// 办公室电话
		/// </summary>
		public string strOfficePhone = null;

		/// <summary>
		/// 住宅电话
		/// </summary>
		public string strHomePhone = null;

		/// <summary>
		/// 移动电话
		/// </summary>
		public string strMobile = null;

		/// <summary>
		/// 办公地址
		/// </summary>
		public string strOfficeAddress = null;

		/// <summary>
		/// 办公地址的邮政编码
		/// </summary>
		public string strOfficeZip = null;

		/// <summary>
		/// 家庭住址
		/// </summary>
		public string strHomeAddress = null;

		/// <summary>
		/// 住址邮政编码
		/// </summary>
		public string strHomeZip = null;

		/// <summary>
		/// 电子邮件地址
		/// </summary>
		public string strEMail = null;

		/// <summary>
		/// 联系人姓名
		/// </summary>
		public string strContactName = null;

		/// <summary>
		/// 联系人电话
		/// </summary>
		public string strContactPhone = null;

		/// <summary>
		/// 联系人住址
		/// </summary>
		public string strContactAddress = null;

		/// <summary>
		/// 联系人住址邮政编码
		/// </summary>
		public string strContactZip = null;

		/// <summary>
		/// 联系人和该人员的关系
		/// </summary>
		public string strContactRelation = null;
	}
}
