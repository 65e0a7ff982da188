namespace jalmeDor.Ipd.Patient.Svc
{
	/// <summary>
	/// 此文件由HRP程序自动生成. 生成日期为：5/25/2009 1:46:34 PM.
	/// 请不要修改此文件中的程序，否则会导致其他方法错误。
	/// </summary>
	public class ClsSvcInfo
	{
		/// <summary>
		/// 服务器名称.数据访问用.
		/// </summary>
		public static string SERVERNAME = "jalmeDor.Ipd.Patient.Svc";
		/// <summary>
		/// 服务器版本.数据访问用.
		/// </summary>
		public static string VERSION = "3.0.0.0";
	}
}
