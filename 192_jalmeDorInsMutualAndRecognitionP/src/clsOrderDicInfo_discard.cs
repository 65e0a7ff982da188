namespace jalmeDor.Ins.MutualAndRecognition.PacsRis.ValueObject
{
    /// <summary>
    /// Order item line. Quantity, prices and total are float, which holds about seven significant
    /// digits, so adding many amounts can drift by small fractions. The total is a stored field and
    /// is not derived from price and quantity here.
    /// </summary>
    public class clsOrderDicInfo_discard
    {
        /// <summary>
        /// HIS与HIS接口需要判断此字段，如果non-null则使用他最为HIS申请ID
        /// </summary>
        public string m_strApplyID;
        /// <summary>
        /// This is a string even though its name ends in _int.
        /// </summary>
        public string m_strOrderid_int;
        public string m_strOutpatrecipeid_chr;
        /// <summary>
        /// These are int value types, so an unset index or queue number reads 0, never null.
        /// </summary>
        public int m_intTableindex_int;
        public int m_intOrderque_int;
        /// <summary>
        /// 医嘱项目ID
        /// </summary>
        public string m_strOrderdicid_chr;
        /// <summary>
        /// 医嘱项目名
        /// </summary>
        public string m_strOrderdicname_vchr;
        /// <summary>
        /// 规格
        /// </summary>
        public string m_strSpec_vchr;
        /// <summary>
        /// 数量
        /// </summary>
        public float m_flQty_dec;
        /// <summary>
        /// 附加项目
        /// </summary>
        public string m_strAttachid_vchr;
        /// <summary>
        /// 标本类型
        /// </summary>
        public string m_strSampleid_vchr;
        /// <summary>
        /// 检查部位
        /// </summary>
        public string m_strCheckpartid_vchr;
        /// <summary>
        /// 准确单价：
        /// </summary>
        public float m_flSbbasemny_dec;
        /// <summary>
        /// 用法
        /// </summary>
        public string m_strUsageid_chr;
        /// <summary>
        /// 价格
        /// </summary>
        public float m_flPricemny_dec;
        /// <summary>
        /// 合计金额
        /// </summary>
        public float m_flTotalmny_dec;
        /// <summary>
        /// 附加项目申请单ID
        /// </summary>
        public string m_strAttachorderid_vchr;
        /// <summary>
        /// 附加项目数量
        /// </summary>
        public float m_flAttachorderbasenum_dec;
        /// <summary>
        /// 执行科室
        /// </summary>
        public string m_strExecdeptid_chr;
        /// <summary>
        /// 执行科室名称
        /// </summary>
        public string m_strExecdeptname_vchr;
        /// <summary>
        /// 账单行号
        /// </summary>
        public int m_intBillrowno_int;
        /// <summary>
        /// 追收标识
        /// </summary>
        public int m_intQuickflag_int;
        /// <summary>
        /// 备注
        /// </summary>
        public string m_strDesc_vchr;
        /// <summary>
        /// 医院ID
        /// </summary>
        public string m_strHjalririaid_chr;
        /// <summary>
        /// 样本类型01，费用类型02
        /// </summary>
        public string m_strShowtype_chr;
    }
}
