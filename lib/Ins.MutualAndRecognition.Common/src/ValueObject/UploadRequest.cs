using System.Collections.Generic;
using Newtonsoft.Json;

// 检查检验互认平台 迁移(上传)接口入参: 字段名即平台报文字段, 由 190 Ins.MutualAndRecognition.Gui 各上传控制器填写
namespace jalmeDor.Ins.MutualAndRecognition.ValueObject
{
    /// <summary>
    /// 科室上传 upload/department
    /// </summary>
    public class clsDeptUpload_request
    {
        public string KSFLBZ { get; set; }
        public string KSJC { get; set; }
        public string KSJJ { get; set; }
        public string KSXZ { get; set; }
        public string SM { get; set; }
        public string WSJDM { get; set; }
        public string YBDM { get; set; }
        public string YLJGDM { get; set; }
        public string YYKSDM { get; set; }
        public string YYKSMC { get; set; }
    }

    /// <summary>
    /// 科室取消上传 cancel/department
    /// </summary>
    public class clsDeptUnUpload_request
    {
    }

    /// <summary>
    /// 医务人员上传 upload/practitioner
    /// </summary>
    public class clsEmpUpload_request
    {
        public string BGSDH { get; set; }
        public string BZQK { get; set; }
        public string CJGZRQ { get; set; }
        public string CSRQ { get; set; }
        public string GH { get; set; }
        public string JDYZYZSBH { get; set; }
        public string LB { get; set; }
        public string MZBM { get; set; }
        public string MZMC { get; set; }
        public string QKBZ { get; set; }
        public string QKPXZSQK { get; set; }
        public string SJHM { get; set; }
        public string SSKS { get; set; }
        public string WHCD { get; set; }
        public string XBBM { get; set; }
        public string XM { get; set; }
        public string XWDM { get; set; }
        public string YLJGDM { get; set; }
        public string ZCDM { get; set; }
        public string ZCM { get; set; }
        public string ZHIC { get; set; }
        public string ZHIW { get; set; }
        public string ZHUY { get; set; }
        public string ZJHM { get; set; }
        public string ZJLB { get; set; }
        public string ZKTC { get; set; }
        public string ZWDM { get; set; }
        public string ZYFWBM { get; set; }
        public string ZYLB { get; set; }
        public string ZYMC { get; set; }
    }

    /// <summary>
    /// 医务人员取消上传 cancel/practitioner
    /// </summary>
    public class clsEmpUnUpload_request
    {
    }

    /// <summary>
    /// 患者上传 upload/patient
    /// </summary>
    public class clsPatientUpload_request
    {
        public string CSD { get; set; }
        public string CSRQ { get; set; }
        public string CXJMJKDABH { get; set; }
        public string DHHM { get; set; }
        public string DZJKK { get; set; }
        public string FKDQ { get; set; }
        public string GJ { get; set; }
        public string GJMC { get; set; }
        public string GZDWDZ { get; set; }
        public string GZDWHM { get; set; }
        public string GZDWMC { get; set; }
        public string GZDWYB { get; set; }
        public string HJBZ { get; set; }
        public string HKDZ { get; set; }
        public string HKDZYB { get; set; }
        public string HYZK { get; set; }
        public string HZLX { get; set; }
        public string HZLXMC { get; set; }
        public string JGDM { get; set; }
        public string JGMC { get; set; }
        public string JKKH { get; set; }
        public string JZDZ { get; set; }
        public string KH { get; set; }
        public string KLX { get; set; }
        public string LXRDH { get; set; }
        public string LXRDZ { get; set; }
        public string LXRGX { get; set; }
        public string LXRGXMC { get; set; }
        public string LXRSFZ { get; set; }
        public string LXRXM { get; set; }
        public string LXRYB { get; set; }
        public string LXRZJLBDM { get; set; }
        public string LXRZJLBMC { get; set; }
        public string MZ { get; set; }
        public string MZMC { get; set; }
        public string SJHM { get; set; }
        public string XB { get; set; }
        public string XLDM { get; set; }
        public string XLMC { get; set; }
        public string XM { get; set; }
        public string YLJGDM { get; set; }
        public string YYDAH { get; set; }
        public string ZJHM { get; set; }
        public string ZJLX { get; set; }
        public string ZJLXMC { get; set; }
        public string ZYLBDM { get; set; }
        public string ZYMC { get; set; }
    }

    /// <summary>
    /// 患者取消上传 cancel/patient
    /// </summary>
    public class clsPatientUnUpload_request
    {
    }

    /// <summary>
    /// 工作站数量上传 upload/hrGzzMsg
    /// </summary>
    public class clsWorkstationCountUpload_request
    {
        public List<clsMZGZZMSG> MZGZZMSG { get; set; }
    }

    /// <summary>
    /// 工作站数量
    /// </summary>
    public class clsMZGZZMSG
    {
        public string YLJGDM { get; set; }
        public string GZZCOUNT { get; set; }
    }

    /// <summary>
    /// 每日活跃工作站上传 upload/activeGzz
    /// </summary>
    public class clsDayWorkstationUpload_request
    {
        public List<clsACTIVEGZZ> ACTIVEGZZ { get; set; }
    }

    /// <summary>
    /// 活跃工作站
    /// </summary>
    public class clsACTIVEGZZ
    {
        public string YLJGDM { get; set; }
        public string HYRQ { get; set; }
        public string MAC { get; set; }
        public string IPADDR { get; set; }
        public string MZZYBZ { get; set; }
    }

