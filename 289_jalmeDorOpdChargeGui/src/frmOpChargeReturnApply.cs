/*
 * Shows the refund application for one outpatient invoice, lets the cashier send or cancel it, and
 * reports whether it has passed review. The invoice number lives in lblInvo.Text, and every action
 * re-queries the service by that number. btnRefresh_Click is the hub: Load and each action call it
 * to reload the header row and review rows, then decide which buttons are enabled. The loaded
 * header row is kept in lblInvo.Tag and the send/cancel mode in btnSend.Tag. btnOK_Click returns
 * DialogResult.OK only after a fresh query confirms every required review is done and none failed.
 */
using System;
using System.Data;
using System.Windows.Forms;

using jalmeDor;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.Global;
using jalmeDor.Base.Global.Info;

namespace jalmeDor.Opd.Charge.Gui
{
    public partial class frmOpChargeReturnApply : jalmeDor.Base.Gui.frmMDI_Child_Base
    {
        /// <summary>
        /// Set only by the constructor; it is shown in lblTotalMny on every clear, sent with a new
        /// application, and compared against the threshold below.
        /// </summary>
        private decimal m_decInvoTotalMny = 0;  //当前选中发票的总金额，申请退费时判断是否需要二审
        /// <summary>
        /// Stays 0 when the parameter is missing or not a number, because TryParse writes 0 on
        /// failure; a value of 0 turns off the second-review rule in btnSend_Click.
        /// </summary>
        private decimal m_decMinTotalMny_RS = 0;     //门诊人事收款员限额：小于此值仅一级审核，大于此值需二级审核
        public frmOpChargeReturnApply(string p_strInvo, decimal p_decTotalMny)
        {
            // Must run before the label assignment below, since it creates lblInvo.
            InitializeComponent();

            // The threshold is looked up for the current m_OblGlobalHjalriria id. It is read once
            // per form, so a changed parameter takes effect only in a newly opened form.
            decimal.TryParse(clsGlobalParameterSettingTool.s_strGetSysParameterValue("1197",clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR).Trim(), out m_decMinTotalMny_RS);

            // The label text is the only copy of the invoice number, and every later service call
            // reads it back from here.
            lblInvo.Text = p_strInvo;

            this.m_decInvoTotalMny = p_decTotalMny;
        }

        /// <summary>
        /// 清除初始化界面
        /// </summary>
        private void m_mthClear()
        {
            this.lblLevel.Text = "";
            this.lblStatus.Text = "";
            this.lblTotalMny.Text = m_decInvoTotalMny.ToString();
            this.lblApplyEmp.Text = "";
            this.lblApplyDate.Text = "";
            this.txtRemark.Text = "";

            // A null Tag means no application is loaded; btnRefresh_Click relies on this reset so
            // that a header row from an earlier load cannot survive when the application no longer
            // exists.
            this.lblInvo.Tag = null;

            this.lsvComfirm.Items.Clear();
        }

        /// <summary>
        /// 窗体加载完
        /// </summary>
        private void frmOpChargeReturnComfirm_Load(object sender, EventArgs e)
        {
            this.btnRefresh_Click(null, null);
        }

        /// <summary>
        /// 刷新界面
        /// </summary>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            // Clearing first, together with the disabled state below, means a failed or empty
            // query leaves nothing stale and nothing actionable until the checks further down
            // re-enable controls.
            this.m_mthClear();

            this.btnSend.Enabled = false;
            this.txtRemark.Enabled = false;
            this.btnSend.Tag = "1";
            this.btnSend.Text = "发送退票申请";
            this.btnOK.Enabled = false;

            DataTable dtbReturn = null;
            DataTable dtbComfirm = null;
            // Returns the application header in dtbReturn (only row 0 is used) and its review
            // results in dtbComfirm; either may be null or empty when no application exists.
            jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsSvc_OPCharge_Query>().m_lngGetInvoiceReturnApply(lblInvo.Text.Trim(), clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,
                out dtbReturn, out dtbComfirm);

