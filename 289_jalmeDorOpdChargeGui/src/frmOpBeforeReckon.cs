/*
 * Runs a pre-settlement discount dialog for an outpatient charge. On load it fills a grid with one
 * row per invoice category from objCalCharge, then reads the member's coupons, stored-value cards
 * and points through clsDcl_BuyReChargeCard, and shows only the discount panels that
 * m_lstResultDiscount switches on. Each discount the operator applies becomes one entry in
 * m_lstUseMny, keyed by a type code, and replaces any earlier entry of that type. m_decGetZFsum is
 * the shared recalculation that every editing path ends in, either directly or through GetQDZK.
 * btnNext checks the final amount, totals the discount figures and closes the form with OK.
 */
using System;
using System.Data;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.Gui;
using Mkt.Tool.ValueObject;
using jalmeDor.Opd.ValueObject;
using jalmeDor.Ins.Interface;
using jalmeDor.Base.Global.Info;
using jalmeDor.Opd.Base.Gui;
using jalmeDor.Opd.Charge.Led;
using jalmeDor.Lis.ValueObject;
using jalmeDor.Pacs.ValueObject;
using System.Collections.Generic;
using System.Windows.Forms;

namespace jalmeDor.Opd.Charge.Gui
{
    /// <summary>
    /// When btnNext closes the form with OK, the public figures m_decZFJE, m_decSJZF, m_decTotalYH,
    /// m_decZKYHMny and the list m_lstUseMny hold the outcome of the session.
    /// </summary>
    public class frmOpBeforeReckon : frmMDI_Child_Base
    {
        IContainer components;
        Panel panel1;
        internal DataGridView dgInvoiceCat;
        DataGridViewTextBoxColumn colFpfl;
        DataGridViewTextBoxColumn colXmmc;
        DataGridViewTextBoxColumn colHjze;
        DataGridViewTextBoxColumn colJzje;
        DataGridViewTextBoxColumn colYhje;
        DataGridViewTextBoxColumn colZCSelfJe;
        DataGridViewTextBoxColumn colSelfJe;
        DataGridViewTextBoxColumn colDiscount;
        DataGridViewTextBoxColumn colText;
        DataGridViewTextBoxColumn colZCYhje;
        Label label1;
        Panel PJF;
        Label lblPoints;
        Button btnUseJF;
        Panel pYHQ;
        public Label label6;
        Label lblCouponCount;
        Button btnUseCoupon;
        Label label3;
        Label label4;
        Panel pQDZK;
        Label label9;
        Label label5;
        TextBox txtDiscount;
        Panel pBinding;
        TextBox txtCellPhone;
        Label label8;
        Button btnNext;
        Panel pBtn;
        Label lblZfSum;
        Label label7;
        Label label2;
        Label lblUsePoints;
        Label lblMny;
        internal Button btnYB;
        Label lblYHQMny;
        TextBox txtZFJE;
        Label lblSJJE;
        Panel pnlQDJM;
        Label label10;
        Button btnUseCard;
        /// <summary>
        /// Write-only property. It hands the value to the controller, cast as clsCtl_OPReckoning,
        /// instead of storing it on the form.
        /// </summary>
        internal jalmeDor.Ins.ValueObject.clsYBConnectParm_VO YBConnParm
        {
            set
            {
                ((clsCtl_OPReckoning)this.objController).YBConnParm_VO = value;
            }
        }//医保接口参数

        /// <summary>
        /// Load sets this to false when the points configuration (ID 1) has m_strOpdUsed equal to
        /// 0. The points and coupon buttons then refuse to run while the other discount's label is
        /// filled.
        /// </summary>
        public bool isUnion = true;//优惠项目互斥
        internal string strTransNO = string.Empty;//交易流水号(医保)
        internal string m_strYBCity = string.Empty;//医保统筹地
        internal jalmeDor.Opd.ValueObject.clsInvoice_VO InvoiceInfo_VO = new jalmeDor.Opd.ValueObject.clsInvoice_VO();//原始发票
        internal string IDCardNo = "";
        internal string CurrRecipeNo = "";
        internal string CurrInvoNo = "";
        internal string m_strInvoiceExpression = "";
        internal string ReturnType = "1";
        internal string ChargeNo = "";
        internal string YBCity = "001";
        internal string InsuranceID = "";
        internal ArrayList CMInvoTypeIDArr = new ArrayList();
        internal string RoundingRule = "0";
        internal string RoundingCode = "";
        internal ArrayList MedDeductArr = new ArrayList();
        internal ArrayList MedInvoCatArr = new ArrayList();
        internal ArrayList ZJCaclCatArr = new ArrayList();
        internal List<string> GzProChargesPayTypeIDArr1 = new List<string>();
        internal List<string> GzProChargesPayTypeIDArr2 = new List<string>();
        internal Hashtable m_hasPartReturnRecipeID = new Hashtable();
        internal ArrayList PartReturnRecipeItemArr = new ArrayList();
        internal string PartReturnOrgInvoNo = "";
        internal ArrayList PartReturnRecipeItemArr2 = new ArrayList();
        internal ArrayList PartReturnOrderItemArr = new ArrayList();
        internal ArrayList LisInterfaceArr = new ArrayList();
        internal ArrayList PacsInterfaceArr = new ArrayList();
        internal System.Data.DataTable dtOrgPayment = new System.Data.DataTable();
        internal jalmeDor.Opd.ValueObject.clsOPChargeInfo_VO OPChargeInfo_VO = new jalmeDor.Opd.ValueObject.clsOPChargeInfo_VO();
        public Mkt.Tool.ValueObject.clsWebBaseTaskVO m_objTask;
        public Mkt.Tool.ValueObject.clsUserAccountVO m_ObjUserAccount;
        public bool m_blnLoaded = false;
        public decimal m_decRatio = 0;//积分抵扣率
        public decimal m_decMaxPoint = 0;//最高使用积分
        public decimal m_decCangetByuse = 0;//最高可获取积分

        /// <summary>
        /// Coupon rows for m_strUid, loaded by m_mthGetCoupon and passed unchanged to the coupon
        /// dialog.
        /// </summary>
        private System.Data.DataTable dtCoupon;
        /// <summary>
        /// Stored-value card rows for m_strUid, loaded by m_mthGetCard and handed to frmUseCard.
        /// </summary>
        private System.Data.DataTable dtCard;
        /// <summary>
        /// Set from the card dialog's record in btnUseCard_Click. btnNext subtracts it when it
        /// works out m_decTotalYH.
        /// </summary>
        public decimal m_decCard = 0;//充值卡优惠额度
        public decimal m_decAllDownLimit = 0;//全单折扣下限
        public decimal m_decAllUpLimit = 0;//全单折扣上限
        public decimal m_decInvoiceUplimit = 0;//分项上限
        public decimal m_decInvoiceDownlimit = 0;//分项下限
        public decimal m_UpPercent;//全单折让上限
        public decimal m_DownPercent;//全单折让下限
        /// <summary>
        /// At most one entry per type code, because every handler removes its own type before
        /// adding a new entry. m_decGetZFsum subtracts entries of types 6, 8, 9, 10 and 11.
        /// </summary>
        public List<clsUseMoneyValueObject> m_lstUseMny;//操作员录入
        private decimal m_decqdzk = 0;//全单折扣
        public decimal m_decTotalJZMny = 0;//累计记账总金额
        /// <summary>
        /// GetQDZK overwrites this with the whole-order discount figure. btnNext then adds the
        /// summed colYhje values of the grid rows.
        /// </summary>
        public decimal m_decZKYHMny = 0; //折扣优惠金额
        /// <summary>
        /// Recomputed on every m_decGetZFsum call, so it holds the value from the most recent
        /// recalculation.
        /// </summary>
        public decimal m_decSJZF = 0;//实际自付总额
        private clsDcl_BuyReChargeCard m_objDomain;
        private List<clsDiscountWayVO> m_lstResultDiscount;
        private string m_strUid;
        /// <summary>
        /// Set in btnNext as m_decZFJE minus the current actual self-pay minus m_decCard.
        /// </summary>
        internal decimal m_decTotalYH = 0;
        internal bool m_blnIsNeedChangeFocus;
        internal bool m_blnIsYB;
        private ArrayList InvoCatArr;
        /// <summary>
        /// Must be assigned before the form loads, because the Load handler calls it first to build
        /// InvoCatArr.
        /// </summary>
        internal OutPatientCharge objCalCharge;
        internal frmOPReckoningNew objfrm;
        /// <summary>
        /// The order of this list is the top-to-bottom order on screen. Load fills it from the
        /// enabled discount ways, then places pBinding and pBtn.
        /// </summary>
        private List<Panel> m_lstPanel = new List<Panel>();
        /// <summary>
        /// Captured by dgInvoiceCat_CellBeginEdit so that a rejected colSelfJe value can be put
        /// back.
        /// </summary>
        private string m_strSelfJeBeforeEdit = string.Empty;
        #region 定义全局变量
        internal System.Collections.ArrayList MainRecipeArr;
        internal System.Collections.ArrayList RecipeOrderArr;
        internal System.Collections.ArrayList RecipeDetailArr;
        internal System.Collections.ArrayList MedicineSendArr;
        internal System.Collections.ArrayList m_objWMSendArr;
        internal System.Collections.ArrayList m_objCMSendArr;
        /// <summary>
        /// Passed to objCalCharge.m_mthFillDsValue when the form loads, before the invoice
        /// categories are read.
        /// </summary>
        internal System.Collections.ArrayList ChargeItemArr;
        internal decimal CMFs = 0;//成药折算发收取的中草药张数
        internal bool IsInvoNoPass = false; //是否通过发票号校验
        internal int YBType;//医保个账使用额度比例种类
        internal decimal SDHZYLAcctSum = 0;//山东菏泽医疗医保卡的使用金额
        internal decimal YBRailAcctSum = 0;//元宝直接使用轨金额