    /// <summary>
    /// 每日活跃工作站取消上传
    /// </summary>
    public class clsDayWorkstationUnUpload_request
    {
    }

    /// <summary>
    /// 检验记录上传 uploadJYJL
    /// </summary>
    public class clsLisUpload_request
    {
        public string BBDM { get; set; }
        public string BBMC { get; set; }
        public string BBZT { get; set; }
        public string BFH { get; set; }
        public string BGBH { get; set; }
        public string BGBZ { get; set; }
        public string BGDLB { get; set; }
        public string BGDLBBM { get; set; }
        public string BGJG_DM { get; set; }
        public string BGJG_MC { get; set; }
        public string BGKSBM { get; set; }
        public string BGKSMC { get; set; }
        public string BGRQ { get; set; }
        public string BGRSFZ { get; set; }
        public string BGWJ { get; set; }
        public string BGYSGH { get; set; }
        public string BGYSXM { get; set; }
        public string BQ { get; set; }
        public string BQDM { get; set; }
        public string BRDH { get; set; }
        public string CH { get; set; }
        public string CJBW { get; set; }
        public string CJRQ { get; set; }
        public string CSRQ { get; set; }
        public string DYRQ { get; set; }
        public string DZJKK { get; set; }
        public string DZSQDBH { get; set; }
        public string FILENUMBER { get; set; }
        public string FJWJ { get; set; }
        public string JCMD { get; set; }
        public string JYBGJG { get; set; }
        public string JYFLMC { get; set; }
        public string JYJGMC { get; set; }
        public string JYJLID { get; set; }
        public string JYJSGH { get; set; }
        public string JYJSXM { get; set; }
        public string JYKSDM { get; set; }
        public string JYKSMC { get; set; }
        public string JYLX { get; set; }
        public string JYSJ { get; set; }
        public string JYSQJGMC { get; set; }
        public string JYXMLB_DM { get; set; }
        public string JYXMLB_MC { get; set; }
        public string JZLSH { get; set; }
        public string JZLX { get; set; }
        public string KH { get; set; }
        public string KLX { get; set; }
        public string KSBM { get; set; }
        public string KSMC { get; set; }
        public string MJZH { get; set; }
        public string MZZYBZ { get; set; }
        public string NL { get; set; }
        public string NLDM { get; set; }
        public string NLDW_DM { get; set; }
        public string SFBSHM { get; set; }
        public string SFBSLB_DM { get; set; }
        public string SFBSLB_MC { get; set; }
        public string SHRSFZ { get; set; }
        public string SHSJ { get; set; }
        public string SHYSGH { get; set; }
        public string SHYSXM { get; set; }
        public string SJYSGH { get; set; }
        public string SJYSXM { get; set; }
        public string SQDJMC { get; set; }
        public string SQKS { get; set; }
        public string SQKSMC { get; set; }
        public string SQRGH { get; set; }
        public string SQRQ { get; set; }
        public string SQRSFZ { get; set; }
        public string SQRXM { get; set; }
        public string SYSDZ { get; set; }
        public string SYSLXDH { get; set; }
        public string SYSMC { get; set; }
        public string TMH { get; set; }
        public string XB_DM { get; set; }
        public string XB_MC { get; set; }
        public string XM { get; set; }
        public string XZDZ { get; set; }
        public string YBH { get; set; }
        public string YBJSSJ { get; set; }
        public string YLJG_DM { get; set; }
        public string ZDBM { get; set; }
        public string ZDMC { get; set; }
        public string ZYH { get; set; }
        public List<clsListUploadJYXM> JYXM { get; set; }
    }

    /// <summary>
    /// 检验记录上传的检验项目
    /// </summary>
    public class clsListUploadJYXM
    {
        public string BB_DM { get; set; }
        public string BB_MC { get; set; }
        public string BZ { get; set; }
        public string CKZFW { get; set; }
        public string CKZFWDX { get; set; }
        public string CKZFWSX { get; set; }
        public string CKZFWXX { get; set; }
        public string JCFF { get; set; }
        public string JCRGH { get; set; }
        public string JCRXM { get; set; }
        public string JCXMMC { get; set; }
        public string JCZBDM { get; set; }
        public string JCZBMC { get; set; }
        public string JYJGDL { get; set; }
        public string JYJGDX { get; set; }
        public string JYJG_DM { get; set; }
        public string JYJG_MC { get; set; }
        public string JYJL_DW { get; set; }
        public string JYSJ { get; set; }
        public string JYXMYNBM { get; set; }
        public string JYXM_DM { get; set; }
        public string JYXM_MC { get; set; }
        public string LOINC { get; set; }
        public string SBLB_BM { get; set; }
        public string SHRGH { get; set; }
        public string SHRXM { get; set; }
        public string WJZBS { get; set; }
        public string WJZCZ { get; set; }
        public string YBSFDM { get; set; }
        public string YBSFDMYB { get; set; }
        public string YCTS { get; set; }
        public string YCTSSM { get; set; }
        public string YCTS_DM { get; set; }
        public string YQBH { get; set; }
        public string YQMC { get; set; }
    }

    /// <summary>
    /// 检验记录撤销 cancelJYJL
    /// </summary>
    public class clsLisUnUpload_request
    {
        public string JYJLID { get; set; }
        public string YLJG_DM { get; set; }
        public string BGRQ { get; set; }
    }
}
