using System;

namespace jalmeDor.Ins.ValueObject
{
    /// <summary>
    /// 东莞医保 DBF 交换文件费用明细（Ins.VELVOLIX.Gui 的 clsInsDGCSPublic 填写、clsDcl_InsOPCS 写入 DBF）
    /// </summary>
    [Serializable]
    public class clsInsVELVOLIX_VO
    {
        public string YYBH = string.Empty;//医院编号
        public string ZYH = string.Empty;//住院号/门诊号
        public string GMSFHM = string.Empty;//公民身份号码
        public string GRSHBZH = string.Empty;//个人社会保障号
        public string FYRQ = string.Empty;//费用日期
        public int XMXH = 0;//项目序号
        public string XMBH = string.Empty;//项目编号
        public string XMMC = string.Empty;//项目名称
        public string FLDM = string.Empty;//分类代码
        public string YPGG = string.Empty;//药品规格
        public string YPJX = string.Empty;//药品剂型
        public decimal JG = 0;//价格
        public decimal MCYL = 0;//每次用量
        public decimal JE = 0;//金额
        public decimal ZFBL = 0;//自付比例
        public decimal ZFJE = 0;//自付金额
        public string CZFBZ = string.Empty;//自费标志
        public string JZLB = string.Empty;//就诊类别
        public string YSBH = string.Empty;//医生编号
        public string SFYBH = string.Empty;//收费员编号
        public string BZ1 = string.Empty;//备注1
        public string BZ2 = string.Empty;//备注2
        public string BZ3 = string.Empty;//备注3
    }
}
