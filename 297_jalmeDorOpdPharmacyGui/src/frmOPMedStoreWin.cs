using System;
using System.Data;
using System.Windows.Forms;

namespace jalmeDor.Opd.Pharmacy.Gui
{
    /// <summary>
    /// 门诊药房发药窗口：菜单 m_mthShow(窗口状态, 药房ID) 打开（状态 1 配药，2 发药，3 收费退药）；
    /// 载入时取药房及其窗口，选定窗口后按刷新时间列出窗口的病人队列，选中病人列出处方、选中处方列出药品，
    /// 工号确认后配药/发药/退药（控制器 clsCtl_OPMedStoreWin）
    /// </summary>
    public partial class frmOPMedStoreWin : jalmeDor.Base.Gui.frmMDI_Child_Base
    {
        public frmOPMedStoreWin()
        {
            InitializeComponent();
            this.m_intSettingCount = 8;
            this.m_intCallUseMode = 0;
            // 处方发药（按处方列药品），发药时按收费定下的批次扣库
            this.m_strSecondLevelMode = "0";
            this.m_strSubtractMode = "1";
            this.m_strArrSpecWindowID = new string[0];
            this.m_nudRefershTime.Minimum = 5;
            this.m_nudRefershTime.Maximum = 600;
            this.m_nudRefershTime.Value = 30;
            this.btnPrint.Tag = "1";
            this.cbWindows.DropDownStyle = ComboBoxStyle.DropDownList;
            this.dateTimePicker1.Value = DateTime.Today;
            this.DateTimeMana.Value = DateTime.Now;
            this.m_lsvPatientDetial.CheckBoxes = true;
            foreach (ListView lsv in new ListView[] { m_lsvPatientDetial, listViewok, lisvBreak, lstUnprint })
            {
                foreach (string strColumn in new string[] { "姓名", "流水号", "时间", "诊疗卡号", "处方类型", "序号", "来源" })
                    lsv.Columns.Add(strColumn, 70);
                lsv.SelectedIndexChanged += m_lsvPatient_SelectedIndexChanged;
            }
            foreach (string strColumn in new string[] { "处方号", "医生", "科室", "诊断", "姓名", "性别", "年龄", "病人", "药房", "金额", "配送", "电话", "住址", "备药窗口", "发药窗口", "病历号", "审核人", "发药时间" })
                this.m_lsvOpRecDetail.Columns.Add(strColumn, 80);
            if (this.m_lsvMedicineDetail.Columns.Count == 0)
            {
                foreach (string strColumn in new string[] { "药品", "规格", "剂量", "单位", "厂家", "用法", "频次", "天数", "数量", "单位", "单价", "金额", "医保编码", "备注" })
                    this.m_lsvMedicineDetail.Columns.Add(strColumn, 70);
            }
            this.btnSendMed.Text = "发药";
            this.btnDosage.Text = "配药";
            this.btnOther.Text = "退药";
            this.m_btnCall.Text = "呼叫";
            this.btnPrint.Text = "打印处方";
            this.m_btnTreat.Text = "取药通知";
            this.Load += frmOPMedStoreWin_Load;
            this.FormClosing += frmOPMedStoreWin_FormClosing;
            this.cbWindows.SelectedIndexChanged += cbWindows_SelectedIndexChanged;
            this.m_timer.Tick += delegate { this.Controller.m_mthGetPatientQueue(); };
            this.m_nudRefershTime.ValueChanged += delegate { this.m_timer.Interval = (int)this.m_nudRefershTime.Value * 1000; };
            this.m_lsvOpRecDetail.SelectedIndexChanged += delegate { if (m_lsvOpRecDetail.SelectedItems.Count > 0) this.Controller.m_mthSelRecipe(); };
            this.m_lsvMedicineDetail.DoubleClick += delegate { this.Controller.m_lngShow(); };
            this.m_txtPatientCard.KeyDown += delegate (object sender, KeyEventArgs e) { if (e.KeyCode == Keys.Enter) this.Controller.m_mthFind(); };
            this.btnSendMed.Click += delegate (object sender, EventArgs e) { this.Controller.m_ShowInput(this.statusWindows.statusTone == 1 ? 1 : 0, sender); };
            this.btnDosage.Click += delegate (object sender, EventArgs e) { this.Controller.m_ShowInput(1, sender); };
            this.btnOther.Click += delegate (object sender, EventArgs e) { this.Controller.m_ShowInput(2, sender); };
            this.m_btnCall.Click += delegate { this.Controller.m_mthCallPatient(); };
            this.btnPrint.Click += delegate (object sender, EventArgs e) { this.Controller.m_lngPrint((System.Windows.Forms.Control)sender); };
            this.m_btnTreat.Click += delegate (object sender, EventArgs e) { this.Controller.m_lngPrintTreatTip((System.Windows.Forms.Control)sender); };
        }

