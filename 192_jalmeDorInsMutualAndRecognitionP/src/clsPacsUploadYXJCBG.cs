namespace jalmeDor.Ins.MutualAndRecognition.PacsRis.ValueObject
{
    /// <summary>
    /// 影像检查报告
    /// </summary>
    public class clsPacsUploadYXJCBG
    {
        /// <summary>
        /// 影像检查ID
        /// </summary>
        public string YXJCID { get; set; }
        /// <summary>
        /// 检查号（影像存储系统唯一号，有影像数据的情况下必填）
        /// </summary>
        public string JCH { get; set; }
        /// <summary>
        /// 检查报告单名称（X光检查报告单，）
        /// </summary>
        public string JCBGDMC { get; set; }
        /// <summary>
        /// 检查机构代码
        /// </summary>
        public string JCJG_DM { get; set; }
        /// <summary>
        /// 检查机构名称
        /// </summary>
        public string JCJG_MC { get; set; }
        /// <summary>
        /// 检查科室代码
        /// </summary>
        public string JCKS_DM { get; set; }
        /// <summary>
        /// 检查科室名称
        /// </summary>
        public string JCKS_MC { get; set; }
        /// <summary>
        /// 检查人员工号
        /// </summary>
        public string JCRYGH { get; set; }
        /// <summary>
        /// 检查人姓名
        /// </summary>
        public string JCRYXM { get; set; }
        /// <summary>
        /// 检查人证件
        /// </summary>
        public string JCRYSFZ { get; set; }
        /// <summary>
        /// 检查时间
        /// </summary>
        public string JCRQSJ { get; set; }
        /// <summary>
        /// 检查名称
        /// </summary>
        public string JCMC { get; set; }
        /// <summary>
        /// 中药检查信息
        /// </summary>
        public string ZYJCXX1 { get; set; }
        /// <summary>
        /// 中药检查辨证信息
        /// </summary>
        public string ZYJCXX2 { get; set; }
        /// <summary>
        /// 中药治法信息
        /// </summary>
        public string ZYJCXX3 { get; set; }
        /// <summary>
        /// 医院
        /// </summary>
        public string YYS { get; set; }
        /// <summary>
        /// 检查结果描述
        /// </summary>
        public string JCJGMS { get; set; }
        /// <summary>
        /// 书写器官和其他检查例位或方位
        /// </summary>
        public string HJBW { get; set; }
        /// <summary>
        /// 标本采集时间
        /// </summary>
        public string BLJXSJ { get; set; }
        /// <summary>
        /// 标本收到时间（接收日期和时间）
        /// </summary>
        public string BLRYSJ { get; set; }
        /// <summary>
        /// 标本送达方式
        /// </summary>
        public string BDSLFH { get; set; }
        /// <summary>
        /// 检查项目之间的逻辑关系
        /// </summary>
        public string JCJGDX { get; set; }
        /// <summary>
        /// 本项检查所照射的左侧范围
        /// </summary>
        public string CKZFWDX { get; set; }
        /// <summary>
        /// 本项检查所照射的顶部范围
        /// </summary>
        public string CKZFWXX { get; set; }
        /// <summary>
        /// 本项检查所照射的底部范围
        /// </summary>
        public string CKZFWSX { get; set; }
        /// <summary>
        /// 量（以数字表示）
        /// </summary>
        public string JCDLJG { get; set; }
        /// <summary>
        /// 量的计量单位
        /// </summary>
        public string JCDLJGJLDW { get; set; }
        /// <summary>
        /// 特殊检查的标识
        /// </summary>
        public string TSJCBZ { get; set; }
        /// <summary>
        /// 病症_代码
        /// </summary>
        public string CZBM { get; set; }
        /// <summary>
        /// 病症_名称
        /// </summary>
        public string CZMC { get; set; }
        /// <summary>
        /// 病症部位_代码
        /// </summary>
        public string CZBWDM { get; set; }
        /// <summary>
        /// 检查区域名称
        /// </summary>
        public string JRWMC { get; set; }
        /// <summary>
        /// 造影方法描述
        /// </summary>
        public string CZFFMS { get; set; }
        /// <summary>
        /// 层数
        /// </summary>
        public string CZCS { get; set; }
        /// <summary>
        /// 采集/造影日期时间
        /// </summary>
        public string CZRQSJ { get; set; }
        /// <summary>
        /// 麻醉方法_代码
        /// </summary>
        public string MZFFDM { get; set; }
        /// <summary>
        /// 麻醉过程概况
        /// </summary>
        public string MZGCJG { get; set; }
        /// <summary>
        /// 麻醉中心药标识代码
        /// </summary>
        public string MZZXYBSDM { get; set; }
        /// <summary>
        /// 麻醉医生姓名
        /// </summary>
        public string MZYSXM { get; set; }
        /// <summary>
        /// 麻醉医生工号
        /// </summary>
        public string MZYSGH { get; set; }
        /// <summary>
        /// 治疗过程描述
        /// </summary>
        public string ZLGCMS { get; set; }
        /// <summary>
        /// 机物理疗监测信息
        /// </summary>
        public string JZBS { get; set; }
        /// <summary>
        /// 标本编号
        /// </summary>
        public string JCBBH { get; set; }
        /// <summary>
        /// 床号
        /// </summary>
        public string BDH { get; set; }
        /// <summary>
        /// 门（病）号
        /// </summary>
        public string MYH { get; set; }
        /// <summary>
        /// 培养等结果
        /// </summary>
        public string BBZT { get; set; }
        /// <summary>
        /// 报告单样式
        /// </summary>
        public string BBGDYMC { get; set; }
        /// <summary>
        /// 标本采集时间或取材时间或送检时间
        /// </summary>
        public string BBCYRQSJ { get; set; }
        /// <summary>
        /// 检验时间
        /// </summary>
        public string JSBBRQSJ { get; set; }
        /// <summary>
        /// 检查套餐代码
        /// </summary>
        public string JCTCDM { get; set; }
        /// <summary>
        /// 病例临床诊断
        /// </summary>
        public string BGLCZD { get; set; }
        /// <summary>
        /// 登记医生工号
        /// </summary>
        public string DJYSGH { get; set; }
        /// <summary>
        /// 登记医生姓名
        /// </summary>
        public string DJYSXM { get; set; }
        /// <summary>
        /// 登记日期
        /// </summary>
        public string DJRQ { get; set; }
        /// <summary>
        /// 设备类别_代码
        /// </summary>
        public string SBLB_BM { get; set; }
        /// <summary>
        /// 设备类别_名称
        /// </summary>
        public string SBLB_MC { get; set; }
        /// <summary>
        /// 检查仪器编号
        /// </summary>
        public string JCYQBH { get; set; }
        /// <summary>
        /// 检查仪器名称
        /// </summary>
        public string JCYQMC { get; set; }
        /// <summary>
        /// 审核医生工号
        /// </summary>
        public string SHYSGH { get; set; }
        /// <summary>
        /// 审核医生姓名
        /// </summary>
        public string SHYSXM { get; set; }
        /// <summary>
        /// 审核医生身份证
        /// </summary>
        public string SHYSSFZ { get; set; }
        /// <summary>
        /// 审核时间
        /// </summary>
        public string SHSJ { get; set; }
        /// <summary>
        /// 影像学部位检查时间
        /// </summary>
        public string YXBXHJCSJ { get; set; }
        /// <summary>
        /// 检查诊断话提示
        /// </summary>
        public string JCZDHTS { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public string BZ { get; set; }
    }
}
