/*
 * Runs the form that tops up or refunds a patient's VIP card bank account and lists the account's
 * past operations. Set_GUI_Apperance must run first, because every other method reads and writes
 * controls on the bound form. m_mthFormIni sets the search defaults, binds the unit list and then
 * calls m_mthGetPatientInfo. That method stores the patient's unit id in txtUnit.Tag, and
 * m_mthClearOperate reads it to preselect the unit. m_mthSave validates the entry and writes a
 * cost log through the update service, while m_mthGetPrePayHistoryInfo reads logs into dtgHistory;
 * each service call shows the progress bar and hides it in a finally block.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing;

using jalmeDor;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Control;
using jalmeDor.Base.Global;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Info;
using jalmeDor.Opd.Base.Gui;
using jalmeDor.Pub.Utility;
using ProgressBar = jalmeDor.Opd.Base.Gui.ProgressBar;

namespace jalmeDor.Opd.Register.Gui
{
    public class clsCtl_VipCardBankRecharge : clsController_Base
    {
        #region 变量

        /// <summary>
        /// Stays null until Set_GUI_Apperance assigns it; every other method dereferences it
        /// without a check.
        /// </summary>
        private frmVipCardBankRecharge m_objViewer = null;

        #endregion

        #region 构造函数

        public clsCtl_VipCardBankRecharge()
            : base()
        {
        }

        #endregion

        #region 方法

        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            // The cast throws InvalidCastException if the form passed in is not a
            // frmVipCardBankRecharge.
            this.m_objViewer = (frmVipCardBankRecharge)frmMDI_Child_Base_in;
        }

        /// <summary>
        /// 窗体初始化
        /// </summary>
        internal void m_mthFormIni()
        {
            // The guard is needed because setting SelectedIndex to 0 on an empty combo throws
            // ArgumentOutOfRangeException.
            if (this.m_objViewer.cboOperateType_Find.Items.Count > 0)
            {
                this.m_objViewer.cboOperateType_Find.SelectedIndex = 0;
            }
            // The default search range is all of today, from 00:00:00 to 23:59:59, built by
            // formatting today's date with a fixed time and parsing it back.
            this.m_objViewer.dtpCreatorDate1_find.Value = DateTime.Parse(DateTime.Now.ToString("yyyy-MM-dd 00:00:00"));
            this.m_objViewer.dtpCreatorDate2_find.Value = DateTime.Parse(DateTime.Now.ToString("yyyy-MM-dd 23:59:59"));

            //加载单位
            DataTable p_dtblUnit = null;
            Inf_clsVipCardBankRecharge_SupportSvc l_svcVipBankRecharge = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsVipCardBankRecharge_SupportSvc>();
            l_svcVipBankRecharge.m_lngGetUnit(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtblUnit);
            // When the service yields no table, tbisUnit gets no columns or source, and m_mthSave
            // will then stop at the unit check.
            if (p_dtblUnit != null)
            {
                // The popup shows three columns: unit id (width 60), unit name (200) and pinyin
                // code (70); the selected value is the id and the shown text is the name.
                ctlTextBoxItemSelected.TextBoxFilterColumn[] p_arTextBoxFilterColumns = new ctlTextBoxItemSelected.TextBoxFilterColumn[3];
                p_arTextBoxFilterColumns[0] = new ctlTextBoxItemSelected.TextBoxFilterColumn("unitid_vchr", "单位ID", 60);
                p_arTextBoxFilterColumns[1] = new ctlTextBoxItemSelected.TextBoxFilterColumn("unitname_vchr", "单位名称", 200);
                p_arTextBoxFilterColumns[2] = new ctlTextBoxItemSelected.TextBoxFilterColumn("pycode_vchr", "拼音码", 70);
                this.m_objViewer.tbisUnit.Columns.AddRange(p_arTextBoxFilterColumns);
                this.m_objViewer.tbisUnit.ValueMember = "unitid_vchr";
                this.m_objViewer.tbisUnit.DisplayMember = "unitname_vchr";
                this.m_objViewer.tbisUnit.DataSource = p_dtblUnit;
                this.m_objViewer.tbisUnit.IsEnterShow = true;
            }

            // The patient load runs last so that m_mthClearOperate, which it calls, finds tbisUnit
            // already bound when it preselects the patient's unit.
            this.m_mthGetPatientInfo(this.m_objViewer.m_strPatientId);
        }

        /// <summary>
        /// Resets every patient field, shows the balance as "0.00" and empties the history grid.
        /// Setting txtUnit.Tag to null makes a later m_mthClearOperate blank the unit choice.
        /// </summary>
        private void m_mthClearPatient()
        {
            this.m_objViewer.txtVipCardNo.Text = "";
            this.m_objViewer.txtPatientName.Text = "";
            this.m_objViewer.txtSex.Text = "";
            this.m_objViewer.txtAge.Text = "";
            this.m_objViewer.txtPatCardId.Text = "";
            this.m_objViewer.txtPayType.Text = "";
            this.m_objViewer.txtIdCardNo.Text = "";
            this.m_objViewer.txtUnit.Tag = null;
            this.m_objViewer.txtUnit.Text = "";
            this.m_objViewer.txtCurCharge.Text = "0.00";
            this.m_objViewer.dtgHistory.Rows.Clear();
        }

        /// <summary>
        /// Resets the entry area: the unit selector returns to the patient's own unit from
        /// txtUnit.Tag, or to empty if none was loaded, and payment, amount and description are
        /// cleared.
        /// </summary>
        private void m_mthClearOperate()
        {
            //单位
            if (this.m_objViewer.txtUnit.Tag != null)
            {
                this.m_objViewer.tbisUnit.SelectedValue = m_objViewer.txtUnit.Tag.ToString().Trim();
                this.m_objViewer.tbisUnit.SelectedText = this.m_objViewer.txtUnit.Text.Trim();
            }
            else
            {
                this.m_objViewer.tbisUnit.SelectedValue = "";
                this.m_objViewer.tbisUnit.SelectedText = "";
            }
            this.m_objViewer.cboPayment.SelectedIndex = -1;
            this.m_objViewer.txtInputCharge.Text = "";
            this.m_objViewer.txtDes.Text = "";
        }

        /// <summary>
        /// 获取病人信息
        /// </summary>
        /// <param name="p_strPatientId">病人ID</param>
        internal void m_mthGetPatientInfo(string p_strPatientId)
        {
            // Clearing first means a failed lookup leaves no data from the previous patient on
            // screen.
            this.m_mthClearPatient();

            ProgressBar.Show("系统提示", "正在初始化病人信息，请稍候...");
            try
            {
                //加载病人信息
                DataTable l_dtbRes = null;
                Inf_clsVipCardBankRecharge_SupportSvc p_svcVipBankRecharge = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsVipCardBankRecharge_SupportSvc>();
                p_svcVipBankRecharge.m_lngGetVipCardInfo(p_strPatientId, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out l_dtbRes);
                if (l_dtbRes != null && l_dtbRes.Rows.Count > 0)
                {
                    // Only the first returned row is used, even if the service returns several.
                    DataRow l_drwRes = l_dtbRes.Rows[0];
                    this.m_objViewer.txtVipCardNo.Text = l_drwRes["vipcardno_vchr"].ToString().Trim();
                    this.m_objViewer.txtPatientName.Text = l_drwRes["patientname_vchr"].ToString().Trim();
                    this.m_objViewer.txtSex.Text = l_drwRes["sex_chr"].ToString().Trim();
                    string l_strBirth = l_drwRes["birth_dat"].ToString().Trim();
                    // Age is computed from the birth date text against the time returned by
                    // clsOpdPublic.m_dtGetCurrentTime.
                    string l_strAge = clsCalculateAge.m_strCalAge(l_strBirth, clsOpdPublic.m_dtGetCurrentTime(), clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria);
                    this.m_objViewer.txtAge.Text = l_strAge;
                    this.m_objViewer.txtPatCardId.Text = l_drwRes["patientcardid_chr"].ToString().Trim();
                    this.m_objViewer.txtPayType.Text = l_drwRes["paytypename_vchr"].ToString().Trim();
                    // The Tag keeps the unit id for m_mthClearOperate, while Text keeps the
                    // display name.
                    this.m_objViewer.txtUnit.Tag = l_drwRes["unitid_vchr"].ToString().Trim();
                    this.m_objViewer.txtUnit.Text = l_drwRes["unitname_vchr"].ToString().Trim();
                    this.m_objViewer.txtCurCharge.Text = l_drwRes["balance_mny"].ToString().Trim();
                    this.m_objViewer.txtIdCardNo.Text = l_drwRes["idcard_chr"].ToString().Trim();

                    // This runs only after the unit Tag is set, so the selector shows this
                    // patient's unit.
                    this.m_mthClearOperate();
                }
                else
                {
                    // The early return still passes through finally, so the progress bar is
                    // hidden.
                    clsMessageBox.Show("对不起，找不到该病人的信息!");
                    return;
                }
            }
            finally
            {
                ProgressBar.Hide();
            }
        }

        /// <summary>
        /// 检查金额是否合法
        /// </summary>
        /// <param name="p_strCharge"></param>
        /// <returns></returns>
        internal bool m_blnCheckInputCharge(string p_strCharge)
        {
            // The checks run in this order: numeric, greater than 0, then at most 999999.99. For
            // example, "0" fails the second check, "1000000" fails the third and "12.5" passes.
            if (!clsOpdPublic.m_blnIsNumber(p_strCharge))
            {
                clsMessageBox.Show("金额输入错误，请重新输入！");
                return false;
            }
            if (Convert.ToDecimal(p_strCharge) <= 0)
            {
                clsMessageBox.Show("金额必须是大于0的正数，请重新输入！");
                return false;
            }
            if (Convert.ToDouble(p_strCharge) > 999999.99)
            {
                clsMessageBox.Show("金额过大(不能大于999999.99)，请重新输入！");
                return false;
            }
            return true;
        }

        /// <summary>
        /// 充值/退款
        /// </summary>
        /// <param name="intOperateType">1 充值，2 退款</param>
        internal void m_mthSave(int intOperateType)
        {
            // The checks run in order: unit, then payment, then amount. The first failure focuses
            // that control and returns before any service call.
            if (string.IsNullOrEmpty(this.m_objViewer.tbisUnit.SelectedValue) ||
                string.IsNullOrEmpty(this.m_objViewer.tbisUnit.Text.Trim()))
            {
                clsMessageBox.Show("请选择充值企业。");
                this.m_objViewer.tbisUnit.Focus();
                return;
            }
            if (this.m_objViewer.cboPayment.SelectedIndex == -1)
            {
                clsMessageBox.Show("请选择支付方式。");
                this.m_objViewer.cboPayment.Focus();
                // Opens the payment list so the user can pick an entry straight away.
                this.m_objViewer.cboPayment.DroppedDown = true;
                return;
            }
            if (!this.m_blnCheckInputCharge(this.m_objViewer.txtInputCharge.Text.Trim()))
            {
                this.m_objViewer.txtInputCharge.Focus();
                this.m_objViewer.txtInputCharge.SelectAll();
                return;
            }

            string p_strOperName = "";
            // Any operate type other than 1 or 2 returns silently, after validation has already
            // passed.
            if (intOperateType == 1)
            {
                p_strOperName = "充值";
            }
            else if (intOperateType == 2)
            {
                p_strOperName = "退款";
            }
            else
            {
                return;
            }

            string p_strMoney = this.m_objViewer.txtInputCharge.Text.Trim();
            int p_intPaymentType = this.m_objViewer.cboPayment.SelectedIndex;
            // Combo indexes 0 to 3 become payment codes 1 to 4, and any other index is kept as is.
            // The history view decodes 1 as cash, 2 cheque, 3 bank card, 4 remittance and 5 other.
            switch (p_intPaymentType)
            {
                case 0: p_intPaymentType = 1; break;
                case 1: p_intPaymentType = 2; break;
                case 2: p_intPaymentType = 3; break;
                case 3: p_intPaymentType = 4; break;
            }
            // The text has already passed m_blnCheckInputCharge. A refund is sent as a negative
            // amount, so entering 50 with type 2 sends -50.
            decimal p_decMoney = decimal.Parse(p_strMoney);
            if (intOperateType == 2)
            {
                p_decMoney = -p_decMoney;
            }
            string p_strDes = this.m_objViewer.txtDes.Text.Trim();
            string p_strUnitID = this.m_objViewer.tbisUnit.SelectedValue;
            string p_strIdCardNo = this.m_objViewer.txtIdCardNo.Text.Trim();

            //退款时，检查充值账户帐户余额是否够扣减
            if (p_decMoney < 0)
            {
                // With VipBankBalance at 30 and a refund of 50, the sum is 30 + (-50) = -20, which
                // is below 0, so the method stops before calling the service.
                decimal p_decBankBalance = this.m_objViewer.VipBankBalance;
                if (p_decBankBalance + p_decMoney < 0)
                {
                    clsMessageBox.Show("对不起，帐户余额不够扣减！");
                    this.m_objViewer.txtInputCharge.Focus();
                    this.m_objViewer.txtInputCharge.SelectAll();
                    return;
                }
            }

            // Only a positive result counts as success. If the call throws, finally restores the
            // cursor and hides the progress bar, and the exception then propagates past the result
            // check.
            long p_lngRes = -1;
            ProgressBar.Show("系统提示", "正在" + p_strOperName + "，请稍候...");
            try
            {
                this.m_objViewer.Cursor = Cursors.WaitCursor;
                Inf_clsVipCardBankRecharge_UpdateSvc p_svcVipBankRecharge = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsVipCardBankRecharge_UpdateSvc>();
                // The call passes the patient id, unit id, operate type, payment code, signed
                // amount, description, current employee id, ID card number and the
                // m_OblGlobalHjalriria id.
                p_lngRes = p_svcVipBankRecharge.m_lngAddCostLog(this.m_objViewer.m_strPatientId, p_strUnitID,
                    intOperateType, p_intPaymentType, p_decMoney, p_strDes,
                    clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR, p_strIdCardNo,
                    clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                p_svcVipBankRecharge = null;
            }
            finally
            {
                this.m_objViewer.Cursor = Cursors.Default;
                ProgressBar.Hide();
            }

            if (p_lngRes > 0)
            {
                // The balance reported is whatever the form's VipBankBalance returns after the
                // call, and the same value is written to txtCurCharge.
                decimal p_decBalance = this.m_objViewer.VipBankBalance;
                clsMessageBox.Show(p_strOperName + "成功。\r\n帐户余额：" + p_decBalance.ToString());

                // Clearing returns the unit selector to the patient's unit and empties the amount,
                // ready for the next entry.
                this.m_mthClearOperate();
                this.m_objViewer.txtCurCharge.Text = p_decBalance.ToString();
            }
            else
            {
                clsMessageBox.Show(p_strOperName + "失败，请重试。");
            }
        }

        /// <summary>
        /// 获取病人历史预交金记录
        /// </summary>
        internal void m_mthGetPrePayHistoryInfo()
        {
            // Nothing is queried while the form's patient id is an empty string.
            if (this.m_objViewer.m_strPatientId == "") return;

            // The grid is cleared before the query, so an empty result leaves it empty.
            this.m_objViewer.dtgHistory.Rows.Clear();

            ProgressBar.Show("系统提示", "正在查询历史记录，请稍候...");
            try
            {
                // The filter combo's raw SelectedIndex is passed as the operate-type filter; the
                // service decides what each index selects.
                int p_intOperateType = this.m_objViewer.cboOperateType_Find.SelectedIndex;
                DateTime p_datDate1 = this.m_objViewer.dtpCreatorDate1_find.Value;
                DateTime p_datDate2 = this.m_objViewer.dtpCreatorDate2_find.Value;
                DataTable l_dtbRes = null;
                Inf_clsVipCardBankRecharge_SupportSvc p_svcVipBankRecharge = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsVipCardBankRecharge_SupportSvc>();
                long l_lngRes = p_svcVipBankRecharge.m_lngGetCostLog(this.m_objViewer.m_strPatientId, p_datDate1, p_datDate2, p_intOperateType,
                    clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out l_dtbRes);
                p_svcVipBankRecharge = null;
                if (l_dtbRes != null && l_dtbRes.Rows.Count > 0)
                {
                    Color p_colorFont = Color.Black;
                    Color p_colorOdd = Color.FromArgb(235, 240, 235);
                    // Each record becomes 10 cells: a sequence number starting at 1, unit,
                    // operation name, balance before, payment name, amount, balance after,
                    // creator, time and description.
                    for (int i = 0; i < l_dtbRes.Rows.Count; i++)
                    {
                        string[] p_object = new string[10];
                        DataRow l_dtr = l_dtbRes.Rows[i];
                        p_object[0] = Convert.ToString(i + 1);
                        p_object[1] = l_dtr["unitname_vchr"].ToString().Trim();
                        string operateType = l_dtr["operatetype_int"].ToString();
                        // Operation codes map as 1 recharge, 2 refund and 3 consumption; any other
                        // code is shown as its raw text.
                        if (operateType == "1")
                        {
                            operateType = "充值";
                        }
                        else if (operateType == "2")
                        {
                            operateType = "退款";
                        }
                        else if (operateType == "3")
                        {
                            operateType = "消费";
                        }
                        p_object[2] = operateType;
                        p_object[3] = clsCommon.ConvertObjToDecimal(l_dtr["beforecharge_mny"]).ToString("0.00");
                        // A payment code outside 1 to 5 is shown as an empty cell.
                        string paytype = l_dtr["payment_int"].ToString();
                        if (paytype == "1")
                        {
                            paytype = "现金";
                        }
                        else if (paytype == "2")
                        {
                            paytype = "支票";
                        }
                        else if (paytype == "3")
                        {
                            paytype = "银行卡";
                        }
                        else if (paytype == "4")
                        {
                            paytype = "汇款";
                        }
                        else if (paytype == "5")
                        {
                            paytype = "其他";
                        }
                        else
                        {
                            paytype = "";
                        }
                        p_object[4] = paytype;
                        p_object[5] = clsCommon.ConvertObjToDecimal(l_dtr["charge_mny"]).ToString("0.00");
                        p_object[6] = clsCommon.ConvertObjToDecimal(l_dtr["aftercharge_mny"]).ToString("0.00");
                        p_object[7] = l_dtr["creator"].ToString();
                        // The time is shown with Chinese year, month, day, hour and minute
                        // markers.
                        p_object[8] = Convert.ToDateTime(l_dtr["creatordate_dat"]).ToString("yyyy年MM月dd日 HH时mm分");
                        p_object[9] = l_dtr["des_vchr"].ToString();
                        int p_intCurRowIndex = this.m_objViewer.dtgHistory.Rows.Add(p_object);
                        // The Tag keeps the source DataRow, so code handling the grid can reach
                        // the full record.
                        this.m_objViewer.dtgHistory.Rows[p_intCurRowIndex].Tag = l_dtr;
                        this.m_objViewer.dtgHistory.Rows[p_intCurRowIndex].DefaultCellStyle.ForeColor = p_colorFont;
                        // Rows with an even index (the first, third and so on) get a light green
                        // background, which gives alternating stripes.
                        if (i % 2 == 0)
                        {
                            this.m_objViewer.dtgHistory.Rows[p_intCurRowIndex].DefaultCellStyle.BackColor = p_colorOdd;
                        }
                    }
                }
            }
            finally
            {
                ProgressBar.Hide();
            }
        }

        #endregion

    }
}
