/*
 * Carries one drug-account detail row with a single set of prices and amounts plus period-end
 * figures, as public serializable fields with no methods. Unlike clsDS_AccountDetail_VO, each
 * price appears here only once instead of once for outpatient use and once for inpatient use.
 */
using System;


namespace jalmeDor
{
    namespace Med
    {
        namespace ValueObject
        {

            /// <summary>
            /// 药剂科药品账的详细信息
            /// </summary> 
            [Serializable]
            public class clsMS_AccountDetail_VO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
            {

                #region 数据成员
                /// <summary>
                /// The only string field without an initializer, so it is null rather than empty
                /// until assigned.
                /// </summary>
                public string m_strTYPECODE_CHR;
                public long m_lngSERIESID_INT = 0;	//系列号
                public string m_strSTORAGEID_CHR = string.Empty;	//药房ID
                public string m_strMEDICINEID_CHR = string.Empty;	//项目内码
                public string m_strMEDICINENAME_VCH = string.Empty;	//药品名称
                public string m_strMEDICINETYPEID_CHR = string.Empty;	//药品类型ID
                public string m_strMEDSPEC_VCHR = string.Empty;	//药品规格
                public string m_strOPUNIT_CHR = string.Empty;	//门诊单位
                public string m_strINSTORAGEID_VCHR = string.Empty;	//入库单编号
                public string m_strLOTNO_VCHR = string.Empty;	//批号
                public double m_dblCALLPRICE_INT = 0;	//统领单价
                public double m_dblWHOLESALEPRICE_INT = 0;	//批发单价
                public double m_dblRETAILPRICE_INT = 0;	//零售单价
                public double m_dblAMOUNT_INT = 0;	//统领金额
                public string m_strDEPTID_CHR = string.Empty;	//科室ID
                public int m_intTYPE_INT = 0;	//药品账类型
                public double m_dblOLDGROSS_INT = 0;	//历史库存
                public double m_dblENDAMOUNT_INT = 0;	//期初统领金额
                public double m_dblENDCALLPRICE_INT = 0;	//期初统领价
                public double m_dblENDWHOLESALEPRICE_INT = 0;	//期初批发金额
                public double m_dblENDRETAILPRICE_INT = 0;	//期初零售金额
                public string m_strCHITTYID_VCHR = string.Empty;	//出入库单号
                public int m_intFORMTYPE_INT = 0;	//单据类型
                public int m_intSTATE_INT = 0;	//单据状态
                public string m_strINACCOUNTID_CHR = string.Empty;	//入账人
                public DateTime m_dtmINACCOUNTDATE_DAT = DateTime.MinValue;	//入账日期
                public string m_strACCOUNTID_CHR = string.Empty;	//入账月份
                public int m_intISEND_INT = 0;	//是否期末
                /// <summary>
                /// Starts at -1 while the other prices start at 0, so a negative value marks a
                /// price that was never filled in.
                /// </summary>
                public double m_dblNewRetailPrice = -1;
                /// <summary>
                /// Both date fields start at DateTime.MinValue, so comparing against that value
                /// shows whether a date is still unset.
                /// </summary>
                public DateTime m_dtmOperateDate = DateTime.MinValue;
                public DateTime m_dtmValidDate = DateTime.MinValue;
                /// <summary>
                /// Starts at 0, unlike the matching field in clsDS_AccountDetail_VO, which starts
                /// at 1; dividing by it before it is set gives Infinity or NaN instead of throwing.
                /// </summary>
                public double m_dblPACKQTY_DEC = 0;	//药品的包装系数
                #endregion
            }
        }
    }
}
