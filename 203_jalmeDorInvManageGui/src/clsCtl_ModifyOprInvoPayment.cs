/*
 * Adjusts how an already issued outpatient invoice was paid, splitting its insured amount
 * (txtSbMoney) between a cash part and one other payment method. m_mthInitView fills the
 * second-method list, and m_mthFind loads an invoice through the query service into the patient
 * fields and the payment fields. The loaded payments are kept in m_lstOldPayment. m_mthChangeMoney
 * keeps the two amounts summing to the insured amount and marks the input valid. m_mthSave
 * rebuilds the payment list, shows the old and new descriptions in a reason dialog, and sends them
 * to the update service.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

using jalmeDor;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Global.Data;
using jalmeDor.Opd.ValueObject;
using jalmeDor.Base.ObjectGenerator;

namespace jalmeDor.Inv.Manage.Gui
{
    /// <summary>
    /// 控制层：应用于门诊开票员调整支付方式
    /// </summary>
    internal class clsCtl_ModifyOprInvoPayment : clsController_Base
    {
        /// <summary>
        /// Set only by Set_GUI_Apperance; every other method reads controls through it, so that
        /// call must come first.
        /// </summary>
        private frmModifyOprInvoPayment m_objViewer; //此类需要操作的界面
        /// <summary>
        /// True only while m_mthChangeMoney writes into the other amount box, and reset in its
        /// finally block; it is internal, so the form can see it.
        /// </summary>
        internal bool m_blnMoneyChanging = false;
        /// <summary>
        /// Payments as loaded by m_mthSetPayment, kept so that m_mthSave can describe the state
        /// before the change.
        /// </summary>
        private List<clsBihPayment_VO> m_lstOldPayment = new List<clsBihPayment_VO>();
        /// <summary> 构造 </summary>
        public clsCtl_ModifyOprInvoPayment() : base() { }

        /// <summary>
        /// 初始化Form属性
        /// </summary>        
        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            // The cast throws if this controller is attached to any other form type.
            m_objViewer = (frmModifyOprInvoPayment)frmMDI_Child_Base_in;
        }

        /// <summary>
        /// 初始化界面
        /// </summary>
        public void m_mthInitView()
        {
            // The table lists only non-cash methods, because cash is always the first payment slot
            // with PayType 0. The ids are the PayType values that m_mthSave stores and
            // m_strGetPaymentDesc looks up.
            DataTable dtbPayMode = new DataTable();
            dtbPayMode.Columns.Add("id", typeof(int));
            dtbPayMode.Columns.Add("name", typeof(string));
            // System parameter "1000" for the current hjalriria decides only the label of id 3,
            // not its id.
            string strIsUseTrainIC = clsGlobalParameterSettingTool.s_strGetSysParameterValue("1000", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);            
            dtbPayMode.Rows.Add(1, "2.银行卡");
            dtbPayMode.Rows.Add(2, "3.支票");
            if (strIsUseTrainIC.Trim().CompareTo("005") == 0)
            {
                dtbPayMode.Rows.Add(3, "4.铁路IC卡");
            }
            else
            {
                dtbPayMode.Rows.Add(3, "4.IC卡");
            }            
            dtbPayMode.Rows.Add(4, "5.银行汇款单");
            dtbPayMode.Rows.Add(5, "6.其他");
            // Id 6 exists only for this hjalriria. m_strGetPaymentDesc looks names up in this
            // table, so a stored PayType that is not listed here is left out of the description.
            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria==enmHjalriria.TJFSYY) //增加 预存款
            {
                dtbPayMode.Rows.Add(6, "7.预存款");
            }

            // ValueMember is set before DataSource, so SelectedValue returns the int id that
            // m_mthSave converts into PayType.
            m_objViewer.cboPayMode2.ValueMember = "id";
            m_objViewer.cboPayMode2.DisplayMember = "name";
            m_objViewer.cboPayMode2.DataSource = dtbPayMode;

            m_objViewer.txtKey.Focus();
        }

        /// <summary>
        /// 金额发生变化时，计算找零金额
        /// </summary>
        /// <param name="Index">
        /// 1、第一种支付方式的金额发生变化
        /// 2、第二种支付方式的金额发生变化
        /// </param>
        public void m_mthChangeMoney(int Index)
        {
            // Both boxes are read trimmed here, but the amounts are recomputed from the insured
            // amount and not from the sum of the two boxes.
            string strPayMode1 = m_objViewer.txtPayMode1Money.Text.Trim();
            string strPayMode2 = m_objViewer.txtPayMode2Money.Text.Trim();
            // With both boxes empty the change label is cleared and its Tag set to "0", so
            // m_mthSave refuses to save until an amount is entered.
            if (strPayMode1 == string.Empty && strPayMode2 == string.Empty)
            {
                m_objViewer.txtPayMode1Money.Focus();
                m_objViewer.txtPayMode1Money.SelectAll();
                m_objViewer.lblChangeMoney.Text = "";
                m_objViewer.lblChangeMoney.Tag = "0";
                
                return;
            }

            try
            {
                if (Index == 1) //第一种支付方式的金额发生变化
                {
                    // An empty first box passes this check and counts as zero, so the whole
                    // insured amount moves to the second box; non-numeric text is cleared from the
                    // box.
                    if (strPayMode1 != string.Empty && Microsoft.VisualBasic.Information.IsNumeric(strPayMode1) == false)
                    {
                        MessageBox.Show("第一种支付方式的金额不正确，请重新输入。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        m_objViewer.txtPayMode1Money.Text = "";
                        m_objViewer.txtPayMode1Money.Focus();
                        return;
                    }

                    // Raised before the other box is written and lowered again in finally, even on
                    // an early return or an exception.
                    m_blnMoneyChanging = true;
                    // Remainder = insured amount minus the first amount. Example: insured 100,
                    // first 60 gives 40.00 in the second box; first 120 gives -20, so the second
                    // box is emptied and change 20.00 is shown.
                    decimal decMoney = clsCommon.ConvertObjToDecimal(m_objViewer.txtSbMoney.Text) - clsCommon.ConvertObjToDecimal(strPayMode1);
                    if (decMoney > 0)
                    {
                        m_objViewer.txtPayMode2Money.Text = decMoney.ToString("0.00");
                        m_objViewer.lblChangeMoney.Text = "";
                        // "PASS" in the change label's Tag is the only mark m_mthSave accepts as
                        // valid input.
                        m_objViewer.lblChangeMoney.Tag = "PASS";
                    }
                    else if (decMoney == 0)
                    {
                        m_objViewer.txtPayMode2Money.Text = "";
                        m_objViewer.lblChangeMoney.Text = "";
                        m_objViewer.lblChangeMoney.Tag = "PASS";
                    }
                    else
                    {
                        m_objViewer.txtPayMode2Money.Text = "";
                        // A negative remainder is overpayment, so it is shown as a positive change
                        // amount.
                        decMoney = -decMoney;
                        m_objViewer.lblChangeMoney.Text = decMoney.ToString("0.00");
                        m_objViewer.lblChangeMoney.Tag = "PASS";
                    }
                }
                else if (Index == 2) //第二种支付方式的金额发生变化
                {
                    // The second amount only has meaning with a method chosen, so the amount is
                    // cleared until one is picked.
                    if (m_objViewer.cboPayMode2.SelectedIndex == -1)
                    {
                        MessageBox.Show("请选择第二种支付方式。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        m_objViewer.cboPayMode2.Focus();
                        m_objViewer.txtPayMode2Money.Text = "";
                        return;
                    }
                    // Unlike the first box, invalid text here is kept and selected rather than
                    // cleared.
                    if (strPayMode2 != string.Empty && Microsoft.VisualBasic.Information.IsNumeric(strPayMode2) == false)
                    {
                        MessageBox.Show("第二种支付方式的金额不正确，请重新输入。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        m_objViewer.txtPayMode2Money.Focus();
                        m_objViewer.txtPayMode2Money.SelectAll();
                        return;
                    }

                    m_blnMoneyChanging = true;
                    // Mirror of the first case: example insured 100, second 30 puts 70.00 into the
                    // cash box.
                    decimal decMoney = clsCommon.ConvertObjToDecimal(m_objViewer.txtSbMoney.Text) - clsCommon.ConvertObjToDecimal(strPayMode2);
                    if (decMoney > 0)
                    {
                        m_objViewer.txtPayMode1Money.Text = decMoney.ToString("0.00");
                        m_objViewer.lblChangeMoney.Text = "";
                        m_objViewer.lblChangeMoney.Tag = "PASS";
                    }
                    else if (decMoney == 0)
                    {
                        m_objViewer.txtPayMode1Money.Text = "";
                        m_objViewer.lblChangeMoney.Text = "";
                        m_objViewer.lblChangeMoney.Tag = "PASS";
                    }
                    else
                    {
                        m_objViewer.txtPayMode1Money.Text = "";
                        decMoney = -decMoney;
                        m_objViewer.lblChangeMoney.Text = decMoney.ToString("0.00");
                        m_objViewer.lblChangeMoney.Tag = "PASS";
                    }
                }
            }
            catch
            {
                // Any error while converting or writing resets the Tag to "0", which blocks
                // saving.
                m_objViewer.lblChangeMoney.Text = "";
                m_objViewer.lblChangeMoney.Tag = "0";
                return;
            }
            finally
            {
                m_blnMoneyChanging = false;
            }
        }

        /// <summary>
        /// 保存数据
        /// </summary>
        public void m_mthSave()
        {
            //检测用户输入
            int intOnlyPayMode1 = 0; //是否仅有第一种支付方式： -1表示没有、0表示等于0元、1表示大于0元
            int intOnlyPayMode2 = 0; //是否仅有第二种支付方式： -1表示没有、0表示等于0元、1表示大于0元
            // A zero insured amount, which includes no invoice being loaded, returns without any
            // message.
            if (clsCommon.ConvertObjToDecimal(m_objViewer.txtSbMoney.Text) == 0)
            {
                return;
            }
            // Only input that last went through m_mthChangeMoney successfully has Tag "PASS".
            if (m_objViewer.lblChangeMoney.Tag.ToString().ToUpper() != "PASS")
            {
                MessageBox.Show("输入的支付金额不正确，请重新输入。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                m_objViewer.txtPayMode1Money.Focus();
                m_objViewer.txtPayMode1Money.SelectAll();
                return;
            }
            // Each slot is set to -1 and raised to 1 only for a non-zero amount, and the second
            // slot also needs a chosen method.
            intOnlyPayMode1 = -1;
            if (clsCommon.ConvertObjToDecimal(m_objViewer.txtPayMode1Money.Text.Trim()) != 0)
            {
                intOnlyPayMode1 = 1;
            }
            intOnlyPayMode2 = -1;
            // A chosen method with an empty amount therefore counts as no second payment.
            if (m_objViewer.cboPayMode2.SelectedIndex > -1 && clsCommon.ConvertObjToDecimal(m_objViewer.txtPayMode2Money.Text.Trim()) != 0)
            {
                intOnlyPayMode2 = 1;
            }

            //生成发票支付方式信息集合
            List<clsBihPayment_VO> lstOprInvoPayment = new List<clsBihPayment_VO>(); //计算出来的支付方式
            if (intOnlyPayMode1 == 0 && intOnlyPayMode2 == 0) //仅有第一种支付方式且支付金额等于0元
            {
                clsBihPayment_VO objVo1 = new clsBihPayment_VO();
                objVo1.ChargeNo = m_objViewer.lblChargeNo.Text.Trim();
                objVo1.PayType = 0;
                objVo1.PaySum = 0;
                objVo1.RefuSum = 0;
                lstOprInvoPayment.Add(objVo1);
            }
            else if (intOnlyPayMode1 == 1 && intOnlyPayMode2 == -1)//仅有第一种支付方式且支付金额大于0元
            {
                // Cash only: the single entry also carries the change shown in the label.
                clsBihPayment_VO objVo1 = new clsBihPayment_VO();
                objVo1.ChargeNo = m_objViewer.lblChargeNo.Text.Trim();
                objVo1.PayType = 0; //固定为现金
                objVo1.PaySum = clsCommon.ConvertObjToDecimal(m_objViewer.txtPayMode1Money.Text);
                objVo1.RefuSum = clsCommon.ConvertObjToDecimal(m_objViewer.lblChangeMoney.Text);
                if (objVo1.PayType == 3) //IC卡
                {
                    objVo1.PayCardNo = m_objViewer.txtICNo.Text.Trim();
                }
                lstOprInvoPayment.Add(objVo1);
            }
            else if (intOnlyPayMode1 == 1 && intOnlyPayMode2 == 1) //同时有第一种支付方式和第二种支付方式
            {
                // Both methods: the change is recorded on the cash entry, and the second entry
                // gets RefuSum 0.
                clsBihPayment_VO objVo1 = new clsBihPayment_VO();
                objVo1.ChargeNo = m_objViewer.lblChargeNo.Text.Trim();
                objVo1.PayType = 0; //固定为现金
                objVo1.PaySum = clsCommon.ConvertObjToDecimal(m_objViewer.txtPayMode1Money.Text);
                objVo1.RefuSum = clsCommon.ConvertObjToDecimal(m_objViewer.lblChangeMoney.Text);
                if (objVo1.PayType == 3) //IC卡
                {
                    objVo1.PayCardNo = m_objViewer.txtICNo.Text.Trim();
                }
                lstOprInvoPayment.Add(objVo1);

                clsBihPayment_VO objVo2 = new clsBihPayment_VO();
                objVo2.ChargeNo = m_objViewer.lblChargeNo.Text.Trim();
                // SelectedValue is the id column from m_mthInitView, so PayType is 1 to 6.
                objVo2.PayType = Convert.ToInt32(m_objViewer.cboPayMode2.SelectedValue);
                objVo2.PaySum = clsCommon.ConvertObjToDecimal(m_objViewer.txtPayMode2Money.Text);
                objVo2.RefuSum = 0;
                if (objVo2.PayType == 3) //IC卡
                {
                    // The card number is read from the shared IC field only when the second method
                    // is id 3.
                    objVo2.PayCardNo = m_objViewer.txtICNo.Text.Trim();
                }
                lstOprInvoPayment.Add(objVo2);
            }
            else if (intOnlyPayMode1 == -1 && intOnlyPayMode2 == 1) //仅有第二种支付方式
            {
                // Second method only: here the change is recorded on that entry because there is
                // no cash entry.
                clsBihPayment_VO objVo2 = new clsBihPayment_VO();
                objVo2.ChargeNo = m_objViewer.lblChargeNo.Text.Trim();
                objVo2.PayType = Convert.ToInt32(m_objViewer.cboPayMode2.SelectedValue);
                objVo2.PaySum = clsCommon.ConvertObjToDecimal(m_objViewer.txtPayMode2Money.Text);
                objVo2.RefuSum = clsCommon.ConvertObjToDecimal(m_objViewer.lblChangeMoney.Text);
                if (objVo2.PayType == 3) //IC卡
                {
                    objVo2.PayCardNo = m_objViewer.txtICNo.Text.Trim();
                }
                lstOprInvoPayment.Add(objVo2);
            }
            // No entries means both amounts were zero, or the second amount had no method chosen.
            if (lstOprInvoPayment.Count == 0)
            {
                MessageBox.Show("请选择支付方式。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            //发票号
            string strInvoNo = m_objViewer.txtInvo.Text;
            // The old description comes from the payments kept at load time, the new one from the
            // list just built.
            string strOldPaymentDesc = m_strGetPaymentDesc(m_lstOldPayment);
            string strNewPaymentDesc = m_strGetPaymentDesc(lstOprInvoPayment);
            // The logged-in employee is sent as the source of the change.
            string strSource = m_objViewer.LoginInfo.m_strEmpID;
            string strAllowEmpId = string.Empty; //授权人
            string strReason = string.Empty; //原因

            //提交数据库进行保存
            frmPaymentModifyReason frmReason = new frmPaymentModifyReason();
            // The dialog shows the invoice and both descriptions, and returns the reason and the
            // authorising employee.
            frmReason.m_strInvo = strInvoNo;
            frmReason.m_strOldPaymentDesc = strOldPaymentDesc;
            frmReason.m_strNewPaymentDesc = strNewPaymentDesc;
            // Cancelling the dialog leaves the invoice unchanged and sends nothing.
            if (frmReason.ShowDialog() == DialogResult.OK)
            {
                strReason = frmReason.m_strReason;
                strAllowEmpId = frmReason.m_strAllowEmpId;
                long lngRes = 0;
                Inf_clsSvc_ModifyOprInvoPayment_Update CVitFun_MO = null;
                try
                {
                    // A new service proxy is created for each save and dropped in finally.
                    CVitFun_MO = clsServiceProxyFactory.Create<Inf_clsSvc_ModifyOprInvoPayment_Update>();
                    lngRes = CVitFun_MO.m_lngModifyOpInvoPayment(lstOprInvoPayment, strInvoNo, strOldPaymentDesc, strNewPaymentDesc, strSource, strAllowEmpId, strReason, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                    // A result above zero is the only success. A thrown exception is written to
                    // the log and the clerk is told the change failed.
                    if (lngRes > 0)
                    {
                        MessageBox.Show("支付方式调整成功。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        MessageBox.Show("支付方式调整失败。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                catch (Exception ex)
                {
                    clsLogText LogPro = new clsLogText();
                    LogPro.LogError("连接中间件clsSvc_ModifyOprInvoPayment_Update异常：\r\n" + ex.Message);
                    MessageBox.Show("支付方式调整失败。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    LogPro = null;
                }
                finally
                {
                    // Clearing the local reference only drops it; no close or dispose is called.
                    if (CVitFun_MO != null) CVitFun_MO = null;
                }
            }
        }

        /// <summary>
        /// 获取发票信息及支付方式
        /// </summary>
        public void m_mthFind()
        {
            //查询前的准备工作
            m_mthSetPatInfo(null);
            // Patient and payment fields are cleared before any lookup, so a failed search leaves
            // an empty form and an empty m_lstOldPayment.
            m_mthSetPayment(null);
            string strKey = m_objViewer.txtKey.Text.Trim();
            // The key is the invoice number, and an empty key stops before any service call.
            if (strKey == "")
            {
                MessageBox.Show("请录入发票号。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // Only the outpatient source runs a query; with the inpatient prepayment option
            // nothing is loaded.
            if (m_objViewer.rdbOpInvo.Checked) //如果选择的是门诊付费来源
            {
                DataTable dtbInvoInfo = null; //定义发票信息
                List<clsBihPayment_VO> lstPaymentVO = null; //定义支付方式
                int intState = 0;
                Inf_clsSvc_ModifyOprInvoPayment_Query CVitFun_MO = null;
                try
                {
                    CVitFun_MO = clsServiceProxyFactory.Create<Inf_clsSvc_ModifyOprInvoPayment_Query>();
                    // A thrown exception is only logged, leaving intState at 0, so the user then
                    // sees the invoice-not-found message.
                    CVitFun_MO.m_lngGetOpInvoPayment(strKey, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtbInvoInfo, out lstPaymentVO, out intState);
                }
                catch (Exception ex)
                {
                    clsLogText LogPro = new clsLogText();
                    LogPro.LogError("连接中间件clsSvc_ModifyOprInvoPayment_Query异常：\r\n" + ex.Message);
                    LogPro = null;
                }
                finally
                {
                    if (CVitFun_MO != null) CVitFun_MO = null;
                }

                // State 1 is a found invoice with payments; -1 and -2 are refunded or voided, -3
                // has no payments, and any other value is treated as not found.
                if (intState == 1)
                {
                    // With state 1 but no rows, the fields stay cleared and no message is shown.
                    if (dtbInvoInfo != null && dtbInvoInfo.Rows.Count > 0)
                    {
                        DataRow dtrPatInfo = dtbInvoInfo.Rows[0];
                        m_mthSetPatInfo(dtrPatInfo); //显示病人、发票信息
                        m_mthSetPayment(lstPaymentVO); //显示支付方式
                        m_objViewer.txtPayMode1Money.Focus();
                        m_objViewer.txtPayMode1Money.SelectAll();
                    }
                    else
                    {
                        //不存在记录
                    }
                }
                else if (intState == -1 || intState == -2) //发票已被退票或作废
                {
                    MessageBox.Show("此发票已被退票或作废。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    m_objViewer.txtKey.Focus();
                    m_objViewer.txtKey.SelectAll();
                    return;
                }
                else if (intState == -3) //发票不存在支付方式
                {
                    MessageBox.Show("此发票未发现支付方式。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    m_objViewer.txtKey.Focus();
                    m_objViewer.txtKey.SelectAll();
                    return;
                }
                else //不存在发票记录
                {
                    // Also reached when the service call failed.
                    MessageBox.Show("不存在此发票。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    m_objViewer.txtKey.Focus();
                    m_objViewer.txtKey.SelectAll();
                    return;
                }
            }
            else if (m_objViewer.rdbIpPrepay.Checked) //如果选择的是住院预存款来源
            {
            }
        }

        /// <summary>
        /// 设置病人信息
        /// </summary>
        /// <param name="dtrPatInfo">病人信息</param>
        public void m_mthSetPatInfo(DataRow dtrPatInfo)
        {
            // Null clears every patient and invoice field; m_mthFind uses this to reset the form.
            if (dtrPatInfo == null)
            {
                m_objViewer.txtPatCard.Text = string.Empty;
                m_objViewer.txtPatName.Text = string.Empty;
                m_objViewer.txtPatSex.Text = string.Empty;
                m_objViewer.txtPatPayType.Text = string.Empty;
                m_objViewer.txtInvo.Text = string.Empty;
                m_objViewer.txtInvoDate.Text = string.Empty;
                m_objViewer.txtChargeEmp.Text = string.Empty;
                m_objViewer.txtRecDate.Text = string.Empty;
                m_objViewer.txtTotalMoney.Text = string.Empty;
                m_objViewer.txtSbMoney.Text = string.Empty;
                m_objViewer.txtAcctMoney.Text = string.Empty;
                m_objViewer.txtYhMoney.Text = string.Empty;
                m_objViewer.lblRecMsg.Text = "";
            }
            else
            {
                // Each value is taken by column name from the first result row, so the query must
                // return all of these columns.
                m_objViewer.txtPatCard.Text = dtrPatInfo["patcard"].ToString().Trim();
                m_objViewer.txtPatName.Text = dtrPatInfo["patname"].ToString().Trim();
                m_objViewer.txtPatSex.Text = dtrPatInfo["patsex"].ToString().Trim();
                m_objViewer.txtPatPayType.Text = dtrPatInfo["patpaytype"].ToString().Trim();
                m_objViewer.txtInvo.Text = dtrPatInfo["invo"].ToString().Trim();
                m_objViewer.txtInvoDate.Text = dtrPatInfo["invodate"].ToString().Trim();
                m_objViewer.txtChargeEmp.Text = dtrPatInfo["chargeemp"].ToString().Trim();
                m_objViewer.txtRecDate.Text = dtrPatInfo["recdate"].ToString().Trim();
                m_objViewer.txtTotalMoney.Text = dtrPatInfo["totalmny"].ToString().Trim();
                // txtSbMoney is the amount that m_mthChangeMoney splits and that m_mthSave checks
                // for zero.
                m_objViewer.txtSbMoney.Text = dtrPatInfo["sbmny"].ToString().Trim();
                m_objViewer.txtAcctMoney.Text = dtrPatInfo["acctmny"].ToString().Trim();
                m_objViewer.txtYhMoney.Text = dtrPatInfo["yhmny"].ToString().Trim();
                // A non-empty recdate is read as the invoice already being in a day-end
                // settlement.
                if (dtrPatInfo["recdate"].ToString().Trim() != string.Empty)
                {
                    m_objViewer.lblRecMsg.Text = "已日结";
                }
                else
                {
                    m_objViewer.lblRecMsg.Text = "未日结";
                }
            }
        }             

        /// <summary>
        /// 设置发票的支付方式
        /// </summary>
        /// <param name="p_lstPaymentVO">发票支付方式</param>
        public void m_mthSetPayment(List<clsBihPayment_VO> p_lstPaymentVO)
        {
            // The old list is emptied on every call, including a null call, so it always matches
            // what is shown.
            m_lstOldPayment.Clear();
            // Null or empty input clears the payment controls, including the charge number and the
            // IC fields.
            if (p_lstPaymentVO == null || p_lstPaymentVO.Count == 0) 
            {
                m_objViewer.txtPayMode1Money.Text = string.Empty;
                m_objViewer.cboPayMode2.SelectedIndex = -1;
                m_objViewer.txtPayMode2Money.Text = string.Empty;
                m_objViewer.lblChangeMoney.Text = string.Empty;
                m_objViewer.lblChargeNo.Text = string.Empty;
                m_objViewer.lblPayCardType.Text = string.Empty;
                m_objViewer.txtICNo.Text = string.Empty;
                
                return; //没有支付方式则直接退出
            }

            foreach (clsBihPayment_VO objVO in p_lstPaymentVO)
            {
                if (objVO.PayType == 0) //现金
                {
                    // The box shows the net amount paid. Example: PaySum 100 with RefuSum 20 shows
                    // 80. A second cash entry would overwrite the first.
                    m_objViewer.txtPayMode1Money.Text = Convert.ToString(objVO.PaySum - objVO.RefuSum);
                }
                else
                {
                    // Selecting by value needs PayType to match an id in the combo table; the last
                    // non-cash entry wins.
                    m_objViewer.cboPayMode2.SelectedValue = objVO.PayType;
                    m_objViewer.txtPayMode2Money.Text = Convert.ToString(objVO.PaySum - objVO.RefuSum);
                }
                // The charge number of the last entry is the one that m_mthSave stamps on every
                // new entry.
                m_objViewer.lblChargeNo.Text = objVO.ChargeNo;
                // A PayCardType of -1 leaves the label as it was.
                if (objVO.PayCardType != -1) //不设置IC卡类别不显示
                {
                    m_objViewer.lblPayCardType.Text = objVO.PayCardType.ToString();
                }
                if (objVO.PayType == 3) //IC卡
                {
                    m_objViewer.txtICNo.Text = objVO.PayCardNo;
                }
                // Entries are kept as they are, gross PaySum and RefuSum, for the old description.
                m_lstOldPayment.Add(objVO);
            }
        }

        /// <summary>
        /// 返回指定支付方式的描述
        /// </summary>
        /// <param name="p_lstPaymentVO">支付方式</param>
        /// <returns></returns>
        private string m_strGetPaymentDesc(List<clsBihPayment_VO> p_lstPaymentVO)
        {
            // The text is built as the cash parts, then the other methods, then the total change.
            string strDesc = string.Empty;
            string strXjPaySum = string.Empty;
            string strQtPaySum = string.Empty;
            decimal decTotalRefuSum = 0m;

            foreach (clsBihPayment_VO objVO in p_lstPaymentVO)
            {
                if (objVO.PayType == 0) //现金
                {
                    // Cash parts use the gross PaySum, not the net amount shown in the box, and
                    // are prefixed with the form's cash label text.
                    strXjPaySum += m_objViewer.lblXj.Text + objVO.PaySum + "元    ";
                }
                else //其他付款方式
                {
                    // Names come from the combo's DataTable, so this depends on m_mthInitView
                    // having run.
                    DataTable dtbPayMode = m_objViewer.cboPayMode2.DataSource as DataTable;
                    // The filter uses the integer PayType directly, for example "id=3".
                    DataRow[] dtrSelect = dtbPayMode.Select("id=" + objVO.PayType);
                    // An id missing from the table adds nothing, but its refund is still counted
                    // below.
                    if (dtrSelect != null && dtrSelect.Length > 0)
                    {
                        strQtPaySum += dtrSelect[0]["name"] + "：" + objVO.PaySum + "元    ";
                    }
                }
                // Refunds from all entries are summed, whatever the method.
                decTotalRefuSum = decTotalRefuSum + objVO.RefuSum;
            }
            // The change part is added only when the summed refund is not zero. Example: cash 60
            // and id 1 for 40 gives the cash label + "60元    2.银行卡：40元    ".
            strDesc = strXjPaySum + strQtPaySum + (decTotalRefuSum != 0 ? m_objViewer.lblReturn.Text + decTotalRefuSum + "元" : "");
            return strDesc;
        }
    }
}
