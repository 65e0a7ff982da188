using System;

namespace jalmeDor.Ins.ValueObject
{
    /// <summary>
    /// 医院项目传输参数(门诊和药品项目列表)
    /// </summary>
    [Serializable]
    public class clsZSTHyxmcs_VO
    {
        # region 医院项目传输参数(门诊和药品项目列表)
        /// <summary>
        /// 就诊记录号,全局唯一,原始流水号
        /// </summary>
        public string JZJLH = string.Empty;
        /// <summary>
        ///项目序号
        /// </summary>
        public string XMXH = string.Empty;//  <!-- 不可空  -->
        /// <summary>
        /// 开单日期 (YYYY.MM.DD),  
        /// </summary>
        public string KZRQ = string.Empty;
        /// <summary>
        ///替诊日期 
        /// </summary>
        public string TZRQ = string.Empty ;
        /// <summary>
        /// 医院项目编号
        /// </summary>
        public string YYXMBH = string.Empty;
        /// <summary>
        /// 医院项目名称
        /// </summary>
        public string YYXMMC = string.Empty;
        /// <summary>
        /// 商品名称
        /// </summary>
        public string SPMC = string.Empty;
        /// <summary>
        /// 药品规格
        /// </summary>
        public string YPGG = string.Empty;
        /// <summary>
        /// 药品剂型
        /// </summary>
        public string YPJX = string.Empty;
        /// <summary>
        /// 药品用法
        /// </summary>
        public string YPYF = string.Empty;
        /// <summary>
        /// 药品剂量
        /// </summary>
        public string YPJL = string.Empty;
        /// <summary>
        /// 医嘱类别,无医嘱填空或O
        /// </summary>
        public string YZLB = string.Empty;
        /// <summary>
        /// 单价  用于显示单价，不参与计算
        /// </summary>
        public string JG = string.Empty;
        /// <summary>
        /// 每次用量
        /// </summary>
        public string MCYL = string.Empty;
        /// <summary>
        /// 金额  不可空  前台*个数计算，确保精度
        /// </summary>
        public string JE = string.Empty;
        /// <summary>
        /// 药品来源
        /// </summary>
        public string YPLY = string.Empty;
        /// <summary>
        /// 特殊药品标志
        /// </summary>
        public string TSYPBZ = string.Empty;
        /// <summary>
        /// 新增药品标志
        /// </summary>
        public string XZYYBZ = string.Empty;
        /// <summary>
        /// 手工改药原因
        /// </summary>
        public string SJGYYY = string.Empty;
        /// <summary>
        /// 大类规格
        /// </summary>
        public string DLGG = string.Empty;
        /// <summary>
        /// 单位规格
        /// </summary>
        public string DWGG = string.Empty;
        /// <summary>
        /// 使用天数
        /// </summary>
        public string SYTS = string.Empty;
        /// <summary>
        /// 医保局项目编码(省项目标准编码)
        /// </summary>
        public string YJJYPBM = string.Empty;
        /// <summary>
        /// 院内材料注册证名称
        /// </summary>
        public string YYCLZCZMC = string.Empty;
        /// <summary>
        /// 院内材料使用医嘱单号
        /// </summary>
        public string YYCLSYJZCH = string.Empty;
        /// <summary>
        ///碳酸钙D3判断标志(标志为1，则金额,个人自付,统筹基金支付=0)
        /// </summary>
        public string TXBZ = string.Empty;
        /// <summary>
        /// 批号
        /// </summary>
        public string PH = string.Empty;
        /// <summary>
        /// 医疗总额//自付金额 <!-- 不可空  -->包括医保支付
        /// </summary>
        public string ZFJE = string.Empty;
        /// <summary>
        /// 总金额
        /// </summary>
        public string ZJE = string.Empty;

        #endregion
    }
}
