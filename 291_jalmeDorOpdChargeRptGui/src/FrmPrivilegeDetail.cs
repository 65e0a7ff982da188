/*
 * Builds and shows a DataWindow report that, for a chosen date range, sums each patient's total
 * fee minus sbsum amount per item category and maps those categories onto the group rows defined
 * for one report ID. On load the controller fills the pay-type picker and the "all" choice is
 * preselected. Each query click rebinds the DataWindow object and connects a new transaction. It
 * then builds and runs the SQL, and in every case disconnects the transaction afterwards. The
 * report ID comes from m_mthShow; if the form is opened another way it stays empty.
 */
namespace jalmeDor.Opd.Charge.Rpt.Gui
{
    using jalmeDor.Base.Control;
    using jalmeDor.Base.Global.Info;
    using jalmeDor.Base.Gui;
    using jalmeDor.Base.Rpt.Gui;
    using jalmeDor.Opd.Base.Gui;
    using jalmeDor.Pub.Utility;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using ProgressBar = jalmeDor.Opd.Base.Gui.ProgressBar;

    public class frmPrivilegeDetail : frmDataWindowReportBase
    {
        private IContainer components;
        /// <summary>
        /// Report ID bound into both rptid_chr filters of the query; it is empty until m_mthShow
        /// sets it.
        /// </summary>
        private string m_strReportID = string.Empty;
        /// <summary>
        /// Created and connected anew for each query, and disconnected and disposed in the finally
        /// block of m_lngFindPrivilegeDetail, so it is never reused across queries.
        /// </summary>
        private Sybase.DataWindow.Transaction m_objTransation;
        internal ctlTextBoxItemSelected ctbPayType;
        private DateTimePicker dtpEnd;
        private DateTimePicker dtpStrat;
        private Label label1;
        private Label label2;
        private Label label3;

        public frmPrivilegeDetail()
        {
            InitializeComponent();
        }

        public override void CreateController()
        {
            this.objController = new ClsPrivilegeDetail();
            this.objController.Set_GUI_Apperance(this);
        }

        /// <summary>
        /// The pay types are loaded before the default selection is set, so the control already
        /// holds its list when "0000000" is assigned.
        /// </summary>
        private void frmPrivilegeDetail_Load(object sender, EventArgs e)
        {
            ((ClsPrivilegeDetail) this.objController).m_mthGetPayType();
            // "0000000" is the sentinel meaning no pay-type filter; m_lngFindPrivilegeDetail
            // compares against this exact value.
            this.ctbPayType.SelectedText = "全部";
            this.ctbPayType.SelectedValue = "0000000";
            this.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibrary("opd.charge");
            this.DataWindowObject = "d_op_privilegedetail";
        }

        /// <summary>
        /// If no transaction is returned, nothing is connected and the DataWindow keeps whatever
        /// transaction it already had.
        /// </summary>
        private void m_mthInitTransation()
        {
            this.m_objTransation = clsRptTransaction.m_objGetDwcTransaction();
            if (this.m_objTransation != null)
            {
                this.m_objTransation.Connect();
                this.DataWindowControl.SetTransaction(this.m_objTransation);
            }
        }

        /// <summary>
        /// Stores the report ID before showing the form, so later queries filter on it.
        /// </summary>
        public void m_mthShow(string p_strReportID)
        {
            this.m_strReportID = p_strReportID;
            base.Show();
        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            // Clearing and reassigning the object reloads the DataWindow definition, so the SQL
            // replaced by the previous query does not carry over.
            this.DataWindowControl.DataWindowObject = null;
            this.DataWindowControl.DataWindowObject = "d_op_privilegedetail";
            this.m_mthInitTransation();
            this.m_lngFindPrivilegeDetail(this.m_strReportID);
        }

