/*
 * Collects an invoice-number range, an invoice type and a hjalriria selection, then asks the
 * charge-report query service for the matching invoice rows plus a second table. It tallies counts
 * and amounts by type_int and writes the results into text objects of the DataWindow
 * "d_op_invostat_cp". The Load handler has to run first, because it binds the DataWindow library
 * and object and initialises the selector that the query reads later. The Query button calls
 * m_lngFindInvoiceStatDetail, which shows a progress bar for the whole run, hides it in a finally
 * block and reports any exception in a message box.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.ComponentModel;
using jalmeDor.Opd.Base.Gui;
using jalmeDor.Base.Rpt.Gui;
using jalmeDor.Base.Control;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Pub.Utility;
namespace jalmeDor.Opd.Charge.Rpt.Gui
{
    using jalmeDor.Base.Global.Data;
    using jalmeDor.Base.Global.Info;

    /// <summary>
    /// Report form built on frmDataWindowReportBase, which supplies the DataWindow control, the
    /// query panel and the Query button used here.
    /// </summary>
    public class frmInvoiceStat_cp : frmDataWindowReportBase
    {
        /// <summary>
        /// Disposed in Dispose only when it is non-null.
        /// </summary>
        private IContainer components = null;

        public frmInvoiceStat_cp()
        {
            this.InitializeComponent();
        }

        private void frmInvoiceStat_cp_Load(object sender, EventArgs e)
        {
            // Index 0 is the first item added in InitializeComponent, so the query defaults to
            // invotype 0.
            this.cboInvoType.SelectedIndex = 0;
            this.ExportButtonEnabled = false;
            // The library list is assigned before DataWindowObject so that the object name is
            // resolved against the "opd.charge" libraries.
            this.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibrary("opd.charge");
            base.DataWindowObject = "d_op_invostat_cp";
            // Prepares the selector before any query reads SelectedHjalririaId and
            // SelectedHjalririaName from it.
            this.cboHjalriria.m_mthInit();
        }

        public void m_lngFindInvoiceStatDetail()
        {
            Sybase.DataWindow.DataWindowControl dataWindowControl1 = base.DataWindowControl;
            // Starts at -1, so if no proxy is created the x > 0 test skips all output and shows no
            // message.
            long x = -1;
            // Shown before the try; the finally block hides it on every exit path, including the
            // early return and any exception.
            jalmeDor.Opd.Base.Gui.ProgressBar.Show("系统提示", "正在查询数据，请稍候...");
            try
            {
                System.Data.DataTable RetDataTableinvo = null;
                System.Data.DataTable RetDataTableQie = null;
                string invobegin = string.Empty;
                string invoend = string.Empty;
                invobegin = this.txtBeginInvo.Text.Trim();
                invoend = this.txtEndInvo.Text.Trim();

                // The prefix check runs only when both numbers have at least two characters. For
                // example, "AB001" to "AC009" is rejected, while a one-character entry skips the
                // check.
                if (invobegin.Length > 1 && invoend.Length > 1
                    && invobegin.Substring(0, 2).CompareTo(invoend.Substring(0, 2)) != 0)
                {
                    // Hidden before the message box so the dialog is not covered. The finally
                    // block hides it again after the return.
                    jalmeDor.Opd.Base.Gui.ProgressBar.Hide();
                    clsMessageBox.Show("发票的前缀不同，请输入相同的发票前两位字母！");
                    this.txtBeginInvo.Focus();
                    return;
                }

                // Index 0 maps to 0 and index 1 maps to 1; any other index keeps 0.
                int invotype = 0;

                if (this.cboInvoType.SelectedIndex == 0)
                {
                    invotype = 0;
                }
                else if (this.cboInvoType.SelectedIndex == 1)
                {
                    invotype = 1;
                }
                Inf_clsSvc_ChargeReport_Query client = null;
                try
                {
                    // The finally block only drops the local reference; it does not close the
                    // proxy.
                    client = clsServiceProxyFactory.Create<Inf_clsSvc_ChargeReport_Query>();
                    if (client != null)
                    {
                        // x is the service result. RetDataTableinvo holds rows with type_int and
                        // totalsum_mny, and RetDataTableQie is only counted and passed on for its
                        // numbers.
                        x = client.m_lngGetInvoData(this.cboHjalriria.SelectedHjalririaId, invobegin, invoend, out RetDataTableinvo, out RetDataTableQie, invotype);
                    }
                }
                finally { client = null; }

                // Nothing is drawn unless the service returns a positive value.
                if (x > 0)
                {
                    int Qiecount = 0;
                    if (RetDataTableQie != null)
                    {

                        // With no second table, Qiecount stays 0 and both the t_cdps and t_cddh
                        // counts stay empty.
                        Qiecount = RetDataTableQie.Rows.Count;

                    }
                    // A null or blank totalsum_mny gives a string that Convert.ToDecimal rejects;
                    // the outer catch then shows the message and the report is not redrawn.
                    if (RetDataTableinvo != null)
                    {
                        int pollutechu = 0;
                        int invosodreplace = 0;
                        int touping = 0;
                        int volidvalue = 0;
                        decimal totalmoneyzhu = 0.00M;
                        decimal volidvalueyxje = 0.00M;
                        decimal totalmoneytou = 0.00M;
                        decimal pollutechujine = 0.00M;
                        int rownos = RetDataTableinvo.Rows.Count;
                        DataRow dr;
                        string strDHType4 = string.Empty;
                        string strDHType2 = string.Empty;
                        string strDHQie = string.Empty;
                        if (invotype == 0)
                        {
                            // For type 0, types 1 and 3 count as one group, and types 4 and 2 each
                            // subtract one from volidvalue. All three groups add to
                            // volidvalueyxje, and other types are ignored. Example: types
                            // 1,1,3,4,2 with amount 10 each give invosodreplace 3, volidvalue
                            // 3-1-1=1, pollutechujine 30 and volidvalueyxje 50.
                            for (int i = 0; i < rownos; i++)
                            {
                                dr = RetDataTableinvo.Rows[i];
                                string strTypeInt = dr["type_int"].ToString().Trim();
                                if (strTypeInt.CompareTo("4") == 0)
                                {
                                    pollutechu = pollutechu + 1;
                                    totalmoneyzhu = totalmoneyzhu + Convert.ToDecimal(dr["totalsum_mny"].ToString());
                                    volidvalue = volidvalue - 1;
                                    volidvalueyxje = volidvalueyxje + Convert.ToDecimal(dr["totalsum_mny"].ToString());
                                }
                                else if (strTypeInt.CompareTo("1") == 0 || strTypeInt.CompareTo("3") == 0)
                                {
                                    invosodreplace = invosodreplace + 1;
                                    volidvalue = volidvalue + 1;
                                    volidvalueyxje = volidvalueyxje + Convert.ToDecimal(dr["totalsum_mny"].ToString());
                                    pollutechujine = pollutechujine + Convert.ToDecimal(dr["totalsum_mny"].ToString());
                                }
                                else if (strTypeInt.CompareTo("2") == 0)
                                {
                                    touping = touping + 1;
                                    totalmoneytou = totalmoneytou + Convert.ToDecimal(dr["totalsum_mny"].ToString());
                                    volidvalue = volidvalue - 1;
                                    volidvalueyxje = volidvalueyxje + Convert.ToDecimal(dr["totalsum_mny"].ToString());
                                }
                            }
                            // One view is reused by changing RowFilter, so each call receives only
                            // the rows of one type.
                            System.Data.DataView dw = new System.Data.DataView(RetDataTableinvo);
                            dw.RowFilter = "type_int=4";
                            strDHType4 = clsCtl_RptOPReckoningEmp.m_strGetPrnInvoNo(dw, this);
                            dw.RowFilter = "type_int=2";
                            strDHType2 = clsCtl_RptOPReckoningEmp.m_strGetPrnInvoNo(dw, this);
                            strDHQie = clsCtl_RptOPReckoningEmp.m_strGetPrnInvoNo(new System.Data.DataView(RetDataTableQie), this);
                        }
                        else if (invotype == 1)
                        {
                            // For type 1, only type 1 is in the first group, type 3 takes the
                            // touping role, and type 2 rows are ignored.
                            for (int i = 0; i < rownos; i++)
                            {
                                dr = RetDataTableinvo.Rows[i];
                                string strTypeInt = dr["type_int"].ToString().Trim();
                                if (strTypeInt.CompareTo("4") == 0)
                                {
                                    pollutechu = pollutechu + 1;
                                    totalmoneyzhu = totalmoneyzhu + Convert.ToDecimal(dr["totalsum_mny"].ToString());
                                    volidvalue = volidvalue - 1;
                                    volidvalueyxje = volidvalueyxje + Convert.ToDecimal(dr["totalsum_mny"].ToString());
                                }
                                else if (strTypeInt.CompareTo("1") == 0)
                                {
                                    invosodreplace = invosodreplace + 1;
                                    volidvalue = volidvalue + 1;
                                    volidvalueyxje = volidvalueyxje + Convert.ToDecimal(dr["totalsum_mny"].ToString());
                                    pollutechujine = pollutechujine + Convert.ToDecimal(dr["totalsum_mny"].ToString());
                                }
                                else if (strTypeInt.CompareTo("3") == 0)
                                {
                                    touping = touping + 1;
                                    totalmoneytou = totalmoneytou + Convert.ToDecimal(dr["totalsum_mny"].ToString());
                                    volidvalue = volidvalue - 1;
                                    volidvalueyxje = volidvalueyxje + Convert.ToDecimal(dr["totalsum_mny"].ToString());
                                }
                            }
                            /////得到作废投票和投票的单号
                            System.Data.DataView dw = new System.Data.DataView(RetDataTableinvo);
                            dw.RowFilter = "type_int=4";
                            strDHType4 = clsCtl_RptOPReckoningEmp.m_strGetPrnInvoNo(dw, this);
                            dw.RowFilter = "type_int=3";
                            // strDHType2 holds the type 3 numbers here, so t_tpdh shows different
                            // types depending on invotype.
                            strDHType2 = clsCtl_RptOPReckoningEmp.m_strGetPrnInvoNo(dw, this);
                            strDHQie = clsCtl_RptOPReckoningEmp.m_strGetPrnInvoNo(new System.Data.DataView(RetDataTableQie), this);
                        }

                        // Added after the loops, so t_zps includes the second table's rows but
                        // pollutechujine and volidvalue do not. Example: no type 1/3 rows and 2
                        // such rows give t_zps "2" and t_zhj "0".
                        if (Qiecount > 0)
                            invosodreplace = invosodreplace + Qiecount;
                        // Redraw stays off while Reset clears the rows and the text objects are
                        // rewritten, then it is turned back on.
                        dataWindowControl1.SetRedrawOff();
                        dataWindowControl1.Reset();
                        // A zero count or amount is written as an empty string, so the field
                        // appears blank rather than "0".
                        dataWindowControl1.Modify("t_zps.text='" + (invosodreplace == 0 ? "" : invosodreplace.ToString()) + "'");
                        dataWindowControl1.Modify("t_zhj.text='" + (invosodreplace == 0 ? "" : pollutechujine.ToString()) + "'");
                        dataWindowControl1.Modify("t_zfs.text = '" + (pollutechu == 0 ? "" : pollutechu.ToString()) + "'");
                        dataWindowControl1.Modify("t_cdps.text = '" + (Qiecount == 0 ? "" : Qiecount.ToString()) + "'");
                        dataWindowControl1.Modify("t_yxps.text = '" + (volidvalue == 0 ? "" : volidvalue.ToString()) + "'");
                        dataWindowControl1.Modify("t_tps.text = '" + (touping == 0 ? "" : touping.ToString()) + "'");
                        dataWindowControl1.Modify("t_yxhj.text = '" + (volidvalueyxje == 0.00M ? "" : volidvalueyxje.ToString()) + "'");
                        dataWindowControl1.Modify("t_zfhj.text = '" + (totalmoneyzhu == 0.00M ? "" : totalmoneyzhu.ToString()) + "'");
                        dataWindowControl1.Modify("t_tphj.text = '" + (totalmoneytou == 0.00M ? "" : totalmoneytou.ToString()) + "'");
                        dataWindowControl1.Modify("t_zfdh.text = '" + strDHType4.Trim() + "'");
                        dataWindowControl1.Modify("t_tpdh.text = '" + strDHType2.Trim() + "'");
                        dataWindowControl1.Modify("t_cddh.text = '" + strDHQie.Trim() + "'");
                        // The title is the selected hjalriria name followed by the form caption.
                        dataWindowControl1.Modify("t_title.text = '" + this.cboHjalriria.SelectedHjalririaName + this.Text.Trim() + "'");
                        // The trimmed range that was queried is printed as the start and end
                        // numbers.
                        dataWindowControl1.Modify("t_qsh.text = '" + invobegin.Trim() + "'");
                        dataWindowControl1.Modify("t_jsh.text = '" + invoend.Trim() + "'");
                        // The print date is the local date when the query runs, not a date from
                        // the data.
                        dataWindowControl1.Modify("t_dyrq.text = '" + DateTime.Now.ToString("yyyy年MM月dd日") + "'");
                        dataWindowControl1.SetRedrawOn();
                        // Refresh after SetRedrawOn makes the modified text objects appear.
                        dataWindowControl1.Refresh();
                    }
                    else
                    {
                        // Reached when the service succeeds but returns no invoice table.
                        clsMessageBox.Show("没有查到任何结果");
                    }

                }
            }
            catch (Exception exc) { clsMessageBox.Show(exc.Message); }
            finally {
                jalmeDor.Opd.Base.Gui.ProgressBar.Hide();
            }
        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
           // Every click runs a fresh query and overwrites all report text objects.
           m_lngFindInvoiceStatDetail();
        }
        /// <summary>
        /// Releases the component container, if one exists, before the base form disposes the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Adds the four query inputs and their labels to the inherited pnlQueryBox. It wires
        /// btnQuery to btnQuery_Click and Load to frmInvoiceStat_cp_Load, and limits both invoice
        /// boxes to 10 characters.
        /// </summary>
        private void InitializeComponent()
        {
            this.label5 = new System.Windows.Forms.Label();
            this.cboInvoType = new System.Windows.Forms.ComboBox();
            this.txtEndInvo = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.txtBeginInvo = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cboHjalriria = new jalmeDor.Base.Rpt.Gui.ctlHjalririaSelected();
            this.pnlQueryBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlQueryBox
            // 
            this.pnlQueryBox.BackColor = System.Drawing.Color.Transparent;
            this.pnlQueryBox.Controls.Add(this.cboHjalriria);
            this.pnlQueryBox.Controls.Add(this.label5);
            this.pnlQueryBox.Controls.Add(this.label1);
            this.pnlQueryBox.Controls.Add(this.txtBeginInvo);
            this.pnlQueryBox.Controls.Add(this.cboInvoType);
            this.pnlQueryBox.Controls.Add(this.txtEndInvo);
            this.pnlQueryBox.Controls.Add(this.label7);
            this.pnlQueryBox.Controls.Add(this.label8);
            this.pnlQueryBox.Location = new System.Drawing.Point(5, 74);
            this.pnlQueryBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnlQueryBox.Size = new System.Drawing.Size(262, 363);
            this.pnlQueryBox.Controls.SetChildIndex(this.label8, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.label7, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.txtEndInvo, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.cboInvoType, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.txtBeginInvo, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.label1, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.label5, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.cboHjalriria, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.btnQuery, 0);
            // 
            // btnQuery
            // 
            this.btnQuery.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btnQuery.FlatAppearance.BorderSize = 0;
            this.btnQuery.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(129)))), ((int)(((byte)(219)))));
            this.btnQuery.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(151)))), ((int)(((byte)(238)))));
            this.btnQuery.Location = new System.Drawing.Point(145, 302);
            this.btnQuery.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ForeColor = System.Drawing.Color.Black;
            this.label5.Location = new System.Drawing.Point(16, 13);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(48, 20);
            this.label5.TabIndex = 97;
            this.label5.Text = "医  院:";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cboInvoType
            // 
            this.cboInvoType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboInvoType.ForeColor = System.Drawing.Color.Black;
            this.cboInvoType.FormattingEnabled = true;
            this.cboInvoType.Items.AddRange(new object[] {
            "门诊发票",
            "挂号发票"});
            this.cboInvoType.Location = new System.Drawing.Point(16, 250);
            this.cboInvoType.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboInvoType.Name = "cboInvoType";
            this.cboInvoType.Size = new System.Drawing.Size(233, 28);
            this.cboInvoType.TabIndex = 95;
            // 
            // txtEndInvo
            // 
            this.txtEndInvo.ForeColor = System.Drawing.Color.Black;
            this.txtEndInvo.Location = new System.Drawing.Point(16, 180);
            this.txtEndInvo.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtEndInvo.MaxLength = 10;
            this.txtEndInvo.Name = "txtEndInvo";
            this.txtEndInvo.Size = new System.Drawing.Size(233, 26);
            this.txtEndInvo.TabIndex = 94;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.ForeColor = System.Drawing.Color.Black;
            this.label7.Location = new System.Drawing.Point(16, 80);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(68, 20);
            this.label7.TabIndex = 92;
            this.label7.Text = "起始发票:";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.ForeColor = System.Drawing.Color.Black;
            this.label8.Location = new System.Drawing.Point(16, 149);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(68, 20);
            this.label8.TabIndex = 93;
            this.label8.Text = "截止发票:";
            // 
            // txtBeginInvo
            // 
            this.txtBeginInvo.ForeColor = System.Drawing.Color.Black;
            this.txtBeginInvo.Location = new System.Drawing.Point(16, 111);
            this.txtBeginInvo.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtBeginInvo.MaxLength = 10;
            this.txtBeginInvo.Name = "txtBeginInvo";
            this.txtBeginInvo.Size = new System.Drawing.Size(233, 26);
            this.txtBeginInvo.TabIndex = 91;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(16, 219);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(68, 20);
            this.label1.TabIndex = 98;
            this.label1.Text = "发票类型:";
            // 
            // cboHjalriria
            // 
            this.cboHjalriria.ComBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.cboHjalriria.ComBoxItemBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(240)))), ((int)(((byte)(248)))));
            this.cboHjalriria.ComBoxItemBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(220)))), ((int)(((byte)(249)))));
            this.cboHjalriria.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cboHjalriria.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboHjalriria.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cboHjalriria.ForeColor = System.Drawing.Color.Black;
            this.cboHjalriria.FormattingEnabled = true;
            this.cboHjalriria.Location = new System.Drawing.Point(16, 46);
            this.cboHjalriria.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboHjalriria.Name = "cboHjalriria";
            this.cboHjalriria.SelectedHjalririaId = "";
            this.cboHjalriria.SelectedHjalririaName = "";
            this.cboHjalriria.Size = new System.Drawing.Size(233, 24);
            this.cboHjalriria.TabIndex = 99;
            // 
            // frmInvoiceStat_cp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(214)))), ((int)(((byte)(223)))), ((int)(((byte)(247)))));
            this.ClientSize = new System.Drawing.Size(1154, 749);
            this.ConditionPanelSize = new System.Drawing.Size(274, 735);
            this.FooterPanelSize = new System.Drawing.Size(868, 0);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "frmInvoiceStat_cp";
            this.Padding = new System.Windows.Forms.Padding(6, 7, 6, 7);
            this.Text = "阶段发票统计";
            this.Load += new System.EventHandler(this.frmInvoiceStat_cp_Load);
            this.pnlQueryBox.ResumeLayout(false);
            this.pnlQueryBox.PerformLayout();
            this.ResumeLayout(false);

        }

        internal Label label5;
        /// <summary>
        /// Its item order fixes the invotype mapping: the first item gives 0 and the second gives
        /// 1.
        /// </summary>
        private ComboBox cboInvoType;
        internal TextBox txtEndInvo;
        private Label label7;
        private Label label8;
        internal TextBox txtBeginInvo;
        private Label label1;
        /// <summary>
        /// Supplies the id passed to the service and the name placed in front of the report title.
        /// </summary>
        private ctlHjalririaSelected cboHjalriria;
      
    }
}
