using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using jalmeDor.Base.Control;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Gui;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Opd.ValueObject;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Opd.Charge.Gui
{
    /// <summary>
    /// 记帐单位代码输入: the charge screen asks it before an account-unit patient is settled and compares the code
    /// with the patient's. No file of the tree held it; written from that caller.
    /// </summary>
    public class frmAidInputAcctUnits : Form
    {
        private TextBox txtUnitCode;

        internal string strUnitCode
        {
            get { return txtUnitCode.Text.Trim(); }
        }

        public frmAidInputAcctUnits()
        {
            this.Text = "输入记帐单位代码";
            this.Size = new Size(320, 130);
            this.StartPosition = FormStartPosition.CenterParent;
            txtUnitCode = new TextBox { Location = new Point(20, 20), Width = 260 };
            Button btnOK = new Button { Text = "确定", DialogResult = DialogResult.OK, Location = new Point(110, 55) };
            Button btnCancel = new Button { Text = "取消", DialogResult = DialogResult.Cancel, Location = new Point(200, 55) };
            this.Controls.AddRange(new System.Windows.Forms.Control[] { txtUnitCode, btnOK, btnCancel });
            this.AcceptButton = btnOK;
            this.CancelButton = btnCancel;
        }
    }

    /// <summary>
    /// 发票重打换号: the reprint screen shows the old invoice number in it and takes the new number the reprint goes out
    /// under (Newinvono). No file of the tree held it; written from that caller.
    /// </summary>
    public class frmOPInvoicechangeno : Form
    {
        private TextBox txtNewInvoNo;

        public string Newinvono
        {
            get { return txtNewInvoNo.Text.Trim(); }
        }

        public frmOPInvoicechangeno(string p_strOldInvoNo)
        {
            this.Text = "更改发票号";
            this.Size = new Size(320, 160);
            this.StartPosition = FormStartPosition.CenterParent;
            Label lblOld = new Label { Text = "原发票号：" + p_strOldInvoNo, AutoSize = true, Location = new Point(20, 15) };
            Label lblNew = new Label { Text = "新发票号：", AutoSize = true, Location = new Point(20, 48) };
            txtNewInvoNo = new TextBox { Location = new Point(90, 45), Width = 190 };
            Button btnOK = new Button { Text = "确定", Location = new Point(110, 85) };
            Button btnCancel = new Button { Text = "取消", DialogResult = DialogResult.Cancel, Location = new Point(200, 85) };
            btnOK.Click += delegate
            {
                if (this.Newinvono == "")
                {
                    MessageBox.Show("请输入新发票号。", "更改发票号", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    txtNewInvoNo.Focus();
                    return;
                }
                this.DialogResult = DialogResult.OK;
            };
            this.Controls.AddRange(new System.Windows.Forms.Control[] { lblOld, lblNew, txtNewInvoNo, btnOK, btnCancel });
            this.AcceptButton = btnOK;
            this.CancelButton = btnCancel;
        }
    }

    /// <summary>
    /// 多人收费合计: the charge screen shows the per-recipe and summed totals of a multi-patient charge in it.
    /// No file of the tree held it; written from that caller.
    /// </summary>
    public class frmShowTotalMoney : Form
    {
        internal Label lbeTitle, lbe1, lbe2, lbe3, lbeTotal, lbeChargeUp, lbeSelfPay;

        public frmShowTotalMoney()
        {
            this.Text = "收费合计";
            this.Size = new Size(460, 320);
            this.StartPosition = FormStartPosition.CenterParent;
            TableLayoutPanel tbl = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 3 };
            lbeTitle = new Label { AutoSize = true };
            lbe1 = new Label { AutoSize = true };
            lbe2 = new Label { AutoSize = true };
            lbe3 = new Label { AutoSize = true };
            lbeChargeUp = new Label { AutoSize = true };
            lbeSelfPay = new Label { AutoSize = true };
            lbeTotal = new Label { AutoSize = true };
            tbl.Controls.AddRange(new System.Windows.Forms.Control[] { lbeTitle, new Label(), new Label(),
                new Label { Text = "记帐", AutoSize = true }, new Label { Text = "自付", AutoSize = true }, new Label { Text = "合计", AutoSize = true },
                lbe1, lbe2, lbe3, lbeChargeUp, lbeSelfPay, lbeTotal });
            Button btnOK = new Button { Text = "确定", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
            this.Controls.Add(tbl);
            this.Controls.Add(btnOK);
            this.AcceptButton = btnOK;
        }
    }

    /// <summary>
    /// 领药卡(服务收据): fills and prints the special receipt of a charge (clsCtl_ReceiptOfGn). No file of the tree
    /// held its view; written from its controller and from the charge screen that opens it.
    /// </summary>
    public class frmReceiptOfGn : frmMDI_Child_Base
    {
        internal TextBox txtName, txtPhone, txtGuahao, txtZixun, txtJianyan, txtPifucs, txtHuli, txtYiqifw, txtJJ1, txtJJ2, txtJJ3, txtJJ4, txtJJ5, txtTotal;
        internal DateTimePicker dtpService;
        internal ctlTextBoxItemSelected ctlDoctors;
        internal Sybase.DataWindow.DataWindowControl dwc;

        public frmReceiptOfGn()
        {
            this.Text = "领药卡";
            this.Size = new Size(520, 420);
            this.StartPosition = FormStartPosition.CenterParent;
            TableLayoutPanel tbl = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 4 };
            Func<TextBox> txt = () => new TextBox { Width = 120 };
            txtName = txt(); txtPhone = txt(); txtGuahao = txt(); txtZixun = txt(); txtJianyan = txt(); txtPifucs = txt(); txtHuli = txt();
            txtYiqifw = txt(); txtJJ1 = txt(); txtJJ2 = txt(); txtJJ3 = txt(); txtJJ4 = txt(); txtJJ5 = txt(); txtTotal = txt();
            dtpService = new DateTimePicker { Width = 120 };
            ctlDoctors = new ctlTextBoxItemSelected { Width = 120 };
            string[] strLabels = { "姓名", "电话", "服务日期", "服务医生", "挂号费", "咨询费", "检验费", "皮肤测试费", "护理费", "仪器服务费", "家具1", "家具2", "家具3", "家具4", "家具5", "合计" };
            System.Windows.Forms.Control[] ctls = { txtName, txtPhone, dtpService, ctlDoctors, txtGuahao, txtZixun, txtJianyan, txtPifucs, txtHuli, txtYiqifw, txtJJ1, txtJJ2, txtJJ3, txtJJ4, txtJJ5, txtTotal };
            for (int i = 0; i < ctls.Length; i++)
            {
                tbl.Controls.Add(new Label { Text = strLabels[i], AutoSize = true });
                tbl.Controls.Add(ctls[i]);
            }
            Button btnPrint = new Button { Text = "打印", Dock = DockStyle.Bottom };
            btnPrint.Click += delegate { ((clsCtl_ReceiptOfGn)objController).m_mthPrint(); };
            dwc = new Sybase.DataWindow.DataWindowControl { Visible = false };
            this.Controls.Add(tbl);
            this.Controls.Add(btnPrint);
            this.Controls.Add(dwc);
            this.Load += delegate { ((clsCtl_ReceiptOfGn)objController).m_mthInit(); };
        }

        public override void CreateController()
        {
            base.objController = new clsCtl_ReceiptOfGn();
            objController.Set_GUI_Apperance(this);
        }

        /// <summary>
        /// 收费结果带入收据
        /// </summary>
        internal void m_mthSetVo(clsSpecialReceipt_VO p_objVO, string p_strReceiptID)
        {
            ((clsCtl_ReceiptOfGn)objController).m_mthSetUi(p_objVO, p_strReceiptID);
        }
    }

    /// <summary>
    /// 绿色通道记帐: the charge screen opens it for a green-channel recipe. Its own view is in no file; it records the
    /// charge as the settlement screen does, with the green flag (m_blnGreenRecipe) that the middle tier's charge takes.
    /// </summary>
    public class frmOPRecordAcct : frmOPReckoning
    {
        public frmOPRecordAcct()
        {
            this.Text = "绿色通道记帐";
            m_blnGreenRecipe = true;
        }
    }

    /// <summary>
    /// 支付方式: the pay modes that the settlement screen offers (t_bse_paytype through the marketing query service),
    /// keyed by their ID. No file of the tree held it; written from the settlement controller's use.
    /// </summary>
    public class getPayType
    {
        public long m_lngGetPayType(out DataTable p_dtResult)
        {
            p_dtResult = new DataTable();
            long lngRes = 0;
            try
            {
                lngRes = clsServiceProxyFactory.Create<Inf_clsMktToolQuerySvc>().m_lngGetPayType(out p_dtResult);
            }
            catch (Exception e)
            {
                new clsLogText().LogError("连接中间件Inf_clsMktToolQuerySvc操作异常，" + e.Message);
            }
            if (p_dtResult == null)
            {
                p_dtResult = new DataTable();
            }
            if (!p_dtResult.Columns.Contains("id_vchr") && p_dtResult.Columns.Contains("paytypeid_vchr"))
            {
                p_dtResult.Columns.Add("id_vchr", typeof(string), "paytypeid_vchr");
            }
            return lngRes;
        }
    }

    /// <summary>
    /// 银医通刷卡 (bank-card terminal of the ICBC): the terminal and its native library are a device that is not here.
    /// Plain stand-in: every card transaction answers that it did not go through, so a card payment is refused and
    /// cash settles.
    /// </summary>
    internal class clsCtl_YB
    {
        /// <summary>
        /// 收费号的银行卡交易记录: 没有终端, 也就没有记录
        /// </summary>
        internal long m_lngGetICBCPayInfo(int p_intType, string p_strChargeNo, out clsYYTVO_ICBC p_objResult)
        {
            p_objResult = null;
            return 0;
        }

        internal static bool m_blnYYT_ICBC_NEW(IntPtr p_ptrHandle, decimal p_decMoney, string p_strCardNo, string p_strEmpNo, string p_strEmpID, string p_strJsh, string p_strIP, out clsYYTVO_ICBC p_objResult, bool p_blnShow)
        {
            p_objResult = null;
            return false;
        }

        internal static bool m_blnYYT_ICBC_ZGIC(IntPtr p_ptrHandle, decimal p_decMoney, string p_strCardNo, string p_strEmpNo, string p_strEmpID, string p_strJsh, string p_strIP, out clsYYTVO_ICBC p_objResult, bool p_blnShow)
        {
            p_objResult = null;
            return false;
        }

        internal static bool m_blnYYT_ICBC_JMIC(IntPtr p_ptrHandle, decimal p_decMoney, string p_strCardNo, string p_strEmpNo, string p_strEmpID, string p_strJsh, string p_strIP, out clsYYTVO_ICBC p_objResult, bool p_blnShow)
        {
            p_objResult = null;
            return false;
        }

        internal static bool m_blnYYT_ICBC(string p_strTransCode, decimal p_decMoney, string p_strCardNo, string p_strEmpNo, string p_strCounterNo, string p_strJsh, string p_strIP, out clsYYTVO_ICBC p_objResult, bool p_blnShow)
        {
            p_objResult = null;
            return false;
        }

        internal static bool m_blnYYT_ICBC_NEWCancel(IntPtr p_ptrHandle, string p_strCardNo, string p_strIP, string p_strEmpID, string p_strJsh)
        {
            return false;
        }
    }
}

