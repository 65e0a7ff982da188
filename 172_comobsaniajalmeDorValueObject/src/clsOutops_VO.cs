using System;

namespace com.obsania.jalmeDor.ValueObject
{
    /// <summary>
    /// Description of clsOutops_VO.
    /// </summary>
    [Serializable]
    public class clsOutops_VO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 申请单ID
        /// </summary>
        public string applyid;
        /// <summary>
        /// 病人ID
        /// </summary>
        public string pid;
        /// <summary>
        /// 处方ID
        /// </summary>
        public string recipeid;
        /// <summary>
        /// 申请单状态
        /// </summary>
        public string status;
        /// <summary>
        /// 病人姓名
        /// </summary>
        public string name;
        /// <summary>
        /// 病人性别
        /// </summary>
        public string sex;
        /// <summary>
        /// 病人年龄
        /// </summary>
        public string age;
        /// <summary>
        /// 卡号
        /// </summary>
        public string cardno;
        /// <summary>
        /// 付款方式
        /// </summary>
        public string paytype;
        /// <summary>
        /// 科室ID
        /// </summary>
        public string deptid;
        /// <summary>
        /// 科室名称
        /// </summary>
        public string deptname;
        /// <summary>
        /// 收费项ID
        /// </summary>
        public string chrgitem;
        /// <summary>
        /// 收费项名称
        /// </summary>
        public string chrgname;
        /// <summary>
        /// 预约时间
        /// </summary>
        public string bookingdate;
        /// <summary>
        /// 申请医生ID
        /// </summary>
        public string applydoctorID;
        /// <summary>
        /// 申请医生名称
        /// </summary>
        public string applydoctorname;
        /// <summary>
        /// 申请时间
        /// </summary>
        public string applydate;
        /// <summary>
        /// 住院流水号
        /// </summary>
        public string note;
        /// <summary>
        /// 手术名称
        /// </summary>
        public string opsname;
        /// <summary>
        /// 手术时间
        /// </summary>
        public string opsdate;
        /// <summary>
        /// 诊断符合情况
        /// </summary>
        public string prediagnoses;
        /// <summary>
        /// 与术前诊断比较
        /// </summary>
        public string enddiagnoses;
        /// <summary>
        /// 术者ID
        /// </summary>
        public string opsdoctor;
        /// <summary>
        /// 一助ID
        /// </summary>
        public string opsassistant1;
        /// <summary>
        /// 二助ID
        /// </summary>
        public string opsassistant2;
        /// <summary>
        /// 三助ID
        /// </summary>
        public string opsassistant3;
        /// <summary>
        /// 手术间
        /// </summary>
        public string opsappliance;
        /// <summary>
        /// 麻醉方式
        /// </summary>
        public string opsanamode;
        /// <summary>
        /// 麻醉医生ID
        /// </summary>
        public string anaempid1;
        /// <summary>
        /// 助麻ID
        /// </summary>
        public string anaempid2;
        /// <summary>
        /// 手术结果
        /// </summary>
        public string opsresult;
        /// <summary>
        /// 报告医生ID
        /// </summary>
        public string signdoctor;
        /// <summary>
        /// 报告时间
        /// </summary>
        public string signdate;
    }
}
