using System;

namespace jalmeDor.Pub.ESign
{
	/// <summary>
	/// 数字证书信息
	/// </summary>
	[Serializable]
	public class clsSignCert_VO
	{
		/// <summary>
		/// 证书名称（持有人）
		/// </summary>
		public string m_strCersName = string.Empty;
		/// <summary>
		/// 证书主题
		/// </summary>
		public string m_strSubject = string.Empty;
		/// <summary>
		/// 颁发者
		/// </summary>
		public string m_strIssuer = string.Empty;
		/// <summary>
		/// 加密服务提供者
		/// </summary>
		public string m_strCSP = string.Empty;
		/// <summary>
		/// 密钥容器
		/// </summary>
		public string m_strKeyContainer = string.Empty;
		/// <summary>
		/// 证书序列号
		/// </summary>
		public string m_strSerialNumber = string.Empty;
		/// <summary>
		/// 有效期起
		/// </summary>
		public string m_strValidFrom = string.Empty;
		/// <summary>
		/// 有效期止
		/// </summary>
		public string m_strlValidTo = string.Empty;
		/// <summary>
		/// 密钥用途
		/// </summary>
		public string m_strKeyUsage = string.Empty;
		/// <summary>
		/// 公钥（证书内容）
		/// </summary>
		public string m_strPublicKey = string.Empty;
	}
}
