/*
 * Shows a medical-insurance pre-settlement or settled result as an HTML table in the embedded
 * browser and lets the operator adjust the personal-account payment before confirming. Each
 * m_mthShowPayInfo variant fills the browser and sets the totals. Calling it after construction
 * and before showing the form is what makes the totals mean anything. Edits to txtGZ then shift
 * the cash amount live. On close, the caller reads m_eumResultType, plus m_decGZPay when the
 * result is OK, to decide whether to settle, drop the dialog or reverse a settlement.
 */
using System;
using System.Collections.Specialized;
using System.Data;
using System.Windows.Forms;
using jalmeDor;
using jalmeDor.Ins.SDJNYB.ValueObject;
using jalmeDor;
using jalmeDor.Pub.Utility;
namespace jalmeDor.Ins.SDJNYB.Gui
{
    /// <summary>
    /// 显示医保费用详细信息
    /// </summary>
    public partial class frmYBChargeDetail : Form
    {
        /// <summary>
        /// Outcome read by the caller once the form closes; YBUnCharege is only set from
        /// btnUnCharge, which is visible only in the settled-record view.
        /// </summary>
        public enum eumFormResultType
        {
            OK,
            Cancel,
            YBUnCharege
        }
        public frmYBChargeDetail()
        {
            InitializeComponent();
        }

        public string strInvoiceNO;
        public string strJYDJH;

        /// <summary>
        /// Stays Cancel unless a button handler sets it, so closing the window by any other means
        /// counts as cancel.
        /// </summary>
        internal eumFormResultType m_eumResultType = eumFormResultType.Cancel;
        internal decimal m_decCashPay = 0;//现金支付额度
        /// <summary>
        /// Derived as total minus patient burden, e.g. zje 500 and brfdje 120 give 380.
        /// </summary>
        internal decimal m_decAcctMny = 0;//定点医疗机构负担的金额
        internal decimal m_decTotalMny = 0;//总金额



        /// <summary>
        /// Set from txtGZ only when OK is pressed, and only after it passes the check against
        /// grzhzf.
        /// </summary>
        public decimal m_decGZPay = 0;//个账支付额度
        /// <summary>
        /// Upper bound for the personal-account payment that btnOk_Click enforces; it stays 0 when
        /// the second-class outpatient view is used.
        /// </summary>
        decimal grzhzf = 0;//个账支付金额
        /// <summary>
        /// Last value seen in txtGZ, so each TextChanged can apply only the difference to
        /// m_decCashPay.
        /// </summary>
        decimal curGZ = 0;//个账输入框当前金额

