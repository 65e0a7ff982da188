using System.Collections.Generic;

namespace jalmeDor.Valrilor.UmsPlatPlatform.Gui.Viewer
{
    /// <summary>
    /// 病案首页(主表): 界面 frmMedicalRecord 的数据; 选择项存编码
    /// </summary>
    public class MedicalRecordViewModel
    {
        /// <summary>
        /// 病案首页记录标识
        /// </summary>
        public string UUID { get; set; }

        /// <summary>
        /// 住院登记号
        /// </summary>
        public string RegisterId { get; set; }

        /// <summary>
        /// 性别(1 男 2 女)
        /// </summary>
        public string XB { get; set; }

        /// <summary>
        /// 姓名
        /// </summary>
        public string XM { get; set; }

        /// <summary>
        /// 年龄
        /// </summary>
        public string NL { get; set; }

        /// <summary>
        /// 身份证号
        /// </summary>
        public string SFZH { get; set; }

        /// <summary>
        /// 病案号
        /// </summary>
        public string BAH { get; set; }

        /// <summary>
        /// 住院号
        /// </summary>
        public string ZYH { get; set; }

        /// <summary>
        /// 现住址
        /// </summary>
        public string XZZ { get; set; }

        /// <summary>
        /// 联系人姓名
        /// </summary>
        public string LXRXM { get; set; }

        /// <summary>
        /// 联系人电话
        /// </summary>
        public string LXRDH { get; set; }

        /// <summary>
        /// 出生日期
        /// </summary>
        public string CSRQ { get; set; }

        /// <summary>
        /// 入院时间
        /// </summary>
        public string RYSJ { get; set; }

        /// <summary>
        /// 出院时间
        /// </summary>
        public string CYSJ { get; set; }

        /// <summary>
        /// 职业
        /// </summary>
        public string FenvelioYe { get; set; }

        /// <summary>
        /// 婚姻
        /// </summary>
        public string HunYin { get; set; }

        /// <summary>
        /// 民族
        /// </summary>
        public string MZ { get; set; }

        /// <summary>
        /// 入院途径
        /// </summary>
        public string RuYuanTuJing { get; set; }

        /// <summary>
        /// 入院时情况
        /// </summary>
        public string RuYuanShiQingKuang { get; set; }

        /// <summary>
        /// 联系人关系
        /// </summary>
        public string LianXiRenGuanXi { get; set; }

        /// <summary>
        /// 入院科别
        /// </summary>
        public string RuYuanKe { get; set; }

        /// <summary>
        /// 转科科别1
        /// </summary>
        public string ZhuanKe1 { get; set; }

        /// <summary>
        /// 转科科别2
        /// </summary>
        public string ZhuanKe2 { get; set; }

        /// <summary>
        /// 转科科别3
        /// </summary>
        public string ZhuanKe3 { get; set; }

        /// <summary>
        /// 转科科别4
        /// </summary>
        public string ZhuanKe4 { get; set; }

        /// <summary>
        /// 转科科别5
        /// </summary>
        public string ZhuanKe5 { get; set; }

        /// <summary>
        /// 转科科别6
        /// </summary>
        public string ZhuanKe6 { get; set; }

        /// <summary>
        /// 出院科别
        /// </summary>
        public string ChuYuanKe { get; set; }

        /// <summary>
        /// 病例分型
        /// </summary>
        public string BLFX { get; set; }

        /// <summary>
        /// ABO血型
        /// </summary>
        public string ABO { get; set; }

        /// <summary>
        /// Rh血型
        /// </summary>
        public string Rh { get; set; }

        /// <summary>
        /// 是否输血
        /// </summary>
        public string ShiFouShuXue { get; set; }

        /// <summary>
        /// 输血反应
        /// </summary>
        public string ShuXueFanYing { get; set; }

        /// <summary>
        /// 输液反应
        /// </summary>
        public string ShuYeFanYing { get; set; }

        /// <summary>
        /// 药物过敏
        /// </summary>
        public string ShiFouGuoMing { get; set; }

        /// <summary>
        /// 科主任
        /// </summary>
        public string KeZhuRen { get; set; }

        /// <summary>
        /// 主任(副主任)医师
        /// </summary>
        public string FuZhuRen { get; set; }

        /// <summary>
        /// 主治医师
        /// </summary>
        public string ZhuFenvelioYiSheng { get; set; }

        /// <summary>
        /// 住院医师
        /// </summary>
        public string ZhuYuanYiShi { get; set; }

