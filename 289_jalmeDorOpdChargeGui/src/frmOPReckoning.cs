using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using jalmeDor.Base.Control;
using jalmeDor.Base.Gui;
using jalmeDor.Ins.Interface;
using jalmeDor.Ins.ValueObject;
using jalmeDor.Lis.ValueObject;
using jalmeDor.Pacs.ValueObject;
using jalmeDor.Opd.Base.Gui;
using jalmeDor.Opd.ValueObject;
using Mkt.Tool.ValueObject;

namespace jalmeDor.Opd.Charge.Gui
{
    /// <summary>
    /// 门诊收费结算: shows the total, the patient's own share and the invoice categories of the charge that the charge
    /// screen hands over, takes the payment (two pay modes) and saves the charge with its invoice number
    /// (clsCtl_OPReckoning.m_mthReckoning). No file of the tree held this screen; written from its controller and
    /// from the charge screen that fills it: each control and value by the name and type they use, laid out plainly.
    /// </summary>
    public class frmOPReckoning : frmMDI_Child_Base
    {
        #region 控件
        internal TextBox txtInvono;
        internal ComboBox cboPayMode1;
        internal ComboBox cboPayMode2;
        internal ComboBox cboPayMode3;
        internal TextBox txtPayMode1Money;
        internal TextBox txtPayMode2Money;
        internal TextBox txtPayMode3Money;
        internal TextBox txtICNo;
        internal TextBox lblAcctMoney;
        internal TextBox m_txtselfcharge;
        internal Button btnReckoning;
        internal Button btnFP;
        internal Button btnYB;
        internal CheckBox chkNoPrintInvoice;
        internal DataGridView dgInvoiceCat;
        internal DataGridViewTextBoxColumn colFpfl, colHjze, colJzje, colYhje;
        internal Label lblTotalMoney, lblSbMoney, lblChangeMoney, lblChangeName, lblMoneyPayType, lblLoveHeartAcctMoney, lblFreeZalranexNo, lblPartReturn, lblReturnLine;
        internal Label lblOrgPayName1, lblOrgPayName2, lblOrgPayMoney1, lblOrgPayMoney2, lblPayName1, lblPayName2, lblPayName3, lblPayName4;
        internal Label lblCanAcct, lblCanAcctMed, lblCanAcctOhter, lblcxezfje, lblxenzfje, label6, label10, label12, lblHint;
        internal Panel plQuota;
        #endregion

