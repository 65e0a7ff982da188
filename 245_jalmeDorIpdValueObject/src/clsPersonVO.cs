using System;

namespace jalmeDor.Ipd.ValueObject
{
	/// <summary>
	/// 个人基本信息VO
	/// </summary>
	[Serializable]
    public class clsPersonVO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        /// <summary> 姓名 </summary>
        public string strName;
        /// <summary> 性别 </summary>
        public string strSex;
        /// <summary> 出生日期 </summary>
        public string strBirthDate;
        /// <summary> 出生地 </summary>
        public string strBirthPlace;
        /// <summary> 婚否 </summary>
        public string strMaritalStatus;
        /// <summary> 国藉 </summary>
        public string strNationality;
        /// <summary> 民族 </summary>
        public string strRace;
        /// <summary> 藉贯 </summary>
        public string strNativePlace;
        /// <summary> 办公室电话 </summary>
        public string strOfficePhone;
        /// <summary> 本人电话 </summary>
        public string strHomePhone;
        /// <summary> 移动电话 </summary>
        public string strMobile;
        /// <summary> 办公室地址 </summary>
        public string strOfficeAddress;
        /// <summary> 办公室邮编 </summary>
        public string strOfficeZip;
        /// <summary> 本人地址 </summary>
        public string strHomeAddress;
        /// <summary> 本人邮编 </summary>
        public string strHomeZip;
        /// <summary> 电子邮箱 </summary>
        public string strEMail;
        /// <summary> 联系人姓名 </summary>
        public string strContactName;
        /// <summary> 联系人电话 </summary>
        public string strContactPhone;
        /// <summary> 联系人地址 </summary>
        public string strContactAddress;
        /// <summary> 联系人邮编 </summary>
        public string strContactZip;
        /// <summary> 联系人关系 </summary>
        public string strContactRelation;
    }
}
