using System;
using System.Collections.Generic;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Ins.ValueObject
{
    // 东莞医保 clsDG* 的其余成员: 178 Ins.VELVOLIX.Gui 的调用方用到、clsDGYBVOs.cs (202 的调用方) 没有的成员
    public partial class clsDGMzdyxs_VO
    {
        public string JZLB = string.Empty;
        public string JZRQ = string.Empty;
    }

    public partial class clsDGMzjs_VO
    {
        public string BZ = string.Empty;
        public string BZDM = string.Empty;
        public string CYBQDM = string.Empty;
        public string CYZD = string.Empty;
        public string FPHM = string.Empty;
        public string GMSFHM = string.Empty;
        public string JZLB = string.Empty;
        public string JZYYBH = string.Empty;
        public string LXDH = string.Empty;
        public string SHBZH = string.Empty;
        public string SYLB = string.Empty;
        public string XM = string.Empty;
        public string XZLB = string.Empty;
        public string YLFYZE = string.Empty;
        public string YYRYKS = string.Empty;
        public string ZYH = string.Empty;
        public string ZYJSLB = string.Empty;
        public string ZZYS = string.Empty;
    }

    public partial class clsDGMzjsfh_VO
    {
        public decimal GRCQJCYE;
        public string SDYWH = string.Empty;
        public decimal SYBCFY;
        public decimal SYGRBLZF;
        public decimal SYJJBLZF;
        public decimal SYJJZF;
        public decimal SYYLFY;
        public decimal SYZFFY;
        public decimal ZYCSYDE;
        public string ZYH = string.Empty;
        public decimal ZYYLJG;
    }

    public partial class clsDGZycydj_VO
    {
        public string GMSFHM = string.Empty;
        public string JZJLH = string.Empty;
        public string SHBZH = string.Empty;
        public string SYLB = string.Empty;
        public string XM = string.Empty;
        public string ZTJSBZ = string.Empty;
    }

    public partial class clsDGZydyxs_VO
    {
        public string JSDYZDBY = string.Empty;
        public string JZLB = string.Empty;
        public string KDJBZ = string.Empty;
        public string PH = string.Empty;
        public string RYDYZDBY = string.Empty;
        public string SDYWH = string.Empty;
    }

    public partial class clsDGZyjs_VO
    {
        public string BZ = string.Empty;
        public string FPHM = string.Empty;
        public string GMSFHM = string.Empty;
        public string GRZHSYBZ = string.Empty;
        public decimal JDZFBL;
        public string JSLX = string.Empty;
        public string JZLB = string.Empty;
        public string KDJBZ = string.Empty;
        public string XM = string.Empty;
        public decimal ZYFYZE;
    }

    public partial class clsDGZyjsfh_VO
    {
        public decimal BCBLPF;
        public decimal BCBLZF;
        public decimal BCCLPF;
        public decimal BCCLZF;
        public decimal BCELZF;
        public decimal BCFYGRZF;
        public decimal BCFYYBZF;
        public decimal BCFYZE;
        public decimal BCGRFD;
        public decimal BCGWYBZ;
        public decimal BCGWYZF;
        public decimal BCYLTCZF;
        public decimal BCZFJE;
        public decimal CFDXJE;
        public decimal CZBZJE;
        public decimal CZFJE;
        public decimal DBYL;
        public decimal DBYLBCZFJE;
        public decimal ELZFZF;
        public decimal GRBLZF;
        public decimal GRZF;
        public decimal GRZHYE;
        public decimal GRZHZF;
        public decimal GSBCFY;
        public decimal GWYBZ1;
        public decimal GWYBZ2;
        public decimal GWYSJZF;
        public decimal JBGWYBSJZF;
        public decimal JBGWYBZHJ;
        public decimal JBYLBLZF;
        public decimal JBYLBLZHF;
        public decimal JBYLFDFY;
        public decimal JBYLTCBLF;
        public decimal JBYLTCZF;
        public decimal JBYLZHZF;
        public decimal MZYLJZJE;
        public decimal QFJE;
        public decimal SBBT;
        public decimal SBGRZF;
        public decimal SBPF;
        public decimal SYBCFY;
        public decimal SYYLFY;
        public decimal WMFYZF;
        public decimal YLFYZE;
        public decimal YSFY;
        public decimal YYFD;
        public decimal YYFDJE;
        public decimal ZLFY;
    }

    public partial class clsDGZyxmcs_VO
    {
        public string BZ3 = string.Empty;
        public string CBDTCQBM = string.Empty;
        public string CJBZ = string.Empty;
        public string CJXMXH = string.Empty;
        public string GRSHBZH = string.Empty;
        public string JZJLH = string.Empty;
        public string YPGG = string.Empty;
        public string YPJX = string.Empty;
        public string YSGH = string.Empty;
    }
}
