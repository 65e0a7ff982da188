/*
 * Holds one list of a self-defined print report with its SQL text. Column ids, names and widths
 * sit in three arrays matched by index.
 */
using System;


namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// 自打打印报表清单VO
	/// </summary>
    [Serializable]
    public class clsSelfDefRptList_VO:clsJALMEDOR_BaseVO
	{		
		//清单ID
		public string m_strLISTID_CHR;
		//报表ID
		public string m_strRPTID_CHR;
		//报表清单Name
		public string m_strLISTNAME_VCHR;
		//SQL描述 
		public string m_strSQLDESC_VCHR;
		//清单字段区
		public string[] m_strCOLUMNID_VCHRArr;
		public string[] m_strCOLUMNNAME_VCHRArr;
		public string[] m_strCOLUMNWIDTH_VCHRArr;
	}
}
