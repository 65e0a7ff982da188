/*
 * Holds one line of a price adjustment, with old and new retail and wholesale prices kept
 * separately for outpatient and inpatient use, as public serializable fields with no behaviour.
 */
using System;
namespace jalmeDor
{
	namespace Med
	{ 
		namespace ValueObject
		{ 

			/// <summary>
			/// 门诊药房调价单详细表
			/// </summary> 
			[Serializable]
            public class clsDS_Adjustment_Detail : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
			{ 

				#region 数据成员
                public long m_lngSERIESID_INT = 0;	//系列号
                public long m_lngSERIESID2_INT = 0;	//系列号2
                public string m_strMEDICINEID_CHR = string.Empty;	//药品ID
                public string m_strMEDICINENAME_VCHR = string.Empty;	//药品名称
                public string m_strMEDSPEC_VCHR = string.Empty;	//规格
                public string m_strLOTNO_VCHR = string.Empty;	//批号
                public double m_dblOPCURRENTGROSS_INT = 0;	//当前库存
                /// <summary>
                /// Inpatient counterpart of the stock field above; both start at 0 and are
                /// independent, so setting one never updates the other.
                /// </summary>
                public double m_dblIPCURRENTGROSS_INT = 0;
                public double m_dblOPOLDRETAILPRICE_INT = 0;	//原门诊零售价
                public double m_dblOPNEWRETAILPRICE_INT = 0;	//新门诊零售价
                public double m_dblIPOLDRETAILPRICE_INT = 0;	//原住院零售价
                public double m_dblIPNEWRETAILPRICE_INT = 0;	//新住院零售价
                public string m_strREASON_VCHR = "";	//调价原因
                /// <summary>
                /// Starts at 1 rather than the int default of 0, so a line built without touching
                /// this field already carries status 1.
                /// </summary>
                public int m_intSTATUS_INT = 1;	//状态
                public DateTime m_dtmVALIDPERIOD_DAT = DateTime.MinValue;	//有效期
                public string m_strOPUNIT_VCHR = string.Empty;	//门诊单位
                public string m_strIPUNIT_VCHR = string.Empty;	//住院单位
                public string m_strMedicineCode = string.Empty;	//药品国码
                public string m_strINSTORAGEID_VCHR = string.Empty;	//入库单号
                public string m_strPRODUCTORID_CHR = string.Empty;	//生产厂家
                public double m_dblPackage = 0;	//包装系数
                public string m_strDrugStoreid = string.Empty;	//药房id
                /// <summary>
                /// A short, not a bool, starting at 1; int constants within a short's range can be
                /// assigned directly, but an int variable needs an explicit cast.
                /// </summary>
                public short m_intHasGross = 1;	//是否影响库存
                public long m_intDSSeriesID = 0;	//药房系列号
                public double m_dblOPOldWholeSalePrice = 0;	//调前批发价(门诊)
                public double m_dblOPNewWholeSalePrice = 0;	//调后批发价(门诊)
                public double m_dblIPOldWholeSalePrice = 0;	//调前批发价(住院)
                public double m_dblIPNewWholeSalePrice = 0;	//调后批发价(住院)
			#endregion
			}
		}
	}
}