        #region 结算数据 (由收费界面填写)
        internal ctlPatientBasicInfo m_PatientBasicInfo;
        internal List<ctlPatientBasicInfo> m_PatientBasicInfoList;
        internal bool isMulti = false;
        internal OutPatientCharge objCalCharge;
        internal clsInsInterface objInsInterface_Gxjs;
        internal ctlDataGrid objDgv;
        internal frmOPCharge objfrm;
        internal jalmeDor.Opd.Charge.Led.frmOPCharge_Lcd m_objOPCharge_Lcd;
        internal jalmeDor.Opd.Charge.Led.clsOPCharge_Led m_objOPCharge_Led;
        internal clsInvoice_VO InvoiceInfo_VO = new clsInvoice_VO();
        internal clsOPChargeInfo_VO OPChargeInfo_VO = new clsOPChargeInfo_VO();
        internal clsSpecialReceipt_VO m_SpeReciptVO = new clsSpecialReceipt_VO();
        internal ArrayList MainRecipeArr = new ArrayList();
        internal ArrayList RecipeOrderArr = new ArrayList();
        internal ArrayList RecipeDetailArr = new ArrayList();
        internal ArrayList MedicineSendArr = new ArrayList();
        internal ArrayList m_objWMSendArr = new ArrayList();
        internal ArrayList m_objCMSendArr = new ArrayList();
        internal ArrayList ChargeItemArr = new ArrayList();
        internal ArrayList MedDeductArr = new ArrayList();
        internal ArrayList LisInterfaceArr = new ArrayList();
        internal ArrayList PacsInterfaceArr = new ArrayList();
        internal ArrayList CMInvoTypeIDArr = new ArrayList();
        internal ArrayList MedInvoCatArr = new ArrayList();
        internal ArrayList ZJCaclCatArr = new ArrayList();
        internal List<string> GzProChargesPayTypeIDArr1 = new List<string>();
        internal List<string> GzProChargesPayTypeIDArr2 = new List<string>();
        internal List<string> ChargeNoMulit = new List<string>();
        internal Hashtable m_hasPartReturnRecipeID = new Hashtable();
        internal ArrayList PartReturnRecipeItemArr = new ArrayList();
        internal ArrayList PartReturnRecipeItemArr2 = new ArrayList();
        internal ArrayList PartReturnOrderItemArr = new ArrayList();
        internal string PartReturnOrgInvoNo = "";
        internal bool PartReturnFlag = false;
        internal decimal PartReturnOrgSbSum = 0;
        internal decimal PartReturnOrgTotalSum = 0;
        internal System.Data.DataTable dtOrgPayment = new System.Data.DataTable();
        internal Hashtable m_hasLisApp = new Hashtable();
        internal Hashtable m_hasOldContainDrugRec = new Hashtable();
        internal clsLisInfAppInfo_VO m_objLisPatVO;
        internal clsLIsInfApplyItem_VO[] m_objLisItemArr;
        internal clsApplyRecord[] m_objTestItemArr;
        internal decimal CMFs = 0;
        internal string IDCardNo = "";
        internal string InsuranceID = "";
        internal string CurrRecipeNo = "";
        internal string CurrInvoNo = "";
        internal string ChargeNo = "";
        internal string ReturnType = "1";
        internal string YBCity = "001";
        internal string m_strYBCity = "";
        internal int YBType;
        internal string RoundingRule = "0";
        internal string RoundingCode = "";
        internal string strTransNO = string.Empty;
        internal string m_strInvoiceExpression = "";
        internal string m_strPatient = "";
        internal string m_strPatientId = string.Empty;
        internal string m_strTechnicalRank = string.Empty;
        internal string m_strTMBZH = string.Empty;
        internal bool IsInvoNoPass = false;
        internal bool bolIsInterHadDate;
        internal bool m_blnGreenRecipe = false;
        internal bool m_blnGZCityYBInputMoney = false;
        internal bool m_blnReturnMedFlag = false;
        internal bool m_blnUseLisInterface = false;
        internal bool m_blnSecondStockUseFlag = false;
        internal bool m_blnIsLoveHeart = false;
        internal bool m_blnIsNeedChangeFocus;
        internal bool m_blnIsYB;
        internal bool m_blnIsGYMXBPateint = false;
        internal bool m_blnNoPrintInvoice = false;
        internal decimal m_decNOQuota = 0;
        public decimal m_decPreBalance = 0;
        internal int InvoiceType = 0;
        internal int InvoiceTypeSetting = 0;

        internal clsYBConnectParm_VO YBConnParm
        {
            set { ((clsCtl_OPReckoning)this.objController).YBConnParm_VO = value; }
        }
        #endregion

        public frmOPReckoning()
        {
            InitializeComponent();
        }

        public override void CreateController()
        {
            base.objController = new clsCtl_OPReckoning();
            objController.Set_GUI_Apperance(this);
        }

        /// <summary>
        /// 收费界面 (结账后回写发票号等)
        /// </summary>
        internal void m_mthSetParentFrom(frmOPCharge p_frmParent)
        {
            objfrm = p_frmParent;
        }

