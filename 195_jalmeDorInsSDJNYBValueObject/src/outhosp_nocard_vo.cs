/*
 * A request whose infno defaults to "outhosp" and that carries twenty string inputs with the p_
 * prefix. Eighteen of those names also appear on settle_zy_pre_nocard_vo. Any input that is not
 * assigned stays null.
 */
using Newtonsoft.Json;

namespace jalmeDor.Ins.SDJNYB.ValueObject
{
	public class outhosp_nocard_vo : IYBApiDataRequest
	{
		/// <summary>
		/// 病历号
		/// </summary>
		public string p_blh
		{
			get;
			set;
		}

		public string p_zlfs
		{
			get;
			set;
		}

		public string p_cyfs
		{
			get;
			set;
		}

		public string p_cyzd
		{
			get;
			set;
		}

		public string p_cyrq
		{
			get;
			set;
		}

		/// <summary>
		/// Together with p_grzhzf, this is one of only two inputs not also found on
		/// settle_zy_pre_nocard_vo.
		/// </summary>
		public string p_needcyd
		{
			get;
			set;
		}

		public string p_grzhzf
		{
			get;
			set;
		}

		public string p_sybfz
		{
			get;
			set;
		}

		public string p_jhsysslb
		{
			get;
			set;
		}

		public string p_ycq
		{
			get;
			set;
		}

		public string p_hysj
		{
			get;
			set;
		}

		public string p_sytc
		{
			get;
			set;
		}

		public string p_tegs
		{
			get;
			set;
		}

		public string p_poxm
		{
			get;
			set;
		}

		public string p_posfzhm
		{
			get;
			set;
		}

		public string p_yecssj
		{
			get;
			set;
		}

		public string p_sbm
		{
			get;
			set;
		}

		public string p_ewm
		{
			get;
			set;
		}

		public string p_jtgjxfbz
		{
			get;
			set;
		}

		public string p_syhbz
		{
			get;
			set;
		}


		/// <summary>
		/// Declared after the inputs, but the initializer still runs on construction, so "outhosp"
		/// is present on every new instance.
		/// </summary>
		public string infno { get; set; } = "outhosp";
	}
}
