using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Ins.ValueObject
{
    //广州医保病人档案
    [Serializable()]
    public class clsGTPatient_VO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 姓名
        /// </summary>
        public string m_strName = string.Empty;
        /// <summary>
        /// 性别
        /// </summary>
        public string m_strSex = string.Empty;
        /// <summary>
        /// 证件号码
        /// </summary>
        public string m_strInsrCode = string.Empty;
        /// <summary>
        /// 身份证件号码
        /// </summary>
        public string m_strIdcard = string.Empty;
        /// <summary>
        /// 个人编码
        /// </summary>
        public string m_strPeraNo = string.Empty;
        /// <summary>
        /// 参保人私有信息名称
        /// </summary>
        public string m_strPersName = string.Empty;
        /// <summary>
        ///  参保人公共信息名称
        /// </summary>
        public string m_strOfficialName = string.Empty;
        /// <summary>
        /// 单位信息名称
        /// </summary>
        public string m_strCorpName = string.Empty;
        /// <summary>
        /// 参保人私有信息号
        /// </summary>
        public string m_strSerialNo = string.Empty;
        /// <summary>
        /// 参保人个人信息号
        /// </summary>
        public string m_strIndiId = string.Empty;
        /// <summary>
        /// 参保人业务周期类型
        /// </summary>
        public string m_strBusiType = string.Empty;
        /// <summary>
        /// 参保人周期序号
        /// </summary>
        public string m_strOrdinalNo = string.Empty;
        /// <summary>
        /// 参保人周期起始日期
        /// </summary>
        public string m_strBeginDate = string.Empty;
        /// <summary>
        /// 医院的病人Id
        /// </summary>
        public string m_strPatientId = string.Empty;
        /// <summary>
        /// 医院的挂号Id
        /// </summary>
        public string m_strRegisterId = string.Empty;
        /// <summary>
        /// 个人保证金余额
        /// </summary>
        public string m_strForegiftRemain = string.Empty;
        /// <summary>
        /// 门规病种
        /// </summary>
        public string m_strDisease = string.Empty;
        /// <summary>
        /// 门规基金
        /// </summary>
        public string m_strPersFundcon = string.Empty;
        /// <summary>
        /// 医院代码
        /// </summary>
        public string m_strHospcode = string.Empty;
        /// <summary>
        /// 自费人员类别代码
        /// </summary>
        public string m_strEmpNo = string.Empty;
        /// <summary>
        /// 自费人员类别名称
        /// </summary>
        public string m_strEmpName = string.Empty;
        /// <summary>
        /// 医疗处方号
        /// </summary>
        public string m_strRecipeNo = string.Empty;
        /// <summary>
        /// 医师代码
        /// </summary>
        public string m_strDoctorID = string.Empty;
        /// <summary>
        /// 医师名称
        /// </summary>
        public string m_strDoctorName = string.Empty;
        /// <summary>
        /// 参保人民族
        /// </summary>
        public string m_strfolkCode = string.Empty;
        /// <summary>
        /// 民族
        /// </summary>
        public string m_strfolkName = string.Empty;
        /// <summary>
        /// 参保人职务age
        /// </summary>
        public string m_strofficialCode = string.Empty;
        /// <summary>
        /// 参保人专业技术经历代码
        /// </summary>
        public string m_strspecialCode = string.Empty;
        /// <summary>
        /// 专业技术职务名称
        /// </summary>
        public string m_strspecialName = string.Empty;
        /// <summary>
        /// 职务级别名称
        /// </summary>
        public string m_strpositionName = string.Empty;
        /// <summary>
        ///  用工形式
        /// </summary>
        public string m_strworkType = string.Empty;
        /// <summary>
        /// 用工形式
        /// </summary>
        public string m_strworkTypeName = string.Empty;
        /// <summary>
        /// 当前就医地
        /// </summary>
        public string m_strcityCode = string.Empty;
        /// <summary>
        /// 当前就医地名称
        /// </summary>
        public string m_strcityName = string.Empty;
        /// <summary>
        /// 单位编码
        /// </summary>
        public string m_strcorpId = string.Empty;
        /// <summary>
        /// 上年累计发生额
        /// </summary>
        public string m_strlastBalance = string.Empty;
        /// <summary>
        /// 参保人报销标志：参保人周期报销标志：1 正常 2 欠费停报销
        /// </summary>
        public string m_strregStaff = string.Empty;
        /// <summary>
        /// 参保人报销标志 ： 1--待遇 2--财务 3--全停
        /// </summary>
        public string m_strregMan = string.Empty;
        /// <summary>
        /// 挂号登记的系统来源
        /// </summary>
        public string m_strRegFlag = string.Empty;
        /// <summary>
        /// 挂号登记的第三方医院代码
        /// </summary>
        public string m_strRelaHjalririaId = string.Empty;
        /// <summary>
        /// 挂号登记的第三方医院的登记ID
        /// </summary>
        public string m_strRelaSerialNo = string.Empty;
        /// <summary>
        /// 交易流水号
        /// </summary>
        public string m_strBizTimes = string.Empty;
        /// <summary>
        /// 住院登记的科室ID
        /// </summary>
        public string m_strInDept = string.Empty;
        /// <summary>
        /// 住院登记的科室名称
        /// </summary>
        public string m_strInDeptName = string.Empty;
        /// <summary>
        /// 区域ID
        /// </summary>
        public string m_strInArea = string.Empty;
        /// <summary>
        /// 区域名称
        /// </summary>
        public string m_strInAreaName = string.Empty;
        /// <summary>
        /// 床位ID
        /// </summary>
        public string m_strInBed = string.Empty;
        /// <summary>
        /// 床位类型
        /// </summary>
        public string m_strBedType = string.Empty;
        /// <summary>
        /// 是否保证金
        /// </summary>
        public string m_strForegift = string.Empty;
        /// <summary>
        /// IC卡标识
        /// </summary>
        public string m_strIcFlag = string.Empty;


    }
}
