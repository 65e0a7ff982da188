using System;

using Newtonsoft.Json;

namespace jalmeDor.Ins.SDJNYB.ValueObject
{
	/// <summary>
	/// Pre-settlement without a card. It has the same fields and the same infno, "settle_zy_pre",
	/// as settle_zy_pre_vo, except for p_kh.
	/// </summary>
	public class settle_zy_pre_nocard_vo : IYBApiDataRequest
	{
		/// <summary>
		/// 病历号
		/// </summary>
		public string p_blh
		{
			get;
			set;
		}

		/// <summary>
		/// 出院诊断
		/// </summary>
		public string p_cyzd
		{
			// p_cyzd, p_cyrq, p_zlfs and p_cyfs reuse the key names of outhosp_nocard_vo.
			get;
			set;
		}

		/// <summary>
		/// 出院日期
		/// </summary>
		public string p_cyrq
		{
			// Text; no date format is enforced here.
			get;
			set;
		}

		/// <summary>
		/// 治疗方式
		/// </summary>
		public string p_zlfs
		{
			get;
			set;
		}

		/// <summary>
		/// 出院方式
		/// </summary>
		public string p_cyfs
		{
			get;
			set;
		}

		/// <summary>
		/// 市保辅助
		/// </summary>
		public string p_sybfz
		{
			get;
			set;
		}

		/// <summary>
		/// 计划生育三数类别
		/// </summary>
		public string p_jhsysslb
		{
			get;
			set;
		}

		/// <summary>
		/// 社保码
		/// </summary>
		public string p_sbm
		{
			get;
			set;
		}

		/// <summary>
		/// 出院抢救时间
		/// </summary>
		public string p_yecssj
		{
			get;
			set;
		}

		/// <summary>
		/// 化验事件
		/// </summary>
		public string p_hysj
		{
			get;
			set;
		}

		/// <summary>
		/// 手术天数
		/// </summary>
		public string p_sytc
		{
			get;
			set;
		}

		/// <summary>
		/// 特供天数
		/// </summary>
		public string p_tegs
		{
			get;
			set;
		}

		/// <summary>
		/// 物理针姓名
		/// </summary>
		public string p_poxm
		{
			get;
			set;
		}

		/// <summary>
		/// 物理证身份证号码
		/// </summary>
		public string p_posfzhm
		{
			get;
			set;
		}

		/// <summary>
		/// 伤员情况
		/// </summary>
		public string p_ycq
		{
			get;
			set;
		}

		/// <summary>
		/// 二维码
		/// </summary>
		public string p_ewm
		{
			get;
			set;
		}

		/// <summary>
		/// 家庭共济消费标志
		/// </summary>
		public string p_jtgjxfbz
		{
			get;
			set;
		}

		/// <summary>
		/// 社保惠
		/// </summary>
		public string p_syhbz
		{
			get;
			set;
		}
		public string infno { get; set; } = "settle_zy_pre";

	}

	/// <summary>
	/// Card-based pre-settlement. It differs from settle_zy_pre_nocard_vo only by p_kh, so any
	/// other field change has to be made in both types.
	/// </summary>
	public class settle_zy_pre_vo : IYBApiDataRequest
	{
		/// <summary>
		/// 病历号
		/// </summary>
		public string p_blh
		{
			get;
			set;
		}

		/// <summary>
		/// 出院诊断
		/// </summary>
		public string p_cyzd
		{
			get;
			set;
		}

		/// <summary>
		/// 出院日期
		/// </summary>
		public string p_cyrq
		{
			get;
			set;
		}

		/// <summary>
		/// 卡号
		/// </summary>
		public string p_kh
		{
			get;
			set;
		}

		/// <summary>
		/// 治疗方式
		/// </summary>
		public string p_zlfs
		{
			get;
			set;
		}

		/// <summary>
		/// 出院方式
		/// </summary>
		public string p_cyfs
		{
			get;
			set;
		}

		/// <summary>
		/// 市保辅助
		/// </summary>
		public string p_sybfz
		{
			get;
			set;
		}

		/// <summary>
		/// 计划生育三数类别
		/// </summary>
		public string p_jhsysslb
		{
			get;
			set;
		}

		/// <summary>
		/// 社保码
		/// </summary>
		public string p_sbm
		{
			get;
			set;
		}

		/// <summary>
		/// 出院抢救时间
		/// </summary>
		public string p_yecssj
		{
			get;
			set;
		}

		/// <summary>
		/// 化验事件
		/// </summary>
		public string p_hysj
		{
			get;
			set;
		}

		/// <summary>
		/// 手术天数
		/// </summary>
		public string p_sytc
		{
			get;
			set;
		}

		/// <summary>
		/// 特供天数
		/// </summary>
		public string p_tegs
		{
			get;
			set;
		}

		/// <summary>
		/// 物理针姓名
		/// </summary>
		public string p_poxm
		{
			get;
			set;
		}

		/// <summary>
		/// 物理证身份证号码
		/// </summary>
		public string p_posfzhm
		{
			get;
			set;
		}

		/// <summary>
		/// 伤员情况
		/// </summary>
		public string p_ycq
		{
			get;
			set;
		}

		/// <summary>
		/// 二维码
		/// </summary>
		public string p_ewm
		{
			get;
			set;
		}

		/// <summary>
		/// 家庭共济消费标志
		/// </summary>
		public string p_jtgjxfbz
		{
			get;
			set;
		}

