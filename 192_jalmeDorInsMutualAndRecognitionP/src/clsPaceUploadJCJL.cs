namespace jalmeDor.Ins.MutualAndRecognition.PacsRis.ValueObject
{
    /// <summary>
    /// 检验检查结果
    /// </summary>
    public class clsPaceUploadJCJL
    {
        /// <summary>
        /// 检查记录ID
        /// </summary>
        public string JCJLID { get; set; }
        /// <summary>
        /// 医疗机构_代码
        /// </summary>
        public string YLJG_DM { get; set; }
        /// <summary>
        /// 姓名
        /// </summary>
        public string XM { get; set; }
        /// <summary>
        /// 性别——代码。性别代码，按照中华人民共和国标准GB/T 2261.1-2003表示。
        /// </summary>
        public string XB_DM { get; set; }
        /// <summary>
        /// 性别——名称
        /// </summary>
        public string XB_MC { get; set; }
        /// <summary>
        /// 年龄
        /// </summary>
        public string NL { get; set; }
        /// <summary>
        /// 年龄单位——代码
        /// </summary>
        public string NLDW_DM { get; set; }
        /// <summary>
        /// 年龄单位——名称
        /// </summary>
        public string NLDM { get; set; }
        /// <summary>
        /// 卡（证件）类别——代码
        /// </summary>
        public string SFBSLB_DM { get; set; }
        /// <summary>
        /// 卡（证件）类别——名称
        /// </summary>
        public string SFBSLB_MC { get; set; }
        /// <summary>
        /// 医疗机构内唯一号码
        /// </summary>
        public string SFBSHM { get; set; }
        /// <summary>
        /// 就诊流水号
        /// </summary>
        public string JZLSH { get; set; }
        /// <summary>
        /// 门诊/住院标志（0-门诊；1-住院）
        /// </summary>
        public string MZZYBZ { get; set; }
        /// <summary>
        /// 就诊类型——代码
        /// </summary>
        public string JZLX { get; set; }
        /// <summary>
        /// 卡号
        /// </summary>
        public string KH { get; set; }
        /// <summary>
        /// 卡类型（有影像数据的情况下必填）
        /// </summary>
        public string KLX { get; set; }
        /// <summary>
        /// 电子健康卡
        /// </summary>
        public string DZJKK { get; set; }
        /// <summary>
        /// 档案号
        /// </summary>
        public string FILENUMBER { get; set; }
        /// <summary>
        /// 出生日期
        /// </summary>
        public string CSRQ { get; set; }
        /// <summary>
        /// 病人电话（挂号电话，门诊-HIS挂号电话，住院-HIS监护人电话如果没有填写患者本人的）
        /// </summary>
        public string BRDH { get; set; }
        /// <summary>
        /// 现住址代码
        /// </summary>
        public string XZDZ { get; set; }
        /// <summary>
        /// 科室代码(如果流水号所在的msgid一致则ksdm和ksmc必为一致值)
        /// </summary>
        public string KSDMYN { get; set; }
        /// <summary>
        /// 科室名称
        /// </summary>
        public string KSMCYN { get; set; }
        /// <summary>
        /// 文件状态
        /// </summary>
        public string WJZZT { get; set; }
        /// <summary>
        /// 医嘱ID
        /// </summary>
        public string XGYZID { get; set; }
        /// <summary>
        /// 主诉
        /// </summary>
        public string ZS { get; set; }
        /// <summary>
        /// 症状开始时间
        /// </summary>
        public string ZZKSRQSJ { get; set; }
        /// <summary>
        /// 症状停止时间
        /// </summary>
        public string ZZTZRQSJ { get; set; }
        /// <summary>
        /// 症状描述
        /// </summary>
        public string ZZMS { get; set; }
        /// <summary>
        /// 就诊卡（门诊）
        /// </summary>
        public string MJZH { get; set; }
        /// <summary>
        /// 住院号（住院）
        /// </summary>
        public string ZYH { get; set; }
        /// <summary>
        /// 病区名称（住院）
        /// </summary>
        public string BQMC { get; set; }
        /// <summary>
        /// 病区代码（住院）
        /// </summary>
        public string BQDM { get; set; }
        /// <summary>
        /// 病房名（住院）
        /// </summary>
        public string BFH { get; set; }
        /// <summary>
        /// 床号（住院）
        /// </summary>
        public string BCH { get; set; }
        /// <summary>
        /// 检查项目
        /// </summary>
        public string JCXM_DM { get; set; }
        /// <summary>
        /// 检查项目
        /// </summary>
        public string JCXM_MC { get; set; }
        /// <summary>
        /// 检查项目代码_院内
        /// </summary>
        public string JCXMYNBM { get; set; }
        /// <summary>
        /// 检查项目名称_院内
        /// </summary>
        public string JCXMYNZWMC { get; set; }
        /// <summary>
        /// 英文名称_院内
        /// </summary>
        public string JCXMYNYWMC { get; set; }
        /// <summary>
        /// 院内医疗机构医保项目编码
        /// </summary>
        public string JCXMYBBM { get; set; }
        /// <summary>
        /// 诊断编码_院内
        /// </summary>
        public string ZDBM { get; set; }
        /// <summary>
        /// 诊断名称
        /// </summary>
        public string ZDMC { get; set; }
        /// <summary>
        /// 报告类别代码_院内
        /// </summary>
        public string BBLBDM { get; set; }
        /// <summary>
        /// 报告类别
        /// </summary>
        public string BBLBMC { get; set; }
        /// <summary>
        /// 检查开始时间
        /// </summary>
        public string SQSJ { get; set; }
        /// <summary>
        /// 申请原因
        /// </summary>
        public string SQYY_BM { get; set; }
        /// <summary>
        /// 申请原因名称
        /// </summary>
        public string SQYY_MC { get; set; }
        /// <summary>
        /// 申请科室代码
        /// </summary>
        public string SQKS_DM { get; set; }
        /// <summary>
        /// 申请科室名称
        /// </summary>
        public string SQKS_MC { get; set; }
        /// <summary>
        /// 申请医生工号
        /// </summary>
        public string SQYSGH { get; set; }
        /// <summary>
        /// 申请医生姓名
        /// </summary>
        public string SQYSXM { get; set; }
        /// <summary>
        /// 申请医生身份证
        /// </summary>
        public string SQYSSFZ { get; set; }
        /// <summary>
        /// 申请医生电话
        /// </summary>
        public string SQDH { get; set; }
        /// <summary>
        /// 开单时间
        /// </summary>
        public string KDSJ { get; set; }
        /// <summary>
        /// 收检时间
        /// </summary>
        public string SJSJ { get; set; }
        /// <summary>
        /// 检查类型（0其他，1X光，2CT，3MRI；4：超声，5电子内镜，6病理，7心电图 ，9心电图机）
        /// </summary>
        public string EXAMTYPE { get; set; }
        /// <summary>
        /// 报告类型
        /// </summary>
        public string JCLXMC { get; set; }
        /// <summary>
        /// 检验结果报告编号
        /// </summary>
        public string BGBH { get; set; }
        /// <summary>
        /// 检查报告日期
        /// </summary>
        public string BGRQ { get; set; }
        /// <summary>
        /// 检验报告打印日期
        /// </summary>
        public string JCBGDYRQ { get; set; }
        /// <summary>
        /// 报告机构代码
        /// </summary>
        public string BGJG_DM { get; set; }
        /// <summary>
        /// 报告机构名称
        /// </summary>
        public string BGJG_MC { get; set; }
        /// <summary>
        /// 报告科室代码
        /// </summary>
        public string BGKS_DM { get; set; }
        /// <summary>
        /// 报告科室名称
        /// </summary>
        public string BGKS_MC { get; set; }
        /// <summary>
        /// 报告人工号
        /// </summary>
        public string BGRGH { get; set; }
        /// <summary>
        /// 报告人姓名
        /// </summary>
        public string BGRXM { get; set; }
        /// <summary>
        /// 报告人身份证
        /// </summary>
        public string BGRSFZ { get; set; }
        /// <summary>
        /// 检查部位
        /// </summary>
        public string JCBW { get; set; }
        /// <summary>
        /// 检查方法
        /// </summary>
        public string JCFF { get; set; }
        /// <summary>
        /// ACR代码
        /// </summary>
        public string BWACR { get; set; }
        /// <summary>
        /// 送检人姓名
        /// </summary>
        public string SYSMC { get; set; }
        /// <summary>
        /// 送检人地址
        /// </summary>
        public string SYSDZ { get; set; }
        /// <summary>
        /// 送检人联系电话
        /// </summary>
        public string SYSLXDH { get; set; }
        /// <summary>
        /// 文件
        /// </summary>
        public string BGWJ { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public string BZ { get; set; }
        /// <summary>
        /// 影像检查报告
        /// </summary>
        public clsPacsUploadYXJCBG YXJCBG { get; set; }
    }
}