namespace jalmeDor.Opd.Charge.Gui
{
    /// <summary>
    /// 充值卡/营销业务类: the discount dialog (frmOpBeforeReckon) reads a patient's rechargeable cards, coupons, usable
    /// points and the point tasks through it (Opd.Charge.Svc's marketing query service). No file of the tree held it;
    /// written from that caller.
    /// </summary>
    public class clsDcl_BuyReChargeCard : clsDomainController_Base
    {
        private static string HosID
        {
            get { return clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR; }
        }

        public long m_lngGetSpecTasks(out Mkt.Tool.ValueObject.clsPointTaskVO p_objTask)
        {
            long lngRes = 0; Mkt.Tool.ValueObject.clsPointTaskVO vo = null;
            clsDcl_OPCharge.m_mthCall<Inf_clsMktToolQuerySvc>(s => lngRes = s.m_lngGetTasks(HosID, out vo));
            p_objTask = vo;
            return lngRes;
        }

        public long m_lngGetCanRetChargedCard(string p_strUserID, out DataTable p_dtResult)
        {
            long lngRes = 0; DataTable dt = null;
            clsDcl_OPCharge.m_mthCall<Inf_clsMktToolQuerySvc>(s => lngRes = s.m_lngGetCanRetChargedCard(HosID, p_strUserID, out dt));
            p_dtResult = dt;
            return lngRes;
        }