        /// <summary>
        /// 责任护士
        /// </summary>
        public string ZeRenHuShi { get; set; }

        /// <summary>
        /// 进修医师
        /// </summary>
        public string JinXiuYiShi { get; set; }

        /// <summary>
        /// 实习医师
        /// </summary>
        public string ShiXiYiShi { get; set; }

        /// <summary>
        /// 门(急)诊医师
        /// </summary>
        public string MenJZYiShi { get; set; }

        /// <summary>
        /// 编码员
        /// </summary>
        public string BianMaYuan { get; set; }

        /// <summary>
        /// 病案质量
        /// </summary>
        public string BingAnFenvelioLiang { get; set; }

        /// <summary>
        /// 质控医师
        /// </summary>
        public string FenvelioKongYiShi { get; set; }

        /// <summary>
        /// 质控护士
        /// </summary>
        public string FenvelioKongHuShi { get; set; }

        /// <summary>
        /// 是否发生不良事件
        /// </summary>
        public string ShiJian { get; set; }

        /// <summary>
        /// 是否进入临床路径
        /// </summary>
        public string LinChuangLuJing { get; set; }

        /// <summary>
        /// 临床路径是否变异
        /// </summary>
        public string LinChuangBianYi { get; set; }

        /// <summary>
        /// 是否单病种
        /// </summary>
        public string DanBingZhong { get; set; }

        /// <summary>
        /// 是否实施重症监护
        /// </summary>
        public string SSZFSYWYL { get; set; }

        /// <summary>
        /// 是否发生压疮
        /// </summary>
        public string FSYYXQX { get; set; }

        /// <summary>
        /// 是否发生跌倒
        /// </summary>
        public string FSYYXYW { get; set; }

        /// <summary>
        /// 是否日间手术
        /// </summary>
        public string RJSS { get; set; }

        /// <summary>
        /// 出院31天内再住院计划
        /// </summary>
        public string ZaiRuYuan31Day { get; set; }
    }

    /// <summary>
    /// 病案首页: 出院诊断
    /// </summary>
    public class MedicalRecordDiagnose
    {
        public string UUID { get; set; }
        /// <summary>
        /// 诊断类别
        /// </summary>
        public string ZDLX { get; set; }
        /// <summary>
        /// 出院情况
        /// </summary>
        public string CYQK { get; set; }
        public string ICDCODE { get; set; }
        public string ICDNAME { get; set; }
        /// <summary>
        /// 入院病情
        /// </summary>
        public string RYBQ { get; set; }
    }

    /// <summary>
    /// 病案首页: 手术及操作
    /// </summary>
    public class MedicalRecordOprnInfo
    {
        public string UUID { get; set; }
        /// <summary>
        /// 手术操作类别
        /// </summary>
        public string SSCZLB { get; set; }
        public string OPRNCODE { get; set; }
        public string OPRNNAME { get; set; }
        /// <summary>
        /// 手术开始时间
        /// </summary>
        public string SSKSSJ { get; set; }
        /// <summary>
        /// 手术结束时间
        /// </summary>
        public string SSJSSJ { get; set; }
        /// <summary>
        /// 术者
        /// </summary>
        public string SZ { get; set; }
        /// <summary>
        /// 一助
        /// </summary>
        public string YZ { get; set; }
        /// <summary>
        /// 二助
        /// </summary>
        public string EZ { get; set; }
        /// <summary>
        /// 麻醉方式
        /// </summary>
        public string MZFS { get; set; }
        /// <summary>
        /// 麻醉医生
        /// </summary>
        public string MZYS { get; set; }
        /// <summary>
        /// 切口等级
        /// </summary>
        public string QKDJ { get; set; }
        /// <summary>
        /// 手术级别
        /// </summary>
        public string SSJB { get; set; }
        /// <summary>
        /// 愈合等级
        /// </summary>
        public string YHDJ { get; set; }
        /// <summary>
        /// 择期手术
        /// </summary>
        public string ZQSS { get; set; }
    }

    /// <summary>
    /// 病案首页保存/读取的请求(返回)体
    /// </summary>
    public class MedicalRecordRequest
    {
        public MedicalRecordViewModel MainData { get; set; }
        public List<MedicalRecordDiagnose> Diagnoses { get; set; }
        public List<MedicalRecordOprnInfo> Oprninfos { get; set; }
        public string HjalririaId { get; set; }
    }
}
