namespace com.obsania.jalmeDor.ValueObject
{
	using System;

	/// <summary>
	/// 向服务端发送数据请求值对象
	/// </summary>
	[Serializable]
	public class clsLisResultImportReq_VO:clsJALMEDOR_BaseVO
	{

		/// <summary>
		/// 值构造方法
		/// </summary>
		public clsLisResultImportReq_VO()
		{

		}
		/// <summary>
		///检验日期
		/// </summary>
		public string m_strCHECK_DAT;
		/// <summary>
		///仪器编码id
		/// </summary>
		public string m_strDEVICE_SAMPLEID_CHR;
		/// <summary>
		///仪器id
		/// </summary>
		public string m_strDEVICEID_CHR;
		/// <summary>
		///标识
		/// </summary>
		public string m_strIMPORT_REQ_INT;
		/// <summary>
		///0 -导入失败
		///1 -导入成功
		/// </summary>
		public int m_intSTATUS_INT;
		/// <summary>
		///自动登记仪器,是否已完成自动对码
		///0-未完成
		///1-完成
		/// </summary>
		public int m_intIS_AUTOBIND_ENDPOINTER_INT;
		/// <summary>
		///0 反向登记
		///1 重夯
		/// </summary>
		public string m_strRECHECK_FLAG_CHR;
	}
}
