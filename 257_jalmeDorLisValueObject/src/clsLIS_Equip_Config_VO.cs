/*
 * Describes a lab instrument. clsLIS_Equip_Base holds the instrument's ID, name, model, number and
 * the DLL and namespace used for result analysis. clsLIS_Equip_ConfigVO adds serial-port settings,
 * and clsLIS_Equip_Socket_ConfigVO adds network settings. All three classes render as Name(Model)
 * through ToString.
 */
using System;
using jalmeDor;

namespace jalmeDor.Lis.ValueObject
{
	[Serializable()]
	public class clsLIS_Equip_Base : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
	{
		public string strLIS_Instrument_ID;       //仪器ID
		public string strLIS_Instrument_Name;     //仪器名称
		public string strLIS_Instrument_Model;    //仪器型号
		public string strLIS_Instrument_NO;       //仪器编码
		public string strData_Analysis_DLL;       //结果分析程序及分析类
		public string strData_Analysis_Namespace;
		/// <summary>
		/// Joins name and model as Name(Model). C# concatenates a null string as empty, so an unset
		/// model gives Name().
		/// </summary>
		public override string ToString() 
		{
			return this.strLIS_Instrument_Name + "(" + this.strLIS_Instrument_Model + ")";
		}
	}

	[Serializable()]
	public class clsLIS_Equip_ConfigVO:clsLIS_Equip_Base
	{ 
		/// <summary>
		/// Serial settings are kept as text, and nothing here parses or checks them.
		/// </summary>
		public string strCOM_No;          //数据所使用的串口      
		public string strBaud_Rate;       //数据传输速率
		public string strData_Bit;        //数据位位数        
		public string strStop_Bit;        //数据停止位位数        
		public string strParity;          //数据位校验方式        
		public string strFlow_Control;    //数据传输流控制方式
		public string strReceive_Buffer;  //接受信息缓冲区大小
		public string strSend_Buffer;     //发送信息缓冲区大小
		public string strSend_Command;        //数据源发送下载命令
		public string strSend_Command_Internal;//数据源发送下载命令间隔
		public string strData_Acquisition_Computer_IP;//数据采集计算机
		public string m_strIs_Enable_DTR; 

		/// <summary>
		/// Produces the same text as the base override.
		/// </summary>
		public override string ToString() {
			return this.strLIS_Instrument_Name + "(" + this.strLIS_Instrument_Model + ")";
		}

	}

	[Serializable()]
	public class clsLIS_Equip_Socket_ConfigVO : clsLIS_Equip_Base
	{
		/// <summary>
		/// Socket settings, including the device-is-server flag, are all kept as strings.
		/// </summary>
		public string strDEVICE_IS_SERVER_CHR;
		public string strSERVER_IP_VCHR;
		public string strSERVER_PORT_VCHR;
		public string strPIC_PATH_VCHR;
		public string strOTHER_PRAM_VCHR;
		/// <summary>
		/// Produces the same Name(Model) text as the base class.
		/// </summary>
		public override string ToString() {
			return this.strLIS_Instrument_Name + "(" + this.strLIS_Instrument_Model + ")";
		}
	}

}
