/*
 * Holds the settlement state for an outpatient reckoning form: bill number, invoices,
 * split-invoice details, insurance amounts, self-service terminal ports and pay types, all kept as
 * fields shared across the partial class. The constructor creates the charge business object, and
 * Set_GUI_Apperance binds the controller to a frmOPReckoning. The quota method reads patient, pay
 * type and technical rank from that form, so the form must be attached before the quota method is
 * called. For special-drug quotas it first classifies the patient from the first recipe's type and
 * diagnoses. It then asks clsOpdBase for the quota, using whichever of two pay-type lists on the
 * form contains the patient's pay type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections;
using System.Windows.Forms;
using System.Drawing;

using jalmeDor;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Global.Data;
using jalmeDor.Opd.Base.Gui;
using jalmeDor.Pub.Utility;
using jalmeDor.Opd.ValueObject.Error;
using jalmeDor.Opd.ValueObject;
using jalmeDor.Opd.Charge.Led;
using jalmeDor.Ins.ValueObject;
using jalmeDor.Lis.ValueObject;
using jalmeDor.Opd.Control;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Valrilor.ElectronicInvoice.Gui;
using jalmeDor.Valrilor.ElectronicInvoice;
using jalmeDor.Mt.Interface.Client;
using jalmeDor.Base.Login.Gui;
using jalmeDor.Valrilor.ElectronicInvoice.Global;
using jalmeDor.Pub.ThirdPartyPayment.Gui;
using jalmeDor.Base.ValueObject;
using jalmeDor.Pub.ThirdPartyPayment;

namespace jalmeDor.Opd.Charge.Gui
{
    public partial class clsCtl_OPReckoning : clsController_Base
    {
        #region 变量

        /// <summary>
        /// 窗体背景色
        /// </summary>
        private Color CustomBackColor = Color.FromArgb(235, 240, 235);

        /// <summary>
        /// 病人首次处方单
        /// </summary>
        private string FirstRecipeID = "";

        /// <summary>
        /// 医疗机构名称
        /// </summary>
        private string HjalririaName = "";

        /// <summary>
        /// 单据号
        /// </summary>
        internal string BillNO = "";

        /// <summary>
        /// 是否标记免疫规划信息 0-不标记
        /// </summary>
        private bool m_blnMarkFreeZalranexNo = false;

        /// <summary>
        /// 业务方法
        /// </summary>
        private clsDcl_OPCharge service;

        /// <summary>
        /// 窗体
        /// </summary>
        private frmOPReckoning m_objViewer;

        /// <summary>
        /// 是否开始结算
        /// </summary>
        private bool IsBeginReckoning = false;

        /// <summary>
        /// 总金额
        /// </summary>
        private decimal decTotalSum;

        /// <summary>
        /// 爱心捐赠总金额
        /// </summary>
        private decimal decLoveHeartSum;

        /// <summary>
        /// 帐户总金额
        /// </summary>
        private decimal decAcctSum;

        /// <summary>
        /// 个人支付（社保和帐户总和）
        /// </summary>
        private decimal decSbSum;

        /// <summary>
        /// 医保余额
        /// </summary>
        internal decimal YBTolVal = 0.00M;

        private int IntSendTestApply = 0;

        /// <summary>
        /// 是否开启读卡直接使用扫码枪
        /// </summary>
        private bool m_blnUseCheckInterface = false;

        /// <summary>
        /// 数据是否上传成功
        /// </summary>
        internal bool m_blnFinishUpLoad = false;

        /// <summary>
        /// 医保报销金额
        /// </summary>
        internal decimal YBVal = 0.00M;

        /// <summary>
        /// 医保打印信息的标记
        /// </summary>
        internal bool YBFlag = false;

        /// <summary>
        /// 是否开启了农合核算
        /// </summary>
        private bool m_blnOpenHandleInputAcct = false;

        /// <summary>
        /// 农合报销的发票
        /// </summary>
        private System.Collections.Hashtable HasYB;

        /// <summary>
        /// 显示医保农合
        /// </summary>
        private int YBShowNum;
        /// <summary>
        /// 分单标记
        /// </summary>
        private bool SplitFlag = false;

        /// <summary>
        /// 退费金额
        /// </summary>
        private decimal PartReturnSum;

        /// <summary>
        /// 发票
        /// </summary>
        internal clsInvoice_VO Invoice_VO;

        /// <summary>
        /// 分单发票
        /// </summary>
        private clsInvoice_VO[] Invoice_VO2;

        /// <summary>
        /// 发票明细
        /// </summary>
        private ArrayList InvoCatArr;

        /// <summary>
        /// 均分发票明细
        /// </summary>
        private ArrayList[] InvoCatArr2;

        /// <summary>
        /// 计费明细（按发票分组）
        /// </summary>
        private ArrayList CalcCatArr;

        /// <summary>
        /// 农合取费使用的参数
        /// </summary>
        internal clsYBConnectParm_VO YBConnParm_VO;

        /// <summary>
        /// 四舍五入的尾数
        /// </summary>
        private decimal decRoundSum = 0.00M;

        /// <summary>
        /// 四舍五入处方总金额
        /// </summary>
        private clsRecipeDetail_VO PartReturnRoundRecipeVO = null;

        private decimal m_decPartReturnPlusSum;

        /// <summary>
        /// 是否刷农行一卡通结算
        /// </summary>
        private bool m_blnICCardPay = false;

        /// <summary>
        /// 下载的广西医保发票信息
        /// </summary>
        private clsXAYB_Charge m_objXAYBChargeVO;

        /// <summary>
        /// 金额是否正在变动
        /// </summary>
        internal bool m_blnMoneyChanging;

        /// <summary>
        /// 支持银行类型1-重庆农行一卡通结算
        /// </summary>
        private string m_strBankType = "0";

        /// <summary>
        /// 当前病人分发票后的发票标记流水号
        /// </summary>
        private string CurrSplitInvoNo = "";

        /// <summary>
        /// 国防项目计费明细存放
        /// </summary>
        private ArrayList ChargeCatArr_GF=new ArrayList();

        /// <summary>
        /// 自助机的柜台号
        /// </summary>
        internal string m_strCounterNO = string.Empty;

        /// <summary>
        /// 自助机的IP
        /// </summary>
        internal string m_strIP = string.Empty;

        /// <summary>
        /// 自助机的串口
        /// </summary>
        internal string m_strCom = "COM1";

        /// <summary>
        /// 密码键盘的串口
        /// </summary>
        internal string m_strComPwd = "COM2";

        /// <summary>
        /// 打印机的串口
        /// </summary>
        internal string m_strComPrinter = "COM3";

        /// <summary>
        /// 自助机终端号
        /// </summary>
        internal string m_strTermID = string.Empty;

        /// <summary>
        /// 医保类型  //"0新农合,1新农合外伤,2新农合新增编码,3 重庆医保，4 青岛医保，5 西安新农合,6 湖北钟祥新农合,7 浠水新农合,8 安吉新农合,9 工伤医保,10 禅城医保,11 长沙医保"
        /// </summary>
        private string m_strYBType = string.Empty;
        /// <summary>
        /// XX提示
        /// </summary>
        internal string m_strWelcom = "祝 您 健 康";

        /// <summary>
        /// 医保流水号
        /// </summary>
        public string m_strYBLsh = string.Empty;

        /// <summary>
        /// 支付方式
        /// </summary>
        public Dictionary<string, string> m_dicPayType = new Dictionary<string, string>();
        #endregion

        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public clsCtl_OPReckoning()
        {
            // The business object is created once per controller, before any form is attached, so
            // it exists as soon as the controller does.
            service = new clsDcl_OPCharge();
        }
        #endregion

        #region 设置窗体
        /// <summary>
        /// 设置窗体对象
        /// </summary>
        /// <param name="frmMDI_Child_Base_in">窗体</param>
        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            // The base call runs first so the base controller records the form before this class
            // keeps its own typed reference.
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            // The cast throws InvalidCastException if the form passed in is not a frmOPReckoning;
            // every later use of m_objViewer relies on this typed reference.
            m_objViewer = (frmOPReckoning)frmMDI_Child_Base_in;
        }
        #endregion

        #region 方法
        /// <summary>
        /// 判断并获取配额
        /// </summary>
        /// <param name="p_intQuotaType">配额类型 0－基药;1－特殊药品</param>
        /// <param name="p_decGf">规范价格</param>
        private long m_lngGetQuota_sollavio(int p_intQuotaType, out decimal p_decGf)
        {
            // The out value starts at zero so callers get 0 when the pay type matches neither list
            // and no quota lookup happens.
            p_decGf = 0.00M;
            // A result of 0 is returned unchanged when no branch below calls clsOpdBase.
            long returnValue = 0;

            string strPatientId = this.m_objViewer.m_strPatientId;
            // The pay type is trimmed so padded values still match the form's lists;
            // InvoiceInfo_VO and its pay type must be non-null or this line throws.
            string strPayTypeID=this.m_objViewer.InvoiceInfo_VO.m_strPAYTYPEID_CHR.Trim();
            string strTechnicalRank=this.m_objViewer.m_strTechnicalRank;
            int intQuotaType = p_intQuotaType;

            // Stays 0 for quota type 0, because only quota type 1 classifies the patient below.
            int intIsMb = 0;
            clsOpdBase objOpdBase = new clsOpdBase();

            if (intQuotaType == 1)
            {
                #region --检查是否免疫规划病人

                // Starts at "0" so that when FirstRecipeID is empty and no query runs, the
                // diagnosis list stays null and the checks below fall through to 0.
                string strIPAgain = "0";
                List<string> objDiagnoseArr = null;
                Inf_clsSvc_OPCharge_Query objSvcOfOPCharge_Query = clsServiceProxyFactory.Create<Inf_clsSvc_OPCharge_Query>();

                string strRecipeId = this.FirstRecipeID;
                // The recipe lookup is skipped when no first recipe has been recorded.
                if (strRecipeId != string.Empty)
                {
                    // Fills the recipe type flag and diagnosis list for the first recipe, scoped
                    // by the global value's ID.
                    objSvcOfOPCharge_Query.m_lngGetRecipeTypeAndDiagnoss(strRecipeId, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out strIPAgain, out objDiagnoseArr);
                }

                // The diagnosis check takes priority: a recipe with matching diagnoses gives 1
                // even when its type flag is "2".
                if (objDiagnoseArr != null && objDiagnoseArr.Count > 0
                    && objOpdBase.m_blnIsGovQuotaMb_sollavio(objDiagnoseArr))
                {
                    intIsMb = 1;
                }
                else if (strIPAgain == "2")
                {
                    // Reached only when there are no diagnoses, or they fail the check, and the
                    // recipe type flag is "2".
                    intIsMb = 2;
                }
                else
                {
                    // Covers every other flag value, including the default "0" when no recipe was
                    // queried.
                    intIsMb = 0;
                }
                #endregion
            }

            // The first list is tested first, so a pay type present in both lists takes this
            // branch. It passes true together with the patient ID.
            if (this.m_objViewer.GzProChargesPayTypeIDArr1.Contains(strPayTypeID))
            {
                returnValue = objOpdBase.m_lngGetGovQuota_sollavio(intQuotaType, intIsMb, true, strPatientId, strTechnicalRank, out p_decGf);
            }
            else if (this.m_objViewer.GzProChargesPayTypeIDArr2.Contains(strPayTypeID))
            {
                // This branch passes false and puts the pay type ID in the argument position where
                // the first branch passes the patient ID.
                returnValue = objOpdBase.m_lngGetGovQuota_sollavio(intQuotaType, intIsMb, false, strPayTypeID, strTechnicalRank, out p_decGf);
            }
            objOpdBase = null;
            // The returned code and p_decGf come straight from the clsOpdBase call, or stay at 0
            // when neither pay-type list matched.
            return returnValue;
        }
        #endregion
    }
}
