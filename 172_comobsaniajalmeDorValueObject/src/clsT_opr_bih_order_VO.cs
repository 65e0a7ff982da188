/*
 * Holds one inpatient order: dictionary link, patient and register IDs, dosage and frequency,
 * dates, department, and the people and times for each step from creation through stop,
 * retraction, review and send-back. Dates are kept as strings. The one computed member,
 * m_strStatusName, turns m_intSTATUS_INT into a display label.
 */
using System;

namespace com.obsania.jalmeDor.ValueObject 
{
	[Serializable]
	public class clsT_opr_bih_order_VO :clsJALMEDOR_BaseVO
	{
		public string m_strORDERID_CHR;			//医嘱ID
		public string m_strORDERDICID_CHR;		//医嘱对照字典ID
		public string m_strREGISTERID_CHR;		//挂号ID
		public string m_strPATIENTID_CHR;		//病人ID
		/// <summary>
		/// Only the codes in this comment are defined; the class itself does not check the value.
		/// </summary>
		public int m_intEXECUTETYPE_INT;		//执行类型 1 执行单 2 医嘱单 5 转抄医嘱 6 打印在转抄上
		public int m_intRECIPENO_INT;			//处方编号，同一处方号用相同的处方号
		public string m_strNAME_VCHR;			//医嘱名称
		public string m_strSPEC_VCHR;			//规格
		public string m_strEXECFREQID_CHR;		//频次ID
		public double m_dblDOSAGE_DEC;			//剂量
		public string m_strEXECFREQNAME_CHR;	//执行频率名称
		public string m_strDOSAGEUNIT_CHR;		//剂量单位
		public double m_dblGET_DEC;				//用量
		public string m_strUSEUNIT_CHR;			//用药单位
		public string m_strGETUNIT_CHR;			//取药单位
		public string m_strDOSETYPEID_CHR;		//剂型ID
		public string m_strDOSETYPENAME_CHR;	//剂型名称
		/// <summary>
		/// All dates here are strings, so formatting and parsing are left to the caller.
		/// </summary>
		public string m_strSTARTDATE_DAT;		//开始时间
		public string m_strFINISHDATE_DAT;		//停止时间
		public string m_strEXECDEPTID_CHR;		//执行科室
		public string m_strEXECDEPTNAME_CHR;	//执行科室
		public string m_strENTRUST_VCHR;		//医嘱嘱托
		public string m_strPARENTID_CHR;		//父医嘱
		public int m_intSTATUS_INT;				//医嘱状态
												//医嘱状态说明：-1 作废，0 新建，1 提交 ，2 执行 ，3 停止  4 重整  5 审核提交
		public string m_strCREATORID_CHR;		//创建者ID
		public string m_strCREATOR_CHR;			//创建者姓名
		public string m_strCREATEDATE_DAT;		//创建时间
		public string m_strPOSTERID_CHR;		//提交人ID
		public string m_strPOSTER_CHR;			//提交人姓名
		public string m_strPOSTDATE_DAT;		//提交时间
		public string m_strEXECUTORID_CHR;		//执行人ID
		public string m_strEXECUTOR_CHR;		//执行人姓名
		public string m_strEXECUTEDATE_DAT;		//执行日期
		public string m_strSTOPERID_CHR;		//停止人ID
		public string m_strSTOPER_CHR;			//停止人姓名
		public string m_strSTOPDATE_DAT;		//停止日期
		public string m_strRETRACTORID_CHR;		//作废人ID
		public string m_strRETRACTOR_CHR;		//作废人姓名
        public string m_strRETRACTDATE_DAT;		//作废日期
        /// <summary>
        /// Maps the status code to a label on each read. Codes -1 through 7 each have a label,
        /// including 6 and 7, which the status field's comment does not list. For example, status 5
        /// yields 已审核提交 and 42 yields an empty string.
        /// </summary>
        public string m_strStatusName
        {
            get
            {
                string strStatus = "";
                switch (m_intSTATUS_INT)
                {
                    case -1:
                        strStatus = "作废";
                        break;
                    case 0:
                        strStatus = "新建";
                        break;
                    case 1:
                        strStatus = "提交";
                        break;
                    case 2:
                        strStatus = "执行";
                        break;
                    case 3:
                        strStatus = "停止";
                        break;
                    case 4:
                        strStatus = "重整";
                        break;
                    case 5:
                        strStatus = "已审核提交";
                        break;
                    case 6:
                        strStatus = "审核停止";
                        break;
                    case 7:
                        strStatus = "退回";
                        break;
                    // An unknown code yields an empty label rather than an exception, so callers
                    // see blank text.
                    default:
                        strStatus = "";
                        break;
                }
                return strStatus;
            }
        }
		public string m_strASSESSORIDFOREXEC_CHR;	//医嘱审核执行人ID
		public string m_strASSESSORFOREXEC_CHR;		//医嘱审核执行人姓名
		public string m_strASSESSORFOREXEC_DAT;		//医嘱审核执行人审核时间
		public string m_strASSESSORIDFORSTOP_CHR;	//医嘱审核停止人ID
		public string m_strASSESSORFORSTOP_CHR;		//医嘱审核停止人姓名
		public string m_strASSESSORFORSTOP_DAT;		//医嘱审核停止人审核时间
		public int m_intISRICH_INT;					//是否贵重药品
		public int m_intRATETYPE_INT;
		public int m_intISREPARE_INT;				//是否补录0否，1是		
		public double m_dblUSE_DEC;					//用药量
		public string m_strBACKREASON;				//医嘱退回原因
		public string m_strSENDBACKID_CHR;			//医嘱退回人ID
		public string m_strSENDBACKER_CHR;			//医嘱退回人姓名
        public string m_strSENDBACK_DAT;			//医嘱退回时间
      

	}
}
