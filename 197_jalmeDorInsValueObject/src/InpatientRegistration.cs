namespace jalmeDor.Ins.ValueObject
{
    //入院登记信息	

    [System.Serializable]
    public struct InpatientRegistration
    {
        /// <summary>
        /// As a struct, assigning or passing this copies all nineteen field values. A default
        /// instance leaves each one null.
        /// </summary>
        public string BRLX;//病人类型
        public string ZYH; //住院号
        public string YLZH; //医疗证号
        public string DH; //单号
        public string DZ; //地址
        public string DWBM; //单位编码
        public string DWMC; //单位名称
        public string ZYLB; //住院类别
        public string BZ; //备注
        public string RYSJ; //入院时间
        public string RYKSBM; //入院科室编码
        public string RYBS; //入院标识
        public string RYZD1; //入院诊断1
        public string RYZD2; //入院诊断2
        public string RYZD3; //入院诊断3
        public string RYZDSM; //入院诊断说明
        public string YSBM; //医生代码
        public string YSXM; //医生姓名
        public string YSDH; //医生工号
    }
}