        #region 功能函数
        /// <summary>
        /// 普通门诊
        /// </summary>
        /// <param name="jydjh"></param>
        /// <param name="response"></param>
        public void m_mthShowPayInfo(string jydjh, settle_mz_pre_res response)
        {
            this.Text = "结算费用信息 - 处方号：" + jydjh;
            NameValueCollection content = new NameValueCollection();
            content.Add("医疗费总额", response.zje);
            content.Add("账户余额", response.zhye);
            content.Add("疾病编码", response.jbbm);
            content.Add("病人负担金额", response.brfdje);
            content.Add("医保负担金额", response.ybfdje);
            content.Add("医疗补助金额", response.ylbzje);
            content.Add("医院负担金额", response.yyfdje);
            content.Add("个人账户支付", response.grzhzf);
            content.Add("本次统筹支付", response.tczf);
            content.Add("本次大额支付", response.dezf);
            content.Add("大额商业保险", response.desybx);
            content.Add("本次公务员补助", response.gwybz);
            content.Add("本次财政列支", response.czlz);
            content.Add("累计统筹支付", response.ljtczf);
            content.Add("累计大额支付", response.ljdezf);
            content.Add("累计门诊额度", response.ljmzed);
            content.Add("累积个人支付", response.ljgrzf);
            content.Add("其他统筹支付", response.qttczf);
            content.Add("本次起付线", response.bcqfx);
            content.Add("本次进入统筹额度", response.bcnrtcfw);
            // Setting txtGZ here fires txtGZ_TextChanged, which changes m_decCashPay and sets
            // curGZ to the returned amount. The assignment a few lines below then overwrites the
            // cash value, so only curGZ from that event is kept.
            txtGZ.Text = response.grzhzf;
            this.grzhzf = UtilHelper.ToDecimal(response.grzhzf);
            this.m_decTotalMny = UtilHelper.ToDecimal(response.zje);
            // Renders the name/value pairs as HTML in the browser control; the last argument 2 is
            // passed to ConvertToHtmlforDetail unchanged.
            wb.DocumentText = DataTableDisplayHelper.ConvertToHtmlforDetail("预结算-结算信息", content, "", null, 2);
            this.m_decAcctMny = this.m_decTotalMny - UtilHelper.ToDecimal(response.brfdje);
            // Cash is patient burden minus the personal-account share. For example, brfdje 120 and
            // grzhzf 30 give 90.00 in the red label.
            this.m_decCashPay = UtilHelper.ToDecimal(response.brfdje) - UtilHelper.ToDecimal(response.grzhzf);
            txt_cash_pay.Text = m_decCashPay.ToString("0.00");
        }
        /// <summary>
        /// 二类门诊
        /// </summary>
        /// <param name="m_drPayInfo"></param>
        public void m_mthShowPayInfo_ELMZ(DataRow m_drPayInfo)
        {
            // Reads fixed column names from the row, so the DataRow must contain every column used
            // below or the indexer throws.
            this.Text = "二类门特结算费用信息 - 就医登记号:" + m_drPayInfo["aaz217"].ToString();
            NameValueCollection content = new NameValueCollection();
            content.Add("医疗总费用", m_drPayInfo["akc264"].ToString());
            content.Add("个人自付", m_drPayInfo["bka831"].ToString());
            content.Add("医保支付", m_drPayInfo["bka832"].ToString());
            content.Add("全自费费用", m_drPayInfo["bka825"].ToString());
            content.Add("部分自费费用", m_drPayInfo["bka826"].ToString());
            content.Add("起付线费用", m_drPayInfo["aka151"].ToString());
            content.Add("超共付段费用个人自付", m_drPayInfo["bka838"].ToString());
            content.Add("个人现金支付", m_drPayInfo["akb067"].ToString());
            content.Add("个人账户支付", m_drPayInfo["akb066"].ToString());
            content.Add("医疗救助金支付", m_drPayInfo["bka821"].ToString());
            content.Add("其他支付", m_drPayInfo["bka839"].ToString());
            content.Add("医疗保险统筹基金支付", m_drPayInfo["ake039"].ToString());
            content.Add("公务员医疗补助基金支付", m_drPayInfo["ake035"].ToString());
            content.Add("企业补充医疗保险基金支付", m_drPayInfo["ake026"].ToString());
            content.Add("大额医疗费用补助基金支付", m_drPayInfo["ake029"].ToString());
            content.Add("单位支付", m_drPayInfo["bka841"].ToString());
            content.Add("医院垫付", m_drPayInfo["bka842"].ToString());
            content.Add("其他基金支付", m_drPayInfo["bka840"].ToString());
            wb.DocumentText = DataTableDisplayHelper.ConvertToHtmlforOneMasterDetail(content, 2);

            // Cash here is total minus the amount labelled as insurance payment; txtGZ is not
            // filled, so curGZ starts at 0 and any typed amount is subtracted straight from this
            // value.
            m_decCashPay = UtilHelper.ToDecimal(m_drPayInfo["akc264"].ToString()) - UtilHelper.ToDecimal(m_drPayInfo["bka832"].ToString());
            txt_cash_pay.Text = m_decCashPay.ToString("0.00");
        }


