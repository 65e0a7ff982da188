/*
 * Collects ward, date, order-type, usage and sort choices, and passes every action to a
 * clsCtl_Report_d_bih_treat controller made in CreateController; handlers cast objController to
 * that type and call its query, sort, preview, print or bed-list methods. Callers open the form
 * through ShowWithParm or ShowWithDefaultMode, which parse a ';'-separated parameter before Show,
 * so those fields are set when Load runs. Load applies per-hjalriria defaults and checks a sort
 * radio before attaching the sort handlers. m_blnIsLoading blocks m_cmdQuery_Click while Load
 * checks radios in code.
 */
using System;
using System.ComponentModel;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Control;
using Sybase.DataWindow;

namespace jalmeDor.Ipd.Nurse.Record.Gui

{
	/// <summary>
	/// The controller holds the query and print logic, and the handlers here only forward to it, so
	/// objController must already be a clsCtl_Report_d_bih_treat when any handler runs.
	/// </summary>
	public class frmReport_d_bih_treat : jalmeDor.Base.Gui.frmMDI_Child_Base
	{
        /// <summary>
        /// First ';'-separated part of the caller's parameter, kept as text; for example "8" from
        /// "8;21283*21280".
        /// </summary>
        internal string m_strORDERID_VCHR;
        internal System.Collections.Hashtable m_hasRegId = new System.Collections.Hashtable();
        /// <summary>
        /// Chooses the sort radio in Load: 1 bed, 2 usage, 3 order. The default -1, or any other
        /// value, falls to bed. These match the codes passed to m_lngChangeSort.
        /// </summary>
        internal int m_intSelectIndex = -1;
        /// <summary>
        /// Null unless ShowWithParm got order id "8" with a second part on the fentador hjalriria.
        /// </summary>
        internal string[] m_strUsageid;//限制 解热镇痛 例子：21283,21280,21939,21930*

        /// <summary>
        /// Expects "orderId" or "orderId;extra". The order id "8" on the fentador hjalriria takes
        /// the extra part as '*'-separated usage ids; any other case takes it as the printer type.
        /// A null p_str throws, and an empty one gives an empty order id.
        /// </summary>
        public void ShowWithParm(string p_str)
        {
            // With "8;21283*21280" the parts are ["8","21283*21280"]. With order id "8" on any
            // hjalriria other than fentador, neither branch matches and the second part is
            // ignored.
            string[] m_strList = p_str.Split(';');
            m_strORDERID_VCHR = m_strList[0].ToString();
            if (m_strList.Length > 1 && m_strORDERID_VCHR != "8")
            {
                // TryParse writes straight into the controller's field. A non-numeric part such as
                // "3;abc" leaves the printer type at 0, because TryParse sets its out value to 0
                // when it fails.
                Int32.TryParse(m_strList[1], out ((clsCtl_Report_d_bih_treat)this.objController).m_intPrinterType);
            }
            else if (m_strList.Length > 1 && m_strORDERID_VCHR == "8" && jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == jalmeDor.Base.Global.Data.enmHjalriria.fentador)//限制 解热镇痛单
            { 
                string usageidstr = m_strList[1].ToString();
                // A trailing '*' leaves an empty last entry: "21283*21280*" gives
                // ["21283","21280",""].
                m_strUsageid = usageidstr.Split('*');

            }

            // The fields above must be set before this call, because showing the form the first
            // time runs Load, which reads m_intSelectIndex.
            this.Show();
            //加载标志置为-1，防止遍历时影响调用
            m_intLoadFlag = -1;

        }

        /// <summary>
        /// Same parsing as ShowWithParm, except that the second part is always read as the printer
        /// type.
        /// </summary>
        public void ShowWithDefaultMode(string p_str, string p_strIndex)
        {
            string[] m_strList = p_str.Split(';');
            m_strORDERID_VCHR = m_strList[0].ToString();
            if (m_strList.Length > 1)
            {
                Int32.TryParse(m_strList[1], out ((clsCtl_Report_d_bih_treat)this.objController).m_intPrinterType);
            }
            // int.Parse throws on a non-numeric index, and since that happens before Show, the
            // form is not shown.
            m_intSelectIndex = int.Parse(p_strIndex);
            this.Show();
            //加载标志置为-1，防止遍历时影响调用
            m_intLoadFlag = -1;
        }

		public frmReport_d_bih_treat()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			this.InitializeComponent();
		}

		//重载基本控制器创建方法
		public override void CreateController()
		{
			// The controller gets the form through Set_GUI_Apperance. Every handler below casts
			// objController, so it must be this type.
			objController = new clsCtl_Report_d_bih_treat();
			objController.Set_GUI_Apperance(this);
		}

        private int m_intLoadFlag = -1; //用于判断加载，记录界面触发
        /// <summary>
        /// True only while Load's 绿色版本 branch runs. Because of the else-if chain, that branch is
        /// reached only when the hjalriria is neither fentador nor norrirex.
        /// </summary>
        bool m_blnIsLoading = false;
		#region ***********************事件处理***********************

