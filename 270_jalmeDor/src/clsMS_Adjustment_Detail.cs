/*
 * Holds one line of a price adjustment with a single set of old and new retail and wholesale
 * prices, purchase prices and batch data, in public serializable fields.
 */
using System;


namespace jalmeDor
{
	namespace Med
	{ 
		namespace ValueObject
		{ 

			/// <summary>
			/// 药剂科调价单的详细信息表 信息
			/// </summary> 
			[Serializable]
			public class clsMS_Adjustment_Detail: jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
			{ 
				#region 数据成员
				public long m_lngSERIESID_INT = 0;	//流水号
				public long m_lngSERIESID2_INT = 0;	//系列号2
				public string m_strMEDICINEID_CHR = string.Empty;	//项目内码
				public string m_strMEDICINENAME_VCH = string.Empty;	//药品名称
				public string m_strMEDSPEC_VCHR = string.Empty;	//规格型号
				public string m_strLOTNO_VCHR = string.Empty;	//批号
				public double m_dblCURRENTGROSS_INT = 0;	//当前数量
				public double m_dblOLDRETAILPRICE_INT = 0;	//调整前零售价
				public double m_dblNEWRETAILPRICE_INT = 0;	//调整后零售价
				public string m_strREASON_VCHR = string.Empty;	//变动原因
				/// <summary>
				/// Starts at 1, so a new line carries status 1 without being set.
				/// </summary>
				public int m_intSTATUS_INT = 1;	//状态状态
				public DateTime m_dtmVALIDPERIOD_DAT = DateTime.MinValue;	//有效期
				public string m_strOPUNIT_VCHR = string.Empty;	//门诊单位
				public string m_strIPUNIT_VCHR = string.Empty;	//住院单位
				public string m_strMedicineCode = string.Empty;	//药品国码
				public string m_strINSTORAGEID_VCHR = string.Empty;	//入库单号
				public double m_dblOLDWHOLESALEPRICE_INT = 0;	//调前批发价
				public double m_dblNEWWHOLESALEPRICE_INT = 0;	//调后批发价
				public double m_dblCALLPRICE_INT = 0;	//购入价
				public string m_strPRODUCTORID_CHR = string.Empty;	//生产厂家
				public double m_dblPackage = 0;	//包装系数
				/// <summary>
				/// A short starting at 1; assigning an int variable to it needs an explicit cast.
				/// </summary>
				public short m_intHasGross = 1;	//是否影响库存
				/// <summary>
				/// Kept apart from m_dblCALLPRICE_INT; nothing here copies or compares the two, so
				/// whoever fills the line must set each one.
				/// </summary>
				public double m_dblINPUTCALLPRICE_INT = 0;	//输入的购入价
				public string m_strMedicineTypeID = string.Empty;//药品类别
				#endregion
			}
		}
	}
}