        internal jalmeDor.Opd.Base.Gui.ctlPatientBasicInfo m_PatientBasicInfo;//患者基本信息
        internal bool PartReturnFlag = false;
        internal decimal PartReturnOrgTotalSum = 0;
        internal decimal PartReturnOrgSbSum = 0;
        internal bool m_blnSecondStockUseFlag = false;//是否有医嘱中的药品用二级库取出
        internal decimal m_decNOQuota = 0;//医保预留额度
        internal clsLisInfAppInfo_VO m_objLisPatVO;
        internal clsLIsInfApplyItem_VO[] m_objLisItemArr;
        internal clsApplyRecord[] m_objTestItemArr;
        #endregion

        //处方生成标志，停用的处方不生成
        internal bool bolIsInterHadDate;

        //绿色通道         
        internal bool m_blnGreenRecipe = false;

        //广州市医保门诊结算输入医保现金
        internal bool m_blnGZCityYBInputMoney = false;

        //处方是否退过药
        internal bool m_blnReturnMedFlag = false;

        //检验申请单客户端是使用新接口
        internal bool m_blnUseLisInterface = false;

        internal jalmeDor.Opd.Charge.Led.frmOPCharge_Lcd m_objOPCharge_Lcd;
        internal jalmeDor.Opd.ValueObject.clsPatient_VO m_objPatientVo;//患者信息
        internal bool m_blnIsLoveHeart = false;//是否做爱心门诊登记
        public decimal m_decPreBalance = 0;//患者预交金余额          

        public jalmeDor.Base.Control.ctlDataGrid objDgv;
        internal jalmeDor.Opd.Charge.Led.clsOPCharge_Led m_objOPCharge_Led;
        internal bool m_blnIsGYMXBPateint = false; //是否格式化疾病诊断,过敏史，职业暴露特殊病人

        internal int[] zheko;

        public clsInsInterface objInsInterface_Gxjs = new clsInsInterface();//医保接口对象

        internal string m_strTMBZH = string.Empty;//条码帐号

        internal string m_strOriginalNO = "";//原始结算号

        public clsSpecialReceipt_VO m_SpeReciptVO;//公费矿工发票信息

        internal string m_strPatient = "";//结算时的病人类型
        internal string m_strTechnicalRank = string.Empty;//医保技术等级

        #region "结算后打印标志"

        internal Hashtable m_hasLisApp = new Hashtable();//病理号--检验申请明细

        /// <summary>包含特定管制药品，笺注的处方，可浏览</summary>
        internal Hashtable m_hasOldContainDrugRec = new Hashtable();

        //原发票生成的二次使用明细项
        internal ArrayList objRD_VO = new ArrayList();

        internal string m_strPatientId = string.Empty;//门诊患者ID---结算成功后的通知Hfk使用
        #endregion

        /// <summary>
        /// p_lstResult is the discount-way configuration that decides which panels appear and which
        /// limits apply. p_strUID is the member ID used for every coupon, card and points lookup.
        /// </summary>
        public frmOpBeforeReckon( List<clsDiscountWayVO> p_lstResult, string p_strUID)
        {
            InitializeComponent();
            m_lstResultDiscount = p_lstResult;
            m_strUid = p_strUID;
            m_objDomain = new clsDcl_BuyReChargeCard();
            m_lstUseMny = new List<clsUseMoneyValueObject>();
        }

