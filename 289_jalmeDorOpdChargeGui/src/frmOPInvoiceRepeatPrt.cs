/*
 * Reprints an outpatient charge invoice: the form previews the stored invoice in a DataWindow,
 * lets the operator stamp it with the original number or a newly chosen one, and then prints it
 * through clsChargeInvoicePrinter. A caller either fills SeqID, OldInvoNo, InvoiceType,
 * HjalririaName and the other public members before showing the form, or uses m_mthShow, which
 * looks these up from an entered invoice number. The Load handler builds the preview and uses
 * system parameters and the hospital kind to decide which buttons show and how the number label
 * reads. The number buttons set the shared fields newinvono and newinvonoflag, which
 * btnPrint_Click reads to record the reprint before it prints once and closes. When electronic
 * invoicing is switched on, the form also prints electronic bills, writes off refunded electronic
 * invoices and issues missing ones through eInvoice and InvoiceDetail.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using jalmeDor.Base.Control;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Login;
using jalmeDor.Valrilor.ElectronicInvoice;
using jalmeDor.Valrilor.ElectronicInvoice.ValueObject;
using jalmeDor.Opd.Base.Gui;
using jalmeDor.Opd.Print.Bill.Gui;
using jalmeDor.Opd.Print.Invoice.Gui;
using jalmeDor.Opd.ValueObject;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Opd.Charge.Gui
{
	public class frmOPInvoiceRepeatPrt : jalmeDor.Base.Gui.frmMDI_Ixdelio_lorbeTo
	{
		#region Private Data
		/// <summary>
		/// Charge serial number of the invoice; btnPrint_Click stores it with the reprint record
		/// when a new number is used.
		/// </summary>
		private string seqid = "";
		/// <summary>
		/// Number of the invoice being reprinted. Everything else keys on it: the preview, the
		/// label text, the printer call and all electronic invoice requests.
		/// </summary>
		private string oldinvono = "";
		private String newinvono = "";
		private String hjalririaname = "";
		/// <summary>
		/// True only after the operator confirms a number in btnNewInvoNo_Click. btnOrgInvoNo_Click
		/// clears it, and btnPrint_Click saves NewInvoNo only while it is set.
		/// </summary>
		private bool newinvonoflag;
		/// <summary>
		/// "0" shows the direct-print button on load. Any other value hides it.
		/// </summary>
		internal string UseScope = "0";
		/// <summary>
		/// Issuer of the original invoice. When the logged-in employee differs from it, printing
		/// may need approval, and btnYbInvoice_Click refuses to run while it is empty. It starts
		/// empty, so an unset value never matches a real employee number.
		/// </summary>
		internal string m_strOrgEmpNO = string.Empty;
        private List<string> m_objConfEmpNOArr = new List<string>();

        /// <summary>
        /// Created in Load only when setting "9042" is "1" or "2". The three electronic invoice
        /// buttons become visible only in that case, so their handlers can use it.
        /// </summary>
        public ElectronicInvoiceProvider eInvoice;
        /// <summary>
        /// First row of this table holds the batch code, random code, number and type of the
        /// electronic invoice. btnComplement_Click overwrites them after a successful reissue, so a
        /// later electronic print uses the new values.
        /// </summary>
        public DataTable InvoiceDetail;

        /// <summary>
        /// Result of the last reissue, kept after btnComplement_Click returns.
        /// </summary>
        public jalmeDor.Opd.ValueObject.clsInvoice_VO ReCreateInvoice;
        #endregion

        #region property

        public string SeqID
		{
			get { return seqid; }
			set { seqid = value; }
		}

		public String OldInvoNo
		{
			get { return oldinvono; }
			set { oldinvono = value; }
		}

		public String NewInvoNo
		{
			get { return newinvono; }
			set { newinvono = value; }
		}

		public bool NewInvoNoFlag
		{
			get { return newinvonoflag; }
			set { newinvonoflag = value; }
		}

		public String HjalririaName
		{
			get { return hjalririaname; }
			set { hjalririaname = value; }
		}

        public int InvoiceType { get; internal set; }

        public string ChargeNo { get; internal set; }

        public bool IsRefund { get; set; }
        #endregion

        /// <summary>
        /// Set just before printing starts, so a second click on Print during or after a print does
        /// nothing. It is never reset, because the form closes after printing.
        /// </summary>
        private bool blnComplete = false;
		private System.ComponentModel.IContainer components;
		private jalmeDor.Base.Control.UCPanelEx panel1;
		/// <summary>
		/// Shows the invoice preview. Its text objects t_fph, t_invono, t_repeatinvono and
		/// t_year/t_month/t_day are rewritten through Modify as the operator chooses numbers and
		/// dates.
		/// </summary>
		private Sybase.DataWindow.DataWindowControl dwInvoice;
		private jalmeDor.Base.Control.UCButtonEx btnClose;
		private jalmeDor.Base.Control.UCButtonEx btnOrgInvoNo;
		private jalmeDor.Base.Control.UCButtonEx btnPrint;
		private jalmeDor.Base.Control.UCButtonEx btnNewInvoNo;
		private jalmeDor.Base.Control.UCPanelEx panel2;
		private jalmeDor.Base.Control.UCButtonEx btnDirPrint;
		private jalmeDor.Base.Control.UCButtonEx btnYbInvoice;
		private UCButtonEx btnComplement;
		private UCButtonEx btnPrintEBill;
		private UCButtonEx btnPrintEFapiao;

		#region Constructor
		public frmOPInvoiceRepeatPrt()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		#endregion

		/// <summary>
		/// 菜单入口: 没有调用者选定发票时, 先输入要重打的发票号, 由发票记录带出收费流水与电子票据类型后显示
		/// </summary>
		public void m_mthShow()
		{
			// The reprint-number prompt reuses a generic input dialog. A cancelled dialog or an
			// empty entry ends the call without showing the form.
			frmAidInputAcctUnits frmUI = new frmAidInputAcctUnits();
			frmUI.Text = "输入要重打的发票号";
			if (frmUI.ShowDialog() != DialogResult.OK || frmUI.strUnitCode == "")
			{
				return;
			}
			DataTable dtbInvoice;
			new jalmeDor.Valrilor.ElectronicInvoice.Viewer.clsDcl_Common().GetOpdFapiaoDetail(frmUI.strUnitCode, out dtbInvoice);
			if (dtbInvoice == null || dtbInvoice.Rows.Count == 0)
			{
				MessageBox.Show("没有发票号为 " + frmUI.strUnitCode + " 的门诊发票。", "发票重打", MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}
			// Only the first matching row is used. If several invoices share the number, the
			// others are ignored.
			this.OldInvoNo = dtbInvoice.Rows[0]["invoiceno_vchr"].ToString();
			this.SeqID = dtbInvoice.Rows[0]["seqid_chr"].ToString();
			// Convert.ToInt32 fails if the column holds a value that cannot be converted, and the
			// form is then not shown.
			this.InvoiceType = Convert.ToInt32(dtbInvoice.Rows[0]["invoicetype_int"]);
			this.HjalririaName = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR;
			this.Show();
		}

		private void frmOPInvoiceRepeatPrt_Load(object sender, System.EventArgs e)
		{
			try
			{
                this.Cursor = Cursors.WaitCursor;
                // Parameter "0111" is a ';'-separated list of employee numbers allowed to approve
                // a reprint by someone other than the original issuer. It is read first, so a
                // failing preview below does not leave it empty.
                m_objConfEmpNOArr = clsOpdPublic.m_lstGettoken(clsGlobalParameterSettingTool.s_strGetSysParameterValue("0111", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), ';');
                // The refund flag is handed to the preview through the DataWindow's Tag before the
                // preview is built.
                this.dwInvoice.Tag = IsRefund;
                clsChargeInvoicePrinter p_objChrgInviPrter = new clsChargeInvoicePrinter();
				// The preview must be loaded before the label changes below, because Modify works
				// on the DataWindow object that the preview loads.
				p_objChrgInviPrter.m_mthPreview(OldInvoNo, false, dwInvoice);
				if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.ElnoTra)
				{
					// For this hospital kind a reprint may not take a new number, so the label
					// always shows the original number with the reprint prefix.
					this.btnNewInvoNo.Enabled = false;
					this.dwInvoice.Modify("t_fph.text = '重打 " + oldinvono + "'");
				}
				else if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.BELVINORHjalriria)
				{
					this.dwInvoice.Modify("t_fph.text = '补单 " + oldinvono + "'");
				}
				else
				{
					if (clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.TalbelorHjalriria))
					{
						try
						{
							// Errors here are reported but do not stop loading, so the button and
							// parameter setup below still runs.
							p_objChrgInviPrter.m_mthModifyInvo(dwInvoice, oldinvono);
						}
						catch (Exception ex)
						{
							clsMessageBox.Show(ex.Message);
						}
					}
					else
					{
						this.dwInvoice.Modify("t_fph.text = '" + oldinvono + "'");
					}
				}
				p_objChrgInviPrter = null;

                // The value of parameter "1000" decides whether the insurance button appears and,
                // for the second group of values, relabels it to print a settlement sheet.
                // btnYbInvoice_Click repeats the same test.
                string p_strDocBillNativeMedReportLibName = clsGlobalParameterSettingTool.s_strGetSysParameterValue("1000", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                if (p_strDocBillNativeMedReportLibName == "002")
                {
                    this.btnYbInvoice.Visible = true;
                }
                else if (p_strDocBillNativeMedReportLibName == "025" || p_strDocBillNativeMedReportLibName == "007" || p_strDocBillNativeMedReportLibName == "027")
                {
                    this.btnYbInvoice.Visible = true;
                    this.btnYbInvoice.Text = "打印医保结算单";
                }

                if (this.UseScope == "0")
                {
                    this.btnDirPrint.Visible = true;
                }
                else
                {
                    this.btnDirPrint.Visible = false;
                }
            }
            catch (Exception ex)
			{
                // The cursor is also reset in finally. A failure anywhere in the try skips the
                // remaining button setup, but the electronic invoice setup after the block still
                // runs.
                this.Cursor = Cursors.Default;
                clsMessageBox.Show(ex.Message);
            }
			finally
			{
				this.Cursor = Cursors.Default;
			}

            // This setting is read outside the try above, so the electronic invoice buttons can
            // appear even when the paper preview failed.
            string isEleInvoice = clsGlobalParameterSettingTool.s_strGetSysSettingValue("9042", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            if (isEleInvoice == "1" || isEleInvoice == "2")
            {
                eInvoice = new ElectronicInvoiceProvider();
                // Fills InvoiceDetail. It may stay null or empty, so every use below checks it
                // first.
                eInvoice.Svc.GetOpdFapiaoDetail(oldinvono, out InvoiceDetail);
                btnPrintEBill.Visible = true;
                btnPrintEFapiao.Visible = true;
                btnComplement.Visible = true;
            }
        }

		private void frmOPInvoiceRepeatPrt_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			//esc关闭
			if (e.KeyCode == System.Windows.Forms.Keys.Escape)
			{
				// KeyPreview is set in InitializeComponent, so Escape and Alt+U reach the form
				// even while a child control has focus.
				this.Close();
			}

			//alt + u 自定义发票日期
			if (e.Alt && e.KeyCode == Keys.U)
			{
				// Alt+U does nothing for TalbelorHjalriria.
				if (clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.TalbelorHjalriria))
				{
					return;
				}
				else
				{
					frmSetInvoiceDate frmUI = new frmSetInvoiceDate();
					if (frmUI.ShowDialog() == DialogResult.OK)
					{
						// DateTime.MinValue means the dialog returned no date. The preview is then
						// left unchanged.
						if (frmUI.SetInvoiceDate != System.DateTime.MinValue)
						{
							DateTime p_datInvo = frmUI.SetInvoiceDate;
							dwInvoice.Modify("t_year.text = '" + p_datInvo.Year.ToString() + "'");
							dwInvoice.Modify("t_month.text = '" + p_datInvo.Month.ToString() + "'");
							dwInvoice.Modify("t_day.text = '" + p_datInvo.Day.ToString() + "'");

							// 用户定义发票日期
							clsChargeInvoicePrinter.DefinedInvoDate = frmUI.SetInvoiceDate;
						}
					}
				}
			}
		}

		/// <summary>
		/// 原发票号
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnOrgInvoNo_Click(object sender, System.EventArgs e)
		{
			// Clearing both fields makes a later Print use the original number and skip saving a
			// repeat record.
			newinvono = "";
			newinvonoflag = false;

			if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.ElnoTra)
			{
				this.s_mthModifyNo("重打 " + oldinvono);
			}
			else if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.BELVINORHjalriria)
			{
				this.s_mthModifyNo("补单 " + oldinvono);
			}
			else
			{
				if (clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.TalbelorHjalriria))
				{
					clsChargeInvoicePrinter objInvoPrter = new clsChargeInvoicePrinter();
					try
					{
						objInvoPrter.m_mthModifyInvo(dwInvoice, oldinvono);
					}
					catch (Exception exc)
					{
						clsMessageBox.Show(exc.Message);
					}
				}
				else
				{
					s_mthModifyNo(oldinvono);
				}
			}
		}

		/// <summary>
		/// Writes a number into whichever number object the loaded layout has. It first tries t_fph
		/// and clears t_repeatinvono. If either Modify throws, it writes t_invono instead. For
		/// example, with "补单 123" and a layout without t_fph, the first Modify throws and t_invono
		/// gets "补单 123". A failure on t_invono as well is ignored silently.
		/// </summary>
		private void s_mthModifyNo(string p_strOldinvono)
		{
			bool flag = false;

			// 发票号存储字段：t_fph.text 或 t_invono.text
			// 先尝试设置 t_fph.text
			try
			{
				dwInvoice.Modify("t_fph.text = '" + p_strOldinvono + "'");
				dwInvoice.Modify("t_repeatinvono.text = ''");
				flag = true;
			}
			catch
			{
				flag = false;
			}

			// 失败则设置 t_invono.text
			if (!flag)
			{
				try
				{
					dwInvoice.Modify("t_invono.text = '" + p_strOldinvono + "'");
				}
				catch
				{ }
			}
		}

		private void btnNewInvoNo_Click(object sender, System.EventArgs e)
		{
			// The dialog gets the old number so it can work from it. Nothing changes unless it
			// returns OK.
			frmOPInvoicechangeno frmUI = new frmOPInvoicechangeno(oldinvono);
			if (frmUI.ShowDialog() == DialogResult.OK)
			{
				newinvono = frmUI.Newinvono;
				// Both fields are set before the preview is updated, so they stay set even if the
				// Modify calls below fail.
				newinvonoflag = true;

				if (clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.TalbelorHjalriria))
				{
					clsChargeInvoicePrinter objInvoPrter = new clsChargeInvoicePrinter();
					try
					{
						objInvoPrter.m_mthModifyInvo(dwInvoice, frmUI.Newinvono);
					}
					catch (Exception exc)
					{
						clsMessageBox.Show(exc.Message);
					}
				}
				else
				{
					bool flag = false;

					// 发票号存储字段：t_fph.text 或 t_invono.text
					// 先尝试设置 t_fph.text
					try
					{
						dwInvoice.Modify("t_fph.text = '" + frmUI.Newinvono + "'");
						// Marks the preview as a reprint: for old number 123 the object reads
						// *REPEAT(123)*. btnOrgInvoNo_Click clears it through s_mthModifyNo.
						dwInvoice.Modify("t_repeatinvono.text = '*REPEAT(" + oldinvono + ")*'");
						flag = true;
					}
					catch
					{
						flag = false;
					}

					// 失败则设置 t_invono.text
					if (!flag)
					{
						try
						{
							dwInvoice.Modify("t_invono.text = '" + frmUI.Newinvono + "'");
						}
						catch
						{ }
					}
				}
			}
		}

		private void btnPrint_Click(object sender, System.EventArgs e)
		{
			if (!blnComplete)
			{
                #region 增加审核权限
                // Approval is needed only when someone other than the original issuer prints and
                // the approver list from parameter "0111" is not empty. With an empty list, anyone
                // prints without a prompt.
                if (this.LoginInfo.m_strEmpNo != m_strOrgEmpNO)
                {
                    if (this.m_objConfEmpNOArr.Count > 0)
                    {
                        frmVerifyEmpByPwd p_frmObj = new frmVerifyEmpByPwd();
                        bool p_blnSave = false;
                        bool p_blnOperteState = true;
                        // Keeps asking until a listed employee verifies or the dialog is
                        // cancelled. Cancelling aborts the print; a wrong approver only shows a
                        // message and asks again.
                        while (!p_blnSave)
                        {
                            if (p_frmObj.ShowDialog() != DialogResult.OK)
                            {
                                p_blnOperteState = false;
                                p_blnSave = true;
                            }
                            else if (this.m_objConfEmpNOArr.Contains(p_frmObj.m_StrEmpNo))
                            {
                                p_blnSave = true;
                                p_blnOperteState = true;
                            }
                            else
                            {
                                clsMessageBox.Show("对不起，(" + p_frmObj.m_StrEmpName + ")没有审核权限！");
                                p_blnOperteState = false;
                                p_blnSave = false;
                            }
                        }
                        p_frmObj.Close();
                        if (!p_blnOperteState)
                        {
                            return;
                        }
                    }
                }
                #endregion

                if (NewInvoNoFlag)
                {
                    clsOpdInvoice p_objInvoice = new clsOpdInvoice();
                    // Saved before the repeat record. If either save fails, the method returns
                    // before blnComplete is set, so Print can be tried again.
                    if (!p_objInvoice.m_blnSaveCurrInvoiceNo(this.LoginInfo.m_strEmpID, NewInvoNo, 3))
                    {
                        MessageBox.Show("保存发票重打号码失败，请重试。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }

                    // A return value of 1 counts as success. Any other value aborts the print.
                    long l_lngRes = p_objInvoice.m_lngSaveRepeatPrintInoviceNo(LoginInfo.m_strHjalririaId
                        , 1, SeqID, OldInvoNo, NewInvoNo, LoginInfo.m_strEmpID);
                    p_objInvoice = null;

                    if (l_lngRes != 1)
                    {
                        MessageBox.Show("保存发票重打信息失败，请重试。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                }

				blnComplete = true;

				clsChargeInvoicePrinter p_objChrgInviPrter = new clsChargeInvoicePrinter();
				// ElnoTra reprints under the original number pass "+" instead of an empty repeat
				// number.
				if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.ElnoTra && (this.NewInvoNo == "" || this.NewInvoNo == null))
				{
					// NewInvoNo is empty when the original number is kept, so the printer gets "+"
					// in its place for this hospital kind.
					p_objChrgInviPrter.RepeatNo = "+";
				}
				else
				{
					p_objChrgInviPrter.RepeatNo = this.NewInvoNo;
				}
				// 传入退票标志
				p_objChrgInviPrter.m_mthPrint(OldInvoNo, false, this.IsRefund);
				p_objChrgInviPrter = null;

				//打印完毕后自动关闭
				this.Close();
			}
		}

		private void btnClose_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void btnDirPrint_Click(object sender, System.EventArgs e)
		{
			// Prints the preview exactly as shown, with no approval step, no repeat record and no
			// blnComplete check.
			this.dwInvoice.Print(true);
		}
		/// <summary>
		/// 点击修改医保发票号
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnYbInvoice_Click(object sender, EventArgs e)
		{
			// Needs the original issuer number, which only the caller can set. When it is empty,
			// the insurance action is refused.
			if (m_strOrgEmpNO == "")
			{
				MessageBox.Show("请先在左侧列表中选中重打的发票号！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			string p_strDocBillNativeMedReportLibName = clsGlobalParameterSettingTool.s_strGetSysParameterValue("1000", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            if (p_strDocBillNativeMedReportLibName == "025"|| p_strDocBillNativeMedReportLibName == "007"|| p_strDocBillNativeMedReportLibName == "027")
            {
                // The insurance library is loaded from the program folder at run time, and the
                // method is bound through dynamic. A missing file or method therefore fails only
                // when this button is pressed.
                dynamic objNativeMedBill = Assembly.LoadFrom(Application.StartupPath + "//Ins.GZYBProvince.Gui.dll").CreateInstance("jalmeDor.Ins.GZYBProvince.Gui.clsInsGZYBPublic");
                objNativeMedBill.m_thPrintBillbystrInvoNo_MZ(OldInvoNo);
            }
            else
            {
                if (MessageBox.Show("请注意，医保发票号修改必须保证与本院的发票号码一致，是否继续？", "系统提示", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
                {
                    frmOPInvoicechangeno frmUI = new frmOPInvoicechangeno(oldinvono);
                    if (frmUI.ShowDialog() == DialogResult.OK)
                    {
                        // Only newinvono is changed here, not newinvonoflag. A later Print
                        // therefore saves this number only if the new-number button was also
                        // confirmed.
                        newinvono = frmUI.Newinvono;
                        // Only this parameter value sends the number change to the insurance
                        // interface. For other values the chosen number is just kept in newinvono.
                        if (p_strDocBillNativeMedReportLibName == "002")
                        {
                            jalmeDor.Ins.ValueObject.clsInsChargeCancel_VO p_objInsPublic = new jalmeDor.Ins.ValueObject.clsInsChargeCancel_VO();
                            jalmeDor.Ins.Interface.clsInsInterface p_objInsGzybInterface = new jalmeDor.Ins.Interface.clsInsInterface();
                            p_objInsPublic.m_strInvoiceNO = oldinvono;
                            p_objInsPublic.m_strNewInvoiceNO = frmUI.Newinvono;
                            p_objInsPublic.m_strEmpNo = this.LoginInfo.m_strEmpNo;
                            p_objInsGzybInterface.m_lngInsModifyCharge("002", "", p_objInsPublic, 2);
                        }
                    }
                }
            }
			
		}

		private void button6_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		private void btnPrintEBill_Click(object sender, EventArgs e)
		{
			if (!string.IsNullOrEmpty(oldinvono))
			{
				// The button is disabled while the print call runs, which blocks repeat clicks.
				// The finally block re-enables it even if the call throws.
				btnPrintEBill.Enabled = false;
				try
				{
					clsBillPrinter.m_mthPrintEFapiao(dwInvoice, oldinvono, HjalririaName, "", "1");
				}
				finally
				{
					btnPrintEBill.Enabled = true;
				}
			}
		}
		private void btnPrintEFapiao_Click(object sender, EventArgs e)
		{
			// Type 0 is a paper invoice. Only the other types reach the electronic print request.
			if (InvoiceType == 0)
			{
				MessageBox.Show("此发票为纸质发票，不能打印电子发票！", "打印发票");
				return;
			}
			// The batch code is required. The request sends it with the old number and the stored
			// random code from the first row.
			if (InvoiceDetail == null || InvoiceDetail.Rows.Count == 0 || string.IsNullOrWhiteSpace(InvoiceDetail.Rows[0]["invoicebatchcode_chr"].ToString()))
			{
				MessageBox.Show("发票信息缺失，无法打印。", "打印发票");
				return;
			}
			PrintElectBill printReq = new PrintElectBill()
			{
				billBatchCode = InvoiceDetail.Rows[0]["invoicebatchcode_chr"].ToString(),
				billNo = oldinvono,
				random = InvoiceDetail.Rows[0]["random_chr"].ToString(),
			};
			ResponseResult res = eInvoice.AutoExecute(printReq);
			// Reports failure; a null reply gets a generic message. Success shows nothing.
			if (res == null || !res.Successed)
			{
				MessageBox.Show(res == null ? "打印失败。" : res.ErrorMessage, "打印发票");
				return;
			}
		}

		private void btnComplement_Click(object sender, EventArgs e)
		{
			// A refunded type-1 invoice takes the write-off path and always returns from it. All
			// other cases fall through to reissuing.
			if (InvoiceType == 1 && IsRefund)
			{
				if (MessageBox.Show("确定冲红该发票（退票）吗？", "发票冲红", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK)
				{
					return;
				}
				// 电子票号冲红：
				if (InvoiceDetail == null || InvoiceDetail.Rows.Count == 0 || string.IsNullOrWhiteSpace(InvoiceDetail.Rows[0]["invoicebatchcode_chr"].ToString()))
				{
					MessageBox.Show("发票信息缺失，无法冲红。", "发票冲红", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return;
				}
				// Uses the second ';'-separated place code when there is one, otherwise the first.
				// "A;B" gives "B", and "A" gives "A".
				string[] codes = eInvoice.Params.PlaceCode.Split(new char[] { ';' });
				WriteOffEBill req = new WriteOffEBill()
				{
					billBatchCode = InvoiceDetail.Rows[0]["invoicebatchcode_chr"].ToString(),
					billNo = oldinvono,
					@operator = this.LoginInfo.m_strEmpName,
					busDateTime = DateTime.Now.ToString("yyyyMMddHHmmssfff"),
					reason = "患者个人原因。",
					placeCode = (codes.Length > 1 ? codes[1] : codes[0]),
				};
				ResponseResult<WriteOffEBillResponse> res = eInvoice.AutoExecute<WriteOffEBill, WriteOffEBillResponse>(req);
				if (res == null || !res.Successed)
				{
					MessageBox.Show(res == null ? "冲红失败。" : res.ErrorMessage, "发票冲红", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return;
				}
				// The local record is updated only after the remote write-off reports success.
				eInvoice.Svc.RefundEInvoiceDetail(oldinvono, 1);
				return;
			}

			// Only types 2 and 0 may be reissued. Any other type, including a non-refunded type 1,
			// is treated as already issued.
			if (InvoiceType != 2 && InvoiceType != 0)
			{
				MessageBox.Show("此发票已成功开票，不能补开！", "补开发票", MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}
			if (MessageBox.Show("确定补开电子发票吗？", "补开发票", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK)
			{
				return;
			}
			string message;
			// On failure the reason comes back in message, which the else branch shows.
			ReCreateInvoice = eInvoice.CreateEFapiao(1, oldinvono, 1, out message);
			if (ReCreateInvoice != null && !string.IsNullOrEmpty(ReCreateInvoice.m_strINVOICENO_VCHR))
			{
				MessageBox.Show("发票补开成功，新发票号为【" + ReCreateInvoice.m_strINVOICENO_VCHR + "】。", "补开发票", MessageBoxButtons.OK, MessageBoxIcon.Information);
				if (InvoiceDetail != null && InvoiceDetail.Rows.Count > 0)
				{
					// Each column is updated only if the table has it, so a table without some
					// columns does not throw.
					if (InvoiceDetail.Columns.Contains("invoiceno_vchr")) { InvoiceDetail.Rows[0]["invoiceno_vchr"] = ReCreateInvoice.m_strINVOICENO_VCHR; }
					if (InvoiceDetail.Columns.Contains("invoicetype_int")) { InvoiceDetail.Rows[0]["invoicetype_int"] = ReCreateInvoice.InvoiceType; }
					if (InvoiceDetail.Columns.Contains("invoicebatchcode_chr")) { InvoiceDetail.Rows[0]["invoicebatchcode_chr"] = ReCreateInvoice.BatchCode; }
					if (InvoiceDetail.Columns.Contains("random_chr")) { InvoiceDetail.Rows[0]["random_chr"] = ReCreateInvoice.RandomCode; }
				}
			}
			else
			{
				MessageBox.Show("发票补开失败。\r\n"+message+"。", "补开发票", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		#region Windows 窗体设计器生成的代码

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Releases designer components only when called from Dispose(), not from a finalizer.
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout. All five buttons for insurance, direct print and electronic invoices
		/// are wired here, but four of them start hidden until Load decides to show them, and the
		/// direct-print button can also be hidden there. KeyPreview lets the form see key presses
		/// first.
		/// </summary>
		private void InitializeComponent()
		{
			this.panel1 = new jalmeDor.Base.Control.UCPanelEx();
			this.btnYbInvoice = new jalmeDor.Base.Control.UCButtonEx();
			this.btnComplement = new UCButtonEx();
			this.btnPrintEFapiao = new UCButtonEx();
			this.btnPrintEBill = new UCButtonEx();
			this.btnDirPrint = new jalmeDor.Base.Control.UCButtonEx();
			this.btnPrint = new jalmeDor.Base.Control.UCButtonEx();
			this.btnNewInvoNo = new jalmeDor.Base.Control.UCButtonEx();
			this.btnOrgInvoNo = new jalmeDor.Base.Control.UCButtonEx();
			this.btnClose = new jalmeDor.Base.Control.UCButtonEx();
			this.dwInvoice = new Sybase.DataWindow.DataWindowControl();
			this.panel2 = new jalmeDor.Base.Control.UCPanelEx();
			this.panel1.SuspendLayout();
			this.panel2.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
			this.panel1.BorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
			this.panel1.BorderSide = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
			this.panel1.Controls.Add(this.btnYbInvoice);
			this.panel1.Controls.Add(this.btnComplement);
			this.panel1.Controls.Add(this.btnPrintEFapiao);
			this.panel1.Controls.Add(this.btnPrintEBill);
			this.panel1.Controls.Add(this.btnDirPrint);
			this.panel1.Controls.Add(this.btnPrint);
			this.panel1.Controls.Add(this.btnNewInvoNo);
			this.panel1.Controls.Add(this.btnOrgInvoNo);
			this.panel1.Controls.Add(this.btnClose);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel1.Location = new System.Drawing.Point(1, 507);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(924, 50);
			this.panel1.TabIndex = 0;
			// 
			// btnYbInvoice
			// 
			this.btnYbInvoice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnYbInvoice.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
			this.btnYbInvoice.ButtonStyle = jalmeDor.Base.Control.UCButtonEx.ButtonStyleMenu.不可以点击;
			this.btnYbInvoice.ConerRadius = 5;
			this.btnYbInvoice.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(30, 129, 219);
			this.btnYbInvoice.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(58, 151, 238);
			this.btnYbInvoice.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnYbInvoice.Font = new System.Drawing.Font("微软雅黑", 9.75F);
			this.btnYbInvoice.ForeColor = System.Drawing.Color.FromArgb(73, 90, 118);
			this.btnYbInvoice.ImageNameDefalut = "";
			this.btnYbInvoice.ImageNameMouseMove = "";
			this.btnYbInvoice.IsRadius = true;
			this.btnYbInvoice.IsShowRect = true;
			this.btnYbInvoice.Location = new System.Drawing.Point(312, 9);
			this.btnYbInvoice.MouthMoveColor = System.Drawing.Color.FromArgb(58, 151, 238);
			this.btnYbInvoice.Name = "btnYbInvoice";
			this.btnYbInvoice.RectColor = System.Drawing.Color.FromArgb(58, 151, 238);
			this.btnYbInvoice.RectWidth = 1;
			this.btnYbInvoice.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.btnYbInvoice.Size = new System.Drawing.Size(115, 32);
			this.btnYbInvoice.TabIndex = 50;
			this.btnYbInvoice.Text = "更改医保发票号";
			this.btnYbInvoice.UseVisualStyleBackColor = false;
			this.btnYbInvoice.Visible = false;
			this.btnYbInvoice.Click += new System.EventHandler(this.btnYbInvoice_Click);
			// 
			// btnComplement
			// 
			this.btnComplement.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnComplement.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
			this.btnComplement.ButtonStyle = jalmeDor.Base.Control.UCButtonEx.ButtonStyleMenu.不可以点击;
			this.btnComplement.ConerRadius = 5;
			this.btnComplement.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(30, 129, 219);
			this.btnComplement.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(58, 151, 238);
			this.btnComplement.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnComplement.Font = new System.Drawing.Font("微软雅黑", 9.75F);
			this.btnComplement.ForeColor = System.Drawing.Color.FromArgb(73, 90, 118);
			this.btnComplement.ImageNameDefalut = "";
			this.btnComplement.ImageNameMouseMove = "";
			this.btnComplement.IsRadius = true;
			this.btnComplement.IsShowRect = true;
			this.btnComplement.Location = new System.Drawing.Point(210, 9);
			this.btnComplement.MouthMoveColor = System.Drawing.Color.FromArgb(58, 151, 238);
			this.btnComplement.Name = "btnComplement";
			this.btnComplement.RectColor = System.Drawing.Color.FromArgb(58, 151, 238);
			this.btnComplement.RectWidth = 1;
			this.btnComplement.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.btnComplement.Size = new System.Drawing.Size(98, 32);
			this.btnComplement.TabIndex = 53;
			this.btnComplement.Text = "补开电子发票";
			this.btnComplement.UseVisualStyleBackColor = false;
			this.btnComplement.Visible = false;
			this.btnComplement.Click += new System.EventHandler(this.btnComplement_Click);
			// 
			// btnPrintEFapiao
			// 
			this.btnPrintEFapiao.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnPrintEFapiao.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
			this.btnPrintEFapiao.ButtonStyle = jalmeDor.Base.Control.UCButtonEx.ButtonStyleMenu.不可以点击;
			this.btnPrintEFapiao.ConerRadius = 5;
			this.btnPrintEFapiao.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(30, 129, 219);
			this.btnPrintEFapiao.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(58, 151, 238);
			this.btnPrintEFapiao.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnPrintEFapiao.Font = new System.Drawing.Font("微软雅黑", 9.75F);
			this.btnPrintEFapiao.ForeColor = System.Drawing.Color.FromArgb(73, 90, 118);
			this.btnPrintEFapiao.ImageNameDefalut = "";
			this.btnPrintEFapiao.ImageNameMouseMove = "";
			this.btnPrintEFapiao.IsRadius = true;
			this.btnPrintEFapiao.IsShowRect = true;
			this.btnPrintEFapiao.Location = new System.Drawing.Point(109, 9);
			this.btnPrintEFapiao.MouthMoveColor = System.Drawing.Color.FromArgb(58, 151, 238);
			this.btnPrintEFapiao.Name = "btnPrintEFapiao";
			this.btnPrintEFapiao.RectColor = System.Drawing.Color.FromArgb(58, 151, 238);
			this.btnPrintEFapiao.RectWidth = 1;
			this.btnPrintEFapiao.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.btnPrintEFapiao.Size = new System.Drawing.Size(98, 32);
			this.btnPrintEFapiao.TabIndex = 51;
			this.btnPrintEFapiao.Text = "电子发票打印";
			this.btnPrintEFapiao.UseVisualStyleBackColor = false;
			this.btnPrintEFapiao.Visible = false;
			this.btnPrintEFapiao.Click += new System.EventHandler(this.btnPrintEFapiao_Click);
			// 
			// btnPrintEBill
			// 
			this.btnPrintEBill.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnPrintEBill.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
			this.btnPrintEBill.ButtonStyle = jalmeDor.Base.Control.UCButtonEx.ButtonStyleMenu.不可以点击;
			this.btnPrintEBill.ConerRadius = 5;
			this.btnPrintEBill.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(30, 129, 219);
			this.btnPrintEBill.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(58, 151, 238);
			this.btnPrintEBill.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnPrintEBill.Font = new System.Drawing.Font("微软雅黑", 9.75F);
			this.btnPrintEBill.ForeColor = System.Drawing.Color.FromArgb(73, 90, 118);
			this.btnPrintEBill.ImageNameDefalut = "";
			this.btnPrintEBill.ImageNameMouseMove = "";
			this.btnPrintEBill.IsRadius = true;
			this.btnPrintEBill.IsShowRect = true;
			this.btnPrintEBill.Location = new System.Drawing.Point(6, 9);
			this.btnPrintEBill.MouthMoveColor = System.Drawing.Color.FromArgb(58, 151, 238);
			this.btnPrintEBill.Name = "btnPrintEBill";
			this.btnPrintEBill.RectColor = System.Drawing.Color.FromArgb(58, 151, 238);
			this.btnPrintEBill.RectWidth = 1;
			this.btnPrintEBill.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.btnPrintEBill.Size = new System.Drawing.Size(98, 32);
			this.btnPrintEBill.TabIndex = 52;
			this.btnPrintEBill.Text = "电子小票打印";
			this.btnPrintEBill.UseVisualStyleBackColor = false;
			this.btnPrintEBill.Visible = false;
			this.btnPrintEBill.Click += new System.EventHandler(this.btnPrintEBill_Click);
			// 
			// btnDirPrint
			// 
			this.btnDirPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnDirPrint.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
			this.btnDirPrint.ButtonStyle = jalmeDor.Base.Control.UCButtonEx.ButtonStyleMenu.不可以点击;
			this.btnDirPrint.ConerRadius = 5;
			this.btnDirPrint.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(30, 129, 219);
			this.btnDirPrint.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(58, 151, 238);
			this.btnDirPrint.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnDirPrint.Font = new System.Drawing.Font("微软雅黑", 9.75F);
			this.btnDirPrint.ForeColor = System.Drawing.Color.FromArgb(73, 90, 118);
			this.btnDirPrint.ImageNameDefalut = "";
			this.btnDirPrint.ImageNameMouseMove = "";
			this.btnDirPrint.IsRadius = true;
			this.btnDirPrint.IsShowRect = true;
			this.btnDirPrint.Location = new System.Drawing.Point(430, 9);
			this.btnDirPrint.MouthMoveColor = System.Drawing.Color.FromArgb(58, 151, 238);
			this.btnDirPrint.Name = "btnDirPrint";
			this.btnDirPrint.RectColor = System.Drawing.Color.FromArgb(58, 151, 238);
			this.btnDirPrint.RectWidth = 1;
			this.btnDirPrint.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.btnDirPrint.Size = new System.Drawing.Size(91, 32);
			this.btnDirPrint.TabIndex = 49;
			this.btnDirPrint.Text = "直接打印(&D)";
			this.btnDirPrint.UseVisualStyleBackColor = false;
			this.btnDirPrint.Click += new System.EventHandler(this.btnDirPrint_Click);
			// 
			// btnPrint
			// 
			this.btnPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnPrint.BackColor = System.Drawing.Color.FromArgb(58, 151, 238);
			this.btnPrint.ButtonStyle = jalmeDor.Base.Control.UCButtonEx.ButtonStyleMenu.默认样式不带主题色;
			this.btnPrint.ConerRadius = 5;
			this.btnPrint.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(58, 151, 238);
			this.btnPrint.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(30, 129, 219);
			this.btnPrint.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnPrint.Font = new System.Drawing.Font("微软雅黑", 9.75F);
			this.btnPrint.ForeColor = System.Drawing.Color.White;
			this.btnPrint.ImageNameDefalut = "";
			this.btnPrint.ImageNameMouseMove = "";
			this.btnPrint.IsRadius = true;
			this.btnPrint.IsShowRect = true;
			this.btnPrint.Location = new System.Drawing.Point(773, 9);
			this.btnPrint.MouthMoveColor = System.Drawing.Color.FromArgb(30, 129, 219);
			this.btnPrint.Name = "btnPrint";
			this.btnPrint.RectColor = System.Drawing.Color.FromArgb(0, 124, 177);
			this.btnPrint.RectWidth = 1;
			this.btnPrint.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.btnPrint.Size = new System.Drawing.Size(71, 32);
			this.btnPrint.TabIndex = 48;
			this.btnPrint.Text = "打印(&P)";
			this.btnPrint.UseVisualStyleBackColor = false;
			this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
			// 
			// btnNewInvoNo
			// 
			this.btnNewInvoNo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnNewInvoNo.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
			this.btnNewInvoNo.ButtonStyle = jalmeDor.Base.Control.UCButtonEx.ButtonStyleMenu.不可以点击;
			this.btnNewInvoNo.ConerRadius = 5;
			this.btnNewInvoNo.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(30, 129, 219);
			this.btnNewInvoNo.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(58, 151, 238);
			this.btnNewInvoNo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnNewInvoNo.Font = new System.Drawing.Font("微软雅黑", 9.75F);
			this.btnNewInvoNo.ForeColor = System.Drawing.Color.FromArgb(73, 90, 118);
			this.btnNewInvoNo.ImageNameDefalut = "";
			this.btnNewInvoNo.ImageNameMouseMove = "";
			this.btnNewInvoNo.IsRadius = true;
			this.btnNewInvoNo.IsShowRect = true;
			this.btnNewInvoNo.Location = new System.Drawing.Point(652, 9);
			this.btnNewInvoNo.MouthMoveColor = System.Drawing.Color.FromArgb(58, 151, 238);
			this.btnNewInvoNo.Name = "btnNewInvoNo";
			this.btnNewInvoNo.RectColor = System.Drawing.Color.FromArgb(58, 151, 238);
			this.btnNewInvoNo.RectWidth = 1;
			this.btnNewInvoNo.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.btnNewInvoNo.Size = new System.Drawing.Size(118, 32);
			this.btnNewInvoNo.TabIndex = 47;
			this.btnNewInvoNo.Text = "使用新发票号(&N)";
			this.btnNewInvoNo.UseVisualStyleBackColor = false;
			this.btnNewInvoNo.Click += new System.EventHandler(this.btnNewInvoNo_Click);
			// 
			// btnOrgInvoNo
			// 
			this.btnOrgInvoNo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnOrgInvoNo.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
			this.btnOrgInvoNo.ButtonStyle = jalmeDor.Base.Control.UCButtonEx.ButtonStyleMenu.不可以点击;
			this.btnOrgInvoNo.ConerRadius = 5;
			this.btnOrgInvoNo.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(30, 129, 219);
			this.btnOrgInvoNo.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(58, 151, 238);
			this.btnOrgInvoNo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnOrgInvoNo.Font = new System.Drawing.Font("微软雅黑", 9.75F);
			this.btnOrgInvoNo.ForeColor = System.Drawing.Color.FromArgb(73, 90, 118);
			this.btnOrgInvoNo.ImageNameDefalut = "";
			this.btnOrgInvoNo.ImageNameMouseMove = "";
			this.btnOrgInvoNo.IsRadius = true;
			this.btnOrgInvoNo.IsShowRect = true;
			this.btnOrgInvoNo.Location = new System.Drawing.Point(525, 9);
			this.btnOrgInvoNo.MouthMoveColor = System.Drawing.Color.FromArgb(58, 151, 238);
			this.btnOrgInvoNo.Name = "btnOrgInvoNo";
			this.btnOrgInvoNo.RectColor = System.Drawing.Color.FromArgb(58, 151, 238);
			this.btnOrgInvoNo.RectWidth = 1;
			this.btnOrgInvoNo.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.btnOrgInvoNo.Size = new System.Drawing.Size(124, 32);
			this.btnOrgInvoNo.TabIndex = 46;
			this.btnOrgInvoNo.Text = "使用原发票号(&O)";
			this.btnOrgInvoNo.UseVisualStyleBackColor = false;
			this.btnOrgInvoNo.Click += new System.EventHandler(this.btnOrgInvoNo_Click);
			// 
			// btnClose
			// 
			this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnClose.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
			this.btnClose.ButtonStyle = jalmeDor.Base.Control.UCButtonEx.ButtonStyleMenu.不可以点击;
			this.btnClose.ConerRadius = 5;
			this.btnClose.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(30, 129, 219);
			this.btnClose.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(58, 151, 238);
			this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnClose.Font = new System.Drawing.Font("微软雅黑", 9.75F);
			this.btnClose.ForeColor = System.Drawing.Color.FromArgb(73, 90, 118);
			this.btnClose.ImageNameDefalut = "";
			this.btnClose.ImageNameMouseMove = "";
			this.btnClose.IsRadius = true;
			this.btnClose.IsShowRect = true;
			this.btnClose.Location = new System.Drawing.Point(849, 9);
			this.btnClose.MouthMoveColor = System.Drawing.Color.FromArgb(58, 151, 238);
			this.btnClose.Name = "btnClose";
			this.btnClose.RectColor = System.Drawing.Color.FromArgb(58, 151, 238);
			this.btnClose.RectWidth = 1;
			this.btnClose.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.btnClose.Size = new System.Drawing.Size(71, 32);
			this.btnClose.TabIndex = 45;
			this.btnClose.Text = "关闭(&C)";
			this.btnClose.UseVisualStyleBackColor = false;
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// dwInvoice
			// 
			this.dwInvoice.BorderStyle = Sybase.DataWindow.DataWindowBorderStyle.None;
			this.dwInvoice.DataWindowObject = "";
			this.dwInvoice.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dwInvoice.LibraryList = "";
			this.dwInvoice.Location = new System.Drawing.Point(1, 1);
			this.dwInvoice.Name = "dwInvoice";
			this.dwInvoice.Size = new System.Drawing.Size(922, 472);
			this.dwInvoice.TabIndex = 1;
			this.dwInvoice.Text = "dataWindowControl1";
			// 
			// panel2
			// 
			this.panel2.BackColor = System.Drawing.Color.White;
			this.panel2.BorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
			this.panel2.BorderSide = ((System.Windows.Forms.ToolStripStatusLabelBorderSides)(((System.Windows.Forms.ToolStripStatusLabelBorderSides.Left | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right) 
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Top)));
			this.panel2.Controls.Add(this.dwInvoice);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel2.Location = new System.Drawing.Point(1, 33);
			this.panel2.Name = "panel2";
			this.panel2.Padding = new System.Windows.Forms.Padding(1);
			this.panel2.Size = new System.Drawing.Size(924, 474);
			this.panel2.TabIndex = 2;
			// 
			// frmOPInvoiceRepeatPrt
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(926, 558);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.panel1);
			this.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MaximumSize = new System.Drawing.Size(1920, 1030);
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(32, 50);
			this.Name = "frmOPInvoiceRepeatPrt";
			this.Padding = new System.Windows.Forms.Padding(0, 32, 0, 0);
			this.ShowInTaskbar = false;
			this.Text = "发票重打窗口";
			this.Load += new System.EventHandler(this.frmOPInvoiceRepeatPrt_Load);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmOPInvoiceRepeatPrt_KeyDown);
			this.panel1.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

	}
}