        public long m_lngGetCouponRel(string p_strUserID, out DataTable p_dtResult)
        {
            long lngRes = 0; DataTable dt = null;
            clsDcl_OPCharge.m_mthCall<Inf_clsMktToolQuerySvc>(s => lngRes = s.m_lngGetCouponRel(HosID, p_strUserID, out dt));
            p_dtResult = dt;
            return lngRes;
        }

        public long m_lngGetCanUsePoints(string p_strUserID, out Mkt.Tool.ValueObject.clsUserAccountVO p_objResult)
        {
            long lngRes = 0; Mkt.Tool.ValueObject.clsUserAccountVO vo = null;
            clsDcl_OPCharge.m_mthCall<Inf_clsMktToolQuerySvc>(s => lngRes = s.m_lngGetCanUsePoints(HosID, p_strUserID, out vo));
            p_objResult = vo;
            return lngRes;
        }
    }
}

namespace jalmeDor.Opd.Charge.Gui
{
    using Mkt.Tool.ValueObject;

    /// <summary>
    /// Base of the discount dialog's three pickers (points, coupon, recharge card): a list of the patient's rows and
    /// OK/Cancel. No file of the tree held them; written from the discount dialog (frmOpBeforeReckon) that opens them.
    /// </summary>
    public class frmUseMarketBase : Form
    {
        internal string userID = "";
        internal decimal m_decTotalMoney = 0;
        protected DataGridView dgvRows;
        protected Label lblInfo;

