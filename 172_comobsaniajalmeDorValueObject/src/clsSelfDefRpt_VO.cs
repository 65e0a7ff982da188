/*
 * Holds a self-defined print report with its table name. Column ids, names and widths are three
 * arrays matched by index, with the widths kept as strings.
 */
using System;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// 自定义打印报表VO
	/// </summary>
    [Serializable]
    public class clsSelfDefRpt_VO:clsJALMEDOR_BaseVO
	{		
		//报表ID
		public  string m_strRPTID_CHR;
		//报表Name
		public  string m_strRPTNAME_VCHAR;
		//表名
		public  string m_strTABLENAME_VCHR;
		//报表字段区
		public  string[] m_strCOLUMNID_VCHRArr;
		public  string[] m_strCOLUMNNAME_VCHRArr;
		public  string[] m_strCOLUMNWIDTH_VCHRArr;

        
	}
}