        public override void CreateController()
        {
            base.objController = new clsCtl_OPMedStoreWin();
            objController.Set_GUI_Apperance(this);
        }

        internal clsCtl_OPMedStoreWin Controller
        {
            get { return (clsCtl_OPMedStoreWin)this.objController; }
        }

        /// <summary>
        /// 打开药房窗口: p_strStatus 1 配药、2 发药、3 收费退药；p_strMedStoreID 药房
        /// </summary>
        public void m_mthShow(string p_strStatus, string p_strMedStoreID)
        {
            this.statusWindows.statusTone = int.Parse(p_strStatus.Trim());
            this.m_strDrudID = p_strMedStoreID.Trim();
            this.Show();
        }

        private void frmOPMedStoreWin_Load(object sender, EventArgs e)
        {
            // 药房及其窗口
            DataTable dtbStore;
            this.Controller.m_lngGetStorageMessage(this.m_strDrudID, out dtbStore, out this.dtwindowsMessage, this.statusWindows.statusTone);
            if (dtbStore != null && dtbStore.Rows.Count > 0)
            {
                this.statusWindows.strStorageID = this.m_strDrudID;
                this.statusWindows.strStorageName = dtbStore.Rows[0]["medstorename_vchr"].ToString().Trim();
                this.statusWindows.m_strDeptid = dtbStore.Rows[0]["deptid_chr"].ToString().Trim();
                this.m_txtMedStore.Text = this.statusWindows.strStorageName;
                this.m_txtMedStore.Tag = Convert.ToInt32(dtbStore.Rows[0]["medstoretype_int"] == DBNull.Value ? 1 : dtbStore.Rows[0]["medstoretype_int"]);
                this.rdbWest.Checked = (int)this.m_txtMedStore.Tag != 2;
                this.rdbChina.Checked = (int)this.m_txtMedStore.Tag == 2;
            }
            this.Text = (this.statusWindows.statusTone == 1 ? "配药" : this.statusWindows.statusTone == 2 ? "发药" : "收费退药") + " - " + this.m_txtMedStore.Text;
            this.m_strFormText = this.Text;
            this.cbWindows.Items.Clear();
            if (this.dtwindowsMessage != null)
            {
                foreach (DataRow dr in this.dtwindowsMessage.Rows)
                    this.cbWindows.Items.Add(dr["windowname_vchr"].ToString().Trim());
            }
            this.Controller.m_mthInitView();
            this.Controller.m_mthInitialSaveEmpList();
            this.Controller.m_mthGetMedStore();
            this.Controller.m_mthInitRecipeType();
            this.m_timer.Interval = (int)this.m_nudRefershTime.Value * 1000;
            if (this.cbWindows.Items.Count > 0)
                this.cbWindows.SelectedIndex = 0;
        }

        /// <summary>选定窗口：按该窗口列出病人队列并定时刷新</summary>
        private void cbWindows_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.cbWindows.SelectedIndex < 0)
                return;
            DataRow drWindow = this.dtwindowsMessage.Rows[this.cbWindows.SelectedIndex];
            this.cbWindows.Tag = this.m_strWindowsID = this.statusWindows.strWindowID = drWindow["windowid_chr"].ToString().Trim();
            this.statusWindows.strWindowName = this.cbWindows.Text;
            this.Controller.m_mthGetPatientQueue();
            this.m_timer.Enabled = true;
        }

        private void m_lsvPatient_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (((ListView)sender).SelectedItems.Count > 0)
                this.Controller.m_mthSelPatient();
        }

        private void frmOPMedStoreWin_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.m_timer.Enabled = false;
        }
    }
}