        /// <summary>
        /// Creates the controller and binds it to this form. The YBConnParm setter later uses
        /// objController.
        /// </summary>
        public override void CreateController()
        {
            this.objController = new clsCtl_OpBeforeReckon();
            this.objController.Set_GUI_Apperance(this);
        }
        public void m_mthSetParentFrom(frmOPReckoningNew obj)
        {
            this.objfrm = obj;
        }
        /// <summary>
        /// Order matters here. The invoice categories must fill the grid before any discount is
        /// computed. m_lngGetCanUsePoints must load m_ObjUserAccount before the switch below reads
        /// it for the points panel.
        /// </summary>
        private void frmOpBeforeReckon_Load(object sender, EventArgs e)
        {
            // Loads the charge items into objCalCharge; m_intGetInvoCatDets then returns the
            // per-category totals.
            this.objCalCharge.m_mthFillDsValue(true, ChargeItemArr);
            objCalCharge.m_intGetInvoCatDets(out InvoCatArr);
            #region 显示发票分类
            // With no categories the grid stays empty and m_decZFJE keeps its prior value.
            if (InvoCatArr.Count > 0)
            {
                this.dgInvoiceCat.Rows.Clear();
                decimal decAcctSum;
                decimal decZFAcctSum;
                decAcctSum = 0;
                decZFAcctSum = 0;
                for (int i = 0; i < InvoCatArr.Count; i++)
                {
                    jalmeDor.Opd.ValueObject.clsBihInvoiceCat_VO objInvoiceCat_VO = InvoCatArr[i] as jalmeDor.Opd.ValueObject.clsBihInvoiceCat_VO;
                    // The nine values map to the grid columns in designer order: name fields,
                    // total, accounted sum, love-heart sum (colYhje), remaining self-pay
                    // (colZCSelfJe), discounted self-pay (colSelfJe), discount (colDiscount) and
                    // the suffix. colZCYhje gets no value.
                    string[] strItem ={ objInvoiceCat_VO.ItemCatName, objInvoiceCat_VO.ItemName, objInvoiceCat_VO.Total.ToString(), 
                                                                                    objInvoiceCat_VO.AcctSum.ToString(), objInvoiceCat_VO.LoveHeartAcctSum.ToString(), (objInvoiceCat_VO.Total - 
                                                                                    objInvoiceCat_VO.AcctSum - objInvoiceCat_VO.LoveHeartAcctSum).ToString()
                                                                              ,"", "10", "折" };
                    // For prescription type 1 the stored discount is on a ten-point scale. Total
                    // 100, accounted 20, love-heart 0 and discount 8 gives 80 × 0.8 = 64.00
                    // self-pay, shown with discount 8.
                    if (objInvoiceCat_VO.Prescriptiontype == 1)
                    {
                        strItem[6] = clsOpdPublic.m_decRound(((objInvoiceCat_VO.Total) - (objInvoiceCat_VO.AcctSum) - (objInvoiceCat_VO.LoveHeartAcctSum)) * (objInvoiceCat_VO.discount / 10), 2).ToString();
                        strItem[7] = objInvoiceCat_VO.discount.ToString();
                    }
                    else
                    {
                        // For other types the discount value is used as a direct multiplier, and
                        // the discount cell shows 10. A multiplier of 1 on 80 remaining gives
                        // 80.00.
                        strItem[6] = clsOpdPublic.m_decRound(((objInvoiceCat_VO.Total) - (objInvoiceCat_VO.AcctSum) - (objInvoiceCat_VO.LoveHeartAcctSum)) * (objInvoiceCat_VO.discount), 2).ToString();
                        strItem[7] = "10";
                    }
                    // These three cells repeat the values already placed in the initializer, so
                    // the row content is fixed here whichever branch ran.
                    strItem[5] = (objInvoiceCat_VO.Total - objInvoiceCat_VO.AcctSum - objInvoiceCat_VO.LoveHeartAcctSum).ToString();
                    strItem[4] = objInvoiceCat_VO.LoveHeartAcctSum.ToString();
                    strItem[8] = "折";
                    dgInvoiceCat.Rows.Add(strItem);
                    // Only the totals and accounted sums are accumulated; love-heart sums are not.
                    // Rows of 100/20 and 50/0 give m_decZFJE = 150 − 20 = 130.
                    decAcctSum += decimal.Parse(objInvoiceCat_VO.Total.ToString());
                    decZFAcctSum += decimal.Parse(objInvoiceCat_VO.AcctSum.ToString());
                }
                this.m_decZFJE = decAcctSum - decZFAcctSum;
            }
            #endregion

            #region 优惠券使用状态
            // Shows how many of the member's coupons are valid now.
            m_mthGetCoupon();
            #endregion

            //判断储值卡是否有值
            m_mthGetCard();

            //判断积分是否有值
            m_lngGetCanUsePoints();

            #region 使用的方式

            #region 设置积分、优惠劵、全单折扣、分项折扣的使用方式
            // Each enabled way adds its panel to m_lstPanel. Limits are stored even when a way is
            // not enabled.
            if (m_lstResultDiscount != null && m_lstResultDiscount.Count > 0)
            {
                foreach (clsDiscountWayVO objDcw in m_lstResultDiscount)
                {
                    switch (objDcw.m_intID)
                    {
                        //积分
                        case 1:
                            // The total-points label stays empty when the account is missing or
                            // has zero points, and btnUseJF_Click then refuses to run.
                            if (m_ObjUserAccount != null && m_ObjUserAccount.m_decTotalPoints != 0)
                            {
                                this.lblPoints.Text = m_ObjUserAccount.m_decTotalPoints.ToString();
                            }
                            // int.Parse throws if m_strOpdUsed is not numeric.
                            if (int.Parse(objDcw.m_strOpdUsed) == 0)
                            {
                                isUnion = false;
                            }
                            // A discount way is enabled only when m_strIsOpend is exactly "1".
                            if (objDcw.m_strIsOpend == "1")                            
                                m_lstPanel.Add(PJF);                            
                            break;
                        //优惠券
                        case 2:

                            if (objDcw.m_strIsOpend == "1")
                            {
                                m_lstPanel.Add(pYHQ);
                            }
                            break;
                        //全单折扣
                        case 3:
                            m_decAllDownLimit = objDcw.m_decDownlimit;
                            this.m_decAllUpLimit = objDcw.m_decUplimit;
                            if (objDcw.m_strIsOpend == "1")
                            {
                                this.m_lstPanel.Add(pQDZK);
                            }
                            break;
                        //全单减免
                        case 4:
                            this.m_UpPercent = objDcw.m_decUplimit;
                            this.m_DownPercent = objDcw.m_decDownlimit;
                            if (objDcw.m_strIsOpend == "1")
                            {
                                this.m_lstPanel.Add(pnlQDJM);
                            }
                            break;
                        //分项折扣
                        case 5:
                            // Per-row discount makes the discount and self-pay cells editable.
                            // Their edits are checked in dgInvoiceCat_CellValueChanged against
                            // this way's own limits.
                            if (objDcw.m_strIsOpend == "1")
                            {
                                this.dgInvoiceCat.Columns["colDiscount"].ReadOnly = false;
                                this.dgInvoiceCat.Columns["colSelfJe"].ReadOnly = false;
                            }
                            this.m_decInvoiceDownlimit = objDcw.m_decDownlimit;
                            this.m_decInvoiceUplimit = objDcw.m_decUplimit;
                            break;
                        //医保
                        case 6:
                            break;
                    }
                }
            }
            #endregion
            // The card panel goes to index 2, or to the end when fewer panels are in the list.
            this.m_lstPanel.Insert(Math.Min(2, this.m_lstPanel.Count), pBinding);
            // The button panel always goes last, whatever discount ways are enabled.
            this.m_lstPanel.Add(pBtn);
            int x = this.PJF.Location.X;
            int i1 = this.PJF.Location.Y;
            // Panels are stacked from PJF's designer position with a 5-pixel gap. With PJF at Y
            // 239 and height 35, the next panel goes at 279. pBinding has height 0, so it only
            // adds the gap.
            foreach (Panel panel in m_lstPanel)
            {
                panel.Visible = true;
                panel.Location = new Point(x, i1);
                i1 += panel.Height + 5;
            }
            // The form height follows the stack: the last bottom edge plus 5, plus 50.
            this.Height = i1 + 50;
            #endregion

            #region 积分换算
            // Points conversion is re-read only when all three values are still zero.
            if (m_decMaxPoint == 0 && m_decRatio == 0 && m_decCangetByuse == 0)//如果前台获取不到实际抵扣情况，后台重新读取
            {
                if (m_objTask != null)
                {
                    // The ratio is the task's deduction per usable point, rounded to 4 places. A
                    // deduction of 1 for 100 points gives 0.0100. The division throws when
                    // m_decCanusepoint is 0.
                    this.m_decRatio = Decimal.Round(this.m_objTask.m_decDeduction / this.m_objTask.m_decCanusepoint, 4);
                    this.m_decMaxPoint = this.m_objTask.m_decUseUpLimit;
                    this.m_decCangetByuse = this.m_objTask.m_decChargepoint;
                }

                clsPointTaskVO objTask = new clsPointTaskVO();
                this.m_objDomain.m_lngGetSpecTasks(out objTask);
                if (objTask != null)
                {
                    // Both dates are cut to the day, so a task ending today still counts as valid.
                    DateTime dteDbBeginTime = DateTime.Parse(objTask.m_dtValidityEndtime.ToString("yyyy-MM-dd"));
                    DateTime dteSysDate = DateTime.Parse(System.DateTime.Now.ToString("yyyy-MM-dd"));

                    //积分使用明细
                    DateTime dtbegintime = DateTime.Parse(objTask.m_dtValidityStart.ToString("yyyy-MM-dd"));
                    // A year of 0001 means the date was never set (DateTime.MinValue). Such a date
                    // counts as open-ended on that side.
                    if (objTask.m_dtValidityEndtime.ToString("yyyy") == "0001" || dteDbBeginTime >= dteSysDate)
                    {
                        if (objTask.m_dtValidityStart.ToString("yyyy") == "0001" || dtbegintime <= dteSysDate)
                        {
                            // Only a nonzero cash exchange number replaces the ratio. It also
                            // multiplies the obtainable points: 10 points with multiple 2 gives
                            // 20.
                            if (objTask.m_decCashexchangeNum != 0)//否则计算方式为每次使用的倍数
                            {
                                this.m_decRatio = objTask.m_decCashexchangeNum;//此时将积分换算比例作为每次使用的倍数
                                this.m_decCangetByuse = m_decCangetByuse * objTask.m_intPointmultiples;
                            }
                        }
                    }
                }

                // Puts the cursor on the first row's discount cell, the column at index 7.
                dgInvoiceCat.CurrentCell = dgInvoiceCat.Rows[0].Cells[7];
            }
            #endregion
        }
        //获取会员卡信息
        private void m_mthGetCard()
        {
            // Fills dtCard with the member's stored-value cards for the card dialog.
            this.m_objDomain.m_lngGetCanRetChargedCard(this.m_strUid, out dtCard);
        }
        //判断优惠券的状态
        private void m_mthGetCoupon()
        {
            // A null or empty table shows a count of 0.
            this.m_objDomain.m_lngGetCouponRel(this.m_strUid, out dtCoupon);
            if (dtCoupon != null && dtCoupon.Rows.Count > 0)
            {
                // Counts coupons whose start is before now or unset and whose end is after now or
                // unset. Both times are inserted as text from DateTime.ToString.
                string filter = "(validitystarttime_dtm<'" + DateTime.Now.ToString() + "'or validitystarttime_dtm is null) and (validityendtime_dtm>'" + DateTime.Now.ToString() + "'or validityendtime_dtm is null) ";
                DataRow[] dr = dtCoupon.Select(filter);
                lblCouponCount.Text = dr.Length.ToString();
            }
            else
            {
                lblCouponCount.Text = "0";
            }
        }
        //获取用户可用积分
        private void m_lngGetCanUsePoints()
        {
            // Fills m_ObjUserAccount. Load reads its m_decTotalPoints to show the member's points.
            this.m_objDomain.m_lngGetCanUsePoints(m_strUid, out m_ObjUserAccount);
        }