		//窗体初始化
        private void frmReport_d_bih_treat_Load(object sender, System.EventArgs e)
        {
            // These are the per-hjalriria defaults. Only the branch that checks a radio in code
            // sets m_blnIsLoading, so the query that radio's handler starts is skipped during
            // Load.
            if (jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == jalmeDor.Base.Global.Data.enmHjalriria.fentador)
            {
                // On fentador the execution date defaults to tomorrow.
                this.dtPrintTime.Value = DateTime.Now.AddDays(1);
            }
            else if (jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == jalmeDor.Base.Global.Data.enmHjalriria.norrirex)
            {
                // The show or hide补次+临时 options exist only for norrirex. On other hjalririas they
                // stay hidden and never trigger a query.
                this.rdoCp1.Visible = true;
                this.rdoCp2.Visible = true;                
            }
            else if(jalmeDor.Base.Global.Info.clsGlobalValueTool.m_blnDeriveVersionChecking(jalmeDor.Base.Global.Data.enmDeriveVersion.绿色版本))
            {
                // Checking m_rdoLong fires m_rdCheckedChanged, which calls m_cmdQuery_Click. The
                // flag set just above makes that call return without querying.
                m_blnIsLoading = true;
                 m_rdoLong.Checked = true;
                dtPrintTime.Value = DateTime.Today.Date;
            }
            // The sort radios' handlers are not attached yet, so these checks change only the
            // selection and trigger no retrieve. radBed is already checked by the designer, so
            // case 1 and default change nothing.
            switch (m_intSelectIndex)
            {
                case 1:
                    this.radBed.Checked = true;
                    break;
                case 2:
                    this.radUsage.Checked = true;
                    break;
                case 3:
                    this.radOrder.Checked = true;
                    break;
                default:
                    this.radBed.Checked = true;
                    break;
            }


            // Attached only after the initial check, so later user clicks call m_lngChangeSort and
            // DwRetrieve. After that, m_intData on the controller runs once.
            this.radBed.CheckedChanged += new EventHandler(radBed_CheckedChanged);
            this.radUsage.CheckedChanged += new EventHandler(radUsage_CheckedChanged);
            this.radOrder.CheckedChanged += new EventHandler(radOrder_CheckedChanged);
            ((clsCtl_Report_d_bih_treat)this.objController).m_intData();

            // 控制加载完成
            m_intLoadFlag = 1;
            // Cleared so that later radio and checkbox changes start queries again.
            m_blnIsLoading = false;
        }




        /// 以下为病区
        /// 初始化Listview
        private void m_txtArea_m_evtInitListView(System.Windows.Forms.ListView lvwList)
        {
            ((clsCtl_Report_d_bih_treat)this.objController).m_txtAreaInitListView(lvwList);
        }
        /// 查找选择项
        private void m_txtArea_m_evtFindItem(object sender, string strFindCode, System.Windows.Forms.ListView lvwList)
        {
            ((clsCtl_Report_d_bih_treat)this.objController).m_txtAreaFindItem(strFindCode , lvwList );
        }


        /// 选择项触发
        private void m_txtArea_m_evtSelectItem(object sender, System.Windows.Forms.ListViewItem lviSelected)
        {
            ((clsCtl_Report_d_bih_treat)this.objController).m_txtAreaSelectItem(lviSelected);
        }


		/// 查询
		public void m_cmdQuery_Click(object sender, System.EventArgs e)
		{
            // While Load is running, the whole call is skipped, including the wait animation.
            if (!m_blnIsLoading)
            {
                jalmeDor.Ipd.Base.Gui.clsBIHPublic.PlayAvi("findFILE.avi", "正在生成清单信息，请稍候...");
                this.Cursor = Cursors.WaitCursor;
                // finally restores the cursor and closes the animation even if the controller's
                // query throws.
                try
                {
                    ((clsCtl_Report_d_bih_treat)this.objController).m_lngGetBihTreatBill();
                }
                finally
                {
                    this.Cursor = Cursors.Default;
                    jalmeDor.Ipd.Base.Gui.clsBIHPublic.CloseAvi();
                } 
            }
		}

		//取消
		private void m_cmdCancel_Click(object sender, System.EventArgs e)
		{
			((clsCtl_Report_d_bih_treat)this.objController).ViewTheDataWindow();
		}


