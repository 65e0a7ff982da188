using System;
using System.Collections.Generic;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Ins.ValueObject
{
    /// <summary>
    /// 东莞医保 门诊读卡/待遇享受 (members from 202 Ins.GALRETIA.Gui and 178 Ins.VELVOLIX.Gui callers; partial: another part may add members in a new file)
    /// </summary>
    [Serializable]
    public partial class clsDGMzdyxs_VO : clsJALMEDOR_BaseVO
    {
        public string GMSFHM = string.Empty;
        public string JZYYBH = string.Empty;
        public string YYBH = string.Empty;
    }

    /// <summary>
    /// 东莞医保 门诊结算入参 (members from 202 Ins.GALRETIA.Gui and 178 Ins.VELVOLIX.Gui callers; partial: another part may add members in a new file)
    /// </summary>
    [Serializable]
    public partial class clsDGMzjs_VO : clsJALMEDOR_BaseVO
    {
        public string CFH = string.Empty;
        public string JBR = string.Empty;
        public string JZRQ = string.Empty;
        public string YYBH = string.Empty;
    }

    /// <summary>
    /// 东莞医保 门诊结算返回 (members from 202 Ins.GALRETIA.Gui and 178 Ins.VELVOLIX.Gui callers; partial: another part may add members in a new file)
    /// </summary>
    [Serializable]
    public partial class clsDGMzjsfh_VO : clsJALMEDOR_BaseVO
    {
        public decimal BCFYZE;
        public decimal BCGRFD;
        public decimal BCGWYBZ;
        public decimal BCGWYZF;
        public string BQDM = string.Empty;
        public string BZDM = string.Empty;
        public decimal CFDXJE;
        public decimal CZBZJE;
        public decimal CZFJE;
        public decimal DBYLBCZFJE;
        public decimal ELZFZF;
        public decimal GRZHYE;
        public decimal GRZHZF;
        public decimal GWYSJZF;
        public decimal JBGWYBSJZF;
        public decimal JBGWYTCZF;
        public decimal JBYLBLZF;
        public decimal JBYLFDFY;
        public decimal JBYLTCZF;
        public string JSRQ = string.Empty;
        public string JZJLH = string.Empty;
        public decimal LXGRBLZF;
        public decimal LXTCZF;
        public decimal LXYLFY;
        public decimal LXZFFY;
        public decimal MZYLJZJE;
        public decimal QFJE;
        public string RYLB = string.Empty;
        public decimal SBBT;
        public decimal SBGRZF;
        public decimal SBPF;
        public decimal TCZF;
        public decimal WMFYZF;
        public decimal XJZF;
        public decimal YBZHZF;
        public decimal YLFYZE;
        public decimal YSFY;
        public string YYFD = string.Empty;
        public decimal ZLFY;
        public List<clsXMDetailVo> listXMDetail = new List<clsXMDetailVo>();
    }

    /// <summary>
    /// 医保 读卡/待遇查询入参 (members from 202 Ins.GALRETIA.Gui and 178 Ins.VELVOLIX.Gui callers; partial: another part may add members in a new file)
    /// </summary>
    [Serializable]
    public partial class clsDGYBDscx_VO : clsJALMEDOR_BaseVO
    {
        public string KSRQ = string.Empty;
        public string SFYBH = string.Empty;
        public string YWLB = string.Empty;
        public string YYBH = string.Empty;
        public string ZZRQ = string.Empty;
    }

    /// <summary>
    /// 医保 待遇查询返回 (members from 202 Ins.GALRETIA.Gui and 178 Ins.VELVOLIX.Gui callers; partial: another part may add members in a new file)
    /// </summary>
    [Serializable]
    public partial class clsDGYBDscxfh_VO : clsJALMEDOR_BaseVO
    {
        public string DBYLJZJ_HJ = string.Empty;
        public string GRZFEIJE_HJ = string.Empty;
        public string JZJE_HJ = string.Empty;
        public string MZYFBXJE_HJ = string.Empty;
        public string SBZFJE_HJ = string.Empty;
        public string YLBZ_HJ = string.Empty;
        public string ZRS = string.Empty;
        public string ZYZJE_HJ = string.Empty;
    }

    /// <summary>
    /// 医保 待遇查询返回 医院定点信息 (members from 202 Ins.GALRETIA.Gui and 178 Ins.VELVOLIX.Gui callers; partial: another part may add members in a new file)
    /// </summary>
    [Serializable]
    public partial class clsDGYBDscxYYDSXX_VO : clsJALMEDOR_BaseVO
    {
        public string BCYLTCZF1 = string.Empty;
        public string BCYLTCZF2 = string.Empty;
        public string BCYLTCZF3 = string.Empty;
        public string BCYLTCZF4 = string.Empty;
        public string DBYLJZJ = string.Empty;
        public string FPHM = string.Empty;
        public string GMSFHM = string.Empty;
        public string GRZFEIJE = string.Empty;
        public string JSJKLX = string.Empty;
        public string JSRQ = string.Empty;
        public string JSYWH = string.Empty;
        public string JZJE = string.Empty;
        public string JZJLH = string.Empty;
        public string JZLB = string.Empty;
        public string MZYFBXJE = string.Empty;
        public string QTZHIFU = string.Empty;
        public string SBZFJE = string.Empty;
        public string XM = string.Empty;
        public string YLBZ = string.Empty;
        public string YWLB = string.Empty;
        public string ZFEIYY = string.Empty;
        public string ZYZJE = string.Empty;
    }

    /// <summary>
    /// 医保 经办人注册 (members from 202 Ins.GALRETIA.Gui and 178 Ins.VELVOLIX.Gui callers; partial: another part may add members in a new file)
    /// </summary>
    [Serializable]
    public partial class clsDGYBjbrzc_VO : clsJALMEDOR_BaseVO
    {
        public string BGLX = string.Empty;
        public string GMSFHM = string.Empty;
        public string JBR = string.Empty;
        public string JBRLX = string.Empty;
        public string SSKS = string.Empty;
        public string XM = string.Empty;
        public string YYBH = string.Empty;
    }

    /// <summary>
    /// 东莞医保 住院待遇享受 (members from 202 Ins.GALRETIA.Gui and 178 Ins.VELVOLIX.Gui callers; partial: another part may add members in a new file)
    /// </summary>
    [Serializable]
    public partial class clsDGZydyxs_VO : clsJALMEDOR_BaseVO
    {
        public string CBDTCQBM = string.Empty;
        public string GMSFHM = string.Empty;
        public string JSRQ = string.Empty;
        public string JZJLH = string.Empty;
        public string ZYLB = string.Empty;
    }

    /// <summary>
    /// 东莞医保 住院结算入参 (members from 202 Ins.GALRETIA.Gui and 178 Ins.VELVOLIX.Gui callers; partial: another part may add members in a new file)
    /// </summary>
    [Serializable]
    public partial class clsDGZyjs_VO : clsJALMEDOR_BaseVO
    {
        public string CBDTCQBM = string.Empty;
        public string JBR = string.Empty;
        public string JZJLH = string.Empty;
        public string SDYWH = string.Empty;
    }

    /// <summary>
    /// 东莞医保 住院结算返回 (members from 202 Ins.GALRETIA.Gui and 178 Ins.VELVOLIX.Gui callers; partial: another part may add members in a new file)
    /// </summary>
    [Serializable]
    public partial class clsDGZyjsfh_VO : clsJALMEDOR_BaseVO
    {
        public decimal GSBCYLFY;
        public decimal GSGRZF;
        public decimal GSJJZF;
        public decimal GSZFFY;
        public decimal LXFYZE;
        public decimal LXGRBLZF;
        public decimal LXTCZF;
        public decimal LXYLFY;
        public decimal LXZFFY;
        public decimal SYBCYLFY;
        public decimal SYGRBLZF;
        public decimal SYJJBLZF;
        public decimal SYJJZF;
        public decimal SYZFFY;
        public decimal ZRZFJE;
        public decimal ZYCSYDE;
        public decimal ZYYLJG;
        public List<clsXMDetailVo> listXMDetail = new List<clsXMDetailVo>();
    }

    /// <summary>
    /// 东莞医保 住院项目明细(zyxmcs) (members from 202 Ins.GALRETIA.Gui and 178 Ins.VELVOLIX.Gui callers; partial: another part may add members in a new file)
    /// </summary>
    [Serializable]
    public partial class clsDGZyxmcs_VO : clsJALMEDOR_BaseVO
    {
        public string CFXMWYH = string.Empty;
        public string DYBZ = string.Empty;
        public string FHXZBZ = string.Empty;
        public string FLDM = string.Empty;
        public string FYRQ = string.Empty;
        public decimal GWYBZBL;
        public decimal JE;
        public decimal JG;
        public string JZSJ = string.Empty;
        public decimal MCYL;
        public string XMMC = string.Empty;
        public string XMXH = string.Empty;
        public string XZSYBZ = string.Empty;
        public string YBXMBM = string.Empty;
        public string YYXMBM = string.Empty;
        public decimal ZFEIBL;
        public decimal ZFEIJE;
        public string ZYH = string.Empty;
    }

    /// <summary>
    /// 东莞医保 住院出院登记 (members from 202 Ins.GALRETIA.Gui and 178 Ins.VELVOLIX.Gui callers; partial: another part may add members in a new file)
    /// </summary>
    [Serializable]
    public partial class clsDGZycydj_VO : clsJALMEDOR_BaseVO
    {
    }

    // 202 Ins.GALRETIA.Gui 用到的 197 已有类的其余成员
    public partial class clsDGExtra_VO
    {
        public string CBDTCQBM = string.Empty;
        public string FPHM = string.Empty;
        public string JBR = string.Empty;
        public string JZJLH = string.Empty;
        public string SDYWH = string.Empty;
        public string YYBH = string.Empty;
        public string ZYH = string.Empty;
    }

    public partial class clsXMDetailVo
    {
        public decimal FYXJ;
        public string JSXM = string.Empty;
    }

}
