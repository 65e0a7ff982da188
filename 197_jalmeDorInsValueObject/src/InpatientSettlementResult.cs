namespace jalmeDor.Ins.ValueObject
{
    // 住院结算信息	
    public struct ZYJSDetail
    {
        private string JSSJ; //结算时间
        private string JSXM; //结算项目
        private double JE; //金额
    }

    public struct InpatientSettlementResult
    {
        private ZYJSDetail[] ZYJS;
        private ZYZFDetail[] ZYZF;

        //记录医保结算后返回的结果

        private InpatientPaymentResult theZYZFJG;
    }


    //住院支付信息	
    public struct ZYZFDetail
    {
        /// <summary>
        /// Unlike InpatientCharge, this struct holds the amount JE as a double, so a default entry
        /// shows 0 rather than null.
        /// </summary>
        public string JSSJ; //结算时间
        public string ZFXM; //支付项目
        public double JE; //金额
    }

    //住院支付结果
    public struct InpatientPaymentResult
    {
        public string YLJGBM; //医疗机构编码
        public string YLJGMC; //医疗机构名称
        public string ZYLSH; //住院流水号
        public string ZY; //摘要
        public string YLZH; //医疗证号
        public string DNH; //电脑号码
        public string XM; //姓名
        /// <summary>
        /// JE, XJHJ and JZHJ are double, and a default result has all three at 0.
        /// </summary>
        public double JE; //金额合计
        public double XJHJ; //现金合计
        public double JZHJ; //记账合计
    }
}
