/*
 * Serializable record of one doctor's order, derived from clsJALMEDOR_BaseVO, in which nearly
 * every column, including numbers, times and counts, is held as a public string. After the order
 * columns come extra display fields and two boolean flags. The class holds no logic: whatever
 * fills it decides the format of each text value.
 */
using System;
namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// VO:iCR_Doctor_Order 的摘要说明。
	/// </summary>
	[Serializable]
	public class clsDoctorOrder_VO : clsJALMEDOR_BaseVO
	{
		#region 列名量

		public string		m_strPATIENT_ID            ;		//病人ID
		public string		m_strVISIT_ID              ;
		/// <summary>
		/// Order and sub-order numbers are text rather than integers, so comparing or sorting them
		/// goes by string order unless a caller parses them first.
		/// </summary>
		public string			m_strORDER_NO              ;
		public string			m_strORDER_SUB_NO          ;
		/// <summary>
		/// Start, entry and processing times are plain strings, so their format depends on whoever
		/// fills them and parsing falls to the reader.
		/// </summary>
		public string		m_strSTART_DATE_TIME       ;		//开始时间
		public string		m_strSTART_STOP_INDICATOR  ;		//开始停止标记
		public string		m_strREPEAT_INDICATOR      ;		//是否长期
		public string		m_strORDER_CLASS           ;		//医嘱类型
		public string		m_strORDER_TEXT            ;		//医嘱内容
		public string		m_strORDER_CODE            ;		//医嘱代码
		public string		m_strDOSAGE                ;		//发药量
		public string		m_strDOSAGE_UNITS          ;		//计量单位
		public string		m_strADMINISTRATION        ;		//给药途径
		public string		m_strDURATION              ;		//药品持续时间
		public string		m_strDURATION_UNITS        ;		//疗程单位
		public string		m_strFREQUENCY             ;		//发药次数
		/// <summary>
		/// Counter and interval are text here, while clsPerFormFreq_VO holds the same two
		/// quantities as integers, so moving values between the two needs a conversion.
		/// </summary>
		public string			m_strFREQ_COUNTER          ;		//发药次数计数
		public string			m_strFREQ_INTERVAL         ;		//发药间隔
		public string		m_strFREQ_INTERVAL_UNIT    ;		//发药间隔单位
		public string		m_strFREQ_DETAIL           ;		//详细时间
		public string		m_strORDERING_DEPT         ;		//开嘱科室
		public string		m_strDOCTOR                ;		//开嘱医生
		public string		m_strNURSE                 ;		//护士
		public string		m_strORDER_STATUS          ;		//检验申请单状态
		public string		m_strENTER_DATE_TIME       ;		//录入时间
		public string		m_strPROCESSING_DATE_TIME  ;		//处理时间
		public string		m_strBILLING_ATTR          ;		//诊疗标记
		public string		m_strORDER_PRINT_INDICATOR ;		//打印标记
		public string		m_strRELATED_ORDER_NO      ;		//相关医嘱号
		public string		m_strRELATED_ORDER_SUB_NO  ;		//相关子医嘱号
		public string		m_strDRUG_BILLING_ATTR     ;		//药品计费标记
		//显示医院项目的附属信息到医嘱蓝的模块
		public string m_strOrder_class_code;	
		public string m_strOrder_class_name;
		public string m_strNewOrderID; 
		public string m_strCmpOrderStatus;
		/// <summary>
		/// This integer status sits beside the string status fields, and nothing in the class keeps
		/// them in agreement.
		/// </summary>
		public int m_intOrderStatus;
		public string m_strExcueTime;   //医嘱执行时间
		public string m_strInHostpitalTime;
		public string m_strInp_no;
        public string m_strStop_Doctor;

        /// <summary>
        /// Both flags start false, the same value C# would give a bool without an initializer.
        /// </summary>
        public bool m_blnSonDoctorOrder = false;
		public bool m_blnAllCommit = false;
		#endregion
	}
}
