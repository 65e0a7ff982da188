/*
 * A serializable response that carries only a string resultcode.
 */
using System;

using Newtonsoft.Json;

namespace jalmeDor.Ins.SDJNYB.ValueObject
{
	[Serializable]
	public class save_case_res : IYBApiDataResponse
	{

		/// <summary>
		/// 解析结果
		/// </summary>
		public string resultcode
		{
			get;
			set;
		}
	}

}
