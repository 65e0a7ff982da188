using System;
using com.obsania.jalmeDor.ValueObject;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// Message Passing Framework 消息Vo对象
	/// </summary>
	[Serializable]
	public class clsMessage_VO
	{
		///<summary>
		///消息发送方
		///</summary>
		public string strMsgFrom;
		///<summary>
		///消息接收方
		///</summary>
		public string strMsgTo;
		///<summary>
		///主题
		///</summary>
		public string strMsgSubject;
		///<summary>
		///发送者
		///</summary>
		public string strMsgSender;
		///<summary>
		///级别,1为最低级.数字越大,级别越高
		///</summary>
		public string strMsgLevel;
		/// <summary>
		/// Held as a string, like strMsgLevel. Parse levels before comparing them, because as text
		/// "10" sorts before "9".
		/// </summary>
		public string strMsgType;
		///<summary>
		///消息体
		///</summary>
		public object objMsgBody;
	}
}