            //主表内容
            if (dtbReturn != null && dtbReturn.Rows.Count > 0)
            {
                DataRow drwReturn = dtbReturn.Rows[0];

                // Only the exact texts "1" and "2" are recognised; anything else, including an
                // empty value, shows the unknown text.
                string strNeedTimes_int = drwReturn["needcomfirmtimes_int"].ToString().Trim();  //需要几次审计
                if (strNeedTimes_int == "1")
                {
                    this.lblLevel.Text = "需要通过一审";
                }
                else if (strNeedTimes_int == "2")
                {
                    this.lblLevel.Text = "需要通过二审";
                }
                else
                {
                    this.lblLevel.Text = "未知";
                }

                // A count of 0, or any value other than 1 or 2, is shown as still under review.
                string strHaveTimes_int = drwReturn["havecomfirmtimes_int"].ToString().Trim();  //已经有了几次审核结果
                if (strHaveTimes_int == "1")
                {
                    this.lblStatus.Text = "已完成一审";
                }
                else if (strHaveTimes_int == "2")
                {
                    this.lblStatus.Text = "已完成二审";
                }
                else
                {
                    this.lblStatus.Text = "审核中";
                }

                this.lblApplyEmp.Text = drwReturn["operempname_vchr"].ToString().Trim();
                this.lblApplyDate.Text = drwReturn["operdate_dat"].ToString().Trim();
                this.txtRemark.Text = drwReturn["remark_vchr"].ToString().Trim();

                // Storing the row marks that an application exists; the decision block below and
                // nothing else reads this Tag.
                lblInvo.Tag = drwReturn;

                //从表内容
                if (dtbComfirm != null && dtbComfirm.Rows.Count > 0)
                {
                    int intRowCount = dtbComfirm.Rows.Count;
                    // All items are built first and added with one AddRange call rather than one
                    // Add per row.
                    ListViewItem[] p_ArrItem = new ListViewItem[intRowCount];
                    for (int intIndex = 0; intIndex < intRowCount; intIndex++)
                    {
                        DataRow drwItem = dtbComfirm.Rows[intIndex];

                        string comfirmTimes_int = drwItem["comfirmtimes_int"].ToString().Trim();
                        string strLevel = "";
                        if (comfirmTimes_int == "1")
                        {
                            strLevel = "一审";
                        }
                        else if (comfirmTimes_int == "2")
                        {
                            strLevel = "二审";
                        }
                        else
                        {
                            strLevel = "未知";
                        }

                        p_ArrItem[intIndex] = new ListViewItem(strLevel);
                        string result_int = drwItem["result_int"].ToString().Trim();
                        string strResult = "";
                        // Only "-1" counts as a failed review and "1" as passed; other values
                        // display as unknown.
                        if (result_int == "-1")
                        {
                            strResult = "不通过";
                        }
                        else if (result_int == "1")
                        {
                            strResult = "通过";
                        }
                        else
                        {
                            strResult = "未知";
                        }

                        p_ArrItem[intIndex].SubItems.Add(strResult);  //ListView的第二列
                        p_ArrItem[intIndex].SubItems.Add(drwItem["operempname_vchr"].ToString().Trim());
                        p_ArrItem[intIndex].SubItems.Add(drwItem["operdate_dat"].ToString().Trim());
                        p_ArrItem[intIndex].SubItems.Add(drwItem["remark_vchr"].ToString().Trim());

                        // The row is kept on the item so the approval check below can read
                        // result_int again without re-querying.
                        p_ArrItem[intIndex].Tag = drwItem;
                    }

                    this.lsvComfirm.Items.AddRange(p_ArrItem);
                }
            }

            //判断能投发送申请还是删除申请 还是什么也不能做
            if (lblInvo.Tag == null)
            {
                // With no application on file, the cashier may type a reason and send one; the
                // button is put in send mode ("1").
                this.txtRemark.Enabled = true;
                this.btnSend.Enabled = true;
                this.btnSend.Tag = "1";
                this.btnSend.Text = "发送退票申请";
                this.txtRemark.Focus();
            }
            else
            {
                DataRow drwReturn = lblInvo.Tag as DataRow;
                int intNeedTimes_int = 0;
                // A blank or non-numeric count parses to 0 and skips all button changes, leaving
                // the form read-only.
                int.TryParse(drwReturn["needcomfirmtimes_int"].ToString().Trim(), out intNeedTimes_int);
                if (intNeedTimes_int > 0)  //正常的审核结果
                {
                    int intHaveTimes_int = 0;
                    int.TryParse(drwReturn["havecomfirmtimes_int"].ToString().Trim(), out intHaveTimes_int);

                    // Example: need 2 and have 1 leaves OK disabled; only when both equal 2 are
                    // the rows checked.
                    if (intNeedTimes_int == intHaveTimes_int)  //需要审核的次数与已经审核次数相同
                    {
                        // With no review rows loaded, OK stays disabled even when the counts
                        // match.
                        if (this.lsvComfirm.Items.Count > 0)
                        {
                            bool blnAllSucess = true;    //是否都通过：有一个不是通过就不能退费
                            foreach (ListViewItem item in this.lsvComfirm.Items)
                            {
                                // An item without a row blocks approval, just as a failed result
                                // does.
                                if (item.Tag == null)
                                {
                                    blnAllSucess = false;
                                    break;
                                }

                                DataRow drwItem = item.Tag as DataRow;
                                if (drwItem["result_int"].ToString().Trim() == "-1")
                                {
                                    blnAllSucess = false;
                                    break;
                                }
                            }
                            if (blnAllSucess)
                            {
                                this.btnOK.Enabled = true;
                                this.btnOK.Focus();
                            }
                        }
                    }

                    // Cancelling is offered only before any review result exists; btnSend switches
                    // to cancel mode ("-1").
                    if (intHaveTimes_int == 0)  //未有审核结果，可取消申请
                    {
                        this.btnSend.Enabled = true;
                        this.btnSend.Tag = "-1";
                        this.btnSend.Text = "取消退票申请";
                    }
                }
            }
        }