		/// <summary>
		/// 社保惠
		/// </summary>
		public string p_syhbz
		{
			get;
			set;
		}
		public string infno { get; set; } = "settle_zy_pre";
	}

	/// <summary>
	/// Every amount comes back as a string. Parse before any arithmetic: joining brfdje "10" and
	/// ybfdje "5" as text gives "105", not 15.
	/// </summary>
	[Serializable]
	public class settle_zy_pre_res : IYBApiDataResponse
	{
		/// <summary>
		/// 解析结果
		/// </summary>
		public string resultcode
		{
			// A string, unlike the int resultcode of the add_* replies.
			get;
			set;
		}

		/// <summary>
		/// 结算ID
		/// </summary>
		public string jshid
		{
			// jshid shares its name with p_jshid in print_jsd_vo, destroy_zyjs_vo, destroy_mmty_vo
			// and destroy_mz_vo.
			get;
			set;
		}

		/// <summary>
		/// 病人负担金额
		/// </summary>
		public string brfdje
		{
			get;
			set;
		}

		/// <summary>
		/// 医保负担金额
		/// </summary>
		public string ybfdje
		{
			get;
			set;
		}

		/// <summary>
		/// 医院负担金额
		/// </summary>
		public string yyfdje
		{
			get;
			set;
		}

		/// <summary>
		/// 医疗救助金额
		/// </summary>
		public string ylbzje
		{
			get;
			set;
		}

		/// <summary>
		/// 帐户总额
		/// </summary>
		public string grzhzf
		{
			get;
			set;
		}

		/// <summary>
		/// 发票号
		/// </summary>
		public string fph
		{
			get;
			set;
		}

		/// <summary>
		/// 结算日期
		/// </summary>
		public string brjsrq
		{
			get;
			set;
		}

		/// <summary>
		/// 超共济限价金额
		/// </summary>
		public string cgxjje
		{
			get;
			set;
		}

		/// <summary>
		/// 超部分费
		/// </summary>
		public string cbcwf
		{
			get;
			set;
		}

		/// <summary>
		/// 本次起付线
		/// </summary>
		public string bcqfx
		{
			get;
			set;
		}

		/// <summary>
		/// 本次内人统筹封顶
		/// </summary>
		public string bcnrtcfw
		{
			get;
			set;
		}

		/// <summary>
		/// 本年度内人统筹封顶
		/// </summary>
		public string bnynrtcfw
		{
			get;
			set;
		}

		/// <summary>
		/// 帐户余额
		/// </summary>
		public string kye
		{
			get;
			set;
		}

		/// <summary>
		/// 起付线以上自费
		/// </summary>
		public string qttczf
		{
			get;
			set;
		}

		/// <summary>
		/// 限制费用
		/// </summary>
		public string tczf
		{
			get;
			set;
		}

		/// <summary>
		/// 总金额
		/// </summary>
		public string zje
		{
			// Not checked here against brfdje, ybfdje or the other parts; the split is taken
			// exactly as returned.
			get;
			set;
		}

		public string jmje
		{
			get;
			set;
		}

		public string bntczfje
		{
			get;
			set;
		}

		/// <summary>
		/// 本年度住院次数
		/// </summary>
		public string bnzycs
		{
			get;
			set;
		}

		/// <summary>
		/// 赠送项目
		/// </summary>
		public string czlz
		{
			get;
			set;
		}

		/// <summary>
		/// 大病垫付总费用
		/// </summary>
		public string desybx
		{
			get;
			set;
		}

		/// <summary>
		/// 垫付总支付
		/// </summary>
		public string dezf
		{
			get;
			set;
		}

		/// <summary>
		/// 个账透支
		/// </summary>
		public string gwybz
		{
			get;
			set;
		}

		/// <summary>
		/// 大病补助金额
		/// </summary>
		public string dbbzje
		{
			get;
			set;
		}

		/// <summary>
		/// 非普康医疗负担金额
		/// </summary>
		public string fpryyljgjm
		{
			get;
			set;
		}

		/// <summary>
		/// 普康人员补偿
		/// </summary>
		public string pkrkbcbxje
		{
			get;
			set;
		}

		/// <summary>
		/// 无基本金额
		/// </summary>
		public string wjbfje
		{
			get;
			set;
		}

		/// <summary>
		/// 民政补助金额
		/// </summary>
		public string mzbzje
		{
			get;
			set;
		}

		/// <summary>
		/// 补充医疗基金保险范围内金额
		/// </summary>
		public string bczf
		{
			get;
			set;
		}

		/// <summary>
		/// 已发病再医
		/// </summary>
		public string yfbzy
		{
			get;
			set;
		}

		/// <summary>
		/// 基层网回参
		/// </summary>
		public string report
		{
			// Kept as one unparsed string.
			get;
			set;
		}

		/// <summary>
		/// 再构内补充
		/// </summary>
		public string zgbczf
		{
			get;
			set;
		}

		/// <summary>
		/// 普康人员自负额
		/// </summary>
		public string pkryzjzje
		{
			get;
			set;
		}

		/// <summary>
		/// 住回支付
		/// </summary>
		public string zhzf
		{
			get;
			set;
		}

		/// <summary>
		/// 共济消费金额
		/// </summary>
		public string gjzhxfje
		{
			get;
			set;
		}

		/// <summary>
		/// 共济账户余额
		/// </summary>
		public string gjzhye
		{
			get;
			set;
		}

		/// <summary>
		/// 本复支付
		/// </summary>
		public string bfzf
		{
			get;
			set;
		}
	}

}
