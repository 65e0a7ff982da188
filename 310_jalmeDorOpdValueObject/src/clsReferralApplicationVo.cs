using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Opd.ValueObject
{
    /// <summary>
    /// Referral request. It does not derive from clsJALMEDOR_BaseVO like the other objects, and
    /// every field starts null.
    /// </summary>
    [Serializable]
    public class clsReferralApplicationVo 
    {
        public string ApplicationID;//申请单
        public string applicantId;//申请人ID
        public string applicantName;//申请人名
        public string Application_time;//申请时间
        public string card_id;//病人ID
        public string IDcard;//身份证号码
        public string sex;//性别
        public string pName;//姓名
        /// <summary>
        /// Age held as text, not calculated from a birth date.
        /// </summary>
        public string age;//年纪
        public string mark;//备注

        public string toHosptialId;//转诊到医院id
        public string toDeptId;//转诊部门ID
        public string toDoctorId;//转诊医生ID

        public string toHosptialName;//转诊到医院名
        public string toDeptName;//转诊部门名
        public string toDoctorName;//转诊医生名

        public string fromHosptialId;//转出医院
        public string fromDeptId;//转出部门
        public string status;//处理状态

        //20150601重新加入名称
        public string fromHosptialName;
    }
}
