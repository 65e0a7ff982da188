/*
 * A serializable response with a string resultcode and a report string; both stay null until
 * assigned.
 */
using System;
using Newtonsoft.Json;

namespace jalmeDor.Ins.SDJNYB.ValueObject
{
	[Serializable]
	public class print_rytzd_res : IYBApiDataResponse
	{
		/// <summary>
		///  基层网回参
		/// </summary>
		public string resultcode
		{
			get;
			set;
		}

		/// <summary>
		/// 入院通知书源码
		/// </summary>
		public string report
		{
			get;
			set;
		}
	}
}