        private void InitializeComponent()
        {
            this.Text = "门诊收费结算";
            this.Size = new Size(640, 480);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.KeyPreview = true;
            Font fntMoney = new Font(this.Font.FontFamily, 14f);
            TableLayoutPanel tbl = new TableLayoutPanel { Dock = DockStyle.Top, Height = 250, ColumnCount = 4 };
            txtInvono = new TextBox { Width = 150, CharacterCasing = CharacterCasing.Upper };
            lblTotalMoney = new Label { AutoSize = true, Font = fntMoney };
            lblSbMoney = new Label { AutoSize = true, Font = fntMoney, ForeColor = Color.Red };
            lblAcctMoney = new TextBox { Width = 100, ReadOnly = true };
            cboPayMode1 = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 120 };
            cboPayMode2 = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 120 };
            cboPayMode3 = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 120, Visible = false };
            txtPayMode1Money = new TextBox { Width = 120, Font = fntMoney };
            txtPayMode2Money = new TextBox { Width = 120 };
            txtPayMode3Money = new TextBox { Width = 120, Visible = false };
            lblChangeName = new Label { Text = "找零", AutoSize = true };
            lblChangeMoney = new Label { AutoSize = true, Font = fntMoney, Tag = "" };
            txtICNo = new TextBox { Width = 120 };
            m_txtselfcharge = new TextBox { Width = 100, Visible = false };
            chkNoPrintInvoice = new CheckBox { Text = "不打印发票", AutoSize = true };
            lblMoneyPayType = new Label { Text = "支付方式", AutoSize = true };
            lblPayName1 = new Label { Text = "支付方式一", AutoSize = true };
            lblPayName2 = new Label { Text = "支付方式二", AutoSize = true };
            tbl.Controls.AddRange(new System.Windows.Forms.Control[] {
                new Label { Text = "发票号", AutoSize = true }, txtInvono, chkNoPrintInvoice, new Label(),
                new Label { Text = "合计金额", AutoSize = true }, lblTotalMoney, new Label { Text = "记帐金额", AutoSize = true }, lblAcctMoney,
                new Label { Text = "自付金额", AutoSize = true }, lblSbMoney, lblMoneyPayType, new Label(),
                lblPayName1, cboPayMode1, txtPayMode1Money, new Label(),
                lblPayName2, cboPayMode2, txtPayMode2Money, new Label(),
                lblChangeName, lblChangeMoney, new Label { Text = "卡号", AutoSize = true }, txtICNo });

            dgInvoiceCat = new DataGridView { Dock = DockStyle.Fill, AllowUserToAddRows = false, ReadOnly = true, RowHeadersVisible = false };
            colFpfl = new DataGridViewTextBoxColumn { HeaderText = "发票分类", Width = 150 };
            colHjze = new DataGridViewTextBoxColumn { HeaderText = "合计金额", Width = 110 };
            colJzje = new DataGridViewTextBoxColumn { HeaderText = "记帐金额", Width = 110 };
            colYhje = new DataGridViewTextBoxColumn { HeaderText = "优惠金额", Width = 110 };
            dgInvoiceCat.Columns.AddRange(new DataGridViewColumn[] { colFpfl, colHjze, colJzje, colYhje });

            FlowLayoutPanel pnlButtons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 40 };
            btnReckoning = new Button { Text = "结算(&F5)", Width = 100, Tag = "" };
            btnFP = new Button { Text = "发票", Width = 80, Enabled = false };
            btnYB = new Button { Text = "医保", Width = 80, Enabled = false };
            Button btnCancel = new Button { Text = "取消(&Esc)", Width = 100, DialogResult = DialogResult.Cancel };
            lblHint = new Label { AutoSize = true, Margin = new Padding(3, 10, 3, 0) };
            pnlButtons.Controls.AddRange(new System.Windows.Forms.Control[] { btnReckoning, btnFP, btnYB, btnCancel, lblHint });
            btnReckoning.Click += delegate { ((clsCtl_OPReckoning)objController).m_mthReckoning(); };
            txtPayMode1Money.TextChanged += new EventHandler(txtPayMoney_TextChanged);
            txtPayMode2Money.TextChanged += new EventHandler(txtPayMoney_TextChanged);
            txtPayMode1Money.KeyDown += delegate (object s, KeyEventArgs e) { if (e.KeyCode == Keys.Enter) btnReckoning.PerformClick(); };
            this.CancelButton = btnCancel;

            plQuota = new Panel { Dock = DockStyle.Top, Height = 0 };
            lblCanAcct = new Label { AutoSize = true, Visible = false };
            lblCanAcctMed = new Label { AutoSize = true, Visible = false };
            lblCanAcctOhter = new Label { AutoSize = true, Visible = false };
            lblcxezfje = new Label { AutoSize = true, Visible = false };
            lblxenzfje = new Label { AutoSize = true, Visible = false };
            label6 = new Label { Visible = false };
            label10 = new Label { Visible = false };
            label12 = new Label { Visible = false };
            plQuota.Controls.AddRange(new System.Windows.Forms.Control[] { lblCanAcct, lblCanAcctMed, lblCanAcctOhter, lblcxezfje, lblxenzfje, label6, label10, label12 });
            lblLoveHeartAcctMoney = new Label();
            lblFreeZalranexNo = new Label();
            lblPartReturn = new Label();
            lblReturnLine = new Label();
            lblOrgPayName1 = new Label();
            lblOrgPayName2 = new Label();
            lblOrgPayMoney1 = new Label();
            lblOrgPayMoney2 = new Label();
            lblPayName3 = new Label();
            lblPayName4 = new Label();

            this.Controls.Add(dgInvoiceCat);
            this.Controls.Add(plQuota);
            this.Controls.Add(tbl);
            this.Controls.Add(pnlButtons);
            this.Load += new EventHandler(frmOPReckoning_Load);
        }

        private void frmOPReckoning_Load(object sender, EventArgs e)
        {
            txtInvono.Text = CurrInvoNo;
            ((clsCtl_OPReckoning)objController).m_mthInit();
            txtPayMode1Money.Focus();
            txtPayMode1Money.SelectAll();
        }

        /// <summary>
        /// 实收变动后算找零: 实收不少于自付时标 PASS
        /// </summary>
        private void txtPayMoney_TextChanged(object sender, EventArgs e)
        {
            decimal decPaid = clsOpdPublic.m_decConvertObjToDecimal(txtPayMode1Money.Text) + clsOpdPublic.m_decConvertObjToDecimal(txtPayMode2Money.Text);
            decimal decChange = decPaid - clsOpdPublic.m_decConvertObjToDecimal(lblSbMoney.Text);
            lblChangeMoney.Text = decChange >= 0 ? decChange.ToString("0.00") : "";
            lblChangeMoney.Tag = decChange >= 0 ? "PASS" : "";
        }

        /// <summary>
        /// 第二支付方式的默认项: 与第一支付方式不同的第一项
        /// </summary>
        internal int m_intGetPayMode2DefaultIndex()
        {
            return cboPayMode2.Items.Count > 1 && cboPayMode1.SelectedIndex == 0 ? 1 : 0;
        }

        internal void m_mthMakeCboPayModeForHideItem()
        {
        }
    }

    /// <summary>
    /// The discount settlement screen, which the charge screen opens when marketing discounts are on (clsCtl_OPCharge.m_blnMarket):
    /// its view code is in no file (frmOPReckoningNew.Designer.cs holds controls only), so it settles as the plain
    /// settlement screen does and carries the discount values that the discount dialog hands it.
    /// </summary>
    public class frmOPReckoningNew : frmOPReckoning
    {
        internal decimal m_decTotalYH = 0;
        internal decimal m_decZKYHMny = 0;
        internal decimal m_UpPercent;
        internal decimal m_DownPercent;
        internal List<clsUseMoneyValueObject> m_lstUseMoney;
        internal decimal m_decCangetByuse = 0;
        internal ctlDataGrid ctlDataGrid1;
    }
}
