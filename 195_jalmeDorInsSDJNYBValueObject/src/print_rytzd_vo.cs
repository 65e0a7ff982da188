/*
 * A request preset with infno "print_rytzd" that carries the single string p_blh.
 */
using Newtonsoft.Json;

namespace jalmeDor.Ins.SDJNYB.ValueObject
{
	public class print_rytzd_vo : IYBApiDataRequest
	{
		/// <summary>
		/// 病历号
		/// </summary>
		public string p_blh
		{
			get;
			set;
		}
		public string infno { get; set; } = "print_rytzd";
	}
}
