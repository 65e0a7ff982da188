/*
 * Holds the state of one charge settlement session: running totals for cash, card, account,
 * subsidy, arrears and deposit amounts, medical insurance connection settings, and the invoice
 * objects used when recipes are split across several invoices. The constructor creates the charge
 * service the controller owns, and Set_GUI_ApperanceEx binds the settlement form. That binding has
 * to happen before any method that reads the form, such as the quota lookup. The quota lookup
 * picks a company code from the first recipe's type and diagnoses, then asks the quota service
 * using either the patient id or the pay type id, depending on which configured pay type list
 * holds the patient's pay type.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Base.Gui;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Opd.Base.Gui;
using jalmeDor.Opd.ValueObject;
using Jalmedor.Pub.ThirdPartyPayment;
using jalmeDor.Base.Global.Info;
using jalmeDor.Valrilor.ElectronicInvoice;
using jalmeDor.Ins.ValueObject;

namespace jalmeDor.Opd.Charge.Gui
{
    public partial class clsCtl_OPReckoningNew : clsController_Base
    {
        private Color CustomBackColor = Color.FromArgb(235, 240, 235);
        private bool m_blnMarkFreeZalranexNo;
        private int IntSendTestApply;
        //社会保险接口启用标志，
        private bool m_blnUseCheckInterface;
        internal bool m_blnFinishUpLoad;
        //是否打开处方录入接口
        private bool m_blnOpenHandleInputAcct;
        /// <summary>
        /// 操作类
        /// </summary>
        private clsDcl_OPCharge chargeService;
        /// <summary>
        /// Assigned only in Set_GUI_ApperanceEx, so it stays null until the form is bound and
        /// m_lngGetQuota_sollavio would fail before then.
        /// </summary>
        private frmOPReckoningNew m_objViewer;
        /// <summary>
        /// 是否开始结算标志
        /// </summary>
        private bool IsBeginReckoning;
        /// <summary>
        /// 总金额
        /// </summary>
        private decimal decTotalSum;
        /// <summary>
        /// 爱心金额
        /// </summary>
        internal decimal decLoveHeartSum;
        /// <summary>
        /// 刷卡金额
        /// </summary>
        internal decimal decCard;
        /// <summary>
        /// 个帐金额
        /// </summary>
        private decimal decAcctSum;
        /// <summary>
        /// 宿补金额
        /// </summary>
        private decimal decSbSum;
        /// <summary>
        /// 欠费金额
        /// </summary>
        private decimal decArrearageSum;
        /// <summary>
        /// 预交金
        /// </summary>
        private decimal decDeposit;
        internal decimal YBTolVal;
        internal decimal YBVal;
        //最后一个发送医保的卡名是否含医保
        internal bool YBFlag;
        /// <summary>
        /// 存取医保卡使用记录
        /// </summary>
        private Hashtable HasYB;
        /// <summary>
        /// 医保使用数量
        /// </summary>
        int YBShowNum;
        /// <summary>
        /// 分单标志
        /// </summary>
        private bool SplitFlag;
        /// <summary>
        /// 部分退费金额
        /// </summary>
        decimal PartReturnSum;
        /// <summary>
        /// 发票对象
        /// </summary>
         internal clsInvoice_VO Invoice_VO;
       
        //为了实现将收费处方分成列表并生成多个发票打印而添加
        /// <summary>
        /// 多个发票对象
        /// </summary>
        private clsInvoice_VO[] Invoice_VO2;
        /// <summary>
        /// 发票分类
        /// </summary>
        private ArrayList InvoCatArr;
        /// <summary>
        /// 多个发票的发票分类
        /// </summary>
        private ArrayList[] InvoCatArr2;
        /// <summary>
        /// 计算类别
        /// </summary>
        private ArrayList CalcCatArr;        
        /// <summary>
        /// When this is left empty, the quota lookup skips the recipe query, so recipe type stays
        /// "0", diagnoses stay null and the company code falls to 0.
        /// </summary>
        private string FirstRecipeID = "";
        private string HjalririaName = "";
        internal string BillNO = "";
        private string CurrSplitInvoNo = "";
        internal clsYBConnectParm_VO YBConnParm_VO;
        /// <summary>
        /// 退费时多退的金额
        /// </summary>
        private decimal decRoundSum;
        /// <summary>
        /// 是否退部分费时 退同一药品多条 造成退费合并了 修改为多条返回时 使用
        /// </summary>
        clsRecipeDetail_VO PartReturnRoundRecipeVO;
        #region 退费时 要求多退费用 作为本院卡 直接记入现金
        decimal m_decPartReturnPlusSum;
        #endregion

        #region IC卡支付
        private bool m_blnICCardPay = false;
        #endregion
        #region " 由于刷卡与本版本结算互相独立 额外添加一个卡类型 供保存"
        private string m_strBankType = "0";
        #endregion

        private clsXAYB_Charge m_objXAYBChargeVO;
        private ElectronicInvoiceProvider eInvoice;
        internal bool m_blnMoneyChanging;

        /// <summary>
        ///挂帐调用三个会员接口
        /// </summary>
        private ArrayList ChargeCatArr_GF = new ArrayList();
        #region " 医保交易"
        /// <summary>
        /// 收费柜台号
        /// </summary>
        internal string m_strCounterNO = string.Empty;
        /// <summary>
        /// 医保用到的IP地址值
        /// </summary>
        internal string m_strIP = string.Empty;
        /// <summary>
        /// 医保用到的端口值,读卡器
        /// </summary>
        internal string m_strCom = "COM1";
        /// <summary>
        /// 医保用到的端口值,密码键盘
        /// </summary>
        internal string m_strComPwd = "COM2";
        /// <summary>
        /// 医保用到的端口值,打印机
        /// </summary>
        internal string m_strComPrinter = "COM3";
        /// <summary>
        /// 终端ID
        /// </summary>
        internal string m_strTermID = string.Empty;
        /// <summary>
        /// 医保类型
        /// </summary>
        private string m_strYBType = string.Empty;

        //VC++医保传入医院名称参数当医院名称为中文则乱码
        /// <summary>
        /// 登陆VC++医保界面提示
        /// </summary>
        internal string m_strWelcom = "祝 您 健 康";
        #endregion

        #region " 社会保险"
        /// <summary>
        /// 使用挂号序号为医保流水号
        /// </summary>
        public string m_strYBLsh = string.Empty;

        /// <summary>
        /// 费用分类字典维护
        /// </summary>
        public Dictionary<string, string> m_dicPayType = new Dictionary<string, string>();
        #endregion
        public clsCtl_OPReckoningNew()
            : base()
        {
            // The controller creates its own charge service instance here, so every controller
            // carries a separate one.
            this.chargeService = new clsDcl_OPCharge();
        }
        public override void Set_GUI_ApperanceEx(frmMDI_Ixdelio_lorbeTo frmMDI_Child_Base_in)
        {
            base.Set_GUI_ApperanceEx(frmMDI_Child_Base_in);
            // The base setup runs first, then the cast; passing a form of any other type throws an
            // InvalidCastException here.
            this.m_objViewer = (frmOPReckoningNew)frmMDI_Child_Base_in;
        }

        /// <summary>
        /// Fetches a quota amount for the current patient into p_decGf and returns the service's
        /// result code, using the bound form for the patient id, pay type and technical rank.
        /// </summary>
        private long m_lngGetQuota_sollavio(int p_intQuotaType, out decimal p_decGf)
        { 
            // Both outputs start at zero, so a pay type found in neither configured list yields a
            // result code of 0 and a quota of 0 without calling the service.
            p_decGf = 0;
            long lngRes = 0;
            string m_strPatientId = m_objViewer.m_strPatientId;
            // The pay type id is trimmed so it can match the list entries exactly; a null pay type
            // on the invoice info would throw here.
            string strPatPayType = m_objViewer.InvoiceInfo_VO.m_strPAYTYPEID_CHR.Trim();
            string m_VIPROOMID_CHR = m_objViewer.m_strTechnicalRank;

            int intQuotaType = p_intQuotaType;
            int intCompany = 0;
            clsOpdBase objOpdBase = new clsOpdBase();
            // Only quota type 1 works out a company code; every other type sends company 0.
            if (intQuotaType == 1)
            {
                string pstrRECIPETYPE = "0";
                // Stays null when no recipe id is set, which the diagnosis check below treats as
                // no match.
                List<string> plstrDiagnosNO = null;
                Inf_clsSvc_OPCharge_Query objSvc_Query = clsServiceProxyFactory.Create<Inf_clsSvc_OPCharge_Query>();
                string strRecipeNO = FirstRecipeID;
                if (strRecipeNO != string.Empty)
                {
                    objSvc_Query.m_lngGetRecipeTypeAndDiagnoss(strRecipeNO, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out pstrRECIPETYPE, out plstrDiagnosNO);
                } 

                // The diagnosis check comes before the recipe type check. For example, a recipe of
                // type "2" whose diagnoses pass the check gets company 1, not 2.
                if (plstrDiagnosNO != null && plstrDiagnosNO.Count > 0 && objOpdBase.m_blnIsGovQuotaMb_sollavio(plstrDiagnosNO))
                {
                    intCompany = 1;
                }
                else if (pstrRECIPETYPE == "2")
                {
                    intCompany = 2;
                } 
                else
                {
                    intCompany = 0;
                }
            }

            // The first list is checked before the second, so a pay type in both uses this branch.
            // This branch sends true along with the patient id, while the second list sends false
            // along with the pay type id in that same argument slot.
            if (m_objViewer.GzProChargesPayTypeIDArr1.Contains(strPatPayType))
            {
                lngRes = objOpdBase.m_lngGetGovQuota_sollavio(intQuotaType, intCompany, true, m_strPatientId, m_VIPROOMID_CHR, out p_decGf);
            }
            else if (m_objViewer.GzProChargesPayTypeIDArr2.Contains(strPatPayType))
            {
                lngRes = objOpdBase.m_lngGetGovQuota_sollavio(intQuotaType, intCompany, false, strPatPayType, m_VIPROOMID_CHR, out p_decGf);
            }
            objOpdBase = null;
            // The value is whatever the quota service returned, or 0 when neither list matched.
            return lngRes;
        }
    }
}