        /// <summary>
        /// 住院
        /// </summary>
        /// <param name="strJYDJH"></param>
        /// <param name="response"></param>
        public void m_mthShowPayInfo_ZY(string strJYDJH, settle_zy_pre_res response)
        {
            this.Text = "住院医保：结算费用信息 - 发票号：" + strJYDJH;
            NameValueCollection content = new NameValueCollection();
            content.Add("总金额 ", response.zje);
            content.Add("病人负担金额", response.brfdje);
            content.Add("医保负担金额", response.ybfdje);
            content.Add("医院负担金额", response.yyfdje);
            content.Add("医疗补助金额", response.ylbzje);
            content.Add("个人账户支付", response.grzhzf);
            content.Add("超过限价金额", response.cgxjje);
            content.Add("省属离休人员超标床位费", response.cbcwf);
            content.Add("本次起付线", response.bcqfx);
            content.Add("本次进入统筹额度", response.bcnrtcfw);
            content.Add("本年进入统筹额度", response.bnynrtcfw);
            content.Add("账户余额", response.kye);
            content.Add("其他统筹支付", response.qttczf);
            content.Add("统筹支付", response.tczf);
            content.Add("优抚对象减免金额。", response.jmje);
            content.Add("本年统筹累计支付金额。", response.bntczfje);
            content.Add("本年住院次数。", response.bnzycs);
            content.Add("财政列支", response.czlz);
            content.Add("大额商业保险。", response.desybx);
            content.Add("大额支付", response.dezf);
            content.Add("公务员补助。", response.gwybz);
            content.Add("大病补助金额", response.dbbzje);
            content.Add("医疗机构减免 ", response.fpryyljgjm);
            content.Add("商业兜底", response.pkrkbcbxje);
            content.Add("卫计帮扶金额", response.wjbfje);
            content.Add("民政补助金额", response.mzbzje);
            content.Add("补充支付", response.bczf);
            content.Add("民政优抚", response.yfbzy);
            content.Add("职工补充支付", response.bczf);
            content.Add("贫困人口再救助", response.pkryzjzje);
            content.Add("暂缓支付", response.zhzf);
            content.Add("家庭账户消费金额", response.gjzhxfje);
            content.Add("家庭共济账户余额", response.gjzhye);
            wb.DocumentText = DataTableDisplayHelper.ConvertToHtmlforDetail("预结算-结算信息", content, "", null, 2);
            // Same ordering as the outpatient variant: the TextChanged side effect runs first and
            // the explicit cash assignment below replaces its result.
            txtGZ.Text = response.grzhzf;
            this.grzhzf = UtilHelper.ToDecimal(response.grzhzf);
            this.m_decTotalMny = UtilHelper.ToDecimal(response.zje);
            this.m_decAcctMny = this.m_decTotalMny - UtilHelper.ToDecimal(response.brfdje);
            this.m_decCashPay = UtilHelper.ToDecimal(response.brfdje) - UtilHelper.ToDecimal(response.grzhzf);
            txt_cash_pay.Text = m_decCashPay.ToString("0.00");
        }
        /// <summary>
        /// 住院结算任务再显示结算信息
        /// </summary>
        /// <param name="jydjh"></param>
        /// <param name="m_drPayInfo"></param>
        public void m_mthShowUnCharegePayInfo_ZY(string jydjh, DataRow m_drPayInfo)
        {
            // Shows the same fields as the inpatient pre-settlement, but taken from a stored
            // DataRow, and switches the form into a view-or-reverse mode.
            this.Text = "住院医保：结算费用信息 - 发票号：" + jydjh;
            NameValueCollection content = new NameValueCollection();
            content.Add("总金额", m_drPayInfo["zje"].ToString());
            content.Add("病人负担金额", m_drPayInfo["brfdje"].ToString());
            content.Add("医保负担金额", m_drPayInfo["ybfdje"].ToString());
            content.Add("医院负担金额", m_drPayInfo["yyfdje"].ToString());
            content.Add("医疗补助金额", m_drPayInfo["ylbzje"].ToString());
            content.Add("个人账户支付", m_drPayInfo["grzhzf"].ToString());
            content.Add("超过限价金额", m_drPayInfo["cgxjje"].ToString());
            content.Add("省属离休人员超标床位费", m_drPayInfo["cbcwf"].ToString());
            content.Add("本次起付线", m_drPayInfo["bcqfx"].ToString());
            content.Add("本次进入统筹额度", m_drPayInfo["bcnrtcfw"].ToString());
            content.Add("本年进入统筹额度", m_drPayInfo["bnynrtcfw"].ToString());
            content.Add("账户余额", m_drPayInfo["kye"].ToString());
            content.Add("其他统筹支付", m_drPayInfo["qttczf"].ToString());
            content.Add("统筹支付", m_drPayInfo["tczf"].ToString());
            content.Add("优抚对象减免金额。", m_drPayInfo["jmje"].ToString());
            content.Add("本年统筹累计支付金额。", m_drPayInfo["bntczfje"].ToString());
            content.Add("本年住院次数", m_drPayInfo["bnzycs"].ToString());
            content.Add("财政列支", m_drPayInfo["czlz"].ToString());
            content.Add("大额商业保险。", m_drPayInfo["desybx"].ToString());
            content.Add("大额支付", m_drPayInfo["dezf"].ToString());
            content.Add("公务员补助", m_drPayInfo["gwybz"].ToString());
            content.Add("大病补助金额", m_drPayInfo["dbbzje"].ToString());
            content.Add("医疗机构减免", m_drPayInfo["fpryyljgjm"].ToString());
            content.Add("商业兜底", m_drPayInfo["pkrkbcbxje"].ToString());
            content.Add("卫计帮扶金额", m_drPayInfo["wjbfje"].ToString());
            content.Add("民政补助金额", m_drPayInfo["mzbzje"].ToString());
            content.Add("补充支付", m_drPayInfo["bczf"].ToString());
            content.Add("民政优抚", m_drPayInfo["yfbzy"].ToString());
            content.Add("职工补充支付", m_drPayInfo["bczf"].ToString());
            content.Add("贫困人口再救助", m_drPayInfo["pkryzjzje"].ToString());
            content.Add("暂缓支付", m_drPayInfo["zhzf"].ToString());
            content.Add("家庭账户消费金额", m_drPayInfo["gjzhxfje"].ToString());
            content.Add("家庭共济账户余额", m_drPayInfo["gjzhye"].ToString());
            wb.DocumentText = DataTableDisplayHelper.ConvertToHtmlforOneMasterDetail(content, 2);
            txtGZ.Text = m_drPayInfo["grzhzf"].ToString();
            this.grzhzf = UtilHelper.ToDecimal(m_drPayInfo["grzhzf"].ToString());
            this.m_decTotalMny = UtilHelper.ToDecimal(m_drPayInfo["zje"].ToString());
            this.m_decAcctMny = this.m_decTotalMny - UtilHelper.ToDecimal(m_drPayInfo["brfdje"].ToString());
            this.m_decCashPay = UtilHelper.ToDecimal(m_drPayInfo["brfdje"].ToString()) - UtilHelper.ToDecimal(m_drPayInfo["grzhzf"].ToString());
            txt_cash_pay.Text = m_decCashPay.ToString("0.00");
            // The button text "返回" becomes the mode flag that btnCancel_Click and the Escape
            // handling test for.
            btnOK.Visible = false;
            btnUnCharge.Visible = true;
            btnCancel.Text = "返回";
        }
        #endregion

