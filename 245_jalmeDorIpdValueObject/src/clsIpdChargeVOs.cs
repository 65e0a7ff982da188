using System;

namespace jalmeDor.Ipd.ValueObject
{
    /// <summary>
    /// 住院补记账(预记账)项目
    /// </summary>
    [Serializable]
    public class clsBihPreOrderDic
    {
        public string m_strPChargeID;
        public string m_strPatientID;
        public string m_strRegisterId;
        /// <summary>数量</summary>
        public decimal m_dclAmount;
        /// <summary>单价</summary>
        public decimal m_dclPrice;
        /// <summary>金额</summary>
        public decimal m_dclSumMoney;
        /// <summary>自付比例(%)</summary>
        public decimal m_intPreferential;
        public int m_intIsMepay;
        public int m_intSplitFlag;
        /// <summary>日结账本ID(t_opr_bih_dayaccount.dayaccountid_chr)</summary>
        public string m_strDayAccountID;
        /// <summary>收费状态(2 未收费)</summary>
        public int m_intPStatus;
        /// <summary>t_opr_bih_patientcharge.chargebyitem</summary>
        public string chargebyitem;
        /// <summary>t_opr_bih_patientcharge.shenpi</summary>
        public string shenpi;
        /// <summary>t_opr_bih_patientcharge.teshucailiao</summary>
        public string teshucailiao;
        /// <summary>新特药审批标识(t_opr_bih_patientcharge.jialeishenpi)</summary>
        public string strJialeiShenpi;
    }

    /// <summary>
    /// 住院发票(t_opr_bih_invoice2)
    /// </summary>
    [Serializable]
    public class clsBihInvoice_VO
    {
        /// <summary>发票号</summary>
        public string InvoiceNo;
        public decimal TotalSum;
        public decimal SbSum;
        public decimal AcctSum;
        public decimal DiscarSum;
        public int Status;
        public int Split;
    }

    /// <summary>
    /// 住院预交金
    /// </summary>
    [Serializable]
    public class clsBihPrePay_VO
    {
        public string strCreatorID;
        public string strPrePayInv;
    }

    /// <summary>
    /// 确认人
    /// </summary>
    [Serializable]
    public class clsBihConfirm_VO
    {
        public string EmpId;
        public string EmpName;
    }

    /// <summary>
    /// 科室费用类别透支限额
    /// </summary>
    [Serializable]
    public class clsDeptOverDraftLimit_VO
    {
        public string m_strDeptId;
        public string m_strPayTypeId;
        public decimal m_decLimitmny;
        public decimal m_decOverDraftmny;
    }

    /// <summary>
    /// 住院日结(t_opr_bih_dayaccount)
    /// </summary>
    [Serializable]
    public class clsBihDayAccounts_VO
    {
        public string AccountsID;
        public string PatientID;
        public string RegisterID;
        public string AreaID;
        public string CurrAreaID;
        public string ChargeEmp;
        public string OperID;
        public string Note;
        public int Type;
        public decimal TotalSum;
        public decimal SbSum;
        public decimal AcctSum;
        public decimal ClearSbSum;
        public decimal ClearAcctSum;
    }

    /// <summary>
    /// 住院材料/项目医嘱(补记账医嘱)
    /// </summary>
    [Serializable]
    public class clsBihOrderDic_VO
    {
        public int Type;
        public int OrderQue;
        public string OrderDicID;
        public string OrderDicName;
        public string Spec;
        public decimal Qty;
        public decimal PriceMny;
        public decimal TotalMny;
        public string AttachOrderID;
        public decimal AttachOrderBaseNum;
        public decimal SbBaseMny;
        public string m_strRegisterID;
        public string m_strCreateArea;
        public decimal dosage_dec;
        public string m_strExecfreqid;
        public string m_strExecfreqname;
        public string m_strDosetypeid;
        public string m_strDosetypename;
        public string m_strDosageunit_chr;
        public string m_strUnit_vchr;
    }

    /// <summary>
    /// 住院病人每日清单(表头)
    /// </summary>
    [Serializable]
    public class clsBihEveryDayBill_VO
    {
        public string Name;
        public string Zyh;
        public string BedNO;
        public string AreaName;
        public string m_strPayType;
        public int m_intInPatientCount;
        public string AllTotal;
        public string ClearTotal;
        public string AcctTotal;
        public string PrePayMoney;
        public string ArrearageTotal;
    }
}
