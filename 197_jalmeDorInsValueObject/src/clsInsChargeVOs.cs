using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Ins.ValueObject
{
    /// <summary>
    /// 医保结算入参(门诊/住院)
    /// </summary>
    [Serializable]
    public class clsInsOutCharge_VO : clsJALMEDOR_BaseVO
    {
        public string m_strRegisterID = string.Empty;//登记号/挂号流水
        public string m_strPatientID = string.Empty;//病人ID
        public string m_strPatientName = string.Empty;//姓名
        public string m_strZyh = string.Empty;//住院号
        public int InsuredZycs;//住院次数
        public DateTime m_datInHjalririaDate;//入院日期
        public int m_intInHjalririaDays;//住院天数
        public string m_strInvoiceNO = string.Empty;//发票号
        public string m_strRecipeID = string.Empty;//处方号
        public string m_strChargeType = string.Empty;//费用类别(PAYTYPEID)
        public string m_strMedicCode = string.Empty;//医保号
        public string m_strDoctorID = string.Empty;
        public string m_strDoctorName = string.Empty;
        public string m_strDoctroNO = string.Empty;
        public string m_strOperNO = string.Empty;//操作员工号
        public string m_strOperName = string.Empty;//操作员姓名
        public string m_strTMBZH = string.Empty;
        public string m_strTransNO = string.Empty;//交易流水号
        public decimal m_decTotalMny;//总金额
        public decimal m_decRoundMny;//舍入金额
        public string InsuranceType = string.Empty;//险种类型
        public string TreatmentType = string.Empty;//待遇类型
    }

    /// <summary>
    /// 医保结算返回
    /// </summary>
    [Serializable]
    public class clsInsChargeReturn_VO : clsJALMEDOR_BaseVO
    {
        public bool m_blnFlag;//是否医保结算成功
        public bool m_blnICCardPay;//是否IC卡支付
        public decimal m_decTotalMny;//总金额
        public decimal m_decAcctMny;//个人账户支付
        public decimal m_decSubMny;//统筹/记账金额
        public decimal m_fund_pay_sumamt;//基金支付总额
        public decimal m_inscp_scp_amt;//符合政策范围金额
        public string m_strMessage = string.Empty;//医保类别说明
        public string m_strTransNO = string.Empty;//交易流水号
        public string m_strYBBillNO = string.Empty;//医保单据号
        public string m_strZFJE = string.Empty;//自付金额
        public clsYBCharge_VO m_objYBChargeVO;
        public clsGTCharge_VO m_objGTChargeVO;
        public clsXAYB_Charge m_objGXJSChargeVO;
    }

    /// <summary>
    /// 医保退费/取消结算入参
    /// </summary>
    [Serializable]
    public class clsInsChargeCancel_VO : clsJALMEDOR_BaseVO
    {
        public string m_strRegisterID = string.Empty;
        public string m_strInvoiceNO = string.Empty;//原发票号
        public string m_strNewInvoiceNO = string.Empty;//新发票号
        public string m_strChargeNO = string.Empty;//结算号/交易登记号
        public string m_strGHLSH = string.Empty;//挂号流水号
        public string m_strMZLSH = string.Empty;//门诊流水号
        public string m_strZyh = string.Empty;//住院号
        public string m_strPatientCardNO = string.Empty;
        public string m_strBedID = string.Empty;
        public string m_strAreaName = string.Empty;
        public string m_strDoctorName = string.Empty;
        public string m_strInDiagnosis = string.Empty;
        public DateTime m_datInHjalririaDate;
        public string m_strBZ1 = string.Empty;
        public string m_strEmpNo = string.Empty;
        public string m_strOperName = string.Empty;
        public int m_intOpType;//操作类型
        public bool m_blnIsRegisterYbCharge;//是否挂号医保结算
    }

    /// <summary>
    /// 东莞医保 门诊项目明细(mzxmcs)
    /// </summary>
    [Serializable]
    public class clsDGMzxmcs_VO : clsJALMEDOR_BaseVO
    {
        public string ZYH = string.Empty;//住院号/门诊号
        public string JZJLH = string.Empty;//就诊记录号
        public string JZLB = string.Empty;//就诊类别
        public string CFH = string.Empty;//处方号
        public string FYRQ = string.Empty;//费用日期
        public string XMXH = string.Empty;//项目序号
        public string ItemId = string.Empty;//收费项目ID
        public string XMBH = string.Empty;//医院项目编号
        public string XMMC = string.Empty;//项目名称
        public string YPGG = string.Empty;//药品规格
        public string YPJX = string.Empty;//药品剂型
        public decimal JG;//价格
        public decimal MCYL;//数量
        public decimal JE;//金额
        public decimal ZFBL;//自付比例
        public string YSGH = string.Empty;//医生工号
        public string GMSFHM = string.Empty;//公民身份号码
        public string BZ = string.Empty;//备注
    }

    /// <summary>
    /// 贵阳医保 门诊费用明细
    /// </summary>
    [Serializable]
    public class clsGYYBFeeDetailMZ_VO : clsJALMEDOR_BaseVO
    {
        public string strItemID = string.Empty;//收费项目ID
        public string Date = string.Empty;//处方日期 yyyyMMddHHmmss
        public string OutpatNum = string.Empty;//执行科室
        public string Departments = string.Empty;//科室
        public string Doctors = string.Empty;//医生
        public string Drugcode = string.Empty;//项目编码
        public string Drugname = string.Empty;//项目名称
        public string DrugSpeci = string.Empty;//规格
        public string DrugUnit = string.Empty;//单位
        public string DrugDosage = string.Empty;//剂型
        public string DrugPrice = string.Empty;//单价
        public string DrugQuantity = string.Empty;//数量
        public string DrugAmount = string.Empty;//金额
        public string EachDose = string.Empty;//每次用量
        public string DailyDose = string.Empty;//每日次数
        public string Usage = string.Empty;//用法
        public string PreDays = string.Empty;//天数
        public string PreTotal = string.Empty;//总量
        public string MedProportion = string.Empty;//自付比例
        public string OwnAmount = string.Empty;//自付金额
        public string AccAmount = string.Empty;//记账金额
        public string AccStaff = string.Empty;//记账人
        public bool IsXJConvertToJL;//现金转记账
    }

    /// <summary>
    /// 东莞医保 住院登记(zydj)
    /// </summary>
    [Serializable]
    public class clsDGZydj_VO : clsJALMEDOR_BaseVO
    {
        public string YYBH = string.Empty;//医院编号
        public string XTJGDM = string.Empty;//系统机构代码
        public string CBDTCQBM = string.Empty;//参保地统筹区编码
        public string ZYH = string.Empty;
        public string GMSFHM = string.Empty;
        public string SHBZH = string.Empty;
        public string XM = string.Empty;
        public string XZLB = string.Empty;
        public string JZLB = string.Empty;
        public string ZYSPH = string.Empty;
        public string RYRQ = string.Empty;
        public string ZYKS = string.Empty;
        public string YYRYKS = string.Empty;
        public string YYCYKS = string.Empty;
        public string CWH = string.Empty;
        public string RYZD = string.Empty;
        public string RYZD1 = string.Empty;
        public string RYZDGJDM = string.Empty;
        public string RYDYZDBY = string.Empty;
        public string BFZYZT = string.Empty;
        public string FYJSMS = string.Empty;
        public string KDJBZ = string.Empty;
        public string WSBZ = string.Empty;
        public string BZ = string.Empty;
    }
}