        #region 事件函数
        private void frmYB_GZCity_PJ3API_ChargeDetail_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so F5 reaches this handler even while txtGZ has focus.
            if (e.KeyCode == Keys.F5)
            {
                btnOk_Click(sender, e);
            }
            else if (e.KeyCode == Keys.Escape)
            {
                // In the settled-record view, Escape does nothing, so the dialog cannot be left
                // without an explicit choice.
                if (btnCancel.Text != "返回")
                {
                    btnCancel_Click(sender, e);
                }
            }

        }
        private void btnOk_Click(object sender, EventArgs e)
        {
            // Only an upper limit is checked. For example, with grzhzf 30, an input of 35 shows
            // the warning and keeps the form open, while 20 is accepted.
            m_decGZPay = clsCommon.ConvertObjToDecimal(txtGZ.Text);
            if (this.m_decGZPay > this.grzhzf)
            {
                UtilHelper.ShowWarn("个账支付不能超过预结算返回的" + this.grzhzf.ToString() + "元");
                return;
            }
            // Setting the result before Close matters because the caller reads the field after the
            // form has closed.
            m_eumResultType = eumFormResultType.OK;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // In the settled-record view, Return reports OK, meaning the stored settlement is left
            // as it is; in other views the result stays at its default Cancel.
            if (btnCancel.Text == "返回")
            {
                m_eumResultType = eumFormResultType.OK;
                this.Close();
            }
            else
            {
                this.Close();
            }
        }

        private void btnUnCharge_Click(object sender, EventArgs e)
        {
            // Asks for confirmation first; choosing Cancel in the message box leaves the form open
            // and the result unchanged.
            if (MessageBox.Show("确认要取消医保结算吗？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.OK)
            {
                m_eumResultType = frmYBChargeDetail.eumFormResultType.YBUnCharege;
                this.Close();
            }
        }

        private void txtGZ_TextChanged(object sender, EventArgs e)
        {
            // Runs on every keystroke, so partial inputs such as "2" before "20" each pass through
            // here.
            decimal decGZ = clsCommon.ConvertObjToDecimal(txtGZ.Text);
            // Adds the difference between the previous and new account amounts. The steps cancel
            // out, so cash always ends at the starting value minus the final input. For example,
            // cash 90 with curGZ 30 and a new entry of 20 gives 100.
            this.m_decCashPay += this.curGZ - decGZ;
            this.curGZ = decGZ;
            txt_cash_pay.Text = m_decCashPay.ToString("0.00");
        }

        #endregion

    }

}
