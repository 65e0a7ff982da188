using System;

using Newtonsoft.Json;

namespace jalmeDor.Ins.SDJNYB.ValueObject
{
	/// <summary>
	/// Card-based admission request. It carries p_kh, which save_zydj_nocard_vo lacks, and
	/// otherwise shares that type's fields and infno.
	/// </summary>
	[Serializable]
	public class save_zydj_vo : IYBApiDataRequest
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
		/// 个人编号
		/// </summary>
		public string p_grbh
		{
			get;
			set;
		}

		/// <summary>
		/// 卡号
		/// </summary>
		public string p_kh
		{
			// The only field save_zydj_nocard_vo does not have.
			get;
			set;
		}

		/// <summary>
		/// 姓名
		/// </summary>
		public string p_xm
		{
			get;
			set;
		}

		/// <summary>
		/// 性别
		/// </summary>
		public string p_xb
		{
			get;
			set;
		}

		/// <summary>
		/// 参保类别
		/// </summary>
		public string p_yltclb
		{
			get;
			set;
		}

		/// <summary>
		/// 科室编码
		/// </summary>
		public string p_ksbm
		{
			get;
			set;
		}

		/// <summary>
		/// 住院日期
		/// </summary>
		public string p_zyrq
		{
			get;
			set;
		}

		/// <summary>
		/// 医生
		/// </summary>
		public string p_qzys
		{
			get;
			set;
		}

		/// <summary>
		/// 基层标志
		/// </summary>
		public string p_xzbz
		{
			get;
			set;
		}

		/// <summary>
		/// 就诊类别
		/// </summary>
		public string p_jylb
		{
			get;
			set;
		}

		/// <summary>
		/// 就诊医院编码
		/// </summary>
		public string p_jyyybm
		{
			get;
			set;
		}

		/// <summary>
		/// 住院方式
		/// </summary>
		public string p_zyfs
		{
			get;
			set;
		}

		/// <summary>
		/// 基本编码
		/// </summary>
		public string p_jbbm
		{
			get;
			set;
		}

		/// <summary>
		/// 医院目录代码集合
		/// </summary>
		public string p_yyltcdjh
		{
			get;
			set;
		}

		/// <summary>
		/// 出保单号
		/// </summary>
		public string p_cbdsbh
		{
			get;
			set;
		}

		/// <summary>
		/// 出保机构名称
		/// </summary>
		public string p_cbjgmc
		{
			get;
			set;
		}

		/// <summary>
		/// 医疗类别明细
		/// </summary>
		public string p_yltclbmx
		{
			get;
			set;
		}

		/// <summary>
		/// 病区说明
		/// </summary>
		public string p_bqsm
		{
			get;
			set;
		}

		/// <summary>
		/// 床位
		/// </summary>
		public string p_cw
		{
			get;
			set;
		}

		/// <summary>
		/// 房间
		/// </summary>
		public string p_fj
		{
			get;
			set;
		}

		/// <summary>
		/// 门诊科室
		/// </summary>
		public string p_mzks
		{
			get;
			set;
		}

		/// <summary>
		/// 人群类别
		/// </summary>
		public string p_rqlb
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
		/// 化验事件
		/// </summary>
		public string p_hysj
		{
			get;
			set;
		}

		/// <summary>
		/// 抢救次数
		/// </summary>
		public string p_yecssj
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
		/// 联系电话
		/// </summary>
		public string p_lxdh
		{
			get;
			set;
		}

		/// <summary>
		/// 市医保辅助
		/// </summary>
		public string p_sybfz
		{
			get;
			set;
		}

		/// <summary>
		/// 病程项目df
		/// </summary>
		public string p_bcxm_ds
		{
			// A plain string, not a list; nested content must already be serialized when it is
			// set.
			get;
			set;
		}

		/// <summary>
		/// 个体工商户标志
		/// </summary>
		public string p_gszyfs
		{
			get;
			set;
		}

		/// <summary>
		/// 样本量2025版追加字段
		/// </summary>
		public string p_ylzyfs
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
		/// 二维码
		/// </summary>
		public string p_ewm
		{
			get;
			set;
		}

		/// <summary>
		/// 认定书编号
		/// </summary>
		public string p_rdsbh
		{
			get;
			set;
		}

		/// <summary>
		/// 长期护理保险标志
		/// </summary>
		public string p_cqhlbz
		{
			get;
			set;
		}

		/// <summary>
		/// 存在外地失访
		/// </summary>
		public string p_cnwdsf
		{
			get;
			set;
		}

		/// <summary>
		/// 完四催费标志
		/// </summary>
		public string p_wsbz
		{
			get;
			set;
		}

		/// <summary>
		/// 手机电三方标志
		/// </summary>
		public string p_sjdsfbz
		{
			get;
			set;
		}

		/// <summary>
		/// 住院类型
		/// </summary>
		public string p_zylx
		{
			get;
			set;
		}

		public string infno { get; set; } = "save_zydj";

	}

	/// <summary>
	/// Every reply field is a string. zylsh shares its name with p_zylsh in print_cyd_vo and
	/// print_zyzfmxd_vo.
	/// </summary>
	[Serializable]
	public class save_zydj_res : IYBApiDataResponse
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
		/// 入院诊断
		/// </summary>
		public string ryzd
		{
			get;
			set;
		}

		/// <summary>
		/// 病床
		/// </summary>
		public string bz
		{
			get;
			set;
		}

		/// <summary>
		/// 住院流水号
		/// </summary>
		public string zylsh
		{
			get;
			set;
		}

		/// <summary>
		/// 确认标志
		/// </summary>
		public string qrbz
		{
			// Text flag; no boolean conversion happens.
			get;
			set;
		}
	}

}
