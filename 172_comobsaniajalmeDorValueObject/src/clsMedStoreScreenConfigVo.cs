using System;
using System.Drawing;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// The font fields hold System.Drawing.Font objects, which are disposable, and they start null.
	/// Comm port and screen ID default to 1, and the delay and call interval default to 5.
	/// </summary>
	[Serializable]
	public class clsMedStoreScreenConfigVo:clsJALMEDOR_BaseVO
	{
		#region
		//大屏控制卡距用通讯端口,默认值为1
		public int m_intComm= 1;
		//显示内容数目
		public int m_intScreenHeight= 0;
		//显示内容数目
		public int m_intScreenWidth= 0;
		//大屏ID
		public int m_strScreenID= 1;
		//大屏速度，越大速度越快
		public int m_intSpeed= 0;
		//大屏显示模式
		public int m_intMode= 0;
		//下一批数据延时显示时间
		public int m_intDelayTime= 5;
		//红绿混色 0正常，1反相
		public int m_intColorSwap= 0;
		//红绿反向 0正向，1反向
		public int m_intRgSwap= 0;
		//呼叫间隔
		public int m_intCallTime= 5;
		//呼叫上字体
		public  Font m_objUpFont = null;
		//呼叫下字体
		public  Font m_objDownFont = null;
		//大屏字体
		public Font m_objBigScreenFont = null;
		//描述
		public  string m_strDescription = null;
		#endregion

	}
}
