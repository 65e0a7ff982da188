/*
 * Carries one drug-account detail row, with outpatient and inpatient prices, amounts and
 * period-end amounts side by side, as a serializable set of public fields. There are no methods or
 * checks, so callers set and read fields directly, and the initializer values are what an unset
 * field holds. Serialization walks the whole object graph, so the base class and every field type
 * must stay serializable for an instance to serialize.
 */
using System;


namespace jalmeDor
{
    namespace Med
    {
        namespace ValueObject
        {

            /// <summary>
            /// 药品账的详细信息信息
            /// </summary> 
            [Serializable]
            public class clsDS_AccountDetail_VO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
            {
                #region 数据成员
                /// <summary>
                /// The only string field here without an initializer, so it is null rather than
                /// empty until assigned; check for null before calling string methods on it.
                /// </summary>
                public string m_strTYPECODE_CHR;
                public long m_lngSERIESID_INT = 0;	//系列号
                public string m_strDrugStoreID_CHR = string.Empty;	//门诊药房ID
                public string m_strMEDICINEID_CHR = string.Empty;	//项目内码
                public string m_strMEDICINENAME_VCH = string.Empty;	//药品名称
                public string m_strMEDICINETYPEID_CHR = string.Empty;	//药品类型ID
                public string m_strMEDSPEC_VCHR = string.Empty;	//药品规格
                public string m_strOPUNIT_CHR = string.Empty;	//门诊单位
                public string m_strINSTORAGEID_VCHR = string.Empty;	//入库单编号
                public string m_strLOTNO_VCHR = string.Empty;	//批号
                public double m_dblOPCALLPRICE_INT = 0;	//门诊统领单价
                public double m_dblIPCALLPRICE_INT = 0;	//住院统领单价
                public double m_dblOPRETAILPRICE_INT = 0;	//门诊零售单价
                public double m_dblIPRETAILPRICE_INT = 0;	//住院零售单价
                public double m_dblOPAMOUNT_INT = 0;	//门诊统领金额
                public double m_dblIPAMOUNT_INT = 0;	//住院统领金额
                public string m_strDEPTID_CHR = string.Empty;	//科室ID
                public int m_intTYPE_INT = 0;	//药品账类型
                public string m_strDeptid_chr = string.Empty;	//部门ID
                public double m_dblOPOLDGROSS_INT = 0;	//门诊历史库存
                public double m_dblIPOLDGROSS_INT = 0;	//住院历史库存
                public double m_dblENDOPAMOUNT_INT = 0;	//期初门诊统领金额
                public double m_dblENDIPAMOUNT_INT = 0;	//期初住院统领金额
                public double m_dblENDOPWHOLESALEPRICE_INT = 0;	//期初门诊批发金额
                public double m_dblENDIPWHOLESALEPRICE_INT = 0;	//期初住院批发金额
                public double m_dblENDOPRETAILPRICE_INT = 0;	//期初门诊零售金额
                public double m_dblENDIPRETAILPRICE_INT = 0;	//期初住院零售金额
                public string m_strCHITTYID_VCHR = string.Empty;	//出入库单号
                public int m_intFORMTYPE_INT = 0;	//单据类型
                public int m_intSTATE_INT = 0;	//单据状态
                public string m_strINACCOUNTID_CHR = string.Empty;	//入账人
                public DateTime m_dtmINACCOUNTDATE_DAT = DateTime.MinValue;	//入账日期
                public string m_strACCOUNTID_CHR = string.Empty;	//入账月份
                public int m_intISEND_INT = 0;	//是否期末
                /// <summary>
                /// Starts at -1 while every other price starts at 0, so a price that was never
                /// filled in can be told apart from a real zero by testing for a negative value.
                /// </summary>
                public double m_dblNewRetailPrice = -1;	//对于调价单将来自药剂科的数据导入的制单价
                public DateTime m_dtmOperateDate = DateTime.MinValue;
                public DateTime m_dtmValidDate = DateTime.MinValue;
                public string m_strIPUNIT_CHR = string.Empty;	//住院单位
                public string m_strPRODUCTORID_CHR = string.Empty;	//厂家
                /// <summary>
                /// Starts at 1, so dividing a quantity by it before it is set leaves the quantity
                /// unchanged; for example, 24 divided by the default gives 24.
                /// </summary>
                public double m_dblPACKQTY_DEC = 1;	//药品的包装系数
                #endregion
            }
        }
    }
}
