/*
 * An MDI child report form whose top panel collects filters (ward find box, search mode,
 * order-type radio buttons, checkboxes, execution date) above a docked DataWindow, dw_1. Every
 * action is handed to a clsCtl_Report_d_bih_driopping controller. CreateController builds that
 * controller and passes the form to it through Set_GUI_Apperance. Each handler casts objController
 * to that type, so the controller must exist before Load or any button or key event fires. Filter
 * controls are public or internal fields so code outside this class can reach them.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using System.ComponentModel;

using jalmeDor;
using Sybase.DataWindow;

namespace jalmeDor
{
    namespace Ipd.Nurse.Record.Gui
    {
        /// <summary>
        /// 静脉医嘱滴注单报表
        /// </summary>
        public class frmReport_d_bih_driopping : jalmeDor.Base.Gui.frmMDI_Child_Base
        {
            /// <summary>
            /// Opens the form with a ';'-separated parameter: the first part is the order id and
            /// the optional second part is the printer type. For example, "A1;2" stores "A1" and
            /// sets the printer type to 2.
            /// </summary>
            public void ShowWithParm(string p_str)
            {
                // A null p_str throws here. A string without ';' yields one element, so only the
                // order id is set.
                string[] arrPara = p_str.Split(';');
                m_strORDERID_VCHR = arrPara[0];
                if (arrPara.Length > 1)
                {
                    // TryParse writes straight into the controller's field; if the text is not a
                    // number, the field is overwritten with 0 rather than left unchanged.
                    int.TryParse(arrPara[1], out ((clsCtl_Report_d_bih_driopping)objController).m_intPrinterType);
                }
                // The order id and printer type are set before Show, so they are already in place
                // when Load runs.
                this.Show();
            }
            #region 自定义
            internal string m_strORDERID_VCHR = null;
            #endregion
            internal System.Collections.Hashtable m_hasRegId = new System.Collections.Hashtable();
            private System.ComponentModel.IContainer components;

            public frmReport_d_bih_driopping()
            {
                //
                // Windows 窗体设计器支持所必需的
                //
                InitializeComponent();
            }

            /// <summary>
            /// Replaces the base controller with the report controller and binds it to this form;
            /// the casts in the handlers below depend on this type.
            /// </summary>
            public override void CreateController()
            {
                this.objController = new clsCtl_Report_d_bih_driopping();
                this.objController.Set_GUI_Apperance(this);
            }

            /// <summary>
            /// On load, the controller initialises its data, using the form's controls as they
            /// stand at that moment.
            /// </summary>
            private void frmReport_d_bih_treat_Load(object sender, EventArgs e)
            {
                ((clsCtl_Report_d_bih_driopping)this.objController).m_intData();
            }

            #region ctlFindTextBox 事件

            private void m_txtArea_m_evtInitListView(ListView lvwList)
            {
                ((clsCtl_Report_d_bih_driopping)this.objController).m_txtAreaInitListView(lvwList);
            }

            private void m_txtArea_m_evtFindItem(object sender, string strFindCode, ListView lvwList)
            {
                ((clsCtl_Report_d_bih_driopping)this.objController).m_txtAreaFindItem(strFindCode, lvwList);
            }

            private void m_txtArea_m_evtSelectItem(object sender, ListViewItem lviSelected)
            {
                ((clsCtl_Report_d_bih_driopping)this.objController).m_txtAreaSelectItem(lviSelected);
            }

            #endregion

            #region Report Controls 事件

            /// <summary>
            /// 查询处理
            /// </summary>
            public void m_cmdQuery_Click(object sender, System.EventArgs e)
            {
                // The wait cursor and progress animation stay up only while the synchronous bill
                // query runs on the UI thread.
                this.Cursor = Cursors.WaitCursor;
                jalmeDor.Ipd.Base.Gui.clsBIHPublic.PlayAvi("findFILE.avi", "正在生成清单信息，请稍候...");
                ((clsCtl_Report_d_bih_driopping)objController).m_lngGetBihTreatBill();
                this.Cursor = Cursors.Default;
                jalmeDor.Ipd.Base.Gui.clsBIHPublic.CloseAvi();
            }

            /// <summary>
            /// 取消处理
            /// </summary>
            private void m_cmdCancel_Click(object sender, System.EventArgs e)
            {
                ((clsCtl_Report_d_bih_driopping)this.objController).ViewTheDataWindow();
            }

            private void buttonXP3_Click(object sender, System.EventArgs e)
            {
                this.Close();
            }

            #endregion

            private void buttonXP1_Click(object sender, EventArgs e)
            {
                ArrayList list = new ArrayList();
                // The bed dialog starts with the same ward Tag and Text as this form's find box,
                // so it opens on the current ward.
                frmBedPatientListNursing bHs = new frmBedPatientListNursing();
                bHs.m_txtArea.Tag = m_txtArea.Tag;
                bHs.m_txtArea.Text = m_txtArea.Text;

                // Only an OK result leads to a fresh query; cancelling the dialog changes nothing.
                if (bHs.ShowDialog() == DialogResult.OK)
                {
                    list = bHs.m_arrBedId;

                    //进行查询
                    string temp = "";
                    for (int i = 0; i < list.Count; i++)
                    {
                        temp += "'" + list[i] + "',";
                    }
                    temp = temp.TrimEnd(",".ToCharArray());
                    //结束查询

                    m_cmdQuery_Click(null, null);
                }
            }

            private void m_dtpBeginDate_KeyDown(object sender, KeyEventArgs e)
            {
                Keys akeys = e.KeyCode;
            }

            private void m_dtpEndDate_KeyDown(object sender, KeyEventArgs e)
            {
                // Enter in the end-date picker moves focus to the query button, so a second Enter
                // runs the query.
                if (e.KeyCode == Keys.Enter)
                {
                    m_cmdQuery.Focus();
                }
            }

            private void frmReport_d_bih_treat_KeyDown(object sender, KeyEventArgs e)
            {
                Keys key = e.KeyCode;
                // KeyPreview is set on the form, so these keys arrive here before the focused
                // control handles them. Escape closes the form.
                if (key == Keys.Escape)
                {
                    buttonXP3_Click(null, null);
                }
                // Matches Control alone; for example, Ctrl+Shift+F has Modifiers equal to
                // Control|Shift and so triggers nothing.
                if (e.Modifiers == Keys.Control)
                {
                    switch (e.KeyCode)
                    {
                        case Keys.F:
                            m_cmdQuery_Click(null, null);
                            break;
                        case Keys.P:
                            m_btnPrint_Click(null, null);
                            break;
                        case Keys.V:
                            m_cmdPrintView_Click(null, null);
                            break;
                        case Keys.B:
                            m_btnBed_Click(null, null);
                            break;
                    }
                }
            }

            #region 药房和药剂科操作事件
            //今日/明日/长期/全部医嘱/临时/补次临时/补次长期
            public void m_rdCheckedChanged(object sender, EventArgs e)
            {
                // Every order-type radio button is wired here. Switching the selection raises
                // CheckedChanged on both the button being cleared and the one being checked, so
                // the query runs once for each.
                m_cmdQuery_Click(null, null);
            }

            private void m_btnBed_Click(object sender, EventArgs e)
            {
                ((clsCtl_Report_d_bih_driopping)this.objController).BedList();
            }

            private void m_cmdPrintView_Click(object sender, EventArgs e)
            {
                ((clsCtl_Report_d_bih_driopping)this.objController).ViewTheDataWindow();
            }

            private void m_btnPrint_Click(object sender, EventArgs e)
            {
                ((clsCtl_Report_d_bih_driopping)this.objController).PrintTheDwData();
            }

            private void m_btnCancel_Click(object sender, EventArgs e)
            {
                this.Close();
            }
            #endregion

            #region 新增控件事件
            /// <summary>
            /// The search mode drop-down is a DropDownList, so only its four listed entries can be
            /// chosen; the controller reacts to the new index.
            /// </summary>
            private void m_cbbSerchType_SelectedIndexChanged(object sender, EventArgs e)
            {
                ((clsCtl_Report_d_bih_driopping)this.objController).SelectType();
            }
            #endregion

            private void dw_1_DataWindowCreated(object sender, DataWindowCreatedEventArgs e)
            {

            }

            private void m_txtArea_DoubleClick(object sender, EventArgs e)
            {
                // Clearing the text and then sending Enter gives the focused find box an Enter
                // keystroke with empty text.
                this.m_txtArea.Text = "";
                System.Windows.Forms.SendKeys.Send("{Enter}");
            }

            /// <summary>
            /// Empty handler, so ticking this box runs no query; its state only matters when a
            /// query is next run.
            /// </summary>
            private void m_ckbStoped_CheckedChanged(object sender, EventArgs e)
            {

            }

            private void m_ckbRepare_CheckedChanged(object sender, EventArgs e)
            {

            }

            private void m_ckbOut_CheckedChanged(object sender, EventArgs e)
            {

            }

            /// <summary>
            /// 强制回收所有资源
            /// </summary>
            protected override void Dispose(bool disposing)
            {
                // Designer components are disposed only on an explicit Dispose, not when called
                // from a finalizer.
                if (disposing && (components != null))
                {
                    components.Dispose();
                }
                base.Dispose(disposing);
            }

            #region Windows 窗体设计器生成的代码
            /// <summary>
            /// 设计器支持所需的方法 - 不要使用代码编辑器修改
            /// 此方法的内容。
            /// </summary>
            private void InitializeComponent()
            {
                System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmReport_d_bih_driopping));
                this.dw_1 = new Sybase.DataWindow.DataWindowControl();
                this.groupBox1 = new System.Windows.Forms.GroupBox();
                this.m_cboHis = new System.Windows.Forms.CheckBox();
                this.m_cmdPrintView = new System.Windows.Forms.Button();
                this.m_lbDesc = new System.Windows.Forms.Label();
                this.dtPrintTime = new System.Windows.Forms.DateTimePicker();
                this.label2 = new System.Windows.Forms.Label();
                this.m_btnCancel = new System.Windows.Forms.Button();
                this.m_btnBed = new System.Windows.Forms.Button();
                this.m_btnPrint = new System.Windows.Forms.Button();
                this.m_cmdQuery = new System.Windows.Forms.Button();
                this.m_ckbOut = new System.Windows.Forms.CheckBox();
                this.m_ckbRepare = new System.Windows.Forms.CheckBox();
                this.m_cbbSerchType = new System.Windows.Forms.ComboBox();
                this.m_ckbStoped = new System.Windows.Forms.CheckBox();
                this.m_txtArea = new jalmeDor.Ipd.Base.Gui.ReportForm.ctlFindTextBox();
                this.label1 = new System.Windows.Forms.Label();
                this.m_dtpBeginDat = new jalmeDor.Base.Control.MaskDateEdit();
                this.groupBox2 = new System.Windows.Forms.GroupBox();
                this.m_rdoTakeMed = new System.Windows.Forms.RadioButton();
                this.m_rdoShortRe = new System.Windows.Forms.RadioButton();
                this.m_rdoLongAndShort = new System.Windows.Forms.RadioButton();
                this.m_rdoShort = new System.Windows.Forms.RadioButton();
                this.m_rdoLongRe = new System.Windows.Forms.RadioButton();
                this.m_rdoLong = new System.Windows.Forms.RadioButton();
                this.m_rdoALL = new System.Windows.Forms.RadioButton();
                this.label3 = new System.Windows.Forms.Label();
                this.groupBox1.SuspendLayout();
                this.groupBox2.SuspendLayout();
                this.SuspendLayout();
                // 
                // dw_1
                // 
                this.dw_1.ControlBox = true;
                this.dw_1.DataWindowObject = "";
                this.dw_1.Dock = System.Windows.Forms.DockStyle.Fill;
                this.dw_1.LibraryList = "";
                this.dw_1.Location = new System.Drawing.Point(0, 107);
                this.dw_1.Name = "dw_1";
                this.dw_1.ScrollBars = Sybase.DataWindow.DataWindowScrollBars.Both;
                this.dw_1.Size = new System.Drawing.Size(1028, 639);
                this.dw_1.TabIndex = 19;
                this.dw_1.Text = "dataWindowControl1";
                this.dw_1.DataWindowCreated += new Sybase.DataWindow.DataWindowCreatedEventHandler(this.dw_1_DataWindowCreated);
                // 
                // groupBox1
                // 
                this.groupBox1.Controls.Add(this.m_cboHis);
                this.groupBox1.Controls.Add(this.m_cmdPrintView);
                this.groupBox1.Controls.Add(this.m_lbDesc);
                this.groupBox1.Controls.Add(this.dtPrintTime);
                this.groupBox1.Controls.Add(this.label2);
                this.groupBox1.Controls.Add(this.m_btnCancel);
                this.groupBox1.Controls.Add(this.m_btnBed);
                this.groupBox1.Controls.Add(this.m_btnPrint);
                this.groupBox1.Controls.Add(this.m_cmdQuery);
                this.groupBox1.Controls.Add(this.m_ckbOut);
                this.groupBox1.Controls.Add(this.m_ckbRepare);
                this.groupBox1.Controls.Add(this.m_cbbSerchType);
                this.groupBox1.Controls.Add(this.m_ckbStoped);
                this.groupBox1.Controls.Add(this.m_txtArea);
                this.groupBox1.Controls.Add(this.label1);
                this.groupBox1.Controls.Add(this.m_dtpBeginDat);
                this.groupBox1.Controls.Add(this.groupBox2);
                this.groupBox1.Controls.Add(this.label3);
                this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
                this.groupBox1.Location = new System.Drawing.Point(0, 0);
                this.groupBox1.Name = "groupBox1";
                this.groupBox1.Size = new System.Drawing.Size(1028, 107);
                this.groupBox1.TabIndex = 21;
                this.groupBox1.TabStop = false;
                // 
                // m_cboHis
                // 
                this.m_cboHis.AutoSize = true;
                this.m_cboHis.Location = new System.Drawing.Point(636, 80);
                this.m_cboHis.Name = "m_cboHis";
                this.m_cboHis.Size = new System.Drawing.Size(82, 18);
                this.m_cboHis.TabIndex = 73;
                this.m_cboHis.Text = "含已结算";
                this.m_cboHis.UseVisualStyleBackColor = true;
                // 
                // m_cmdPrintView
                // 
                this.m_cmdPrintView.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
                this.m_cmdPrintView.DialogResult = System.Windows.Forms.DialogResult.None;
                this.m_cmdPrintView.Location = new System.Drawing.Point(732, 62);
                this.m_cmdPrintView.Name = "m_cmdPrintView";
                this.m_cmdPrintView.Size = new System.Drawing.Size(107, 33);
                this.m_cmdPrintView.TabIndex = 72;
                this.m_cmdPrintView.Text = "打印预览(&V)";
                this.m_cmdPrintView.Click += new System.EventHandler(this.m_cmdPrintView_Click);
                // 
                // m_lbDesc
                // 
                this.m_lbDesc.AutoSize = true;
                this.m_lbDesc.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                this.m_lbDesc.ForeColor = System.Drawing.Color.Red;
                this.m_lbDesc.Location = new System.Drawing.Point(386, 46);
                this.m_lbDesc.Name = "m_lbDesc";
                this.m_lbDesc.Size = new System.Drawing.Size(185, 12);
                this.m_lbDesc.TabIndex = 39;
                this.m_lbDesc.Text = "（查询于该时间之后发送的医嘱）";
                // 
                // dtPrintTime
                // 
                this.dtPrintTime.CustomFormat = "yyyy年MM月dd日";
                this.dtPrintTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
                this.dtPrintTime.Location = new System.Drawing.Point(668, 21);
                this.dtPrintTime.Name = "dtPrintTime";
                this.dtPrintTime.Size = new System.Drawing.Size(125, 23);
                this.dtPrintTime.TabIndex = 70;
                // 
                // label2
                // 
                this.label2.ImageAlign = System.Drawing.ContentAlignment.BottomRight;
                this.label2.Location = new System.Drawing.Point(591, 19);
                this.label2.Name = "label2";
                this.label2.Size = new System.Drawing.Size(79, 26);
                this.label2.TabIndex = 71;
                this.label2.Text = "执行日期：";
                this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
                // 
                // m_btnCancel
                // 
                this.m_btnCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
                this.m_btnCancel.DialogResult = System.Windows.Forms.DialogResult.None;
                this.m_btnCancel.Location = new System.Drawing.Point(934, 62);
                this.m_btnCancel.Name = "m_btnCancel";
                this.m_btnCancel.Size = new System.Drawing.Size(85, 33);
                this.m_btnCancel.TabIndex = 56;
                this.m_btnCancel.Text = "退出(&Esc)";
                this.m_btnCancel.Click += new System.EventHandler(this.m_btnCancel_Click);
                // 
                // m_btnBed
                // 
                this.m_btnBed.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
                this.m_btnBed.DialogResult = System.Windows.Forms.DialogResult.None;
                this.m_btnBed.Location = new System.Drawing.Point(934, 20);
                this.m_btnBed.Name = "m_btnBed";
                this.m_btnBed.Size = new System.Drawing.Size(85, 33);
                this.m_btnBed.TabIndex = 60;
                this.m_btnBed.Text = "床位(&B)";
                this.m_btnBed.Click += new System.EventHandler(this.m_btnBed_Click);
                // 
                // m_btnPrint
                // 
                this.m_btnPrint.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
                this.m_btnPrint.DialogResult = System.Windows.Forms.DialogResult.None;
                this.m_btnPrint.Location = new System.Drawing.Point(845, 62);
                this.m_btnPrint.Name = "m_btnPrint";
                this.m_btnPrint.Size = new System.Drawing.Size(85, 33);
                this.m_btnPrint.TabIndex = 63;
                this.m_btnPrint.Text = "打印(&P)";
                this.m_btnPrint.Click += new System.EventHandler(this.m_btnPrint_Click);
                // 
                // m_cmdQuery
                // 
                this.m_cmdQuery.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
                this.m_cmdQuery.DialogResult = System.Windows.Forms.DialogResult.None;
                this.m_cmdQuery.Location = new System.Drawing.Point(845, 20);
                this.m_cmdQuery.Name = "m_cmdQuery";
                this.m_cmdQuery.Size = new System.Drawing.Size(85, 33);
                this.m_cmdQuery.TabIndex = 54;
                this.m_cmdQuery.Text = "查询(&F)";
                this.m_cmdQuery.Click += new System.EventHandler(this.m_cmdQuery_Click);
                // 
                // m_ckbOut
                // 
                this.m_ckbOut.AutoSize = true;
                this.m_ckbOut.Location = new System.Drawing.Point(529, 80);
                this.m_ckbOut.Name = "m_ckbOut";
                this.m_ckbOut.Size = new System.Drawing.Size(103, 18);
                this.m_ckbOut.TabIndex = 66;
                this.m_ckbOut.Text = "含出院/转科";
                this.m_ckbOut.UseVisualStyleBackColor = true;
                this.m_ckbOut.CheckedChanged += new System.EventHandler(this.m_ckbOut_CheckedChanged);
                // 
                // m_ckbRepare
                // 
                this.m_ckbRepare.AutoSize = true;
                this.m_ckbRepare.Location = new System.Drawing.Point(343, 80);
                this.m_ckbRepare.Name = "m_ckbRepare";
                this.m_ckbRepare.Size = new System.Drawing.Size(96, 18);
                this.m_ckbRepare.TabIndex = 65;
                this.m_ckbRepare.Text = "只显示补漏";
                this.m_ckbRepare.UseVisualStyleBackColor = true;
                this.m_ckbRepare.CheckedChanged += new System.EventHandler(this.m_ckbRepare_CheckedChanged);
                // 
                // m_cbbSerchType
                // 
                this.m_cbbSerchType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                this.m_cbbSerchType.FormattingEnabled = true;
                this.m_cbbSerchType.Items.AddRange(new object[] {
            "按日期",
            "新增医嘱",
            "自定义时间",
            "今日新增医嘱"});
                this.m_cbbSerchType.Location = new System.Drawing.Point(265, 21);
                this.m_cbbSerchType.Name = "m_cbbSerchType";
                this.m_cbbSerchType.Size = new System.Drawing.Size(121, 22);
                this.m_cbbSerchType.TabIndex = 68;
                this.m_cbbSerchType.SelectedIndexChanged += new System.EventHandler(this.m_cbbSerchType_SelectedIndexChanged);
                // 
                // m_ckbStoped
                // 
                this.m_ckbStoped.AutoSize = true;
                this.m_ckbStoped.Location = new System.Drawing.Point(443, 80);
                this.m_ckbStoped.Name = "m_ckbStoped";
                this.m_ckbStoped.Size = new System.Drawing.Size(82, 18);
                this.m_ckbStoped.TabIndex = 64;
                this.m_ckbStoped.Text = "含已停止";
                this.m_ckbStoped.UseVisualStyleBackColor = true;
                this.m_ckbStoped.CheckedChanged += new System.EventHandler(this.m_ckbStoped_CheckedChanged);
                // 
                // m_txtArea
                // 
                this.m_txtArea.Font = new System.Drawing.Font("宋体", 10.5F);
                this.m_txtArea.Location = new System.Drawing.Point(58, 20);
                this.m_txtArea.Name = "m_txtArea";
                this.m_txtArea.Size = new System.Drawing.Size(135, 23);
                this.m_txtArea.TabIndex = 38;
                this.m_txtArea.DoubleClick += new System.EventHandler(this.m_txtArea_DoubleClick);
                this.m_txtArea.m_evtSelectItem += new jalmeDor.Ipd.Base.Gui.ReportForm.EventHandler_OnSelectItem(this.m_txtArea_m_evtSelectItem);
                this.m_txtArea.m_evtFindItem += new jalmeDor.Ipd.Base.Gui.ReportForm.EventHandler_OnFindItem(this.m_txtArea_m_evtFindItem);
                this.m_txtArea.m_evtInitListView += new jalmeDor.Ipd.Base.Gui.ReportForm.EventHandler_InitListView(this.m_txtArea_m_evtInitListView);
                // 
                // label1
                // 
                this.label1.AutoSize = true;
                this.label1.Location = new System.Drawing.Point(200, 24);
                this.label1.Name = "label1";
                this.label1.Size = new System.Drawing.Size(63, 14);
                this.label1.TabIndex = 69;
                this.label1.Text = "查询方式";
                // 
                // m_dtpBeginDat
                // 
                this.m_dtpBeginDat.BackColor = System.Drawing.SystemColors.HighlightText;
                this.m_dtpBeginDat.Location = new System.Drawing.Point(387, 21);
                this.m_dtpBeginDat.Mask = "yyyy年MM月dd日HH时mm分";
                this.m_dtpBeginDat.Name = "m_dtpBeginDat";
                this.m_dtpBeginDat.Size = new System.Drawing.Size(183, 23);
                this.m_dtpBeginDat.TabIndex = 44;
                this.m_dtpBeginDat.Visible = false;
                // 
                // groupBox2
                // 
                this.groupBox2.Controls.Add(this.m_rdoTakeMed);
                this.groupBox2.Controls.Add(this.m_rdoShortRe);
                this.groupBox2.Controls.Add(this.m_rdoLongAndShort);
                this.groupBox2.Controls.Add(this.m_rdoShort);
                this.groupBox2.Controls.Add(this.m_rdoLongRe);
                this.groupBox2.Controls.Add(this.m_rdoLong);
                this.groupBox2.Controls.Add(this.m_rdoALL);
                this.groupBox2.Font = new System.Drawing.Font("宋体", 9.5F);
                this.groupBox2.Location = new System.Drawing.Point(10, 60);
                this.groupBox2.Name = "groupBox2";
                this.groupBox2.Size = new System.Drawing.Size(322, 44);
                this.groupBox2.TabIndex = 46;
                this.groupBox2.TabStop = false;
                this.groupBox2.Text = "医嘱类型";
                // 
                // m_rdoTakeMed
                // 
                this.m_rdoTakeMed.AutoSize = true;
                this.m_rdoTakeMed.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                this.m_rdoTakeMed.Location = new System.Drawing.Point(261, 20);
                this.m_rdoTakeMed.Name = "m_rdoTakeMed";
                this.m_rdoTakeMed.Size = new System.Drawing.Size(53, 18);
                this.m_rdoTakeMed.TabIndex = 38;
                this.m_rdoTakeMed.Text = "带药";
                this.m_rdoTakeMed.UseVisualStyleBackColor = true;
                this.m_rdoTakeMed.CheckedChanged += new System.EventHandler(this.m_rdCheckedChanged);
                // 
                // m_rdoShortRe
                // 
                this.m_rdoShortRe.AutoSize = true;
                this.m_rdoShortRe.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                this.m_rdoShortRe.Location = new System.Drawing.Point(305, -11);
                this.m_rdoShortRe.Name = "m_rdoShortRe";
                this.m_rdoShortRe.Size = new System.Drawing.Size(88, 18);
                this.m_rdoShortRe.TabIndex = 37;
                this.m_rdoShortRe.Text = "临时+补次";
                this.m_rdoShortRe.UseVisualStyleBackColor = true;
                this.m_rdoShortRe.Visible = false;
                this.m_rdoShortRe.CheckedChanged += new System.EventHandler(this.m_rdCheckedChanged);
                // 
                // m_rdoLongAndShort
                // 
                this.m_rdoLongAndShort.AutoSize = true;
                this.m_rdoLongAndShort.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                this.m_rdoLongAndShort.Location = new System.Drawing.Point(177, 20);
                this.m_rdoLongAndShort.Name = "m_rdoLongAndShort";
                this.m_rdoLongAndShort.Size = new System.Drawing.Size(88, 18);
                this.m_rdoLongAndShort.TabIndex = 36;
                this.m_rdoLongAndShort.Text = "长期+临时";
                this.m_rdoLongAndShort.UseVisualStyleBackColor = true;
                this.m_rdoLongAndShort.CheckedChanged += new System.EventHandler(this.m_rdCheckedChanged);
                // 
                // m_rdoShort
                // 
                this.m_rdoShort.AutoSize = true;
                this.m_rdoShort.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                this.m_rdoShort.Location = new System.Drawing.Point(123, 20);
                this.m_rdoShort.Name = "m_rdoShort";
                this.m_rdoShort.Size = new System.Drawing.Size(53, 18);
                this.m_rdoShort.TabIndex = 36;
                this.m_rdoShort.Text = "临时";
                this.m_rdoShort.UseVisualStyleBackColor = true;
                this.m_rdoShort.CheckedChanged += new System.EventHandler(this.m_rdCheckedChanged);
                // 
                // m_rdoLongRe
                // 
                this.m_rdoLongRe.AutoSize = true;
                this.m_rdoLongRe.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                this.m_rdoLongRe.Location = new System.Drawing.Point(142, -11);
                this.m_rdoLongRe.Name = "m_rdoLongRe";
                this.m_rdoLongRe.Size = new System.Drawing.Size(88, 18);
                this.m_rdoLongRe.TabIndex = 35;
                this.m_rdoLongRe.Text = "长期+补次";
                this.m_rdoLongRe.UseVisualStyleBackColor = true;
                this.m_rdoLongRe.Visible = false;
                this.m_rdoLongRe.CheckedChanged += new System.EventHandler(this.m_rdCheckedChanged);
                // 
                // m_rdoLong
                // 
                this.m_rdoLong.AutoSize = true;
                this.m_rdoLong.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                this.m_rdoLong.Location = new System.Drawing.Point(70, 20);
                this.m_rdoLong.Name = "m_rdoLong";
                this.m_rdoLong.Size = new System.Drawing.Size(53, 18);
                this.m_rdoLong.TabIndex = 34;
                this.m_rdoLong.Text = "长期";
                this.m_rdoLong.UseVisualStyleBackColor = true;
                this.m_rdoLong.CheckedChanged += new System.EventHandler(this.m_rdCheckedChanged);
                // 
                // m_rdoALL
                // 
                this.m_rdoALL.AutoSize = true;
                this.m_rdoALL.Checked = true;
                this.m_rdoALL.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                this.m_rdoALL.Location = new System.Drawing.Point(12, 20);
                this.m_rdoALL.Name = "m_rdoALL";
                this.m_rdoALL.Size = new System.Drawing.Size(53, 18);
                this.m_rdoALL.TabIndex = 33;
                this.m_rdoALL.TabStop = true;
                this.m_rdoALL.Text = "全部";
                this.m_rdoALL.UseVisualStyleBackColor = true;
                this.m_rdoALL.CheckedChanged += new System.EventHandler(this.m_rdCheckedChanged);
                // 
                // label3
                // 
                this.label3.ImageAlign = System.Drawing.ContentAlignment.BottomRight;
                this.label3.Location = new System.Drawing.Point(5, 19);
                this.label3.Name = "label3";
                this.label3.Size = new System.Drawing.Size(47, 26);
                this.label3.TabIndex = 37;
                this.label3.Text = "病 区";
                this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
                // 
                // frmReport_d_bih_driopping
                // 
                this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
                this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
                this.ClientSize = new System.Drawing.Size(1028, 746);
                this.Controls.Add(this.dw_1);
                this.Controls.Add(this.groupBox1);
                this.Font = new System.Drawing.Font("宋体", 10.5F);
                this.KeyPreview = true;
                this.Name = "frmReport_d_bih_driopping";
                this.Text = "静脉滴注单";
                this.Load += new System.EventHandler(this.frmReport_d_bih_treat_Load);
                this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmReport_d_bih_treat_KeyDown);
                this.groupBox1.ResumeLayout(false);
                this.groupBox1.PerformLayout();
                this.groupBox2.ResumeLayout(false);
                this.groupBox2.PerformLayout();
                this.ResumeLayout(false);

            }

            /// <summary>
            /// Docked to Fill and added to the form before the top group box, so it takes the space
            /// left below that panel.
            /// </summary>
            internal Sybase.DataWindow.DataWindowControl dw_1;
            private System.Windows.Forms.GroupBox groupBox1;
            private System.Windows.Forms.GroupBox groupBox2;
            public System.Windows.Forms.RadioButton m_rdoTakeMed;
            /// <summary>
            /// Hidden and placed at a negative Y inside its group box, but still wired to the
            /// requery handler.
            /// </summary>
            public System.Windows.Forms.RadioButton m_rdoShortRe;
            public System.Windows.Forms.RadioButton m_rdoShort;
            public System.Windows.Forms.RadioButton m_rdoLongRe;
            public System.Windows.Forms.RadioButton m_rdoLong;
            public System.Windows.Forms.RadioButton m_rdoALL;
            private System.Windows.Forms.Label label3;
            internal jalmeDor.Ipd.Base.Gui.ReportForm.ctlFindTextBox m_txtArea;
            /// <summary>
            /// Starts hidden; it uses a minute-level mask, unlike the day-only execution date
            /// picker.
            /// </summary>
            public jalmeDor.Base.Control.MaskDateEdit m_dtpBeginDat;
            public System.Windows.Forms.Button m_cmdQuery;
            private System.Windows.Forms.Button m_btnPrint;
            private System.Windows.Forms.Button m_btnBed;
            private System.Windows.Forms.Button m_btnCancel;
            internal System.Windows.Forms.Label m_lbDesc;
            private System.Windows.Forms.Label label1;
            internal System.Windows.Forms.ComboBox m_cbbSerchType;
            internal System.Windows.Forms.CheckBox m_ckbStoped;
            internal System.Windows.Forms.CheckBox m_ckbRepare;
            internal System.Windows.Forms.CheckBox m_ckbOut;
            private System.Windows.Forms.Label label2;
            internal System.Windows.Forms.DateTimePicker dtPrintTime;
            private System.Windows.Forms.Button m_cmdPrintView;
            /// <summary>
            /// No event is attached, so changing it has no effect until the next query.
            /// </summary>
            internal System.Windows.Forms.CheckBox m_cboHis;
            public System.Windows.Forms.RadioButton m_rdoLongAndShort;
            #endregion
        }
    }
}