        /// <summary>
        /// 发送申请
        /// </summary>
        private void btnSend_Click(object sender, EventArgs e)
        {
            // The Tag is always set by btnRefresh_Click, so this return applies only if that never
            // ran.
            if (this.btnSend.Tag == null)
            {
                return;
            }

            DataTable dtbReturn = null;
            DataTable dtbComfirm = null;
            // Re-queried rather than read from lblInvo.Tag, so the action is based on the current
            // server state and not on what the screen last showed.
            jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsSvc_OPCharge_Query>().m_lngGetInvoiceReturnApply(lblInvo.Text.Trim(), clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,
                out dtbReturn, out dtbComfirm);

            if (this.btnSend.Tag.ToString().Trim() == "1")  //发送退票申请
            {
                if (this.txtRemark.Text.Trim() == "")
                {
                    clsMessageBox.Show("退费原因不能为空。");
                    this.txtRemark.Focus();
                    return;
                }

                // An application already on file blocks a second one, for example one sent from
                // another workstation since the last refresh; the screen is then reloaded to show
                // it.
                if (dtbReturn != null && dtbReturn.Rows.Count > 0)
                {
                    clsMessageBox.Show("发票【" + lblInvo.Text.Trim() + "】已由收费员【" + dtbReturn.Rows[0]["operempname_vchr"].ToString().Trim() + "】发送退费申请，不能再申请。");
                    this.btnRefresh_Click(null, null);    //刷新
                    this.btnClose.Focus();
                    return;
                }

                string strInvoiceNo_chr = lblInvo.Text.Trim();
                int intNeedComfirmTime_int = 1;               //默认一审
                // Example: with a threshold of 1000, an invoice of 1500 needs two reviews, while
                // one of exactly 1000 needs only one, because the comparison is strictly greater
                // than.
                if (m_decMinTotalMny_RS > 0 && m_decInvoTotalMny > m_decMinTotalMny_RS)  //如果收费员能收费的最大限额有效， 超过限额需要二审通过
                {
                    intNeedComfirmTime_int = 2;
                }
                string strRemark = this.txtRemark.Text.Trim();  //备注
                string strEmpID = clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR;
                // The insert call below counts as successful only when it returns a value greater
                // than zero; on failure the form keeps its state so the cashier can retry.
                decimal decTotalMny = this.m_decInvoTotalMny;

                //发送退费申请
                if (jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsSvc_OPCharge_Update>().m_lngInsertInvoiceReturnApply(strInvoiceNo_chr, intNeedComfirmTime_int, strRemark, strEmpID, decTotalMny,
                    clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) > 0)
                {
                    clsMessageBox.Show("发送退费申请成功，请等待审核结果。\r\n\r\n刷新可获取最新审核结果。");

                    this.btnRefresh_Click(null, null);    //刷新
                    this.btnRefresh.Focus();
                }
                else
                {
                    clsMessageBox.Show("发送退费申请失败，请重试。");
                    this.btnSend.Focus();
                }
            }
            else if (this.btnSend.Tag.ToString().Trim() == "-1" && dtbReturn != null && dtbReturn.Rows.Count > 0)  //取消退票申请
            {
                // Cancel runs only in mode "-1" with a header row present; if the application has
                // meanwhile disappeared, the click does nothing.
                DataRow drwReturn = dtbReturn.Rows[0];

                int intHaveTimes_int = 0;
                int.TryParse(drwReturn["havecomfirmtimes_int"].ToString().Trim(), out intHaveTimes_int);  //已经有了几次审核结果

                // A review recorded since the last refresh makes the cancel invalid, so the form
                // reloads instead, which also takes it out of cancel mode.
                if (intHaveTimes_int > 0)  //已有审核结果，不能取消申请
                {
                    clsMessageBox.Show("发票【" + lblInvo.Text.Trim() + "】发送的退费申请已被审核，不能再取消。");
                    this.btnRefresh_Click(null, null);    //刷新
                }
                else
                {
                    // Deletion is keyed by applyid_chr from the fresh row, and a return value of
                    // zero or more counts as success, unlike the insert above.
                    if (jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsSvc_OPCharge_Update>().m_lngDeleteInvoiceReturnApply(drwReturn["applyid_chr"].ToString().Trim(), clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) >= 0)
                    {
                        clsMessageBox.Show("取消退费申请成功，请等待审核结果。\r\n\r\n刷新可获取最新审核结果。");

                        this.btnRefresh_Click(null, null);    //刷新
                        this.btnRefresh.Focus();
                    }
                    else
                    {
                        clsMessageBox.Show("取消退费申请失败，请重试。");
                        this.btnSend.Focus();
                    }
                }
            }
        }