        /// <summary>
        /// The three checks run in order: points and coupon excluded together, ratio not
        /// configured, no points shown. Each shows a message and returns without changing
        /// m_lstUseMny.
        /// </summary>
        private void btnUseJF_Click(object sender, EventArgs e)
        {
            // lblYHQMny is filled only once a coupon has been applied. A non-empty label therefore
            // means a coupon is in use.
            if (!isUnion && lblYHQMny.Text != "")
            {
                MessageBox.Show("优惠设置优惠券和积分不可以同时使用！");
                return;
            }
            if (m_decRatio == 0)
            {
                clsMessageBox.Show("积分抵扣金额没有设置！");
                return;
            }
            if (string.IsNullOrEmpty(lblPoints.Text))
            {
                clsMessageBox.Show("没有可用积分！");
                return;
            }
            decimal decPoints = decimal.Parse(lblPoints.Text);
            frmUseJF objUsejf = new frmUseJF();
            // Refreshes m_decSJZF so the dialog receives the current actual self-pay as its limit.
            m_decGetZFsum();
            objUsejf.m_mthSetInfo(decPoints, m_decSJZF, m_decMaxPoint, m_decRatio);
            if (objUsejf.ShowDialog() == DialogResult.OK)
            {
                // The old points entry is removed before the result is checked. If the dialog
                // returns no result, points usage is cleared rather than kept.
                if (this.m_lstUseMny != null && this.m_lstUseMny.Count > 0)
                {
                    foreach (clsUseMoneyValueObject objTempMny in this.m_lstUseMny)
                    {
                        if (objTempMny != null && objTempMny.m_strType == "9")
                        {
                            this.m_lstUseMny.Remove(objTempMny);
                            break;
                        }
                    }
                }

                // A null result also clears both labels, and the earlier points entry is already
                // gone.
                clsUseMoneyValueObject objUseMoneyVO = objUsejf.m_mthGetResult();
                if (objUseMoneyVO == null)
                {
                    this.lblUsePoints.Text = "";
                    this.lblMny.Text = "";
                    return;
                }
                objUseMoneyVO.m_strOperID = clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID;
                objUseMoneyVO.m_strUserID = m_strUid;

                this.lblUsePoints.Text = objUseMoneyVO.m_decUseTotalCount.ToString();
                this.lblMny.Text = objUseMoneyVO.m_decUseMoney.ToString()+"元";
                
                #region 定义结算方式

                // After adding points, a filled whole-order discount is rebuilt by GetQDZK on the
                // new base. Otherwise only the actual self-pay is recomputed.
                this.m_lstUseMny.Add(objUseMoneyVO);

                if (!string.IsNullOrEmpty(this.txtDiscount.Text.ToString()))
                {
                    GetQDZK();
                }
                else
                {
                    m_decGetZFsum();
                }
                #endregion
            }
            
        }

        /// <summary>
        /// Mirrors the points button. The coupon replaces any earlier type 8 entry and is capped at
        /// the current actual self-pay.
        /// </summary>
        private void btnUseCoupon_Click(object sender, EventArgs e)
        {
            // lblMny holds the points deduction and is cleared when points usage is cancelled.
            if (!isUnion && lblMny.Text!="")
            {
                MessageBox.Show("优惠设置优惠券和积分不可以同时使用！");
                return;
            }
            frmUseCoupon used = new frmUseCoupon();
            used.userID = m_strUid;
            used.dtCoupon = dtCoupon;
            // The coupon dialog gets the current actual self-pay, which also refreshes the label.
            used.m_decTotalMoney = m_decGetZFsum();
            if (used.ShowDialog() == DialogResult.OK)
            {
                // The old coupon entry is removed first, so the cap below is measured without it.
                if (this.m_lstUseMny != null && this.m_lstUseMny.Count > 0)
                {
                    foreach (clsUseMoneyValueObject objTempUseMny in this.m_lstUseMny)
                    {
                        if (objTempUseMny != null && objTempUseMny.m_strType == "8")
                        {
                            this.m_lstUseMny.Remove(objTempUseMny);
                            break;
                        }
                    }
                }

                #region 定义结算方式 优惠券

                clsCouponrelVO obj = used.objRecord;
                if (obj != null)
                {
                    clsUseMoneyValueObject objUseMoney = new clsUseMoneyValueObject();

                    // The label shows the coupon's face amount before capping, while the entry
                    // stores the capped amount. For example, a 50 coupon on 30 self-pay shows 50
                    // and records 30.
                    this.lblYHQMny.Text = obj.m_decTempUseMoney.ToString()+"元";
                    if (obj.m_decTempUseMoney > m_decGetZFsum())
                    {
                        obj.m_decTempUseMoney = m_decGetZFsum();
                    }
                    objUseMoney.m_decUseMoney = obj.m_decTempUseMoney;
                    objUseMoney.m_strSeqID = obj.m_intRelid_int.ToString();
                    objUseMoney.m_strOperID = clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID;
                    objUseMoney.m_strUserID = m_strUid;
                    objUseMoney.m_strType = "8";

                    this.m_lstUseMny.Add(objUseMoney);
                }
                // Recalculates through GetQDZK when a whole-order discount is typed, so its type
                // 10 entry follows the coupon.
                if (!string.IsNullOrEmpty(this.txtDiscount.Text.ToString()))
                {
                    GetQDZK();
                }
                else
                {
                    m_decGetZFsum();
                }
                #endregion
            }
        }

        /// <summary>
        /// Set once by Load: the sum of category totals minus accounted sums.
        /// </summary>
        public decimal m_decZFJE = 0;//自付金额
        public decimal m_decZkyhSum = 0;//折扣优惠总额
        public List<clsUseMoneyValueObject> m_lstUseMoney;//使用优惠方式
        /// <summary>
        /// Only this path closes the form with OK. Every validation failure returns and leaves the
        /// dialog open.
        /// </summary>
        private void btnNext_Click(object sender, EventArgs e)
        {
            #region 全单折扣
            decimal decValue;
            decValue = 0;
            decimal decRowYHSum = 0;
            // Text that does not parse skips the range check and is not reported here.
            if (decimal.TryParse(txtDiscount.Text, out decValue) == true)
            {
                if (decValue <= 0 || decValue > 10)
                {
                    clsMessageBox.Show("折扣范围输入不正确 0-10");
                    txtDiscount.Focus();
                    txtDiscount.SelectAll();
                    return;
                }
            }
            // Sums colYhje over the rows where both colYhje and colDiscount hold a value. It also
            // copies each row's discount into the matching objRD_VO entry by index.
            if (dgInvoiceCat.Rows.Count > 0)
            {
                decimal decYHSum;
                decimal decSelfSum;

                decYHSum = 0;
                decSelfSum = 0;
                for (int i = 0; i < dgInvoiceCat.Rows.Count; i++)
                {
                    if (dgInvoiceCat.Rows[i].Cells["colYhje"].Value != null && dgInvoiceCat.Rows[i].Cells["colDiscount"].Value != null)
                    {

                        if (decimal.TryParse(dgInvoiceCat.Rows[i].Cells["colYhje"].Value.ToString(), out decYHSum))
                        {
                            decRowYHSum += decYHSum;
                        }                       

                        if (decimal.TryParse(dgInvoiceCat.Rows[i].Cells["colDiscount"].Value.ToString(), out decSelfSum))
                        {
                            // objRD_VO is indexed by grid row, so its order must match the order
                            // of InvoCatArr.
                            if (objRD_VO.Count > 0)
                            {
                                ((clsRecipeDetail_VO)objRD_VO[i]).m_marketing_discount_dec = decSelfSum;
                            }
                        }
                    }
                }
            }
            
            // This m_decGetZFsum call refreshes m_decSJZF before it is checked below. Removing the
            // call would test a stale amount.
            m_decTotalYH = m_decZFJE - m_decGetZFsum() - m_decCard;
            if (m_decSJZF < 0)
            {
                MessageBox.Show("优惠金额已大于自付金额,请修改!");
                return;
            }
            #endregion
            // The summed row discounts are added on top of any whole-order discount that GetQDZK
            // already placed in m_decZKYHMny.
            this.m_decZKYHMny += decRowYHSum;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Sums every colSelfJe cell that parses as a number, then subtracts the nonzero entries of
        /// types 6, 8, 9, 10 and 11. It writes the result to m_decSJZF and lblSJJE, warns when it
        /// is negative, and returns it. Rows of 64 and 30 with a 10 coupon give 84.
        /// </summary>
        private decimal m_decGetZFsum()
        {
            this.m_decSJZF = 0;
            if (dgInvoiceCat.Rows.Count > 0)
            {
                decimal decZFsum;
                decZFsum = 0;
                for (int i = 0; i < dgInvoiceCat.Rows.Count; i++)
                {
                    // Empty or non-numeric self-pay cells are skipped rather than counted as zero.
                    if (dgInvoiceCat.Rows[i].Cells["colSelfJe"].Value != null && decimal.TryParse(dgInvoiceCat.Rows[i].Cells["colSelfJe"].Value.ToString(), out decZFsum))
                    {
                        m_decSJZF += decZFsum;
                    }
                }
            }
            // With no discount configuration, the listed discounts are ignored and the result is
            // the plain grid sum.
            if (m_lstResultDiscount != null && m_lstResultDiscount.Count > 0)
            {
                foreach (clsUseMoneyValueObject objUse in m_lstUseMny)
                {
                    if (objUse.m_decUseMoney != 0)
                    {
                        if (objUse.m_strType == "6" || objUse.m_strType == "9" || objUse.m_strType == "8" || objUse.m_strType == "10" || objUse.m_strType == "11")
                        {
                            m_decSJZF -= objUse.m_decUseMoney;
                        }
                    }
                }
            }
            // The label is refreshed on every call, including calls made only to read the value.
            lblSJJE.Text = "实际自付：" + m_decSJZF.ToString();
            if (m_decSJZF < 0)
            {
                MessageBox.Show("实际自付已经为负,请修改使用的优惠!");
            }
            return m_decSJZF;
        }

        /// <summary>
        /// Runs before editing starts. It records the current self-pay text so the self-pay branch
        /// of the change handler can restore it.
        /// </summary>
        private void dgInvoiceCat_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            if (e.RowIndex >= 0 && e.ColumnIndex >= 0 && dgInvoiceCat.Columns[e.ColumnIndex].Name == "colSelfJe")
            {
                object objOld = dgInvoiceCat.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
                m_strSelfJeBeforeEdit = objOld == null ? string.Empty : objOld.ToString();
            }
        }

