/*
 * A request preset with infno "print_zyzfmxd" that takes p_zylsh and p_dyxx. infno is declared
 * last but is still initialized on construction.
 */
using Newtonsoft.Json;

namespace jalmeDor.Ins.SDJNYB.ValueObject
{
	public class print_zyzfmxd_vo : IYBApiDataRequest
	{
		/// <summary>
		/// 住院流水号
		/// </summary>
		public string p_zylsh
		{
			get;
			set;
		}

		/// <summary>
		/// 打印信息
		/// </summary>
		public string p_dyxx
		{
			get;
			set;
		}

		public string infno { get; set; } = "print_zyzfmxd";
	}
}