        /// <summary>
        /// 确认：刷新，然后验证是否审核成功
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            DataTable dtbReturn = null;
            DataTable dtbComfirm = null;
            // Approval is re-checked against a fresh query, because a review may have changed
            // after OK was enabled.
            jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsSvc_OPCharge_Query>().m_lngGetInvoiceReturnApply(lblInvo.Text.Trim(), clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,
                out dtbReturn, out dtbComfirm);

            if (dtbReturn != null && dtbReturn.Rows.Count > 0)  
            {
                DataRow drwReturn = dtbReturn.Rows[0];
                int intNeedTimes_int = 0;
                int.TryParse(drwReturn["needcomfirmtimes_int"].ToString().Trim(), out intNeedTimes_int);
                if (intNeedTimes_int > 0)  //正常的审核结果
                {
                    int intHaveTimes_int = 0;
                    int.TryParse(drwReturn["havecomfirmtimes_int"].ToString().Trim(), out intHaveTimes_int);

                    if (intNeedTimes_int == intHaveTimes_int)  //需要审核的次数与已经审核次数相同
                    {
                        if (dtbComfirm != null && dtbComfirm.Rows.Count > 0)
                        {
                            bool blnAllSucess = true;    //是否都通过：有一个不是通过就不能退费
                            // Only "-1" blocks; results with any other value count as passed here.
                            foreach (DataRow drwItem in dtbComfirm.Rows)
                            {
                                if (drwItem["result_int"].ToString().Trim() == "-1")
                                {
                                    blnAllSucess = false;
                                    break;
                                }
                            }
                            if (blnAllSucess)
                            {
                                // Setting DialogResult tells the caller that the refund may
                                // proceed; Close then ends the form.
                                this.DialogResult = DialogResult.OK;
                                this.Close();
                            }
                        }
                    }
                }
            }

            // Every path that did not set OK, whether no row, counts not matching, no review rows
            // or a failed review, ends here with a warning and a reload.
            if (this.DialogResult != DialogResult.OK)
            {
                clsMessageBox.Show("最新审核结果有所更变，请仔细核查。");
                this.btnRefresh_Click(null, null);    //刷新
                this.btnRefresh.Focus();
            }
        }

        /// <summary>
        /// 关闭
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 窗体功能实现--快捷键
        /// </summary>
        private void m_mthFunKey(object sender, KeyEventArgs e)
        {
            // Each key acts only while its button is enabled, so the shortcuts follow the same
            // rules that btnRefresh_Click applied to the buttons.
            if (e.KeyCode == Keys.F1)
            {
                if (this.btnSend.Enabled == true)
                {
                    this.btnSend_Click(null, null);
                }
            }
            else if (e.KeyCode == Keys.F2)
            {
                if (this.btnOK.Enabled == true)
                {
                    btnOK_Click(null, null);
                }
            }
            else if (e.KeyCode == Keys.F5)
            {
                if (this.btnRefresh.Enabled == true)
                {
                    this.btnRefresh_Click(null, null);
                }
            }
            else if (e.KeyCode == Keys.F4)         //关闭
            {
                if (this.btnClose.Enabled == true)
                {
                    this.btnClose_Click(null, null);
                }
            }
        }

        /// <summary>
        /// 窗体显示完
        /// </summary>
        private void frmOpChargeReturnApply_Shown(object sender, EventArgs e)
        {
            // Puts the caret in the reason box once the form is visible; when refresh has disabled
            // the box, it does not take focus.
            this.txtRemark.Focus();
        }
    }
}