        /// <summary>
        /// Handles edits to a row's discount or self-pay. Each accepted value recomputes the row's
        /// colSelfJe and colYhje from colZCSelfJe, and the handler then recalculates the order. Any
        /// other column only triggers the final recalculation.
        /// </summary>
        private void dgInvoiceCat_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
            {
                return;
            }
            // The first type 5 entry supplies the per-row limits. Without one, only the general
            // 0–10 check applies.
            clsDiscountWayVO objDcw = null; //存储首先配置好的分项折扣的配置信息
            foreach (clsDiscountWayVO vo in this.m_lstResultDiscount)
            {
                if (vo.m_intID == 5)//分项折扣
                {
                    objDcw = vo;
                    break;
                }
            }
            //验证折扣输入是否合法
            if (dgInvoiceCat.Columns[e.ColumnIndex].Name == "colDiscount")
            {
                // An empty discount, such as one cleared after a rejection, skips validation and
                // goes straight to the final recalculation.
                if (dgInvoiceCat.Rows[e.RowIndex].Cells[e.ColumnIndex].Value != null && !string.IsNullOrEmpty(dgInvoiceCat.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString()))
                {
                    object objTemDis = dgInvoiceCat.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
                    if (objTemDis == null)
                    {
                        return;
                    }

                    string strTempDis = objTemDis.ToString();
                    if (string.IsNullOrEmpty(strTempDis))
                    {
                        return;
                    }
                    // colZCSelfJe is the row's self-pay before any discount. It is the base for
                    // both branches.
                    object objTotalValue = dgInvoiceCat.Rows[e.RowIndex].Cells["colZCSelfJe"].Value;
                    string strTotalValue = objTotalValue.ToString();
                    decimal decValue;//确保输入的正确性，如果不正确，就清空折扣值
                    decValue = 0;
                    if (decimal.TryParse(strTempDis.ToString(), out decValue))
                    {
                        // Rejected discounts show a message, move focus to label1 to end the grid
                        // edit, and clear the discount cell.
                        if (decValue <= 0 || decValue > 10)
                        {
                            clsMessageBox.Show("折扣范围输入不正确 0-10");
                            int rowIndex = dgInvoiceCat.CurrentCell.RowIndex;
                            label1.Focus();
                            dgInvoiceCat.Rows[rowIndex].Cells[7].Value = (Object)string.Empty;
                            return;
                        }
                        else if (objDcw != null)
                        {
                            // An upper limit of 0 in the configuration means no upper limit. The
                            // lower limit is always applied.
                            if (objDcw.m_decDownlimit > decValue)
                            {
                                clsMessageBox.Show("折扣范围输入不正确，幅度设置不能小于" + objDcw.m_decDownlimit);
                                int rowIndex = dgInvoiceCat.CurrentCell.RowIndex;
                                label1.Focus();
                                dgInvoiceCat.Rows[rowIndex].Cells[7].Value = (Object)string.Empty;
                                return;
                            }
                            else if (objDcw.m_decUplimit != 0 && decValue > objDcw.m_decUplimit)
                            {
                                clsMessageBox.Show("折扣范围输入不正确，幅度设置不能大于" + objDcw.m_decUplimit);
                                int rowIndex = dgInvoiceCat.CurrentCell.RowIndex;
                                label1.Focus();
                                dgInvoiceCat.Rows[rowIndex].Cells[7].Value = (Object)string.Empty;
                                return;
                            }
                        } 
                        //根据分项折扣和总项计算需要自付的值
                        Decimal decZJE = Decimal.Round(decValue * Decimal.Parse(strTotalValue) / 10, 2);//根据折扣值计算自付的费用。                        
                        // The self-pay is the row's initial self-pay times discount/10, rounded to
                        // 2 places. For example, 80.00 at 9 gives 72.00 here and 8.00 in colYhje.
                        // Writing colSelfJe raises this handler again for that column, which
                        // checks the amount and sets colYhje again.
                        dgInvoiceCat.Rows[e.RowIndex].Cells["colSelfJe"].Value = decZJE.ToString();//将自付值放到相应的列中。                        
                        decimal decYhje = decimal.Parse(dgInvoiceCat.Rows[e.RowIndex].Cells["colYhje"].Value.ToString());
                        dgInvoiceCat.Rows[e.RowIndex].Cells["colYhje"].Value = decimal.Parse(strTotalValue) - decZJE;
                    }
                    else
                    {
                        clsMessageBox.Show("折扣输入不正确");
                        int rowIndex = dgInvoiceCat.CurrentCell.RowIndex;
                        label1.Focus();
                        dgInvoiceCat.Rows[rowIndex].Cells[7].Value = (Object)string.Empty;
                        return;
                    }
                }
            }
            else if (dgInvoiceCat.Columns[e.ColumnIndex].Name == "colSelfJe")
            {
                // Self-pay edits check the amount against limits derived from the row's initial
                // self-pay rather than from the discount.
                object objTemDis = dgInvoiceCat.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
                if (objTemDis == null)
                {
                    return;
                }
                string strTempDis = objTemDis.ToString();
                if (string.IsNullOrEmpty(strTempDis))
                {
                    return;
                }
                // strTotalValue is the base for both bounds and for the recomputed colYhje.
                object objTotalValue = dgInvoiceCat.Rows[e.RowIndex].Cells["colZCSelfJe"].Value;
                string strTotalValue = objTotalValue.ToString();//分项的原始金额
                string strZFValue = m_strSelfJeBeforeEdit;//分项的自付金额
                decimal decValue;//确保输入的正确性，如果不正确，就清空折扣值
                decValue = 0;
                if (decimal.TryParse(strTempDis.ToString(), out decValue))
                {
                    if (objDcw != null)
                    {
                        // The lower bound is the configured lower discount applied to the base.
                        // For example, a base of 80 with lower limit 7 gives 56.00.
                        Decimal decDownValue = objDcw.m_decDownlimit * Decimal.Parse(strTotalValue) / 10;
                        // The upper bound equals the base itself (10/10 of it), so self-pay cannot
                        // exceed the initial self-pay.
                        Decimal decUpValue = 10 * Decimal.Parse(strTotalValue) / 10;
                        decDownValue = Decimal.Round(decDownValue, 2);
                        if (decDownValue > decValue)
                        {
                            clsMessageBox.Show("自付金额范围输入不正确，不能小于 " + decDownValue + "元");
                            // A rejected amount puts back the text captured in CellBeginEdit.
                            dgInvoiceCat.Rows[e.RowIndex].Cells["colSelfJe"].Value = strZFValue;
                            return;
                        }
                        else if (decUpValue != 0 && decValue > decUpValue)
                        {
                            clsMessageBox.Show("自付金额范围输入不正确，不能大于 " + decUpValue);
                            dgInvoiceCat.Rows[e.RowIndex].Cells["colSelfJe"].Value = strZFValue;
                            return;
                        }
                    } 
                    decimal decYhje = decimal.Parse(dgInvoiceCat.Rows[e.RowIndex].Cells["colYhje"].Value.ToString());
                    // colYhje becomes base minus accepted self-pay: 80 − 70 = 10.
                    dgInvoiceCat.Rows[e.RowIndex].Cells["colYhje"].Value = decimal.Parse(strTotalValue) - decValue;
                }
                else
                {
                    clsMessageBox.Show("自付金额输入不正确");
                    return;
                }
            }
            // The recalculation always runs last, so the actual self-pay reflects the edited row.
            if (!string.IsNullOrEmpty(this.txtDiscount.Text.ToString()))
            {
                this.GetQDZK();
            }
            else
            {
                m_decGetZFsum();
            }
        }