        public frmUseMarketBase()
        {
            this.Size = new Size(520, 340);
            this.StartPosition = FormStartPosition.CenterParent;
            dgvRows = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect, MultiSelect = false };
            lblInfo = new Label { Dock = DockStyle.Top, Height = 24 };
            FlowLayoutPanel pnl = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
            Button btnCancel = new Button { Text = "取消", DialogResult = DialogResult.Cancel };
            Button btnOK = new Button { Text = "确定", DialogResult = DialogResult.OK };
            pnl.Controls.AddRange(new System.Windows.Forms.Control[] { btnCancel, btnOK });
            this.Controls.Add(dgvRows);
            this.Controls.Add(lblInfo);
            this.Controls.Add(pnl);
            this.AcceptButton = btnOK;
            this.CancelButton = btnCancel;
        }

        /// <summary>选中的行</summary>
        protected DataRow SelectedRow
        {
            get { return dgvRows.CurrentRow == null ? null : ((DataRowView)dgvRows.CurrentRow.DataBoundItem).Row; }
        }
    }

    /// <summary>
    /// 使用优惠券: the patient's coupons (t_web_couponrel); the chosen one is handed back with its amount.
    /// </summary>
    public class frmUseCoupon : frmUseMarketBase
    {
        internal DataTable dtCoupon;

        internal clsCouponrelVO objRecord
        {
            get
            {
                DataRow dr = SelectedRow;
                if (this.DialogResult != DialogResult.OK || dr == null) return null;
                clsCouponrelVO vo = new clsCouponrelVO();
                vo.m_intRelid_int = Convert.ToInt32(dr["relid_int"]);
                vo.m_strUserid_vchr = dr["userid_vchr"].ToString();
                vo.m_strCouponid_vchr = dr["couponid_vchr"].ToString();
                vo.m_decTempUseMoney = clsOpdPublicValue(dr["denomination_dec"]);
                return vo;
            }
        }

        public frmUseCoupon()
        {
            this.Text = "使用优惠券";
            this.Load += delegate { dgvRows.DataSource = dtCoupon; lblInfo.Text = "应付：" + m_decTotalMoney.ToString("0.00"); };
        }

        internal static decimal clsOpdPublicValue(object p_objValue)
        {
            return jalmeDor.Opd.Base.Gui.clsOpdPublic.m_decConvertObjToDecimal(p_objValue);
        }
    }

    /// <summary>
    /// 使用充值卡: the patient's recharge cards (t_web_usermoney); the chosen card pays up to its remainder.
    /// </summary>
    public class frmUseCard : frmUseMarketBase
    {
        internal DataTable dtCard;

        internal clsUseMoneyValueObject objRecord
        {
            get
            {
                DataRow dr = SelectedRow;
                if (this.DialogResult != DialogResult.OK || dr == null) return null;
                clsUseMoneyValueObject vo = new clsUseMoneyValueObject();
                decimal decRemainder = frmUseCoupon.clsOpdPublicValue(dr["remainder_dec"]);
                vo.m_strSeqID = dr["id_vchr"].ToString();
                vo.m_strUserID = userID;
                vo.m_strType = "6";
                vo.m_decSumMoney = decRemainder;
                vo.m_decUseMoney = Math.Min(decRemainder, m_decTotalMoney);
                vo.m_strOperID = clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID;
                return vo;
            }
        }

        public frmUseCard()
        {
            this.Text = "使用充值卡";
            this.Load += delegate { dgvRows.DataSource = dtCard; lblInfo.Text = "应付：" + m_decTotalMoney.ToString("0.00"); };
        }
    }

    /// <summary>
    /// 使用积分: points to use, at most the patient's points and the task's limit; each point is worth the ratio in money,
    /// at most the payable.
    /// </summary>
    public class frmUseJF : frmUseMarketBase
    {
        private NumericUpDown numPoints;
        private decimal m_decPoints, m_decPayable, m_decMaxPoint, m_decRatio;

        public frmUseJF()
        {
            this.Text = "使用积分";
            this.Size = new Size(320, 160);
            dgvRows.Visible = false;
            numPoints = new NumericUpDown { Dock = DockStyle.Top, DecimalPlaces = 0 };
            this.Controls.Add(numPoints);
            numPoints.BringToFront();
        }

        internal void m_mthSetInfo(decimal p_decPoints, decimal p_decPayable, decimal p_decMaxPoint, decimal p_decRatio)
        {
            m_decPoints = p_decPoints; m_decPayable = p_decPayable; m_decMaxPoint = p_decMaxPoint; m_decRatio = p_decRatio;
            numPoints.Maximum = Math.Max(0, m_decMaxPoint > 0 ? Math.Min(m_decPoints, m_decMaxPoint) : m_decPoints);
            lblInfo.Text = "可用积分：" + numPoints.Maximum.ToString("0") + "  应付：" + m_decPayable.ToString("0.00");
        }

        internal clsUseMoneyValueObject m_mthGetResult()
        {
            if (numPoints.Value <= 0) return null;
            clsUseMoneyValueObject vo = new clsUseMoneyValueObject();
            vo.m_strType = "9";
            vo.m_decUseTotalCount = numPoints.Value;
            vo.m_decUseMoney = Math.Min(m_decPayable, numPoints.Value * m_decRatio);
            vo.m_strOperID = clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID;
            return vo;
        }
    }
}
