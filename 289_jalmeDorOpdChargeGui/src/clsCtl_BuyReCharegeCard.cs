/*
 * Runs a WinForms screen for buying prepaid recharge cards and for refunding or voiding cards a
 * user already holds. Set_GUI_Apperance binds the form. m_mthInit then fills the purchase grid,
 * and through m_mthGetCanreturnCard the refund grid, in both cases only with rows whose validity
 * window contains the current time. Each purchase row keeps its source DataRow in Tag, and each
 * refund row keeps a clsUserMoneyVO. m_mthReCharge first requires the user to have a password,
 * offering to set one, then saves the recharge and shows a receipt dialog.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using Mkt.Tool.ValueObject;

using jalmeDor;
using jalmeDor.Base.Gui;
using jalmeDor.Opd.Charge.Led;
using jalmeDor.Base.Global.Info;






namespace jalmeDor.Opd.Charge.Gui
{
    public class clsCtl_BuyReCharegeCard : clsController_Base
    {
        /// <summary>
        /// 购买界面
        /// </summary>
        public frmBuyReChargeCard m_objViewer;

        /// <summary>
        /// 购买充值卡
        /// </summary>
        public clsDcl_BuyReChargeCard m_objDomain;

        public clsCtl_BuyReCharegeCard()
        {
            // The domain object exists from construction, but m_objViewer stays null until
            // Set_GUI_Apperance runs, so m_mthInit and the other members need that call first.
            m_objDomain = new clsDcl_BuyReChargeCard();
        }
        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            // The cast throws InvalidCastException if the form passed in is not a
            // frmBuyReChargeCard.
            m_objViewer = (frmBuyReChargeCard)frmMDI_Child_Base_in;


        }
        public void m_mthInit()
        {
            this.m_objViewer.dgvBuy.AllowUserToAddRows = false;
            this.m_objViewer.dgvBuy.RowHeadersVisible = false;
            // The refund grid loads before the card-type check, so it is filled even when no card
            // types are found and the method returns early.
            m_mthGetCanreturnCard();//加载可退款卡列表
            // Card types are cached on the form and fetched only once. If the query returns
            // nothing, the method returns without clearing or refilling the purchase grid.
            if (this.m_objViewer.dtCardType == null)
            {
                DataTable dt_Temp = null;
                m_objDomain.m_lngGetChargedCardType(out dt_Temp);
                if (dt_Temp != null && dt_Temp.Rows.Count > 0)
                {
                    this.m_objViewer.dtCardType = dt_Temp;
                }
                else
                {
                    return;
                }
            }
            this.m_objViewer.dgvBuy.Rows.Clear();
            DataRow dr_Temp = null;
            // The filter is a DataTable.Select expression built from DateTime.Now in the current
            // culture's format. It keeps a type whose start is null or before now and whose end is
            // null or after now. For example, a type with no start date that ends tomorrow is
            // listed.
            string strCondition = "(validitystarttime_dtm<'" + DateTime.Now.ToString() + "'or validitystarttime_dtm is null) and (validityendtime_dtm>'" + DateTime.Now.ToString() + "'or validityendtime_dtm is null) ";
            DataRow[] drs = this.m_objViewer.dtCardType.Select(strCondition);
            int intCount = drs.Length;
            for (int i = 0; i < intCount; i++)
            {
                dr_Temp = drs[i];
                // Rows.Add(1) appends one row and returns its index, which every cell assignment
                // below uses.
                int intIndex = this.m_objViewer.dgvBuy.Rows.Add(1);
                this.m_objViewer.dgvBuy.Rows[intIndex].Cells["colName"].Value = dr_Temp["title_vchr"].ToString();
                this.m_objViewer.dgvBuy.Rows[intIndex].Cells["colPrice"].Value = dr_Temp["price_dec"].ToString();
                this.m_objViewer.dgvBuy.Rows[intIndex].Cells["colDenom"].Value = dr_Temp["denomination_dec"].ToString();
                this.m_objViewer.dgvBuy.Rows[intIndex].Cells["colCount"].Value = 1;
                // Each row's combo cell gets its own item list (cash, bank card, WeChat, Alipay),
                // and cash is the default.
                DataGridViewComboBoxCell cmbPayType = (DataGridViewComboBoxCell)m_objViewer.dgvBuy.Rows[intIndex].Cells["colPaytype"];
                cmbPayType.Items.Add("现金");
                cmbPayType.Items.Add("银行卡");
                cmbPayType.Items.Add("微信");
                cmbPayType.Items.Add("支付宝");
                cmbPayType.Value = "现金";

                this.m_objViewer.dgvBuy.Rows[intIndex].Cells["colExplain"].Value = dr_Temp["descpt_vchr"].ToString();
                this.m_objViewer.dgvBuy.Rows[intIndex].Cells["colBtn"].Value = "充值";
                // The DataRow is kept in Tag so the row's full card-type record can be read back
                // later.
                this.m_objViewer.dgvBuy.Rows[intIndex].Tag = dr_Temp;

            }
        }

        internal void m_mthGetCanreturnCard()
        {
            // Without base settings, or when the deposit flag is not "1", the tab at index 1 is
            // removed and no refund data is loaded.
            if (this.m_objViewer.m_objBaseSet == null || this.m_objViewer.m_objBaseSet.m_strIsDeposit != "1")
            {
                this.m_objViewer.tabControl1.TabPages.RemoveAt(1);
                return;
            }
            this.m_objViewer.dgvReturn.Rows.Clear();
            DataTable dtpp = null;
            m_objDomain.m_lngGetCanRetChargedCard(this.m_objViewer.p_strUserID, out dtpp);
            if (dtpp != null && dtpp.Rows.Count > 0)
            {
                // This uses the same validity filter as the purchase grid, so only cards whose
                // window contains the current time are listed.
                string strCondition = "(validitystarttime_dtm<'" + DateTime.Now.ToString() + "'or validitystarttime_dtm is null) and (validityendtime_dtm>'" + DateTime.Now.ToString() + "'or validityendtime_dtm is null)";
                DataRow[] drpsp = dtpp.Select(strCondition);
                foreach (DataRow dr in drpsp)
                {
                    int intIndex = this.m_objViewer.dgvReturn.Rows.Add(1);
                    clsUserMoneyVO objUserMny = new clsUserMoneyVO();
                    objUserMny.m_strID_vchr = dr["id_vchr"].ToString();
                    objUserMny.m_strMoneyid_vchr = dr["moneyid_vchr"].ToString();
                    objUserMny.m_strUserid_vchr = dr["userid_vchr"].ToString();
                    objUserMny.m_strRechargeDate = dr["recharge_dat"].ToString();
                    objUserMny.m_strPayType = dr["paytype_vchr"].ToString();
                    // These columns must hold numeric text; an empty value, as from a null column,
                    // makes Parse throw.
                    objUserMny.m_decDenomination = decimal.Parse(dr["denomination_dec"].ToString());
                    objUserMny.m_decAccumulatedRefund = decimal.Parse(dr["AccumulatedRefund"].ToString());
                    objUserMny.m_decRemainder = decimal.Parse(dr["remainder_dec"].ToString());
                    objUserMny.m_decPrice = decimal.Parse(dr["price_dec"].ToString());
                    objUserMny.m_strHjalririaID = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;
                    objUserMny.m_intStatus = int.Parse(dr["status_int"].ToString());
                    objUserMny.m_strNum = dr["no_vchr"].ToString();
                    // The approval flag is optional, and when it is empty the VO keeps its default
                    // value.
                    if (!string.IsNullOrEmpty(dr["isapproved_int"].ToString()))
                    { objUserMny.m_intIsApproved = int.Parse(dr["isapproved_int"].ToString()); }
                    objUserMny.m_strApprovedEmpID = dr["approvedEmpID_vchr"].ToString();
                    this.m_objViewer.dgvReturn.Rows[intIndex].Cells["colRetName"].Value = dr["title_vchr"].ToString();
                    this.m_objViewer.dgvReturn.Rows[intIndex].Cells["colRetPrice"].Value = dr["denomination_dec"].ToString();
                    this.m_objViewer.dgvReturn.Rows[intIndex].Cells["colRemaindMny"].Value = dr["remainder_dec"].ToString();
                    this.m_objViewer.dgvReturn.Rows[intIndex].Cells["btnReturn"].Value = "退款";
                    // For cards not marked reimbursable, the grid shows a remainder of 0 and a
                    // read-only "not refundable" button. The VO in Tag still carries the real
                    // remainder.
                    if (int.Parse(dr["reimbursable_int"].ToString()) == 0)//不可退款
                    {
                        this.m_objViewer.dgvReturn.Rows[intIndex].Cells["colRemaindMny"].Value = 0;
                        this.m_objViewer.dgvReturn.Rows[intIndex].Cells["btnReturn"].Value = "不可退款";
                        this.m_objViewer.dgvReturn.Rows[intIndex].Cells["btnReturn"].ReadOnly = true;
                    }
                    else
                    {
                        this.m_objViewer.dgvReturn.Rows[intIndex].Cells["btnReturn"].ReadOnly = false;
                    }

                    this.m_objViewer.dgvReturn.Rows[intIndex].Cells["btnDelete"].Value = "作废";
                    // Only the displayed date is reformatted to yyyy-MM-dd; the VO keeps the raw
                    // recharge_dat string.
                    this.m_objViewer.dgvReturn.Rows[intIndex].Cells["colRechargeDat"].Value = DateTime.Parse(dr["recharge_dat"].ToString()).ToString("yyyy-MM-dd");//充值日期
                    this.m_objViewer.dgvReturn.Rows[intIndex].Tag = objUserMny;
                }
            }
        }

        /// <summary>
        /// 删除充值卡
        /// </summary>
        internal long m_mthDeleteRecord(clsUserMoneyVO p_objUserMny)
        {
            // The void record is built before the VO is changed, so its amount is the balance
            // before zeroing. For example, a remainder of 50 records 50, and the VO then drops to
            // 0.
            clsCashCardDeleteVO objCashCardDelete = new clsCashCardDeleteVO();
            objCashCardDelete.m_decAmount = p_objUserMny.m_decRemainder;
            objCashCardDelete.m_strID = p_objUserMny.m_strID_vchr;
            objCashCardDelete.m_strUserID = p_objUserMny.m_strUserid_vchr;
            objCashCardDelete.m_strHjalririaID = p_objUserMny.m_strHjalririaID;
            // The operator is the employee who is currently logged in, not the card's user.
            objCashCardDelete.m_strOperID = clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID;

            // The status of -1 and the zero balance are set on the caller's object before the
            // domain call, so they stay set even if m_lngInvalidCard does not succeed.
            p_objUserMny.m_intStatus = -1;
            p_objUserMny.m_decRemainder = 0;
            return m_objDomain.m_lngInvalidCard(p_objUserMny, objCashCardDelete);
        }

        /// <summary>
        /// 充值卡充值
        /// </summary>
        /// <param name="p_ObjUserMny"></param>
        /// <returns></returns>
        internal long m_mthReCharge(clsUserMoneyVO p_ObjUserMny, decimal p_decPoints)
        {
            // Without a password on record, or if the user cancels setting one, the method returns
            // 0 and nothing is saved.
            if (m_mthIsExistPsword() == 0)
            {
                return 0;
            }

            // A result greater than 0 counts as success. The receipt dialog is modal and gets the
            // card's denomination, and 1 is returned only after it closes.
            if (m_objDomain.m_lngSaveUserMnyRecord(p_ObjUserMny, p_decPoints) > 0)
            {
                frmPrintRecharRecp objfrmPrintRecharRecp = new frmPrintRecharRecp(p_ObjUserMny.m_decDenomination);
                objfrmPrintRecharRecp.ShowDialog();
                return 1;
            }
            else
            {
                MessageBox.Show("充值失败");
                return 0;
            }

        }
        
        /// <summary>
        /// 验证密码
        /// </summary>
        /// <returns></returns>
        internal int m_mthIsExistPsword()
        {
            DataTable dt;
            // The password lookup is keyed by the form's user ID, and an empty table means no
            // password is set.
            m_objDomain.m_lngGetPsword(m_objViewer.p_strUserID, out dt);
            if (dt.Rows.Count <= 0)
            {
                MessageBox.Show("请设置密码!");
                frmAddPassword f = new frmAddPassword(m_objViewer.p_strUserID);
                // Only an OK result from the add-password dialog lets the caller go on; any other
                // result returns 0.
                if (f.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    return 1; 
                }
                return 0;
            }
            return 1;
        }
    }
}
