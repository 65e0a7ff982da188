// 门诊预结算/结算 (settle_mz_pre / settle_mz) 的入参、费用明细与出参: 按 Ins.SDJNYB.Gui (clsCtl_OpdYBCharge,
// frmYBChargeDetail, clsDcl_Common) 所用的字段写出, 与同目录 settle_zy_* 的写法一致.
using System;
using System.Collections.Generic;

namespace jalmeDor.Ins.SDJNYB.ValueObject
{
    /// <summary>
    /// 门诊预结算(有卡)
    /// </summary>
    [Serializable]
    public class settle_mz_pre_vo : IYBApiDataRequest
    {
        public string p_blh { get; set; }
        public string p_kh { get; set; }
        public string p_ewm { get; set; }
        public string p_grbh { get; set; }
        public string p_xm { get; set; }
        public string p_xb { get; set; }
        public string p_sbm { get; set; }
        public string p_jylb { get; set; }
        public string p_yltclb { get; set; }
        public string p_xzbz { get; set; }
        public string p_jbbm { get; set; }
        public string p_jbsm { get; set; }
        public string p_mzlx { get; set; }
        public string p_fyrq { get; set; }
        public string p_gsmzjsfs { get; set; }
        public string p_jtgjxfbz { get; set; }
        public string p_jyyybm { get; set; }
        public string p_mfyybz { get; set; }
        public string p_ptmzskbz { get; set; }
        public string p_ysbm { get; set; }
        public string p_ylzcbs { get; set; }
        public string p_zyzd { get; set; }
        public List<settle_mz_pre_data2> p_fypd_ds { get; set; }
        public string infno { get; set; } = "settle_mz_pre";
    }
    /// <summary>
    /// 门诊预结算(无卡: 电子凭证/二维码)
    /// </summary>
    [Serializable]
    public class settle_mz_pre_nocard_vo : IYBApiDataRequest
    {
        public string p_blh { get; set; }
        public string p_ewm { get; set; }
        public string p_grbh { get; set; }
        public string p_xm { get; set; }
        public string p_xb { get; set; }
        public string p_sbm { get; set; }
        public string p_jylb { get; set; }
        public string p_yltclb { get; set; }
        public string p_xzbz { get; set; }
        public string p_jbbm { get; set; }
        public string p_jbsm { get; set; }
        public string p_mzlx { get; set; }
        public string p_fyrq { get; set; }
        public string p_gsmzjsfs { get; set; }
        public string p_jtgjxfbz { get; set; }
        public string p_jyyybm { get; set; }
        public string p_mfyybz { get; set; }
        public string p_ptmzskbz { get; set; }
        public string p_ysbm { get; set; }
        public string p_ylzcbs { get; set; }
        public List<settle_mz_pre_data2> p_fypd_ds { get; set; }
        public string infno { get; set; } = "settle_mz_pre";
    }
    /// <summary>
    /// 门诊预结算费用明细
    /// </summary>
    [Serializable]
    public class settle_mz_pre_data2
    {
        public string yyxmbm { get; set; }
        public string yyxmmc { get; set; }
        public string fyfssj { get; set; }
        public string dj { get; set; }
        public string sl { get; set; }
        public string bzsl { get; set; }
        public string zje { get; set; }
        public string gg { get; set; }
        public string kdksbm { get; set; }
        public string zxksbm { get; set; }
        public string sfryxm { get; set; }
        public string sxzfbl { get; set; }
        public string yyts { get; set; }
    }
    /// <summary>
    /// 门诊预结算出参
    /// </summary>
    [Serializable]
    public class settle_mz_pre_res : IYBApiDataResponse
    {
        public string jshid { get; set; }
        public string brfdje { get; set; }
        public string ybfdje { get; set; }
        public string yyfdje { get; set; }
        public string ylbzje { get; set; }
        public string grzhzf { get; set; }
        public string fph { get; set; }
        public string brjsrq { get; set; }
        public string cgxjje { get; set; }
        public string cbcwf { get; set; }
        public string bcqfx { get; set; }
        public string bcnrtcfw { get; set; }
        public string bnynrtcfw { get; set; }
        public string qttczf { get; set; }
        public string tczf { get; set; }
        public string zje { get; set; }
        public string jmje { get; set; }
        public string bntczfje { get; set; }
        public string bnzycs { get; set; }
        public string czlz { get; set; }
        public string desybx { get; set; }
        public string dezf { get; set; }
        public string gwybz { get; set; }
        public string dbbzje { get; set; }
        public string fpryyljgjm { get; set; }
        public string pkrkbcbxje { get; set; }
        public string wjbfje { get; set; }
        public string mzbzje { get; set; }
        public string yfbzy { get; set; }
        public string pkryzjzje { get; set; }
        public string bczf { get; set; }
        public string zhzf { get; set; }
        public string kye { get; set; }
        public string gjzhxfje { get; set; }
        public string gjzhye { get; set; }
        public string zhye { get; set; }
        public string jbbm { get; set; }
        public string ljdezf { get; set; }
        public string ljgrzf { get; set; }
        public string ljmzed { get; set; }
        public string ljtczf { get; set; }
        public string report { get; set; }
        /// <summary>
        /// 结算返回码 (文本, 隐藏基类的 Int32 resultcode)
        /// </summary>
        public new string resultcode { get; set; }
    }
    /// <summary>
    /// 门诊结算(有卡)
    /// </summary>
    [Serializable]
    public class settle_mz_vo : IYBApiDataRequest
    {
        public string p_blh { get; set; }
        public string p_kh { get; set; }
        public string p_ewm { get; set; }
        public string p_grbh { get; set; }
        public string p_xm { get; set; }
        public string p_xb { get; set; }
        public string p_sbm { get; set; }
        public string p_jylb { get; set; }
        public string p_yltclb { get; set; }
        public string p_xzbz { get; set; }
        public string p_jbbm { get; set; }
        public string p_jbsm { get; set; }
        public string p_mzlx { get; set; }
        public string p_fyrq { get; set; }
        public string p_gsmzjsfs { get; set; }
        public string p_jtgjxfbz { get; set; }
        public string p_jyyybm { get; set; }
        public string p_mfyybz { get; set; }
        public string p_ptmzskbz { get; set; }
        public string p_ysbm { get; set; }
        public string p_ylzcbs { get; set; }
        public string p_zyzd { get; set; }
        public string p_grzhzf { get; set; }
        public string p_needjsd { get; set; }
        public string p_passwd { get; set; }
        public string p_qdzf { get; set; }
        public string p_mzjzzzbz { get; set; }
        public string p_bcxm_ds { get; set; }
        public List<settle_mz_data2> p_fypd_ds { get; set; }
        public string infno { get; set; } = "settle_mz";
    }
    /// <summary>
    /// 门诊结算(无卡)
    /// </summary>
    [Serializable]
    public class settle_mz_nocard_vo : IYBApiDataRequest
    {
        public string p_blh { get; set; }
        public string p_ewm { get; set; }
        public string p_grbh { get; set; }
        public string p_xm { get; set; }
        public string p_xb { get; set; }
        public string p_sbm { get; set; }
        public string p_jylb { get; set; }
        public string p_yltclb { get; set; }
        public string p_xzbz { get; set; }
        public string p_jbbm { get; set; }
        public string p_jbsm { get; set; }
        public string p_mzlx { get; set; }
        public string p_fyrq { get; set; }
        public string p_gsmzjsfs { get; set; }
        public string p_jtgjxfbz { get; set; }
        public string p_jyyybm { get; set; }
        public string p_mfyybz { get; set; }
        public string p_ptmzskbz { get; set; }
        public string p_ysbm { get; set; }
        public string p_grzhzf { get; set; }
        public string p_needjsd { get; set; }
        public string p_passwd { get; set; }
        public string p_qdzf { get; set; }
        public string p_mzjzzzbz { get; set; }
        public string p_bcxm_ds { get; set; }
        public List<settle_mz_data2> p_fypd_ds { get; set; }
        public string infno { get; set; } = "settle_mz";
    }
    /// <summary>
    /// 门诊结算费用明细
    /// </summary>
    [Serializable]
    public class settle_mz_data2
    {
        public string yyxmbm { get; set; }
        public string yyxmmc { get; set; }
        public string fyfssj { get; set; }
        public string dj { get; set; }
        public string sl { get; set; }
        public string bzsl { get; set; }
        public string zje { get; set; }
        public string gg { get; set; }
        public string kdksbm { get; set; }
        public string zxksbm { get; set; }
        public string sfryxm { get; set; }
        public string sxzfbl { get; set; }
        public string yyts { get; set; }
    }
    /// <summary>
    /// 门诊结算出参
    /// </summary>
    [Serializable]
    public class settle_mz_res : IYBApiDataResponse
    {
        public string jshid { get; set; }
        public string brfdje { get; set; }
        public string ybfdje { get; set; }
        public string yyfdje { get; set; }
        public string ylbzje { get; set; }
        public string grzhzf { get; set; }
        public string fph { get; set; }
        public string brjsrq { get; set; }
        public string cgxjje { get; set; }
        public string cbcwf { get; set; }
        public string bcqfx { get; set; }
        public string bcnrtcfw { get; set; }
        public string bnynrtcfw { get; set; }
        public string qttczf { get; set; }
        public string tczf { get; set; }
        public string zje { get; set; }
        public string jmje { get; set; }
        public string bntczfje { get; set; }
        public string bnzycs { get; set; }
        public string czlz { get; set; }
        public string desybx { get; set; }
        public string dezf { get; set; }
        public string gwybz { get; set; }
        public string dbbzje { get; set; }
        public string fpryyljgjm { get; set; }
        public string pkrkbcbxje { get; set; }
        public string wjbfje { get; set; }
        public string mzbzje { get; set; }
        public string yfbzy { get; set; }
        public string pkryzjzje { get; set; }
        public string bczf { get; set; }
        public string zhzf { get; set; }
        public string kye { get; set; }
        public string gjzhxfje { get; set; }
        public string gjzhye { get; set; }
        public string zhye { get; set; }
        public string jbbm { get; set; }
        public string ljdezf { get; set; }
        public string ljgrzf { get; set; }
        public string ljmzed { get; set; }
        public string ljtczf { get; set; }
        public string report { get; set; }
        /// <summary>
        /// 结算返回码 (文本, 隐藏基类的 Int32 resultcode)
        /// </summary>
        public new string resultcode { get; set; }
    }
}
