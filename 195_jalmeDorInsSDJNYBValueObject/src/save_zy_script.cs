using System;
using System.Collections.Generic;

using Newtonsoft.Json;

namespace jalmeDor.Ins.SDJNYB.ValueObject
{
	/// <summary>
	/// Fee upload for one case. p_blh selects the case and p_fyxx_ds holds the lines. A null or
	/// empty list is still serialized, since nothing here rejects it.
	/// </summary>
	public class save_zy_script_vo : IYBApiDataRequest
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
		/// 医师编码
		/// </summary>
		public string p_ysbm
		{
			get;
			set;
		}

		/// <summary>
		/// 系统时间获取数据
		/// </summary>
		public string p_date
		{
			// Text, so the caller chooses the date format.
			get;
			set;
		}

		/// <summary>
		/// 费用信息ds
		/// </summary>
		public List<save_zy_script_data> p_fyxx_ds
		{
			get;
			set;
		}
		public string infno { get; set; } = "save_zy_script";

	}

	/// <summary>
	/// One fee line. dj, sl and zje are independent strings: for dj "2.50" and sl "4" the caller
	/// supplies zje "10.00", and nothing here computes it or checks the product.
	/// </summary>
	public class save_zy_script_data
	{

		/// <summary>
		/// 医院项目编码
		/// </summary>
		public string yyxmbm
		{
			get;
			set;
		}

		/// <summary>
		/// 单价
		/// </summary>
		public string dj
		{
			get;
			set;
		}

		/// <summary>
		/// 数量
		/// </summary>
		public string sl
		{
			get;
			set;
		}

		/// <summary>
		/// 总金额
		/// </summary>
		public string zje
		{
			get;
			set;
		}

		/// <summary>
		/// 开单科室编码
		/// </summary>
		public string kdksbm
		{
			get;
			set;
		}

		/// <summary>
		/// 执行科室编码
		/// </summary>
		public string zxksbm
		{
			get;
			set;
		}

		/// <summary>
		/// 药品类别
		/// </summary>
		public string sxzfbl
		{
			// Text like the rest of the line; no numeric conversion happens here.
			get;
			set;
		}

		/// <summary>
		/// 样本量 没有特殊的是发药时间
		/// </summary>
		public string fysfsj
		{
			get;
			set;
		}

		/// <summary>
		/// 医院项目名称
		/// </summary>
		public string yyxmmc
		{
			get;
			set;
		}

		/// <summary>
		/// 医嘱流水号
		/// </summary>
		public string yzlsh
		{
			get;
			set;
		}

		/// <summary>
		/// 发药人或施药人姓名 
		/// </summary>
		public string sfryxm
		{
			get;
			set;
		}

		/// <summary>
		/// 药品规格
		/// </summary>
		public string yyts
		{
			get;
			set;
		}

		/// <summary>
		/// 药品说明
		/// </summary>
		public string yysm
		{
			get;
			set;
		}

		/// <summary>
		/// 包装数量
		/// </summary>
		public string bzsl
		{
			get;
			set;
		}

		/// <summary>
		/// 规格
		/// </summary>
		public string gg
		{
			get;
			set;
		}

		/// <summary>
		/// 费用补存类别
		/// </summary>
		public string fybclb
		{
			get;
			set;
		}

		/// <summary>
		/// 药品规格
		/// </summary>
		public string gytj
		{
			get;
			set;
		}

		/// <summary>
		/// 单次用量
		/// </summary>
		public string dcyl
		{
			get;
			set;
		}

		/// <summary>
		/// 药品频次
		/// </summary>
		public string yypc
		{
			get;
			set;
		}

	}

	/// <summary>
	/// fyid shares its name with delete_fypd_vo.p_fyid.
	/// </summary>
	[Serializable]
	public class save_zy_script_res : IYBApiDataResponse
	{
		/// <summary>
		/// 基层网回参
		/// </summary>
		public string resultcode
		{
			get;
			set;
		}

		/// <summary>
		/// 费用ID
		/// </summary>
		public string fyid
		{
			get;
			set;
		}
	}

}