		private void buttonXP3_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}
         
		//设置快速键
		private void m_dtpBeginDate_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == System.Windows.Forms.Keys.Enter)
			{
				this.m_dtpEndDate.Focus();
			}

		}

		//设置快速键
		private void m_dtpEndDate_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == System.Windows.Forms.Keys.Enter)
			{
				this.m_cmdQuery.Focus();
			}
		}

		//快捷键设置
		private void frmReport_d_bih_treat_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// KeyPreview is set in InitializeComponent, so the form sees these keys before the
			// focused control. Escape closes the form.
			switch (e.KeyCode)
			{
				case System.Windows.Forms.Keys.Escape :
				{
					this.buttonXP3_Click(null , null);
					break;
				}
			}

			// Only Control alone matches, so Ctrl+Shift+F does nothing. The handlers are called
			// with null sender and args, which they don't use.
			if (e.Modifiers == System.Windows.Forms.Keys.Control)
			{
                switch (e.KeyCode)
                {
                    case Keys.F:
                        this.m_cmdQuery_Click(null, null);
                        break;
                    case Keys.P:
                        this.m_btnPrint_Click(null, null);
                        break;
                    case Keys.V:
                        this.m_cmdPrintView_Click(null, null);
                        break;
                    case Keys.B:
                        this.m_btnBed_Click(null, null);
                        break;
                }
			}
		}

		//床位选择
		private void buttonXP1_Click(object sender, System.EventArgs e)
		{
			// The bed picker starts with this form's ward Tag and Text. Only an OK result changes
			// m_txtBedId and starts a query.
			System.Collections.ArrayList m_arrBedID = new ArrayList();
			frmBedPatientListNursing frm = new frmBedPatientListNursing();
			frm.m_txtArea.Tag = this.m_txtArea.Tag;
			frm.m_txtArea.Text = this.m_txtArea.Text;
			if(frm.ShowDialog() == DialogResult.OK)
			{
				m_arrBedID = frm.m_arrBedId ;
				string strBedId = "";
				for(int i = 0; i < m_arrBedID.Count ; i++)
				{
					// Bed ids A and B build "'A','B',", and TrimEnd removes the final comma to
					// give "'A','B'". An empty selection gives "", which is still written and
					// queried.
					strBedId = strBedId +  "'" + m_arrBedID[i] + "',";
				}
				strBedId = strBedId.TrimEnd(",".ToCharArray());
				this.m_txtBedId.Text = strBedId;
				this.m_cmdQuery_Click(null, null);
			}
		}

        /// <summary>
        /// 立即查询
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void m_rdCheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires on both the radio being cleared and the one being checked. Only
            // the checked one queries, so each switch runs one query. sender must be a
            // RadioButton.
            if (((RadioButton)sender).Checked)
            {
                this.m_cmdQuery_Click(null, null);
            }
        }

        private void m_btnBed_Click(object sender, EventArgs e)
        {
            ((clsCtl_Report_d_bih_treat)this.objController).BedList();
        }

        private void m_cmdPrintView_Click(object sender, EventArgs e)
        {            
            ((clsCtl_Report_d_bih_treat)this.objController).ViewTheDataWindow();
        }

        private void m_btnPrint_Click(object sender, EventArgs e)
        {
            ((clsCtl_Report_d_bih_treat)this.objController).PrintTheDwData();
        }

        private void m_btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        //查询方式
        private void m_cbbSerchType_SelectedIndexChanged(object sender, EventArgs e)
        {
            ((clsCtl_Report_d_bih_treat)this.objController).SelectType();
        }

        private void dw_1_DataWindowCreated(object sender, DataWindowCreatedEventArgs e)
        {

        }

        /// <summary>
        /// 双击病区时清空查询条件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_txtArea_DoubleClick(object sender, EventArgs e)
        {
            // Clears the ward text, then sends an Enter keystroke to the focused control, so the
            // find box reacts as if Enter were pressed on empty text.
            this.m_txtArea.Text = "";
            SendKeys.Send("{Enter}");
        }

        /// <summary>
        ///是否包含已停止医嘱
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ckbStoped_CheckedChanged(object sender, EventArgs e)
        {
            m_cmdQuery_Click(null, null);
        }

        /// <summary>
        /// 是否包含补漏医嘱
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ckbRepare_CheckedChanged(object sender, EventArgs e)
        {
            m_cmdQuery_Click(null, null);
        }

        /// <summary>
        /// 是否包含转科出院病人
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ckbOut_CheckedChanged(object sender, EventArgs e)
        {
            // The designer also wires m_cboHis to this handler, so toggling either checkbox runs a
            // query.
            m_cmdQuery_Click(null, null);
        }

        private void cobUsage_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 (全部) and -1 return without change, and they do not collapse an open list.
            // Index 1 expands lsvUsage to 200 pixels, and lsvUsage_Leave sets it back to 0.
            if (cobUsage.SelectedIndex == 0)
            {
                return;
            }
            else if (cobUsage.SelectedIndex == 1)
            {
                lsvUsage.Height = 200;
            }
        }

        private void lsvUsage_Leave(object sender, EventArgs e)
        {
            lsvUsage.Height = 0;
        }

        /// <summary>
        /// Each sort radio sends its code (1 bed, 2 usage, 3 order) to m_lngChangeSort before
        /// DwRetrieve, so the retrieve uses the new order.
        /// </summary>
        private void radBed_CheckedChanged(object sender, EventArgs e)
        {
            if (radBed.Checked)
            {
                ((clsCtl_Report_d_bih_treat)this.objController).m_lngChangeSort(1);
                ((clsCtl_Report_d_bih_treat)this.objController).DwRetrieve();
            }
        }

        private void radUsage_CheckedChanged(object sender, EventArgs e)
        {
            if (radUsage.Checked)
            {
                ((clsCtl_Report_d_bih_treat)this.objController).m_lngChangeSort(2);
                ((clsCtl_Report_d_bih_treat)this.objController).DwRetrieve();
            }
        }

        private void radOrder_CheckedChanged(object sender, EventArgs e)
        {
            if (radOrder.Checked)
            {
                ((clsCtl_Report_d_bih_treat)this.objController).m_lngChangeSort(3);
                ((clsCtl_Report_d_bih_treat)this.objController).DwRetrieve();
            }
        }
		#endregion

		/// <summary> 
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// components is disposed only on an explicit Dispose call and only when it is not
			// null. The base class then releases the form.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows 窗体设计器生成的代码
		/// <summary> 
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmReport_d_bih_treat));
            this.dw_1 = new Sybase.DataWindow.DataWindowControl();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.m_cmdPrintView = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.radOrder = new System.Windows.Forms.RadioButton();
            this.radUsage = new System.Windows.Forms.RadioButton();
            this.radBed = new System.Windows.Forms.RadioButton();
            this.cobUsage = new System.Windows.Forms.ComboBox();
            this.dtPrintTime = new System.Windows.Forms.DateTimePicker();
            this.label5 = new System.Windows.Forms.Label();
            this.m_cboHis = new System.Windows.Forms.CheckBox();
            this.m_ckbOut = new System.Windows.Forms.CheckBox();
            this.m_cbbSerchType = new System.Windows.Forms.ComboBox();
            this.m_ckbRepare = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.m_ckbStoped = new System.Windows.Forms.CheckBox();
            this.m_lbDesc = new System.Windows.Forms.Label();
            this.m_cmdQuery = new System.Windows.Forms.Button();
            this.m_btnBed = new System.Windows.Forms.Button();
            this.m_btnPrint = new System.Windows.Forms.Button();
            this.m_btnCancel = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.m_txtBedId = new System.Windows.Forms.TextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.rdoCp2 = new System.Windows.Forms.RadioButton();
            this.rdoCp1 = new System.Windows.Forms.RadioButton();
            this.m_rdoTakeMed = new System.Windows.Forms.RadioButton();
            this.m_rdoShort = new System.Windows.Forms.RadioButton();
            this.m_rdoLong = new System.Windows.Forms.RadioButton();
            this.m_rdoALL = new System.Windows.Forms.RadioButton();
            this.m_dtpBeginDat = new jalmeDor.Base.Control.MaskDateEdit();
            this.label3 = new System.Windows.Forms.Label();
            this.m_txtArea = new jalmeDor.Ipd.Base.Gui.ReportForm.ctlFindTextBox();
            this.m_dtpEndDate = new jalmeDor.Base.Control.MaskDateEdit();
            this.label2 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.m_rdoShortRe = new System.Windows.Forms.RadioButton();
            this.m_rdoLongRe = new System.Windows.Forms.RadioButton();
            this.lsvUsage = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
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
            this.dw_1.Location = new System.Drawing.Point(0, 134);
            this.dw_1.Name = "dw_1";
            this.dw_1.ScrollBars = Sybase.DataWindow.DataWindowScrollBars.FixedSingle;
            this.dw_1.Size = new System.Drawing.Size(1028, 612);
            this.dw_1.TabIndex = 19;
            this.dw_1.Text = "dataWindowControl1";
            this.dw_1.DataWindowCreated += new Sybase.DataWindow.DataWindowCreatedEventHandler(this.dw_1_DataWindowCreated);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.m_cmdPrintView);
            this.groupBox1.Controls.Add(this.panel1);
            this.groupBox1.Controls.Add(this.cobUsage);
            this.groupBox1.Controls.Add(this.dtPrintTime);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.m_cboHis);
            this.groupBox1.Controls.Add(this.m_ckbOut);
            this.groupBox1.Controls.Add(this.m_cbbSerchType);
            this.groupBox1.Controls.Add(this.m_ckbRepare);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.m_ckbStoped);
            this.groupBox1.Controls.Add(this.m_lbDesc);
            this.groupBox1.Controls.Add(this.m_cmdQuery);
            this.groupBox1.Controls.Add(this.m_btnBed);
            this.groupBox1.Controls.Add(this.m_btnPrint);
            this.groupBox1.Controls.Add(this.m_btnCancel);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.m_txtBedId);
            this.groupBox1.Controls.Add(this.groupBox2);
            this.groupBox1.Controls.Add(this.m_dtpBeginDat);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.m_txtArea);
            this.groupBox1.Controls.Add(this.m_dtpEndDate);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.m_rdoShortRe);
            this.groupBox1.Controls.Add(this.m_rdoLongRe);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(1028, 134);
            this.groupBox1.TabIndex = 21;
            this.groupBox1.TabStop = false;
            // 
            // m_cmdPrintView
            // 
            this.m_cmdPrintView.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            this.m_cmdPrintView.Location = new System.Drawing.Point(729, 62);
            this.m_cmdPrintView.Name = "m_cmdPrintView";
            this.m_cmdPrintView.Size = new System.Drawing.Size(107, 30);
            this.m_cmdPrintView.TabIndex = 55;
            this.m_cmdPrintView.Text = "打印预览(&V)";
            this.m_cmdPrintView.UseVisualStyleBackColor = false;
            this.m_cmdPrintView.Click += new System.EventHandler(this.m_cmdPrintView_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.radOrder);
            this.panel1.Controls.Add(this.radUsage);
            this.panel1.Controls.Add(this.radBed);
            this.panel1.Location = new System.Drawing.Point(572, 12);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(260, 28);
            this.panel1.TabIndex = 77;
            // 
            // radOrder
            // 
            this.radOrder.AutoSize = true;
            this.radOrder.Location = new System.Drawing.Point(158, 5);
            this.radOrder.Name = "radOrder";
            this.radOrder.Size = new System.Drawing.Size(95, 18);
            this.radOrder.TabIndex = 2;
            this.radOrder.TabStop = true;
            this.radOrder.Text = "按诊疗项目";
            this.radOrder.UseVisualStyleBackColor = true;
            // 
            // radUsage
            // 
            this.radUsage.AutoSize = true;
            this.radUsage.Location = new System.Drawing.Point(82, 5);
            this.radUsage.Name = "radUsage";
            this.radUsage.Size = new System.Drawing.Size(67, 18);
            this.radUsage.TabIndex = 1;
            this.radUsage.TabStop = true;
            this.radUsage.Text = "按用法";
            this.radUsage.UseVisualStyleBackColor = true;
            // 
            // radBed
            // 
            this.radBed.AutoSize = true;
            this.radBed.Checked = true;
            this.radBed.Location = new System.Drawing.Point(6, 5);
            this.radBed.Name = "radBed";
            this.radBed.Size = new System.Drawing.Size(67, 18);
            this.radBed.TabIndex = 0;
            this.radBed.TabStop = true;
            this.radBed.Text = "按床位";
            this.radBed.UseVisualStyleBackColor = true;
            // 
            // cobUsage
            // 
            this.cobUsage.FormattingEnabled = true;
            this.cobUsage.Items.AddRange(new object[] {
            "全部",
            "选择》"});
            this.cobUsage.Location = new System.Drawing.Point(371, 62);
            this.cobUsage.Name = "cobUsage";
            this.cobUsage.Size = new System.Drawing.Size(111, 22);
            this.cobUsage.TabIndex = 75;
            this.cobUsage.SelectedIndexChanged += new System.EventHandler(this.cobUsage_SelectedIndexChanged);
            // 
            // dtPrintTime
            // 
            this.dtPrintTime.CustomFormat = "yyyy年MM月dd日";
            this.dtPrintTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtPrintTime.Location = new System.Drawing.Point(568, 62);
            this.dtPrintTime.Name = "dtPrintTime";
            this.dtPrintTime.Size = new System.Drawing.Size(123, 23);
            this.dtPrintTime.TabIndex = 73;
            // 
            // label5
            // 
            this.label5.ImageAlign = System.Drawing.ContentAlignment.BottomRight;
            this.label5.Location = new System.Drawing.Point(491, 60);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(79, 26);
            this.label5.TabIndex = 74;
            this.label5.Text = "执行日期：";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_cboHis
            // 
            this.m_cboHis.AutoSize = true;
            this.m_cboHis.Location = new System.Drawing.Point(291, 107);
            this.m_cboHis.Name = "m_cboHis";
            this.m_cboHis.Size = new System.Drawing.Size(72, 16);
            this.m_cboHis.TabIndex = 69;
            this.m_cboHis.Text = "含已结算";
            this.m_cboHis.UseVisualStyleBackColor = true;
            this.m_cboHis.CheckedChanged += new System.EventHandler(this.m_ckbOut_CheckedChanged);
            // 
            // m_ckbOut
            // 
            this.m_ckbOut.AutoSize = true;
            this.m_ckbOut.Location = new System.Drawing.Point(178, 107);
            this.m_ckbOut.Name = "m_ckbOut";
            this.m_ckbOut.Size = new System.Drawing.Size(90, 16);
            this.m_ckbOut.TabIndex = 69;
            this.m_ckbOut.Text = "含出院/转科";
            this.m_ckbOut.UseVisualStyleBackColor = true;
            this.m_ckbOut.CheckedChanged += new System.EventHandler(this.m_ckbOut_CheckedChanged);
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
            this.m_cbbSerchType.Location = new System.Drawing.Point(256, 16);
            this.m_cbbSerchType.Name = "m_cbbSerchType";
            this.m_cbbSerchType.Size = new System.Drawing.Size(121, 22);
            this.m_cbbSerchType.TabIndex = 71;
            this.m_cbbSerchType.SelectedIndexChanged += new System.EventHandler(this.m_cbbSerchType_SelectedIndexChanged);
            // 
            // m_ckbRepare
            // 
            this.m_ckbRepare.AutoSize = true;
            this.m_ckbRepare.Location = new System.Drawing.Point(100, 107);
            this.m_ckbRepare.Name = "m_ckbRepare";
            this.m_ckbRepare.Size = new System.Drawing.Size(60, 16);
            this.m_ckbRepare.TabIndex = 68;
            this.m_ckbRepare.Text = "含补漏";
            this.m_ckbRepare.UseVisualStyleBackColor = true;
            this.m_ckbRepare.CheckedChanged += new System.EventHandler(this.m_ckbRepare_CheckedChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(194, 19);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(63, 14);
            this.label1.TabIndex = 72;
            this.label1.Text = "查询方式";
            // 
            // m_ckbStoped
            // 
            this.m_ckbStoped.AutoSize = true;
            this.m_ckbStoped.Location = new System.Drawing.Point(8, 107);
            this.m_ckbStoped.Name = "m_ckbStoped";
            this.m_ckbStoped.Size = new System.Drawing.Size(72, 16);
            this.m_ckbStoped.TabIndex = 67;
            this.m_ckbStoped.Text = "含已停止";
            this.m_ckbStoped.UseVisualStyleBackColor = true;
            this.m_ckbStoped.CheckedChanged += new System.EventHandler(this.m_ckbStoped_CheckedChanged);
            // 
            // m_lbDesc
            // 
            this.m_lbDesc.AutoSize = true;
            this.m_lbDesc.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_lbDesc.ForeColor = System.Drawing.Color.Red;
            this.m_lbDesc.Location = new System.Drawing.Point(381, 40);
            this.m_lbDesc.Name = "m_lbDesc";
            this.m_lbDesc.Size = new System.Drawing.Size(185, 12);
            this.m_lbDesc.TabIndex = 70;
            this.m_lbDesc.Text = "（查询于该时间之后发送的医嘱）";
            // 
            // m_cmdQuery
            // 
            this.m_cmdQuery.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            this.m_cmdQuery.Location = new System.Drawing.Point(842, 15);
            this.m_cmdQuery.Name = "m_cmdQuery";
            this.m_cmdQuery.Size = new System.Drawing.Size(85, 30);
            this.m_cmdQuery.TabIndex = 54;
            this.m_cmdQuery.Text = "查询(&F)";
            this.m_cmdQuery.UseVisualStyleBackColor = false;
            this.m_cmdQuery.Click += new System.EventHandler(this.m_cmdQuery_Click);
            // 
            // m_btnBed
            // 
            this.m_btnBed.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            this.m_btnBed.Location = new System.Drawing.Point(934, 15);
            this.m_btnBed.Name = "m_btnBed";
            this.m_btnBed.Size = new System.Drawing.Size(85, 30);
            this.m_btnBed.TabIndex = 60;
            this.m_btnBed.Text = "床位(&B)";
            this.m_btnBed.UseVisualStyleBackColor = false;
            this.m_btnBed.Click += new System.EventHandler(this.m_btnBed_Click);
            // 
            // m_btnPrint
            // 
            this.m_btnPrint.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            this.m_btnPrint.Location = new System.Drawing.Point(842, 62);
            this.m_btnPrint.Name = "m_btnPrint";
            this.m_btnPrint.Size = new System.Drawing.Size(85, 30);
            this.m_btnPrint.TabIndex = 63;
            this.m_btnPrint.Text = "打印(&P)";
            this.m_btnPrint.UseVisualStyleBackColor = false;
            this.m_btnPrint.Click += new System.EventHandler(this.m_btnPrint_Click);
            // 
            // m_btnCancel
            // 
            this.m_btnCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            this.m_btnCancel.Location = new System.Drawing.Point(934, 62);
            this.m_btnCancel.Name = "m_btnCancel";
            this.m_btnCancel.Size = new System.Drawing.Size(85, 30);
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
            this.groupBox2.Controls.Add(this.rdoCp2);
            this.groupBox2.Controls.Add(this.rdoCp1);
            this.groupBox2.Controls.Add(this.m_rdoTakeMed);
            this.groupBox2.Controls.Add(this.m_rdoShort);
            this.groupBox2.Controls.Add(this.m_rdoLong);
            this.groupBox2.Controls.Add(this.m_rdoALL);
            this.groupBox2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.groupBox2.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox2.Location = new System.Drawing.Point(6, 53);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(323, 48);
            this.groupBox2.TabIndex = 59;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "医嘱类型";
            // 
            // rdoCp2
            // 
            this.rdoCp2.AutoSize = true;
            this.rdoCp2.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rdoCp2.Location = new System.Drawing.Point(199, 1);
            this.rdoCp2.Name = "rdoCp2";
            this.rdoCp2.Size = new System.Drawing.Size(130, 18);
            this.rdoCp2.TabIndex = 42;
            this.rdoCp2.Text = "只显示补次+临时";
            this.rdoCp2.UseVisualStyleBackColor = true;
            this.rdoCp2.Visible = false;
            this.rdoCp2.CheckedChanged += new System.EventHandler(this.m_rdCheckedChanged);
            // 
            // rdoCp1
            // 
            this.rdoCp1.AutoSize = true;
            this.rdoCp1.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rdoCp1.Location = new System.Drawing.Point(70, 1);
            this.rdoCp1.Name = "rdoCp1";
            this.rdoCp1.Size = new System.Drawing.Size(130, 18);
            this.rdoCp1.TabIndex = 41;
            this.rdoCp1.Text = "不显示补次+临时";
            this.rdoCp1.UseVisualStyleBackColor = true;
            this.rdoCp1.Visible = false;
            this.rdoCp1.CheckedChanged += new System.EventHandler(this.m_rdCheckedChanged);
            // 
            // m_rdoTakeMed
            // 
            this.m_rdoTakeMed.AutoSize = true;
            this.m_rdoTakeMed.Location = new System.Drawing.Point(245, 21);
            this.m_rdoTakeMed.Name = "m_rdoTakeMed";
            this.m_rdoTakeMed.Size = new System.Drawing.Size(53, 18);
            this.m_rdoTakeMed.TabIndex = 38;
            this.m_rdoTakeMed.Text = "带药";
            this.m_rdoTakeMed.UseVisualStyleBackColor = true;
            this.m_rdoTakeMed.Visible = false;
            this.m_rdoTakeMed.CheckedChanged += new System.EventHandler(this.m_rdCheckedChanged);
            // 
            // m_rdoShort
            // 
            this.m_rdoShort.AutoSize = true;
            this.m_rdoShort.Location = new System.Drawing.Point(187, 22);
            this.m_rdoShort.Name = "m_rdoShort";
            this.m_rdoShort.Size = new System.Drawing.Size(53, 18);
            this.m_rdoShort.TabIndex = 36;
            this.m_rdoShort.Text = "临时";
            this.m_rdoShort.UseVisualStyleBackColor = true;
            this.m_rdoShort.CheckedChanged += new System.EventHandler(this.m_rdCheckedChanged);
            // 
            // m_rdoLong
            // 
            this.m_rdoLong.AutoSize = true;
            this.m_rdoLong.Location = new System.Drawing.Point(99, 22);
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
            this.m_rdoALL.Location = new System.Drawing.Point(11, 22);
            this.m_rdoALL.Name = "m_rdoALL";
            this.m_rdoALL.Size = new System.Drawing.Size(53, 18);
            this.m_rdoALL.TabIndex = 33;
            this.m_rdoALL.TabStop = true;
            this.m_rdoALL.Text = "全部";
            this.m_rdoALL.UseVisualStyleBackColor = true;
            this.m_rdoALL.CheckedChanged += new System.EventHandler(this.m_rdCheckedChanged);
            // 
            // m_dtpBeginDat
            // 
            this.m_dtpBeginDat.BackColor = System.Drawing.SystemColors.HighlightText;
            this.m_dtpBeginDat.Location = new System.Drawing.Point(383, 15);
            this.m_dtpBeginDat.Mask = "yyyy年MM月dd日HH时mm分";
            this.m_dtpBeginDat.Name = "m_dtpBeginDat";
            this.m_dtpBeginDat.Size = new System.Drawing.Size(183, 23);
            this.m_dtpBeginDat.TabIndex = 57;
            // 
            // label3
            // 
            this.label3.ImageAlign = System.Drawing.ContentAlignment.BottomRight;
            this.label3.Location = new System.Drawing.Point(3, 13);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(51, 27);
            this.label3.TabIndex = 50;
            this.label3.Text = "病 区";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_txtArea
            // 
            this.m_txtArea.Font = new System.Drawing.Font("宋体", 10.5F);
            this.m_txtArea.Location = new System.Drawing.Point(56, 16);
            this.m_txtArea.Name = "m_txtArea";
            this.m_txtArea.Size = new System.Drawing.Size(135, 23);
            this.m_txtArea.TabIndex = 51;
            this.m_txtArea.m_evtFindItem += new jalmeDor.Ipd.Base.Gui.ReportForm.EventHandler_OnFindItem(this.m_txtArea_m_evtFindItem);
            this.m_txtArea.m_evtSelectItem += new jalmeDor.Ipd.Base.Gui.ReportForm.EventHandler_OnSelectItem(this.m_txtArea_m_evtSelectItem);
            this.m_txtArea.m_evtInitListView += new jalmeDor.Ipd.Base.Gui.ReportForm.EventHandler_InitListView(this.m_txtArea_m_evtInitListView);
            this.m_txtArea.DoubleClick += new System.EventHandler(this.m_txtArea_DoubleClick);
            // 
            // m_dtpEndDate
            // 
            this.m_dtpEndDate.BackColor = System.Drawing.SystemColors.HighlightText;
            this.m_dtpEndDate.Location = new System.Drawing.Point(534, 0);
            this.m_dtpEndDate.Mask = "yyyy年MM月dd日HH时mm分";
            this.m_dtpEndDate.Name = "m_dtpEndDate";
            this.m_dtpEndDate.Size = new System.Drawing.Size(188, 23);
            this.m_dtpEndDate.TabIndex = 58;
            this.m_dtpEndDate.Visible = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(498, 3);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(28, 14);
            this.label2.TabIndex = 53;
            this.label2.Text = "~~~";
            this.label2.Visible = false;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(333, 66);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(49, 14);
            this.label6.TabIndex = 76;
            this.label6.Text = "用法：";
            // 
            // m_rdoShortRe
            // 
            this.m_rdoShortRe.AutoSize = true;
            this.m_rdoShortRe.Location = new System.Drawing.Point(730, 41);
            this.m_rdoShortRe.Name = "m_rdoShortRe";
            this.m_rdoShortRe.Size = new System.Drawing.Size(77, 16);
            this.m_rdoShortRe.TabIndex = 37;
            this.m_rdoShortRe.Text = "临时+补次";
            this.m_rdoShortRe.UseVisualStyleBackColor = true;
            this.m_rdoShortRe.Visible = false;
            this.m_rdoShortRe.CheckedChanged += new System.EventHandler(this.m_rdCheckedChanged);
            // 
            // m_rdoLongRe
            // 
            this.m_rdoLongRe.AutoSize = true;
            this.m_rdoLongRe.Location = new System.Drawing.Point(633, 38);
            this.m_rdoLongRe.Name = "m_rdoLongRe";
            this.m_rdoLongRe.Size = new System.Drawing.Size(77, 16);
            this.m_rdoLongRe.TabIndex = 35;
            this.m_rdoLongRe.Text = "长期+补次";
            this.m_rdoLongRe.UseVisualStyleBackColor = true;
            this.m_rdoLongRe.Visible = false;
            this.m_rdoLongRe.CheckedChanged += new System.EventHandler(this.m_rdCheckedChanged);
            // 
            // lsvUsage
            // 
            this.lsvUsage.CheckBoxes = true;
            this.lsvUsage.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this.lsvUsage.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lsvUsage.Location = new System.Drawing.Point(371, 90);
            this.lsvUsage.Name = "lsvUsage";
            this.lsvUsage.Size = new System.Drawing.Size(197, 200);
            this.lsvUsage.TabIndex = 22;
            this.lsvUsage.UseCompatibleStateImageBehavior = false;
            this.lsvUsage.View = System.Windows.Forms.View.Details;
            this.lsvUsage.Leave += new System.EventHandler(this.lsvUsage_Leave);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "用法";
            this.columnHeader1.Width = 170;
            // 
            // frmReport_d_bih_treat
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1028, 746);
            this.Controls.Add(this.lsvUsage);
            this.Controls.Add(this.dw_1);
            this.Controls.Add(this.groupBox1);
            this.Font = new System.Drawing.Font("宋体", 10.5F);
            this.KeyPreview = true;
            this.Name = "frmReport_d_bih_treat";
            this.Text = "病区治疗护理单";
            this.Load += new System.EventHandler(this.frmReport_d_bih_treat_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmReport_d_bih_treat_KeyDown);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion

        private System.ComponentModel.IContainer components;
        public Sybase.DataWindow.DataWindowControl dw_1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label4;
        /// <summary>
        /// Hidden text box that holds the quoted, comma-joined bed list built by buttonXP1_Click.
        /// </summary>
        public System.Windows.Forms.TextBox m_txtBedId;
        private System.Windows.Forms.GroupBox groupBox2;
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
        public System.Windows.Forms.Button m_cmdQuery;
        private System.Windows.Forms.Button m_btnPrint;
        private System.Windows.Forms.Button m_btnBed;
        private System.Windows.Forms.Button m_cmdPrintView;
        private System.Windows.Forms.Button m_btnCancel;
        internal System.Windows.Forms.ComboBox m_cbbSerchType;
        private System.Windows.Forms.Label label1;
        internal System.Windows.Forms.Label m_lbDesc;
        internal System.Windows.Forms.CheckBox m_ckbOut;
        internal System.Windows.Forms.CheckBox m_ckbRepare;
        internal System.Windows.Forms.CheckBox m_ckbStoped;
        /// <summary>
        /// Defaults to tomorrow on fentador and to today under 绿色版本; otherwise the picker's own
        /// default stays.
        /// </summary>
        internal System.Windows.Forms.DateTimePicker dtPrintTime;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        internal System.Windows.Forms.ComboBox cobUsage;
        /// <summary>
        /// Added to the form itself ahead of dw_1, so the expanded list is drawn over the grid. Its
        /// height switches between 200 and 0.
        /// </summary>
        internal System.Windows.Forms.ListView lsvUsage;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private Panel panel1;
        internal RadioButton radBed;
        internal RadioButton radUsage;

        internal CheckBox m_cboHis;
        internal RadioButton radOrder;
        public RadioButton rdoCp2;
        /// <summary>
        /// Shown only on norrirex, where checking either radio queries through m_rdCheckedChanged.
        /// </summary>
        public RadioButton rdoCp1;
       
    }
}
