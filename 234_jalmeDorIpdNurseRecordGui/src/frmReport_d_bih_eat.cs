/*
 * Shows a ward diet report. The form collects a ward, a date range and optionally a set of beds,
 * and hands loading, querying, preview and printing to a clsCtl_Report_d_bih_eat controller
 * created in CreateController. Each handler casts objController to that type and calls into it, so
 * the form holds no query logic. ShowWithParm and ShowWithParm1 can set the controller's printer
 * type before Show, so the value is set before the Load handler calls m_intData. Because
 * KeyPreview is true, the keyboard shortcuts reach the same handlers as the buttons.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;

using jalmeDor;

using jalmeDor.Base.Gui;

using jalmeDor.Ipd.Base.Gui.ReportForm;
using jalmeDor.Base.Control;
using jalmeDor.Base.Global.Data;


namespace jalmeDor.Ipd.Nurse.Record.Gui
{
    /// <summary>
    /// 病区饮食单报表窗体。
    /// </summary>
    public class frmReport_d_bih_eat : jalmeDor.Base.Gui.frmMDI_Child_Base 
    {
        /// <summary>
        /// Set only by ShowWithParm1, from the text before the first ';'; nothing in this form
        /// reads it.
        /// </summary>
        internal string m_strORDERID_VCHR;
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Docked Fill and added to Controls before the bottom-docked groupBox1, so the criteria
        /// box is laid out first and this grid takes the remaining area.
        /// </summary>
        public Sybase.DataWindow.DataWindowControl dw_1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label4;
        /// <summary>
        /// Hidden; holds the quoted, comma-joined bed list built by buttonXP1_Click, for example
        /// '3','5'.
        /// </summary>
        public System.Windows.Forms.TextBox m_txtBedId;
        private System.Windows.Forms.GroupBox groupBox2;
        /// <summary>
        /// These six radio buttons and their group box are hidden, but m_rdoALL starts checked, and
        /// any button becoming checked runs a query through m_rdCheckedChanged.
        /// </summary>
        public System.Windows.Forms.RadioButton m_rdoTakeMed;
        public System.Windows.Forms.RadioButton m_rdoShortRe;
        public System.Windows.Forms.RadioButton m_rdoShort;
        public System.Windows.Forms.RadioButton m_rdoLongRe;
        public System.Windows.Forms.RadioButton m_rdoLong;
        public System.Windows.Forms.RadioButton m_rdoALL;
        internal jalmeDor.Base.Control.MaskDateEdit m_dtpBeginDat;
        private System.Windows.Forms.Label label3;
        internal jalmeDor.Ipd.Base.Gui.ReportForm.ctlFindTextBox m_txtArea;
        internal jalmeDor.Base.Control.MaskDateEdit m_dtpEndDate;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel1;
        public System.Windows.Forms.Button m_cmdQuery;
        private System.Windows.Forms.Button m_btnPrint;
        private System.Windows.Forms.Button m_btnBed;
        private System.Windows.Forms.Button m_cmdPrintView;
        private System.Windows.Forms.Button m_btnCancel;

        /// <summary>
        /// int.TryParse writes straight into the controller field, so text that is not a number
        /// sets the printer type to 0 ("2" gives 2, "x" gives 0).
        /// </summary>
        public void ShowWithParm(string p_str)
        {
            int.TryParse(p_str,out ((clsCtl_Report_d_bih_eat)this.objController).m_intPrinterType);
            this.Show();
        }
        /// <summary>
        /// "123;1" gives order id "123" and printer type 1; "123" alone leaves the printer type as
        /// it was, and an empty string gives an empty order id.
        /// </summary>
        public void ShowWithParm1(string p_str)
        {
            string [] par = p_str.Split(new char []{';'});
            m_strORDERID_VCHR = par[0];
            if(par.Length>1)
                int.TryParse(par[1],out ((clsCtl_Report_d_bih_eat)this.objController).m_intPrinterType);
            this.Show();
        }
        public frmReport_d_bih_eat()
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();
        }

        /// <summary>
        /// Set_GUI_Apperance binds the new controller to this form; every handler below relies on
        /// objController having this type.
        /// </summary>
        public override void CreateController()
        {
            objController = new clsCtl_Report_d_bih_eat();
            objController.Set_GUI_Apperance(this);
        }

        /// <summary>
        /// Wired as this form's Load event despite the "treat" in its name.
        /// </summary>
        private void frmReport_d_bih_treat_Load(object sender, System.EventArgs e)
        {
            ((clsCtl_Report_d_bih_eat)this.objController).m_intData();
        }

        /// <summary>
        /// The three m_txtArea handlers pass the ward lookup's list setup, search and selection on
        /// to the controller.
        /// </summary>
        private void m_txtArea_m_evtInitListView(ListView lvwList)
        {
            ((clsCtl_Report_d_bih_eat)this.objController).m_txtAreaInitListView(lvwList);
        }

        private void m_txtArea_m_evtFindItem(object sender, string strFindCode, ListView lvwList)
        {
            ((clsCtl_Report_d_bih_eat)this.objController).m_txtAreaFindItem(strFindCode, lvwList);	
        }

        private void m_txtArea_m_evtSelectItem(object sender, ListViewItem lviSelected)
        {
            ((clsCtl_Report_d_bih_eat)this.objController).m_txtAreaSelectItem(lviSelected);
        }


        #region "事件"
        public void m_cmdQuery_Click(object sender, System.EventArgs e)
        {                  
            this.Cursor = Cursors.WaitCursor;
            ((clsCtl_Report_d_bih_eat)this.objController).m_lngGetBihTreatBill();
            Cursor = Cursors.Default;
        }

        private void m_cmdCancel_Click(object sender, System.EventArgs e)
        {
            ((clsCtl_Report_d_bih_eat)this.objController).ViewTheDataWindow();
        }

        private void buttonXP3_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// With the Enter key, focus moves from the begin date to the end date and then to the
        /// query button.
        /// </summary>
        private void m_dtpBeginDate_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.m_dtpEndDate.Focus();
            }
        }


        private void m_dtpEndDate_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.m_cmdQuery.Focus();
            }
        }

        /// <summary>
        /// Escape closes the form. With Ctrl held, F, P, V and B run query, print, preview and bed
        /// selection. The handlers get null sender and args.
        /// </summary>
        private void frmReport_d_bih_treat_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {

            switch (e.KeyCode) 
            {
 

                case Keys.Escape:
                    {
                        buttonXP3_Click(null,null);
                        break;
                    }
                      
                default:
                    break;
            }
            if (e.Modifiers == Keys.Control)
            {
                switch (e.KeyCode)
                {
                    case Keys.F:
                        {
                            m_cmdQuery_Click(null, null);
                            break;
                        }
                    case Keys.P:
                        {
                            m_btnPrint_Click(null, null);
                            break;
                        }
                    case Keys.V:
                        {
                            m_cmdPrintView_Click(null, null);
                            break;
                        }
                    case Keys.B:
                        {
                            m_btnBed_Click(null, null);
                            break;
                        }
                    default:
                        break;
                }
            }

                
        }
        #endregion
        #region 获取病人登记根据床号
        /// <summary>
        /// The dialog starts from the current ward's Tag and Text. Only an OK result changes
        /// anything. Beds 3 and 5 first build "'3','5',", and TrimEnd drops the last comma to give
        /// "'3','5'". An empty selection leaves "". The query then runs again.
        /// </summary>
        private void buttonXP1_Click(object sender, System.EventArgs e)
        {
            ArrayList m_arrBedId = new ArrayList();
            frmBedPatientListNursing m_frmBedList = new frmBedPatientListNursing();//显示当前登记病人信息
            m_frmBedList.m_txtArea.Tag = m_txtArea.Tag;
            m_frmBedList.m_txtArea.Text = m_txtArea.Text;
            if (m_frmBedList.ShowDialog() == DialogResult.OK)
            {
                m_arrBedId = m_frmBedList.m_arrBedId;
                string bedno = "";
                for (int i = 0; i < m_arrBedId.Count; i++)
                {
                    bedno += "'" + m_arrBedId[i] + "',";
                }
                bedno = bedno.TrimEnd(",".ToCharArray());
                m_txtBedId.Text = bedno;
                m_cmdQuery_Click(null, null);
            }
        }
        #endregion

        #region 处理查询类型
        /// <summary>
        /// Switching buttons raises CheckedChanged twice, once on the old button and once on the
        /// new one. The Checked test keeps it to a single query.
        /// </summary>
        public void m_rdCheckedChanged(object sender, EventArgs e)
        {
            RadioButton rd = (RadioButton)sender;
            if (rd.Checked)
            {
                m_cmdQuery_Click(null, null);
            }

        }
        #endregion

        private void m_btnBed_Click(object sender, EventArgs e)
        {
            buttonXP1_Click(null, null);
        }

        private void m_cmdPrintView_Click(object sender, EventArgs e)
        {
            ((clsCtl_Report_d_bih_eat)this.objController).ViewTheDataWindow();
        }

        private void m_btnPrint_Click(object sender, EventArgs e)
        {
            ((clsCtl_Report_d_bih_eat)this.objController).PrintTheDwData();
        }

        private void m_btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #region Windows 窗体设计器生成的代码

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
				
		/// <summary>
		/// Both date editors use a year-month-day-hour-minute mask. groupBox1 is docked to the
		/// bottom and dw_1 fills the rest.
		/// </summary>
		private void InitializeComponent()
		{
            this.dw_1 = new Sybase.DataWindow.DataWindowControl();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.m_cmdQuery = new System.Windows.Forms.Button();
            this.m_btnPrint = new System.Windows.Forms.Button();
            this.m_btnBed = new System.Windows.Forms.Button();
            this.m_cmdPrintView = new System.Windows.Forms.Button();
            this.m_btnCancel = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.m_txtBedId = new System.Windows.Forms.TextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.m_rdoTakeMed = new System.Windows.Forms.RadioButton();
            this.m_rdoShortRe = new System.Windows.Forms.RadioButton();
            this.m_rdoShort = new System.Windows.Forms.RadioButton();
            this.m_rdoLongRe = new System.Windows.Forms.RadioButton();
            this.m_rdoLong = new System.Windows.Forms.RadioButton();
            this.m_rdoALL = new System.Windows.Forms.RadioButton();
            this.m_dtpBeginDat = new jalmeDor.Base.Control.MaskDateEdit();
            this.label3 = new System.Windows.Forms.Label();
            this.m_txtArea = new jalmeDor.Ipd.Base.Gui.ReportForm.ctlFindTextBox();
            this.m_dtpEndDate = new jalmeDor.Base.Control.MaskDateEdit();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // dw_1
            // 
            this.dw_1.ControlBox = true;
            this.dw_1.DataWindowObject = "";
            this.dw_1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dw_1.LibraryList = "";
            this.dw_1.Location = new System.Drawing.Point(0, 0);
            this.dw_1.Name = "dw_1";
            this.dw_1.ScrollBars = Sybase.DataWindow.DataWindowScrollBars.Both;
            this.dw_1.Size = new System.Drawing.Size(1028, 629);
            this.dw_1.TabIndex = 19;
            this.dw_1.Text = "dataWindowControl1";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.panel1);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.m_txtBedId);
            this.groupBox1.Controls.Add(this.groupBox2);
            this.groupBox1.Controls.Add(this.m_dtpBeginDat);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.m_txtArea);
            this.groupBox1.Controls.Add(this.m_dtpEndDate);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.groupBox1.Location = new System.Drawing.Point(0, 629);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(1028, 117);
            this.groupBox1.TabIndex = 21;
            this.groupBox1.TabStop = false;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.m_cmdQuery);
            this.panel1.Controls.Add(this.m_btnPrint);
            this.panel1.Controls.Add(this.m_btnBed);
            this.panel1.Controls.Add(this.m_cmdPrintView);
            this.panel1.Controls.Add(this.m_btnCancel);
            this.panel1.Location = new System.Drawing.Point(774, 9);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(230, 108);
            this.panel1.TabIndex = 67;
            // 
            // m_cmdQuery
            // 
            this.m_cmdQuery.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            this.m_cmdQuery.Location = new System.Drawing.Point(3, 3);
            this.m_cmdQuery.Name = "m_cmdQuery";
            this.m_cmdQuery.Size = new System.Drawing.Size(109, 35);
            this.m_cmdQuery.TabIndex = 54;
            this.m_cmdQuery.Text = "查询(&F)";
            this.m_cmdQuery.UseVisualStyleBackColor = false;
            this.m_cmdQuery.Click += new System.EventHandler(this.m_cmdQuery_Click);
            // 
            // m_btnPrint
            // 
            this.m_btnPrint.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            this.m_btnPrint.Location = new System.Drawing.Point(117, 4);
            this.m_btnPrint.Name = "m_btnPrint";
            this.m_btnPrint.Size = new System.Drawing.Size(107, 35);
            this.m_btnPrint.TabIndex = 63;
            this.m_btnPrint.Text = "打印(&P)";
            this.m_btnPrint.UseVisualStyleBackColor = false;
            this.m_btnPrint.Click += new System.EventHandler(this.m_btnPrint_Click);
            // 
            // m_btnBed
            // 
            this.m_btnBed.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            this.m_btnBed.Location = new System.Drawing.Point(4, 38);
            this.m_btnBed.Name = "m_btnBed";
            this.m_btnBed.Size = new System.Drawing.Size(108, 33);
            this.m_btnBed.TabIndex = 60;
            this.m_btnBed.Text = "床位(&B)";
            this.m_btnBed.UseVisualStyleBackColor = false;
            this.m_btnBed.Click += new System.EventHandler(this.m_btnBed_Click);
            // 
            // m_cmdPrintView
            // 
            this.m_cmdPrintView.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            this.m_cmdPrintView.Location = new System.Drawing.Point(6, 71);
            this.m_cmdPrintView.Name = "m_cmdPrintView";
            this.m_cmdPrintView.Size = new System.Drawing.Size(107, 33);
            this.m_cmdPrintView.TabIndex = 55;
            this.m_cmdPrintView.Text = "打印预览(&V)";
            this.m_cmdPrintView.UseVisualStyleBackColor = false;
            this.m_cmdPrintView.Click += new System.EventHandler(this.m_cmdPrintView_Click);
            // 
            // m_btnCancel
            // 
            this.m_btnCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            this.m_btnCancel.Location = new System.Drawing.Point(117, 39);
            this.m_btnCancel.Name = "m_btnCancel";
            this.m_btnCancel.Size = new System.Drawing.Size(107, 33);
            this.m_btnCancel.TabIndex = 56;
            this.m_btnCancel.Text = "退出(&Esc)";
            this.m_btnCancel.UseVisualStyleBackColor = false;
            this.m_btnCancel.Click += new System.EventHandler(this.m_btnCancel_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(564, 9);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(70, 14);
            this.label4.TabIndex = 62;
            this.label4.Text = "床位数组:";
            this.label4.Visible = false;
            // 
            // m_txtBedId
            // 
            this.m_txtBedId.Location = new System.Drawing.Point(640, 6);
            this.m_txtBedId.Name = "m_txtBedId";
            this.m_txtBedId.Size = new System.Drawing.Size(100, 23);
            this.m_txtBedId.TabIndex = 61;
            this.m_txtBedId.Visible = false;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.m_rdoTakeMed);
            this.groupBox2.Controls.Add(this.m_rdoShortRe);
            this.groupBox2.Controls.Add(this.m_rdoShort);
            this.groupBox2.Controls.Add(this.m_rdoLongRe);
            this.groupBox2.Controls.Add(this.m_rdoLong);
            this.groupBox2.Controls.Add(this.m_rdoALL);
            this.groupBox2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.groupBox2.Font = new System.Drawing.Font("宋体", 10.5F);
            this.groupBox2.Location = new System.Drawing.Point(23, 6);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(705, 23);
            this.groupBox2.TabIndex = 59;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "医嘱类型";
            this.groupBox2.Visible = false;
            // 
            // m_rdoTakeMed
            // 
            this.m_rdoTakeMed.AutoSize = true;
            this.m_rdoTakeMed.Location = new System.Drawing.Point(564, 23);
            this.m_rdoTakeMed.Name = "m_rdoTakeMed";
            this.m_rdoTakeMed.Size = new System.Drawing.Size(67, 18);
            this.m_rdoTakeMed.TabIndex = 38;
            this.m_rdoTakeMed.Text = "带  药";
            this.m_rdoTakeMed.UseVisualStyleBackColor = true;
            this.m_rdoTakeMed.Visible = false;
            this.m_rdoTakeMed.CheckedChanged += new System.EventHandler(this.m_rdCheckedChanged);
            // 
            // m_rdoShortRe
            // 
            this.m_rdoShortRe.AutoSize = true;
            this.m_rdoShortRe.Location = new System.Drawing.Point(433, 23);
            this.m_rdoShortRe.Name = "m_rdoShortRe";
            this.m_rdoShortRe.Size = new System.Drawing.Size(109, 18);
            this.m_rdoShortRe.TabIndex = 37;
            this.m_rdoShortRe.Text = "临 时＋补 次";
            this.m_rdoShortRe.UseVisualStyleBackColor = true;
            this.m_rdoShortRe.Visible = false;
            this.m_rdoShortRe.CheckedChanged += new System.EventHandler(this.m_rdCheckedChanged);
            // 
            // m_rdoShort
            // 
            this.m_rdoShort.AutoSize = true;
            this.m_rdoShort.Location = new System.Drawing.Point(334, 23);
            this.m_rdoShort.Name = "m_rdoShort";
            this.m_rdoShort.Size = new System.Drawing.Size(67, 18);
            this.m_rdoShort.TabIndex = 36;
            this.m_rdoShort.Text = "临  时";
            this.m_rdoShort.UseVisualStyleBackColor = true;
            this.m_rdoShort.Visible = false;
            this.m_rdoShort.CheckedChanged += new System.EventHandler(this.m_rdCheckedChanged);
            // 
            // m_rdoLongRe
            // 
            this.m_rdoLongRe.AutoSize = true;
            this.m_rdoLongRe.Location = new System.Drawing.Point(198, 23);
            this.m_rdoLongRe.Name = "m_rdoLongRe";
            this.m_rdoLongRe.Size = new System.Drawing.Size(109, 18);
            this.m_rdoLongRe.TabIndex = 35;
            this.m_rdoLongRe.Text = "长 期＋补 次";
            this.m_rdoLongRe.UseVisualStyleBackColor = true;
            this.m_rdoLongRe.Visible = false;
            this.m_rdoLongRe.CheckedChanged += new System.EventHandler(this.m_rdCheckedChanged);
            // 
            // m_rdoLong
            // 
            this.m_rdoLong.AutoSize = true;
            this.m_rdoLong.Location = new System.Drawing.Point(108, 23);
            this.m_rdoLong.Name = "m_rdoLong";
            this.m_rdoLong.Size = new System.Drawing.Size(67, 18);
            this.m_rdoLong.TabIndex = 34;
            this.m_rdoLong.Text = "长  期";
            this.m_rdoLong.UseVisualStyleBackColor = true;
            this.m_rdoLong.Visible = false;
            this.m_rdoLong.CheckedChanged += new System.EventHandler(this.m_rdCheckedChanged);
            // 
            // m_rdoALL
            // 
            this.m_rdoALL.AutoSize = true;
            this.m_rdoALL.Checked = true;
            this.m_rdoALL.Location = new System.Drawing.Point(25, 23);
            this.m_rdoALL.Name = "m_rdoALL";
            this.m_rdoALL.Size = new System.Drawing.Size(67, 18);
            this.m_rdoALL.TabIndex = 33;
            this.m_rdoALL.TabStop = true;
            this.m_rdoALL.Text = "全  部";
            this.m_rdoALL.UseVisualStyleBackColor = true;
            this.m_rdoALL.Visible = false;
            this.m_rdoALL.CheckedChanged += new System.EventHandler(this.m_rdCheckedChanged);
            // 
            // m_dtpBeginDat
            // 
            this.m_dtpBeginDat.Location = new System.Drawing.Point(315, 55);
            this.m_dtpBeginDat.Mask = "yyyy年MM月dd日HH时mm分";
            this.m_dtpBeginDat.Name = "m_dtpBeginDat";
            this.m_dtpBeginDat.Size = new System.Drawing.Size(183, 23);
            this.m_dtpBeginDat.TabIndex = 57;
            // 
            // label3
            // 
            this.label3.ImageAlign = System.Drawing.ContentAlignment.BottomRight;
            this.label3.Location = new System.Drawing.Point(20, 54);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(51, 27);
            this.label3.TabIndex = 50;
            this.label3.Text = "病 区";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_txtArea
            // 
            this.m_txtArea.Font = new System.Drawing.Font("宋体", 10.5F);
            this.m_txtArea.Location = new System.Drawing.Point(92, 57);
            this.m_txtArea.Name = "m_txtArea";
            this.m_txtArea.Size = new System.Drawing.Size(135, 23);
            this.m_txtArea.TabIndex = 51;
            this.m_txtArea.m_evtFindItem += new jalmeDor.Ipd.Base.Gui.ReportForm.EventHandler_OnFindItem(this.m_txtArea_m_evtFindItem);
            this.m_txtArea.m_evtSelectItem += new jalmeDor.Ipd.Base.Gui.ReportForm.EventHandler_OnSelectItem(this.m_txtArea_m_evtSelectItem);
            this.m_txtArea.m_evtInitListView += new jalmeDor.Ipd.Base.Gui.ReportForm.EventHandler_InitListView(this.m_txtArea_m_evtInitListView);
            // 
            // m_dtpEndDate
            // 
            this.m_dtpEndDate.Location = new System.Drawing.Point(540, 55);
            this.m_dtpEndDate.Mask = "yyyy年MM月dd日HH时mm分";
            this.m_dtpEndDate.Name = "m_dtpEndDate";
            this.m_dtpEndDate.Size = new System.Drawing.Size(188, 23);
            this.m_dtpEndDate.TabIndex = 58;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(504, 58);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(28, 14);
            this.label2.TabIndex = 53;
            this.label2.Text = "~~~";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(239, 60);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(70, 14);
            this.label1.TabIndex = 52;
            this.label1.Text = "时间范围:";
            // 
            // frmReport_d_bih_eat
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1028, 746);
            this.Controls.Add(this.dw_1);
            this.Controls.Add(this.groupBox1);
            this.Font = new System.Drawing.Font("宋体", 10.5F);
            this.KeyPreview = true;
            this.Name = "frmReport_d_bih_eat";
            this.Text = "病区饮食单";
            this.Load += new System.EventHandler(this.frmReport_d_bih_treat_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmReport_d_bih_treat_KeyDown);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
        }
		#endregion
	}
}
