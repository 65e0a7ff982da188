using System;

namespace jalmeDor.Ins.ValueObject
{
    /// <summary>
    /// 住院登记参数
    /// </summary>
    [Serializable]
    public class clsGALRIRAZydj_VO
    {
        #region 住院登记参数
        /// <summary>
        /// 身份证号码
        /// </summary>
        public string GMSFHM = string.Empty;
        /// <summary>
        /// 个人识别号
        /// </summary>
        public string GRCBH = string.Empty;
        /// <summary>
        /// 医院编号
        /// </summary>
        public string YYBH = string.Empty;
        /// <summary>
        /// 住院号
        /// </summary>
        public string ZYH = string.Empty;//  <!-- 不可空  -->
        /// <summary>
        /// 住院科室
        /// </summary>
        public string ZYKS = string.Empty;
        /// <summary>
        /// 主治医生
        /// </summary>
        public string Doctor = string.Empty;
        /// <summary>
        /// 床位号
        /// </summary>
        public string CWH = string.Empty;
        /// <summary>
        ///  入院日期
        /// </summary>
        public string RYRQ = string.Empty;
        /// <summary>
        /// 险种类别 
        /// </summary>
        public string XZLB = string.Empty;
        /// <summary>
        /// 就诊类别
        /// </summary>
        public string JZLB = string.Empty;
        /// <summary>
        /// 入院诊断
        /// </summary>
        public string RYZD = string.Empty;//  <!-- 不可空  -->
        /// <summary>
        ///转诊减免标志 
        /// </summary>
        public string JSFFBZ = string.Empty;
        /// <summary>
        /// 无被标志
        /// </summary>
        public string WSBZ = string.Empty;
        /// <summary>
        /// 手术日期
        /// </summary>
        public string SSRQ = string.Empty;
        /// <summary>
        /// 医院导医
        /// </summary>
        public string YBDY = string.Empty;
        /// <summary>
        /// 是否正常分娩
        /// </summary>
        public string SFZY = string.Empty;
        /// <summary>
        /// 转入原因
        /// </summary>
        public string ZRYY = string.Empty;
        /// <summary>
        ///  四合
        /// </summary>
        public string SHBZH = string.Empty;
        /// <summary>
        /// 重病，重残编码
        /// </summary>
        public string CBDTCQBM = string.Empty;
        /// <summary>
        /// 病房转住状态
        /// </summary>
        public string BFZYZT = string.Empty;
        /// <summary>
        /// 出院科室
        /// </summary>
        public string CYKS = string.Empty;
        /// <summary>
        /// 原医院出院科室
        /// </summary>
        public string YYCYKS = string.Empty;//  <!-- 不可空  -->
        /// <summary>
        ///出院日期
        /// </summary>
        public string CYRQ = string.Empty;//  <!-- 不可空  -->
        /// <summary>
        /// 手补标志
        /// </summary>
        public string SBBZ = string.Empty;
        /// <summary>
        /// 入院诊断与病历中的入院诊断是否一致
        /// </summary>
        public string RYDYZDBY = string.Empty;
        /// <summary>
        /// 系统机构代码
        /// </summary>
        public string XTJGDM = string.Empty;
        /// <summary>
        /// 姓名
        /// </summary>
        public string XM = string.Empty;
        /// <summary>
        /// 后期维护用的入院诊断
        /// </summary>
        public string RYZD1 = string.Empty;
        /// <summary>
        /// 后期维护用的入院诊断国际代码
        /// </summary>
        public string RYZDGJDM = string.Empty;//  <!-- 不可空  -->
        /// <summary>
        ///  余额
        /// </summary>
        public string YuMoney = string.Empty;
        /// <summary>
        /// 入院类别
        /// </summary>
        public string RYLB = string.Empty;
        /// <summary>
        /// 出院诊断
        /// </summary>
        public string CYZD = string.Empty;//  <!-- 不可空  -->
        /// <summary>
        ///   后期维护用的出院诊断
        /// </summary>
        public string CYZD1 = string.Empty;
        /// <summary>
        /// 出院诊断国际代码
        /// </summary>
        public string CYZDGJDM = string.Empty;//  <!-- 不可空  -->
        /// <summary>
        /// 当前患者住院状态
        /// </summary>
        public string CYQK = string.Empty;
        /// <summary>
        /// 入院前是否抢救 
        /// </summary>
        public string RYQK = string.Empty;
        /// <summary>
        /// 再入院标志
        /// </summary>
        public string ZWYY = string.Empty;
        /// <summary>
        ///是否是新生儿住院
        /// </summary>
        public string SFSNZY = string.Empty;
        /// <summary>
        /// 住院类型
        /// </summary>
        public string ZYLX = string.Empty;
        /// <summary>
        /// 住院原因
        /// </summary>
        public string ZYYY = string.Empty;
        /// <summary>
        /// 就诊记录号
        /// </summary>
        public string JZJLH = string.Empty;
        /// <summary>
        /// 新生儿证明号
        /// </summary>
        public string SNZZDJH = string.Empty;
        /// <summary>
        /// 通道口令，如果空就用通道口令
        /// </summary>
        public string PASM = string.Empty;
        #endregion
    }
}