        public void m_lngFindPrivilegeDetail(string p_strReportID)
        {
            Sybase.DataWindow.DataWindowControl dwc = this.DataWindowControl;
            if (dwc != null)
            {
                ProgressBar.Show("系统提示", "正在查询数据，请稍候...");
                try
                {
                    // Only the date part of each picker is used; the query widens it to 00:00:00
                    // on the start day and 23:59:59 on the end day, so a single chosen day covers
                    // the whole day.
                    string str = this.dtpStrat.Value.ToString("yyyy-MM-dd");
                    string str2 = this.dtpEnd.Value.ToString("yyyy-MM-dd");
                    string str3 = string.Empty;
                    // With "0000000" the extra clause stays empty; any other value yields, for
                    // example, "and c.paytypeid_chr = 123" with the value unquoted.
                    if (this.ctbPayType.SelectedValue != "0000000")
                    {
                        str3 = "and c.paytypeid_chr = " + this.ctbPayType.SelectedValue;
                    }
                    // Single quotes are doubled so the ID fits in a SQL literal, e.g. a'b becomes
                    // a''b; a null ID becomes an empty string.
                    string strReportID = (this.m_strReportID ?? string.Empty).Replace("'", "''");
                    // The inner query keeps only patient/category/pay-type groups whose fee
                    // difference is positive. "{{0}}" survives interpolation as "{0}", which the
                    // string.Format below then fills.
                    string str4 = $@"select c.lastname_vchr,
                                         c.paytypename_vchr,
                                         a.groupname_chr,
                                         a.groupid_chr,
                                         c.sbsum_mny
                                    from t_aid_rpt_gop_def a,
                                         t_aid_rpt_gop_rla b,
                                         (select c.lastname_vchr,
                                                 b.itemcatid_chr,
                                                 d.paytypeid_chr,
                                                 d.paytypename_vchr,
                                                 sum(b.tolfee_mny - b.sbsum_mny) as sbsum_mny
                                            from t_opr_charge                a,
                                                 t_opr_outpatientrecipesumde b,
                                                 t_bse_patient               c,
                                                 t_bse_patientpaytype        d
                                           where a.chargeno_chr = b.chargeno_chr
                                             and a.patientid_chr = c.patientid_chr
                                             and a.paytypeid_chr = d.paytypeid_chr(+)
                                             and a.operdate_dat between
                                                 to_date('{str} 00:00:00', 'yyyy-mm-dd hh24:mi:ss') and
                                                 to_date('{str2} 23:59:59','yyyy-mm-dd hh24:mi:ss')
                                           group by c.lastname_vchr,
                                                    b.itemcatid_chr,
                                                    d.paytypeid_chr,
                                                    d.paytypename_vchr
                                         having sum(b.tolfee_mny - b.sbsum_mny) > 0) c
                                   where a.groupid_chr = b.groupid_chr
                                     and a.rptid_chr = '{strReportID}'
                                     and b.rptid_chr = '{strReportID}'
                                     and c.itemcatid_chr = b.typeid_chr
                                     {{0}}";
                    str4 = string.Format(str4, str3);
                    // Redraw is turned off while the data is reset, retrieved, sorted and grouped,
                    // and turned on again only after CalculateGroups.
                    dwc.SetRedrawOff();
					dwc.Reset();
					// Sets the report's t_date text object to show the queried date range.
					dwc.Modify("t_date.text = '时间范围 : " + str + " 到 " + str2 + "'");
                    dwc.SetSqlSelect(str4);
                    dwc.Retrieve(new object[0]);
                    dwc.Sort();
                    dwc.CalculateGroups();
                    dwc.SetRedrawOn();
                    dwc.Refresh();
                    // The final SQL, including the pay-type clause, is logged only after a
                    // successful retrieve.
                    clsOpdPublic.m_mthWriteSQLLog("扶贫病人优惠明细报表", str4);
                    return;
                }
                catch (Exception exception)
                {
                    clsMessageBox.Show(exception.Message);
                    return;
                }
                finally
                {
                    // Runs after both success and an error message, so the progress box always
                    // closes and the transaction opened by btnQuery_Click is released.
                    ProgressBar.Hide();
                    if (this.m_objTransation != null)
                    {
                        this.m_objTransation.Disconnect();
                        this.m_objTransation.Dispose();
                    }
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the query panel: the start and end pickers, the pay-type selector and the query
        /// button, wired to btnQuery_Click, along with the form's Load handler.
        /// </summary>
        private void InitializeComponent()
        {
            ListViewItem objListViewItem = new ListViewItem("");
            this.label1 = new Label();
            this.label2 = new Label();
            this.dtpStrat = new DateTimePicker();
            this.dtpEnd = new DateTimePicker();
            this.label3 = new Label();
            this.ctbPayType = new ctlTextBoxItemSelected();
            this.pnlQueryBox.SuspendLayout();
            base.SuspendLayout();
            this.pnlQueryBox.BackColor = Color.Transparent;
            this.pnlQueryBox.Controls.Add(this.ctbPayType);
            this.pnlQueryBox.Controls.Add(this.label3);
            this.pnlQueryBox.Controls.Add(this.dtpEnd);
            this.pnlQueryBox.Controls.Add(this.dtpStrat);
            this.pnlQueryBox.Controls.Add(this.label2);
            this.pnlQueryBox.Controls.Add(this.label1);
            this.pnlQueryBox.Margin = new Padding(3, 4, 3, 4);
            this.pnlQueryBox.Size = new Size(263, 0x14b);
            this.pnlQueryBox.Controls.SetChildIndex(this.label1, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.btnQuery, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.label2, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.dtpStrat, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.dtpEnd, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.label3, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.ctbPayType, 0);
            this.btnQuery.FlatAppearance.BorderColor = Color.Silver;
            this.btnQuery.FlatAppearance.BorderSize = 0;
            this.btnQuery.FlatAppearance.MouseDownBackColor = Color.FromArgb(30, 0x81, 0xdb);
            this.btnQuery.FlatAppearance.MouseOverBackColor = Color.FromArgb(0x3a, 0x97, 0xee);
            this.btnQuery.Location = new Point(0x8f, 0x11a);
            this.btnQuery.Margin = new Padding(3, 4, 3, 4);
            this.btnQuery.Click += new EventHandler(this.btnQuery_Click);
            this.label1.AutoSize = true;
            this.label1.Location = new Point(10, 0x2b);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0x44, 20);
            this.label1.TabIndex = 3;
            this.label1.Text = "开始时间:";
            this.label2.AutoSize = true;
            this.label2.Location = new Point(9, 0x7c);
            this.label2.Name = "label2";
            this.label2.Size = new Size(0x44, 20);
            this.label2.TabIndex = 4;
            this.label2.Text = "结束时间:";
            this.dtpStrat.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.dtpStrat.Format = DateTimePickerFormat.Custom;
            this.dtpStrat.Location = new Point(10, 0x4d);
            this.dtpStrat.Margin = new Padding(3, 4, 3, 4);
            this.dtpStrat.Name = "dtpStrat";
            this.dtpStrat.Size = new Size(0xed, 0x1a);
            this.dtpStrat.TabIndex = 5;
            this.dtpEnd.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.dtpEnd.Format = DateTimePickerFormat.Custom;
            this.dtpEnd.Location = new Point(10, 0x9d);
            this.dtpEnd.Margin = new Padding(3, 4, 3, 4);
            this.dtpEnd.Name = "dtpEnd";
            this.dtpEnd.Size = new Size(0xed, 0x1a);
            this.dtpEnd.TabIndex = 6;
            this.label3.AutoSize = true;
            this.label3.Location = new Point(10, 0xc7);
            this.label3.Name = "label3";
            this.label3.Size = new Size(0x44, 20);
            this.label3.TabIndex = 7;
            this.label3.Text = "病人身份:";
            this.ctbPayType.blEmptyDefaultString = true;
            this.ctbPayType.BorderColor = Color.FromArgb(0xcd, 0xcd, 0xcd);
            this.ctbPayType.BorderStyle = BorderStyle.FixedSingle;
            this.ctbPayType.BorderWidth = 1;
            this.ctbPayType.DisplayMember = "";
            this.ctbPayType.EmptyTextTip = null;
            this.ctbPayType.Font = new Font("微软雅黑", 10f);
            this.ctbPayType.IsEnterShow = true;
            this.ctbPayType.Location = new Point(10, 0xe9);
            this.ctbPayType.m_objTag = objListViewItem;
            this.ctbPayType.Margin = new Padding(3, 4, 3, 4);
            this.ctbPayType.Name = "ctbPayType";
            this.ctbPayType.SelectedValue = "";
            this.ctbPayType.Size = new Size(0xed, 0x19);
            this.ctbPayType.TabIndex = 8;
            this.ctbPayType.Tag = objListViewItem;
            base.AutoScaleDimensions = new SizeF(8f, 20f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x495, 0x2e5);
            base.ConditionPanelSize = new Size(0x112, 0x2d7);
            base.FooterPanelSize = new Size(0x377, 0);
            base.Margin = new Padding(3, 4, 3, 4);
            base.Name = "frmPrivilegeDetail";
            base.Padding = new Padding(6, 7, 6, 7);
            this.Text = "门诊病人优惠明细报表";
            base.Load += new EventHandler(this.frmPrivilegeDetail_Load);
            this.pnlQueryBox.ResumeLayout(false);
            this.pnlQueryBox.PerformLayout();
            base.ResumeLayout(false);
        }
    }
}
