/*
 * Print settings for one report group. There are names and codes, DLL and class names, data-window
 * settings, paper size and margins, font texts and print flags. String fields start empty and
 * numeric fields start at 0. Width and Height derive the printable area from the paper size and
 * margins on each read.
 */
using System;

namespace jalmeDor.Lis.ValueObject
{
	[Serializable()]
    public class clsLisReportGroupInfo_VO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
	{
		#region 设置选项
		public string m_strREPORT_GROUP_ID_CHR=string.Empty;
		public string m_strREPORT_GROUP_NAME_VCHR=string.Empty;
		public string m_strPY_CODE_CHR=string.Empty;
		public string m_strPRINT_TITLE_VCHR=string.Empty;
		public string m_strWB_CODE_CHR=string.Empty;
		public string m_strPRINT_CATEGORY_ID_CHR=string.Empty;
		public string m_strISREADLOCALCONFIG_CHR=string.Empty;
		public string m_strPRINTDLL_VCHR=string.Empty;
		public string m_strPRINTCLASS_VCHR=string.Empty;

		public string m_strUSEDDATAWINDOW_CHR=string.Empty;
		public string m_strDATAWINDOWLIBRARY_VCHR=string.Empty;

		public string m_strDATAWINDOWOBJECT_VCHR=string.Empty;
		public string m_strISDEFAULT_GROUP_CHR=string.Empty;
		
		/// <summary>
		/// Width and Height subtract these values without unit conversion, so all six must use the
		/// same unit.
		/// </summary>
		public double m_dblPAPERWIDTH_INT;
		public double m_dblPAPERHEIGHT_INT;
		public double m_dblLEFTMARGIN_INT;
		public double m_dblRIGHTMARGIN_INT;
		public double m_dblTOLMARGIN_INT;
		public double m_dblBOTTOMMARGIN_INT;
		
		

		public string m_strPAPERSIZEAUTOHEIGHT_CHR=string.Empty;
		public int m_intPAPERSIZEAUTOEXPAND_INT;
		public int m_intSTATUS_INT;

		

		public string m_strReportTitleFont=string.Empty;//标题字体
		public string m_strElmentTitleFont=string.Empty;//栏目字体
		public string m_strElmentFont=string.Empty;//栏目内容字体
		public string m_strItemTitleFont=string.Empty;//项目名称字体
		public string m_strItemFont=string.Empty;//项目内容字体
		public string m_strSpecialElmentFont=string.Empty;//特殊栏目字体
		
		public string m_strSpecialElment=string.Empty;//特殊栏目
		public string m_strHasTwoResult=string.Empty;//是否有两种结果项目
		public string m_strTwoResultTitleName=string.Empty;//结果标题
		
		public string m_strIsPrintCheckMethod=string.Empty;//是否打印检验方法
		public string m_strIsPrintConfirmerSign=string.Empty;//是否打印审核医师签名
		/// <summary>
		/// This array has no initializer and stays null, unlike the strings above.
		/// </summary>
		public string[] m_strUNPRINTRESULT_VCHRArr;

		public int m_intImgCountByRow;
		public string m_strIsDisable_chr=string.Empty;
		/// <summary>
		/// Holds text only. Nothing in this class runs it.
		/// </summary>
		public string m_strQueryResultSQL=string.Empty;

		#endregion

		#region << Test >>

		/// <summary>
		/// 获得可打印区域的宽、高
		/// </summary>
		public double Width
		{
			get 
			{
				// No clamping is applied. Example: 210 − 10 − 15 = 185, and margins larger than
				// the paper give a negative width.
				return m_dblPAPERWIDTH_INT 
				- m_dblLEFTMARGIN_INT
				- m_dblRIGHTMARGIN_INT;
			}
		}
		public double Height
		{
			get 
			{
				// Subtracts m_dblTOLMARGIN_INT and m_dblBOTTOMMARGIN_INT. For example, 297 − 20 −
				// 20 = 257.
				return m_dblPAPERHEIGHT_INT 
					- m_dblTOLMARGIN_INT
					- m_dblBOTTOMMARGIN_INT;
			}
		}

		#endregion
	}
}
