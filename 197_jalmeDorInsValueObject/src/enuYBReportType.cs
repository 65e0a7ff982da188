namespace jalmeDor.Ins.ValueObject
{
    /// <summary>
    /// Members have explicit int values 0 to 7, so reordering them keeps each number. A stored or
    /// transmitted value maps back only while these numbers stay the same.
    /// </summary>
    [System.Serializable]
    public enum enuYBReportType : int
    {
        /// <summary>
        /// 0 is what an unassigned enuYBReportType field holds.
        /// </summary>
        enuYBReport = 0,

        enuYBOutPatientOverspend = 1, //门诊药超、药品不合理处方总体情况表（月报） 031-0609

        enuYBOutPatientRationCharge = 2, //门诊段费用情况统计表（月报） 031-0612                     

        enuYBOutPatientOverspendSpatial = 3, //门诊药超、药品不合理处方明细表（一次性报一段时间） 031-0608

        enuYBOutPatientOverspendConTrans = 4,

        enuYBoutpatientinsurechargeinfo = 5,

        enuYBoutinsurechargeinfo_disesase = 6, //按病种结算的医疗机构每月住院医疗费用明细表(031-1102,根据037/居民住院费用的，以门诊住院为2)

        enuYBPersionChargeInfo = 7,//个人账户对账单(031-1105  根据401/查询医疗人员个人帐户信息得到的数据)
    }
    /// <summary>
    /// A default PersonalInfo has null strings and 0 for age, month count and every amount.
    /// </summary>
    [System.Serializable]
    public struct PersonalInfo
    {
        public string YLZH; //医疗证号

        public string DNH; //电脑号

        public string SFZH; //身份证号

        public string XM; //姓名

        public string XB; //性别

        public string CSSJ; //出生日期

        public short NL; //年龄

        public string TSRQ; //停术日期

        public string DWBM; //单位编码

        public string DWMC; //单位名称

        public string JYZT; //缴费状态

        public string CBLX; //参保类型

        public string JFLY; //缴费来源

        public string GLSD; //管理所地

        public double ACCOUNT; //帐户余额

        public string NY; //年月

        public short LXCBYS; //连续参保月数

        public double JBZGXE; //基本总共限额

        public double JBYYJE; //基本原有金额

        public double JBKYYE; //基本可用余额

        public double BCZGXE; //补充总共限额

        public double BCYYJE; //补充原有金额

        public double BCKYYE; //补充可用余额

        public double BZZFXE; //补助总共限额

        public double BZZFYYJE; //补助原有金额

        public double BZZFKYYE; //补助可用余额
    }
}
