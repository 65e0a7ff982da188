namespace jalmeDor.Ins.ValueObject
{
    //住院费用信息	
    [System.Serializable]
    public struct InpatientCharge
    {
        public string SJ; //时间
        public string YZLX; //医嘱类型
        public string YZXH; //医嘱序号
        public string JSXM; //结算项目
        public string YLJGNBBM; //医疗机构内部编码
        public string TYBM; //统一编码
        public string MC; //名称
        public string GG; //规格
        public string DW; //单位
        /// <summary>
        /// DJ, SL and HJJE are strings, so checking that price times quantity equals the total
        /// needs parsing first. For example, 2.50 and 4 give 10.00.
        /// </summary>
        public string DJ; //单价
        public string SL; //数量
        public string HJJE; //合计金额
        public string YSBM; //医生编码
        public string YSXM; //医生姓名
        public string YSDH; //医生工号
    }
}