        private void btnYB_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Enter re-applies the whole-order discount. It also runs on every text change.
        /// </summary>
        private void txtDiscount_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                GetQDZK();
            }
           
        }

        private void txtCellPhone_Enter(object sender, EventArgs e)
        {
        }


        //全单折扣
        private void txtDiscount_TextChanged(object sender, EventArgs e)
        {
            // Runs on every keystroke, so a partially typed value is validated immediately.
            GetQDZK();
        }

        /// <summary>
        /// Rebuilds the type 10 entry from txtDiscount and pushes the discount into every grid row.
        /// An empty box resets each row's self-pay to colZCSelfJe and clears the discounts. Each
        /// check that fails shows a message, selects the text and returns with no type 10 entry in
        /// the list.
        /// </summary>
        public void GetQDZK()
        {
            // The old whole-order entry is dropped first, so the self-pay computed below does not
            // include it.
            if (this.m_lstUseMny != null && this.m_lstUseMny.Count > 0)
            {
                foreach (clsUseMoneyValueObject objTempUseMny in this.m_lstUseMny)
                {
                    if (objTempUseMny != null && objTempUseMny.m_strType == "10")
                    {
                        this.m_lstUseMny.Remove(objTempUseMny);
                        break;
                    }
                }
            }
            if (!string.IsNullOrEmpty(this.txtDiscount.Text))
            {
                decimal decQdzk;
                decQdzk = 0;
                if (decimal.TryParse(txtDiscount.Text, out decQdzk))
                {
                    // The general range is 0 excluded to 10. The configured lower limit is always
                    // checked, and the upper limit only when it is nonzero.
                    if (decQdzk <= 0 || decQdzk > 10)
                    {
                        clsMessageBox.Show("折扣范围输入不正确 0-10");
                        txtDiscount.Focus();
                        txtDiscount.SelectAll();
                        return;
                    }
                    if (decQdzk < m_decAllDownLimit)
                    {
                        clsMessageBox.Show("全单折扣输入错误,不能小于" + m_decAllDownLimit);
                        txtDiscount.Focus();
                        txtDiscount.SelectAll();
                        return;
                    }
                    if (m_decAllUpLimit != 0 && decQdzk > m_decAllUpLimit)
                    {
                        clsMessageBox.Show("全单折扣输入错误,不能大于" + m_decAllUpLimit);
                        txtDiscount.Focus();
                        txtDiscount.SelectAll();
                        return;
                    }
                        // From here on the self-pay sum is computed with no type 10 entry present.
                        this.m_decqdzk = decQdzk;
                        decimal afterDiscount = Decimal.Round(m_decGetZFsum(),2);
                        if (afterDiscount <= 0)
                        {
                            clsMessageBox.Show("自付金额不应小于0， 自付金额为：" + afterDiscount);
                            return;
                        }
                        
                        // m_decZKYHMny becomes the current self-pay sum minus afterDiscount, which
                        // is that same sum rounded to two places. The type 10 entry below carries
                        // this amount.
                        this.m_decZKYHMny = this.m_decGetZFsum() - afterDiscount;

                        clsUseMoneyValueObject objTempUseMon = new clsUseMoneyValueObject();
                        objTempUseMon.m_strType = "10";
                        objTempUseMon.m_strUserID = m_strUid;
                        objTempUseMon.m_decUseMoney = this.m_decZKYHMny;
                        objTempUseMon.m_strOperID = clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID;
                        this.m_lstUseMny.Add(objTempUseMon);
                    // Recomputes the actual self-pay now that the new type 10 entry is in the
                    // list.
                    this.m_decGetZFsum();
                    // Each new value in colDiscount raises dgInvoiceCat_CellValueChanged for that
                    // row. That handler recomputes colSelfJe from colZCSelfJe and, because
                    // txtDiscount is not empty, calls this method again.
                    for (int i = 0; i < dgInvoiceCat.RowCount; i++)
                    {
                        if (this.txtDiscount.Text == "")
                        {
                            dgInvoiceCat.Rows[i].Cells["colSelfJe"].Value = this.dgInvoiceCat.Rows[i].Cells["colZCSelfJe"].Value;
                        }
                        dgInvoiceCat.Rows[i].Cells["colDiscount"].Value = this.txtDiscount.Text;
                    }
                }
                else
                {
                    clsMessageBox.Show("全单折扣输入错误");
                    txtDiscount.Focus();
                    txtDiscount.SelectAll();
                    return;
                }
            }
            else
            {
                // Empty text: the inner test always holds here, so each row's self-pay returns to
                // its initial value and its discount is cleared.
                for (int i = 0; i < dgInvoiceCat.RowCount; i++)
                {
                    if (this.txtDiscount.Text == "")
                    {
                        dgInvoiceCat.Rows[i].Cells["colSelfJe"].Value = this.dgInvoiceCat.Rows[i].Cells["colZCSelfJe"].Value;
                    }
                    dgInvoiceCat.Rows[i].Cells["colDiscount"].Value = this.txtDiscount.Text;
                }
            }
        }

        //手工减免金额
        private void txtZFJE_TextChanged(object sender, EventArgs e)
        {
            // Whole-order reduction. The typed amount becomes a type 11 entry, capped by
            // m_DownPercent percent of the actual self-pay computed without any earlier reduction.
            if (this.m_lstUseMny != null && this.m_lstUseMny.Count > 0)
            {
                foreach (clsUseMoneyValueObject objTempUseMny in this.m_lstUseMny)
                {
                    if (objTempUseMny != null && objTempUseMny.m_strType == "11")
                    {
                        this.m_lstUseMny.Remove(objTempUseMny);
                        break;
                    }
                }
            }
            if (!string.IsNullOrEmpty(this.txtZFJE.Text))
            {
                decimal zfje;
                zfje = 0;
                // Text that does not parse leaves no type 11 entry and skips recalculation, so the
                // label keeps its previous value.
                if (decimal.TryParse(txtZFJE.Text, out zfje))
                {
                    // The cap is the self-pay times m_DownPercent/100, rounded to 2 places. For
                    // example, 200 self-pay at 10 allows at most 20.00.
                    if (zfje > Decimal.Round(m_decGetZFsum() * m_DownPercent / 100,2))
                    {
                        clsMessageBox.Show("全单金额可修改最大值为" + Decimal.Round(m_decGetZFsum() * m_DownPercent / 100,2) + "元");
                        txtZFJE.Focus();
                        txtZFJE.SelectAll();
                        return;
                    }
                    decimal decqdzk = Decimal.Round(this.m_decGetZFsum() - zfje, 2);
                        clsUseMoneyValueObject objTempUseMon = new clsUseMoneyValueObject();
                        objTempUseMon.m_strType = "11";
                        objTempUseMon.m_strUserID = m_strUid;
                        objTempUseMon.m_decUseMoney = zfje;
                        objTempUseMon.m_strOperID = clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID;
                        // The entry stores the typed amount, and the next call subtracts it from
                        // the actual self-pay.
                        this.m_lstUseMny.Add(objTempUseMon);
                    this.m_decGetZFsum();
                }
            }
            else
            {
                this.m_decGetZFsum();
            }
        }

        /// <summary>
        /// 使用充值卡支付
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnUseCard_Click(object sender, EventArgs e)
        {
            // Opens the card dialog with the member's cards and the current actual self-pay. It
            // replaces any earlier type 6 entry and keeps the used amount in m_decCard.
            frmUseCard used = new frmUseCard();
            used.userID = m_strUid;
            used.dtCard = dtCard;
            used.m_decTotalMoney = m_decGetZFsum();
            if (used.ShowDialog() == DialogResult.OK)
            {
                // The old type 6 entry is removed only after OK, so cancelling keeps the previous
                // card usage.
                if (this.m_lstUseMny != null && this.m_lstUseMny.Count > 0)
                {
                    foreach (clsUseMoneyValueObject objTempUseMny in this.m_lstUseMny)
                    {
                        if (objTempUseMny != null && objTempUseMny.m_strType == "6")
                        {
                            this.m_lstUseMny.Remove(objTempUseMny);
                            break;
                        }
                    }
                }
                //取出卡使用明细保存
                clsUseMoneyValueObject objRecord = used.objRecord;
                // When the dialog returns no record, the earlier card entry is still removed,
                // while m_decCard and txtCellPhone keep their old values.
                if (objRecord != null)
                {
                    clsUseMoneyValueObject objUseMoney = objRecord;
                    txtCellPhone.Text = objRecord.m_decUseMoney.ToString();

                    m_decCard = objRecord.m_decUseMoney;
                    m_lstUseMny.Add(objUseMoney);
                }
                   
            }
        }

        /// <summary>
        /// Disposes the designer component container before the base form is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The column order added to dgInvoiceCat fixes the cell indexes used elsewhere. Index 7 is
        /// colDiscount, which Load and the change handler address by number. pBinding is sized 0
        /// high, and every discount panel starts hidden until Load shows it.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panel1 = new System.Windows.Forms.Panel();
            this.dgInvoiceCat = new System.Windows.Forms.DataGridView();
            this.label1 = new System.Windows.Forms.Label();
            this.PJF = new System.Windows.Forms.Panel();
            this.lblMny = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lblUsePoints = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.btnUseJF = new System.Windows.Forms.Button();
            this.lblPoints = new System.Windows.Forms.Label();
            this.pYHQ = new System.Windows.Forms.Panel();
            this.lblYHQMny = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.lblCouponCount = new System.Windows.Forms.Label();
            this.btnUseCoupon = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.pQDZK = new System.Windows.Forms.Panel();
            this.label5 = new System.Windows.Forms.Label();
            this.txtDiscount = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.lblSJJE = new System.Windows.Forms.Label();
            this.txtZFJE = new System.Windows.Forms.TextBox();
            this.lblZfSum = new System.Windows.Forms.Label();
            this.pBinding = new System.Windows.Forms.Panel();
            this.btnUseCard = new System.Windows.Forms.Button();
            this.txtCellPhone = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.btnYB = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.pBtn = new System.Windows.Forms.Panel();
            this.pnlQDJM = new System.Windows.Forms.Panel();
            this.label10 = new System.Windows.Forms.Label();
            this.colFpfl = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colXmmc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colHjze = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colJzje = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colYhje = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colZCSelfJe = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSelfJe = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDiscount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colText = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colZCYhje = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgInvoiceCat)).BeginInit();
            this.PJF.SuspendLayout();
            this.pYHQ.SuspendLayout();
            this.pQDZK.SuspendLayout();
            this.pBinding.SuspendLayout();
            this.pBtn.SuspendLayout();
            this.pnlQDJM.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.dgInvoiceCat);
            this.panel1.Location = new System.Drawing.Point(12, 12);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(545, 220);
            this.panel1.TabIndex = 0;
            // 
            // dgInvoiceCat
            // 
            this.dgInvoiceCat.AllowUserToAddRows = false;
            this.dgInvoiceCat.AllowUserToDeleteRows = false;
            this.dgInvoiceCat.AllowUserToResizeColumns = false;
            this.dgInvoiceCat.AllowUserToResizeRows = false;
            this.dgInvoiceCat.BackgroundColor = System.Drawing.Color.White;
            this.dgInvoiceCat.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgInvoiceCat.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dgInvoiceCat.ColumnHeadersHeight = 31;
            this.dgInvoiceCat.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgInvoiceCat.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colFpfl,
            this.colXmmc,
            this.colHjze,
            this.colJzje,
            this.colYhje,
            this.colZCSelfJe,
            this.colSelfJe,
            this.colDiscount,
            this.colText,
            this.colZCYhje});
            this.dgInvoiceCat.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgInvoiceCat.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgInvoiceCat.GridColor = System.Drawing.Color.DimGray;
            this.dgInvoiceCat.Location = new System.Drawing.Point(0, 0);
            this.dgInvoiceCat.MultiSelect = false;
            this.dgInvoiceCat.Name = "dgInvoiceCat";
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.Red;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgInvoiceCat.RowHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgInvoiceCat.RowHeadersVisible = false;
            this.dgInvoiceCat.RowTemplate.Height = 23;
            this.dgInvoiceCat.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgInvoiceCat.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgInvoiceCat.ShowCellErrors = false;
            this.dgInvoiceCat.ShowRowErrors = false;
            this.dgInvoiceCat.Size = new System.Drawing.Size(541, 216);
            this.dgInvoiceCat.TabIndex = 16;
            this.dgInvoiceCat.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgInvoiceCat_CellValueChanged);
            this.dgInvoiceCat.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dgInvoiceCat_CellBeginEdit);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "总积分：";
            // 
            // PJF
            // 
            this.PJF.Controls.Add(this.lblMny);
            this.PJF.Controls.Add(this.label2);
            this.PJF.Controls.Add(this.lblUsePoints);
            this.PJF.Controls.Add(this.label7);
            this.PJF.Controls.Add(this.btnUseJF);
            this.PJF.Controls.Add(this.lblPoints);
            this.PJF.Controls.Add(this.label1);
            this.PJF.Location = new System.Drawing.Point(13, 239);
            this.PJF.Name = "PJF";
            this.PJF.Size = new System.Drawing.Size(492, 35);
            this.PJF.TabIndex = 2;
            this.PJF.Visible = false;
            // 
            // lblMny
            // 
            this.lblMny.Location = new System.Drawing.Point(306, 12);
            this.lblMny.Name = "lblMny";
            this.lblMny.Size = new System.Drawing.Size(55, 12);
            this.lblMny.TabIndex = 7;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(217, 12);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(93, 12);
            this.label2.TabIndex = 6;
            this.label2.Text = "分  可抵扣金额";
            // 
            // lblUsePoints
            // 
            this.lblUsePoints.Location = new System.Drawing.Point(172, 12);
            this.lblUsePoints.Name = "lblUsePoints";
            this.lblUsePoints.Size = new System.Drawing.Size(39, 12);
            this.lblUsePoints.TabIndex = 5;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(118, 12);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(53, 12);
            this.label7.TabIndex = 4;
            this.label7.Text = "使用积分";
            // 
            // btnUseJF
            // 
            this.btnUseJF.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.btnUseJF.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnUseJF.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(89)))), ((int)(((byte)(123)))));
            this.btnUseJF.Location = new System.Drawing.Point(376, 7);
            this.btnUseJF.Name = "btnUseJF";
            this.btnUseJF.Size = new System.Drawing.Size(85, 23);
            this.btnUseJF.TabIndex = 3;
            this.btnUseJF.Text = " 使用积分";
            this.btnUseJF.UseVisualStyleBackColor = true;
            this.btnUseJF.Click += new System.EventHandler(this.btnUseJF_Click);
            // 
            // lblPoints
            // 
            this.lblPoints.Location = new System.Drawing.Point(50, 12);
            this.lblPoints.Name = "lblPoints";
            this.lblPoints.Size = new System.Drawing.Size(55, 12);
            this.lblPoints.TabIndex = 2;
            // 
            // pYHQ
            // 
            this.pYHQ.Controls.Add(this.lblYHQMny);
            this.pYHQ.Controls.Add(this.label6);
            this.pYHQ.Controls.Add(this.lblCouponCount);
            this.pYHQ.Controls.Add(this.btnUseCoupon);
            this.pYHQ.Controls.Add(this.label3);
            this.pYHQ.Controls.Add(this.label4);
            this.pYHQ.Location = new System.Drawing.Point(12, 279);
            this.pYHQ.Name = "pYHQ";
            this.pYHQ.Size = new System.Drawing.Size(494, 35);
            this.pYHQ.TabIndex = 4;
            this.pYHQ.Visible = false;
            // 
            // lblYHQMny
            // 
            this.lblYHQMny.Location = new System.Drawing.Point(285, 12);
            this.lblYHQMny.Name = "lblYHQMny";
            this.lblYHQMny.Size = new System.Drawing.Size(55, 12);
            this.lblYHQMny.TabIndex = 8;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(128, 12);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(155, 12);
            this.label6.TabIndex = 5;
            this.label6.Text = "张优惠券     可抵扣金额：";
            // 
            // lblCouponCount
            // 
            this.lblCouponCount.Location = new System.Drawing.Point(97, 12);
            this.lblCouponCount.Name = "lblCouponCount";
            this.lblCouponCount.Size = new System.Drawing.Size(25, 12);
            this.lblCouponCount.TabIndex = 4;
            // 
            // btnUseCoupon
            // 
            this.btnUseCoupon.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.btnUseCoupon.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnUseCoupon.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(89)))), ((int)(((byte)(123)))));
            this.btnUseCoupon.Location = new System.Drawing.Point(377, 9);
            this.btnUseCoupon.Name = "btnUseCoupon";
            this.btnUseCoupon.Size = new System.Drawing.Size(85, 23);
            this.btnUseCoupon.TabIndex = 3;
            this.btnUseCoupon.Text = " 使用优惠券";
            this.btnUseCoupon.UseVisualStyleBackColor = true;
            this.btnUseCoupon.Click += new System.EventHandler(this.btnUseCoupon_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(62, 12);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(29, 12);
            this.label3.TabIndex = 2;
            this.label3.Text = "共有";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(3, 12);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 12);
            this.label4.TabIndex = 1;
            this.label4.Text = "优惠券：";
            // 
            // pQDZK
            // 
            this.pQDZK.Controls.Add(this.label5);
            this.pQDZK.Controls.Add(this.txtDiscount);
            this.pQDZK.Controls.Add(this.label9);
            this.pQDZK.Location = new System.Drawing.Point(12, 319);
            this.pQDZK.Name = "pQDZK";
            this.pQDZK.Size = new System.Drawing.Size(212, 35);
            this.pQDZK.TabIndex = 6;
            this.pQDZK.Visible = false;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(180, 10);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(17, 12);
            this.label5.TabIndex = 3;
            this.label5.Text = "折";
            // 
            // txtDiscount
            // 
            this.txtDiscount.Location = new System.Drawing.Point(78, 7);
            this.txtDiscount.Name = "txtDiscount";
            this.txtDiscount.Size = new System.Drawing.Size(84, 21);
            this.txtDiscount.TabIndex = 2;
            this.txtDiscount.TextChanged += new System.EventHandler(this.txtDiscount_TextChanged);
            this.txtDiscount.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtDiscount_KeyDown);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(4, 11);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(65, 12);
            this.label9.TabIndex = 1;
            this.label9.Text = "全单折扣：";
            // 
            // lblSJJE
            // 
            this.lblSJJE.Location = new System.Drawing.Point(346, 7);
            this.lblSJJE.Name = "lblSJJE";
            this.lblSJJE.Size = new System.Drawing.Size(130, 21);
            this.lblSJJE.TabIndex = 6;
            // 
            // txtZFJE
            // 
            this.txtZFJE.Location = new System.Drawing.Point(78, 6);
            this.txtZFJE.Name = "txtZFJE";
            this.txtZFJE.Size = new System.Drawing.Size(84, 21);
            this.txtZFJE.TabIndex = 5;
            this.txtZFJE.TextChanged += new System.EventHandler(this.txtZFJE_TextChanged);
            // 
            // lblZfSum
            // 
            this.lblZfSum.Location = new System.Drawing.Point(4, 10);
            this.lblZfSum.Name = "lblZfSum";
            this.lblZfSum.Size = new System.Drawing.Size(72, 17);
            this.lblZfSum.TabIndex = 4;
            this.lblZfSum.Text = "全单减免：";
            // 
            // pBinding
            // 
            this.pBinding.Controls.Add(this.btnUseCard);
            this.pBinding.Controls.Add(this.txtCellPhone);
            this.pBinding.Controls.Add(this.label8);
            this.pBinding.Location = new System.Drawing.Point(12, 319);
            this.pBinding.Name = "pBinding";
            this.pBinding.Size = new System.Drawing.Size(494, 0);
            this.pBinding.TabIndex = 7;
            this.pBinding.Visible = false;
            // 
            // btnUseCard
            // 
            this.btnUseCard.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.btnUseCard.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnUseCard.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(89)))), ((int)(((byte)(123)))));
            this.btnUseCard.Location = new System.Drawing.Point(377, 6);
            this.btnUseCard.Name = "btnUseCard";
            this.btnUseCard.Size = new System.Drawing.Size(85, 23);
            this.btnUseCard.TabIndex = 4;
            this.btnUseCard.Text = " 使用充值卡";
            this.btnUseCard.UseVisualStyleBackColor = true;
            this.btnUseCard.Click += new System.EventHandler(this.btnUseCard_Click);
            // 
            // txtCellPhone
            // 
            this.txtCellPhone.ForeColor = System.Drawing.Color.Black;
            this.txtCellPhone.Location = new System.Drawing.Point(104, 7);
            this.txtCellPhone.Name = "txtCellPhone";
            this.txtCellPhone.Size = new System.Drawing.Size(85, 21);
            this.txtCellPhone.TabIndex = 2;
            this.txtCellPhone.Enter += new System.EventHandler(this.txtCellPhone_Enter);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(2, 11);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(101, 12);
            this.label8.TabIndex = 1;
            this.label8.Text = "使用充值卡支付：";
            // 
            // btnYB
            // 
            this.btnYB.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(137)))), ((int)(((byte)(33)))));
            this.btnYB.FlatAppearance.BorderSize = 0;
            this.btnYB.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnYB.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnYB.ForeColor = System.Drawing.Color.White;
            this.btnYB.Location = new System.Drawing.Point(75, 3);
            this.btnYB.Name = "btnYB";
            this.btnYB.Size = new System.Drawing.Size(93, 27);
            this.btnYB.TabIndex = 23;
            this.btnYB.Text = "医保结算F5";
            this.btnYB.UseVisualStyleBackColor = false;
            this.btnYB.Visible = false;
            this.btnYB.Click += new System.EventHandler(this.btnYB_Click);
            // 
            // btnNext
            // 
            this.btnNext.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(137)))), ((int)(((byte)(33)))));
            this.btnNext.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.btnNext.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNext.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnNext.ForeColor = System.Drawing.Color.White;
            this.btnNext.Location = new System.Drawing.Point(198, 3);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(85, 27);
            this.btnNext.TabIndex = 4;
            this.btnNext.Text = "下一步";
            this.btnNext.UseVisualStyleBackColor = false;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // pBtn
            // 
            this.pBtn.Controls.Add(this.lblSJJE);
            this.pBtn.Controls.Add(this.btnNext);
            this.pBtn.Controls.Add(this.btnYB);
            this.pBtn.Location = new System.Drawing.Point(13, 388);
            this.pBtn.Name = "pBtn";
            this.pBtn.Size = new System.Drawing.Size(494, 35);
            this.pBtn.TabIndex = 8;
            // 
            // pnlQDJM
            // 
            this.pnlQDJM.Controls.Add(this.label10);
            this.pnlQDJM.Controls.Add(this.lblZfSum);
            this.pnlQDJM.Controls.Add(this.txtZFJE);
            this.pnlQDJM.Location = new System.Drawing.Point(290, 319);
            this.pnlQDJM.Name = "pnlQDJM";
            this.pnlQDJM.Size = new System.Drawing.Size(212, 35);
            this.pnlQDJM.TabIndex = 9;
            this.pnlQDJM.Visible = false;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(179, 11);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(17, 12);
            this.label10.TabIndex = 6;
            this.label10.Text = "元";
            // 
            // colFpfl
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            this.colFpfl.DefaultCellStyle = dataGridViewCellStyle2;
            this.colFpfl.HeaderText = "发票分类";
            this.colFpfl.Name = "colFpfl";
            this.colFpfl.ReadOnly = true;
            this.colFpfl.Visible = false;
            this.colFpfl.Width = 80;
            // 
            // colXmmc
            // 
            this.colXmmc.HeaderText = "项目名称";
            this.colXmmc.Name = "colXmmc";
            this.colXmmc.Width = 80;
            // 
            // colHjze
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.Black;
            this.colHjze.DefaultCellStyle = dataGridViewCellStyle3;
            this.colHjze.HeaderText = "合计金额";
            this.colHjze.Name = "colHjze";
            this.colHjze.ReadOnly = true;
            this.colHjze.Width = 80;
            // 
            // colJzje
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Arial", 12F);
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.Blue;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.Blue;
            this.colJzje.DefaultCellStyle = dataGridViewCellStyle4;
            this.colJzje.HeaderText = "记账金额";
            this.colJzje.Name = "colJzje";
            this.colJzje.ReadOnly = true;
            this.colJzje.Width = 80;
            // 
            // colYhje
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.Blue;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.Color.Blue;
            this.colYhje.DefaultCellStyle = dataGridViewCellStyle5;
            this.colYhje.HeaderText = "优惠金额";
            this.colYhje.Name = "colYhje";
            this.colYhje.ReadOnly = true;
            this.colYhje.Visible = false;
            this.colYhje.Width = 80;
            // 
            // colZCSelfJe
            // 
            this.colZCSelfJe.HeaderText = "最初自付金额";
            this.colZCSelfJe.Name = "colZCSelfJe";
            this.colZCSelfJe.Width = 90;
            // 
            // colSelfJe
            // 
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.BottomCenter;
            dataGridViewCellStyle6.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.Color.Black;
            this.colSelfJe.DefaultCellStyle = dataGridViewCellStyle6;
            this.colSelfJe.HeaderText = "自付金额";
            this.colSelfJe.Name = "colSelfJe";
            this.colSelfJe.ReadOnly = true;
            this.colSelfJe.Width = 80;
            // 
            // colDiscount
            // 
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.Color.Black;
            this.colDiscount.DefaultCellStyle = dataGridViewCellStyle7;
            this.colDiscount.HeaderText = "   折扣";
            this.colDiscount.Name = "colDiscount";
            this.colDiscount.ReadOnly = true;
            this.colDiscount.Width = 70;
            // 
            // colText
            // 
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.Color.Black;
            this.colText.DefaultCellStyle = dataGridViewCellStyle8;
            this.colText.HeaderText = "";
            this.colText.Name = "colText";
            this.colText.ReadOnly = true;
            this.colText.Width = 20;
            // 
            // colZCYhje
            // 
            this.colZCYhje.HeaderText = "最初的优惠金额";
            this.colZCYhje.Name = "colZCYhje";
            this.colZCYhje.Visible = false;
            this.colZCYhje.Width = 80;
            // 
            // frmOpBeforeReckon
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(558, 433);
            this.Controls.Add(this.pnlQDJM);
            this.Controls.Add(this.pBtn);
            this.Controls.Add(this.pBinding);
            this.Controls.Add(this.pQDZK);
            this.Controls.Add(this.pYHQ);
            this.Controls.Add(this.PJF);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "frmOpBeforeReckon";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "门诊结算";
            this.Load += new System.EventHandler(this.frmOpBeforeReckon_Load);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgInvoiceCat)).EndInit();
            this.PJF.ResumeLayout(false);
            this.PJF.PerformLayout();
            this.pYHQ.ResumeLayout(false);
            this.pYHQ.PerformLayout();
            this.pQDZK.ResumeLayout(false);
            this.pQDZK.PerformLayout();
            this.pBinding.ResumeLayout(false);
            this.pBinding.PerformLayout();
            this.pBtn.ResumeLayout(false);
            this.pnlQDJM.ResumeLayout(false);
            this.pnlQDJM.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
