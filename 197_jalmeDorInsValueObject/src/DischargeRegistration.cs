namespace jalmeDor.Ins.ValueObject
{

    //出院登记信息	
    public struct DischargeRegistration
    {
        /// <summary>
        /// All eleven fields are strings, so a default DischargeRegistration has every field null.
        /// </summary>
        public string CYSJ; //出院日期
        public string CYKSBM; //出院科室编码
        public string CYKSMC; //出院科室名称
        public string CYBS; //出院标识
        public string CYZD1; //出院诊断1
        public string CYZD2; //出院诊断2
        public string CYZD3; //出院诊断3
        public string CYZDSM; //出院诊断说明
        public string TS; //转出他市标识
        public string ZLJG; //治疗结果
        public string CYLB; //出院类别
    
    }
}
