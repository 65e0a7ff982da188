using System;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Base.Control;
using jalmeDor.Base.Gui;

namespace jalmeDor.Base.BaseInfo.Gui
{
    /// <summary>
    /// 医院基本信息维护
    /// Hjalriria maintenance: the list on the left holds the hjalririas (columns: blank, id, real
    /// name, 总院/分院), the right side the selected one. clsCtl_HjalririaManage reads and fills
    /// the controls below.
    /// </summary>
    public partial class frmHjalririaManage : frmMDI_Ixdelio_lorbeTo
    {
        internal UCTextBoxEx m_txtFilter;
        internal UCListViewEx m_lsvHjalririaInfo;
        internal UCTextBoxEx m_txtHosp_Id;
        internal UCTextBoxEx m_txtHosp_No;
        internal UCTextBoxEx m_txtHosp_RealName;
        internal UCTextBoxEx m_txtHosp_ShowName;
        internal UCTextBoxEx m_txtHosp_PhoneNumber;
        internal UCTextBoxEx m_txtHosp_PhoneNumber2;
        internal UCTextBoxEx m_txtHosp_Zip;
        internal UCTextBoxEx m_txtHosp_Address;
        internal UCTextBoxEx m_txtHosp_Longitude;
        internal UCTextBoxEx m_txtHosp_Latitude;
        internal UCTextBoxEx m_txtHosp_Memo;
        internal UCTextBoxEx m_txtAgencyId;
        internal UCRadioButtonEx m_rdbZY;
        internal UCRadioButtonEx m_rdbFY;
        internal ctlTextBoxItemSelected txtCountry;
        internal ctlTextBoxItemSelected txtProvince;
        internal ctlTextBoxItemSelected txtCity;
        internal ctlTextBoxItemSelected txtXian;
        internal ctlTextBoxItemSelected txtStreet;
        internal CheckedListBox m_cklHosp_Specialty;
        internal PictureBox picLogo;
        internal PictureBox picPhoto;
        internal PictureBox picWxcode;
        internal UCButtonEx m_cmdNew;
        internal UCButtonEx m_cmdSave;
        internal UCButtonEx m_cmdDelete;
        internal UCButtonEx m_cmdExtend;
        internal UCButtonEx m_cmdExit;

        public frmHjalririaManage()
        {
            InitializeComponent();
        }

        public override void CreateController()
        {
            this.objController = new clsCtl_HjalririaManage();
            this.objController.Set_GUI_ApperanceEx(this);
        }

        private clsCtl_HjalririaManage Controller
        {
            get { return (clsCtl_HjalririaManage)this.objController; }
        }

        #region 界面
        private void InitializeComponent()
        {
            this.m_txtFilter = new UCTextBoxEx();
            this.m_lsvHjalririaInfo = new UCListViewEx();
            this.m_txtHosp_Id = new UCTextBoxEx();
            this.m_txtHosp_No = new UCTextBoxEx();
            this.m_txtHosp_RealName = new UCTextBoxEx();
            this.m_txtHosp_ShowName = new UCTextBoxEx();
            this.m_txtHosp_PhoneNumber = new UCTextBoxEx();
            this.m_txtHosp_PhoneNumber2 = new UCTextBoxEx();
            this.m_txtHosp_Zip = new UCTextBoxEx();
            this.m_txtHosp_Address = new UCTextBoxEx();
            this.m_txtHosp_Longitude = new UCTextBoxEx();
            this.m_txtHosp_Latitude = new UCTextBoxEx();
            this.m_txtHosp_Memo = new UCTextBoxEx();
            this.m_txtAgencyId = new UCTextBoxEx();
            this.m_rdbZY = new UCRadioButtonEx();
            this.m_rdbFY = new UCRadioButtonEx();
            this.txtCountry = new ctlTextBoxItemSelected();
            this.txtProvince = new ctlTextBoxItemSelected();
            this.txtCity = new ctlTextBoxItemSelected();
            this.txtXian = new ctlTextBoxItemSelected();
            this.txtStreet = new ctlTextBoxItemSelected();
            this.m_cklHosp_Specialty = new CheckedListBox();
            this.picLogo = new PictureBox();
            this.picPhoto = new PictureBox();
            this.picWxcode = new PictureBox();
            this.m_cmdNew = new UCButtonEx();
            this.m_cmdSave = new UCButtonEx();
            this.m_cmdDelete = new UCButtonEx();
            this.m_cmdExtend = new UCButtonEx();
            this.m_cmdExit = new UCButtonEx();
            Panel pnlLeft = new Panel();
            TableLayoutPanel tblDetail = new TableLayoutPanel();
            FlowLayoutPanel pnlBranch = new FlowLayoutPanel();
            FlowLayoutPanel pnlPictures = new FlowLayoutPanel();
            FlowLayoutPanel pnlButtons = new FlowLayoutPanel();
            this.SuspendLayout();
            // 
            // m_txtFilter / m_lsvHjalririaInfo
            // 
            this.m_txtFilter.Dock = DockStyle.Top;
            this.m_txtFilter.Name = "m_txtFilter";
            this.m_txtFilter.TextChanged += new EventHandler(this.m_txtFilter_TextChanged);
            this.m_lsvHjalririaInfo.Columns.Add("", 0);
            this.m_lsvHjalririaInfo.Columns.Add("医院ID", 80);
            this.m_lsvHjalririaInfo.Columns.Add("医院名称", 160);
            this.m_lsvHjalririaInfo.Columns.Add("类型", 60);
            this.m_lsvHjalririaInfo.Dock = DockStyle.Fill;
            this.m_lsvHjalririaInfo.FullRowSelect = true;
            this.m_lsvHjalririaInfo.HideSelection = false;
            this.m_lsvHjalririaInfo.MultiSelect = false;
            this.m_lsvHjalririaInfo.Name = "m_lsvHjalririaInfo";
            this.m_lsvHjalririaInfo.View = View.Details;
            this.m_lsvHjalririaInfo.ItemSelectionChanged += new ListViewItemSelectionChangedEventHandler(this.m_lsvHjalririaInfo_ItemSelectionChanged);
            pnlLeft.Dock = DockStyle.Left;
            pnlLeft.Width = 320;
            pnlLeft.Controls.Add(this.m_lsvHjalririaInfo);
            pnlLeft.Controls.Add(this.m_txtFilter);
            // 
            // detail
            // 
            this.m_txtHosp_Id.Name = "m_txtHosp_Id";
            this.m_txtHosp_Id.ReadOnly = true;
            this.m_txtHosp_No.Name = "m_txtHosp_No";
            this.m_txtHosp_RealName.Name = "m_txtHosp_RealName";
            this.m_txtHosp_ShowName.Name = "m_txtHosp_ShowName";
            this.m_txtHosp_PhoneNumber.Name = "m_txtHosp_PhoneNumber";
            this.m_txtHosp_PhoneNumber2.Name = "m_txtHosp_PhoneNumber2";
            this.m_txtHosp_Zip.Name = "m_txtHosp_Zip";
            this.m_txtHosp_Address.Name = "m_txtHosp_Address";
            this.m_txtHosp_Longitude.Name = "m_txtHosp_Longitude";
            this.m_txtHosp_Latitude.Name = "m_txtHosp_Latitude";
            this.m_txtHosp_Memo.Name = "m_txtHosp_Memo";
            this.m_txtAgencyId.Name = "m_txtAgencyId";
            this.m_rdbZY.AutoSize = true;
            this.m_rdbZY.Name = "m_rdbZY";
            this.m_rdbZY.Text = "总院";
            this.m_rdbFY.AutoSize = true;
            this.m_rdbFY.Checked = true;
            this.m_rdbFY.Name = "m_rdbFY";
            this.m_rdbFY.Tag = "";
            this.m_rdbFY.Text = "分院";
            pnlBranch.AutoSize = true;
            pnlBranch.Controls.Add(this.m_rdbZY);
            pnlBranch.Controls.Add(this.m_rdbFY);
            this.txtCountry.Name = "txtCountry";
            this.txtProvince.Name = "txtProvince";
            this.txtCity.Name = "txtCity";
            this.txtXian.Name = "txtXian";
            this.txtStreet.Name = "txtStreet";
            this.m_cklHosp_Specialty.CheckOnClick = true;
            this.m_cklHosp_Specialty.Height = 90;
            this.m_cklHosp_Specialty.Name = "m_cklHosp_Specialty";
            m_mthSetPicture(this.picLogo, "picLogo");
            m_mthSetPicture(this.picPhoto, "picPhoto");
            m_mthSetPicture(this.picWxcode, "picWxcode");
            pnlPictures.AutoSize = true;
            pnlPictures.Controls.AddRange(new System.Windows.Forms.Control[] { this.picLogo, this.picPhoto, this.picWxcode });
            tblDetail.AutoScroll = true;
            tblDetail.ColumnCount = 2;
            tblDetail.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 110F));
            tblDetail.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tblDetail.Dock = DockStyle.Fill;
            tblDetail.Padding = new Padding(10);
            m_mthAddRow(tblDetail, "医 院 ID:", this.m_txtHosp_Id);
            m_mthAddRow(tblDetail, "医院编码:", this.m_txtHosp_No);
            m_mthAddRow(tblDetail, "真实名称:", this.m_txtHosp_RealName);
            m_mthAddRow(tblDetail, "显示名称:", this.m_txtHosp_ShowName);
            m_mthAddRow(tblDetail, "类    型:", pnlBranch);
            m_mthAddRow(tblDetail, "电    话:", this.m_txtHosp_PhoneNumber);
            m_mthAddRow(tblDetail, "电 话 2:", this.m_txtHosp_PhoneNumber2);
            m_mthAddRow(tblDetail, "邮    编:", this.m_txtHosp_Zip);
            m_mthAddRow(tblDetail, "地    址:", this.m_txtHosp_Address);
            m_mthAddRow(tblDetail, "国家地区:", this.txtCountry);
            m_mthAddRow(tblDetail, "省    份:", this.txtProvince);
            m_mthAddRow(tblDetail, "城    市:", this.txtCity);
            m_mthAddRow(tblDetail, "区    县:", this.txtXian);
            m_mthAddRow(tblDetail, "街    道:", this.txtStreet);
            m_mthAddRow(tblDetail, "经    度:", this.m_txtHosp_Longitude);
            m_mthAddRow(tblDetail, "纬    度:", this.m_txtHosp_Latitude);
            m_mthAddRow(tblDetail, "医保机构:", this.m_txtAgencyId);
            m_mthAddRow(tblDetail, "备    注:", this.m_txtHosp_Memo);
            m_mthAddRow(tblDetail, "特色专科:", this.m_cklHosp_Specialty);
            m_mthAddRow(tblDetail, "图    片:", pnlPictures);
            // 
            // buttons
            // 
            m_mthSetButton(this.m_cmdNew, "m_cmdNew", "新增(&N)", new EventHandler(this.m_cmdNew_Click));
            m_mthSetButton(this.m_cmdSave, "m_cmdSave", "保存(&S)", new EventHandler(this.m_cmdSave_Click));
            m_mthSetButton(this.m_cmdDelete, "m_cmdDelete", "删除(&D)", new EventHandler(this.m_cmdDelete_Click));
            m_mthSetButton(this.m_cmdExtend, "m_cmdExtend", "扩展信息", new EventHandler(this.m_cmdExtend_Click));
            m_mthSetButton(this.m_cmdExit, "m_cmdExit", "退出(&E)", new EventHandler(this.m_cmdExit_Click));
            pnlButtons.Dock = DockStyle.Bottom;
            pnlButtons.FlowDirection = FlowDirection.RightToLeft;
            pnlButtons.Height = 46;
            pnlButtons.Padding = new Padding(6);
            pnlButtons.Controls.AddRange(new System.Windows.Forms.Control[] { this.m_cmdExit, this.m_cmdExtend, this.m_cmdDelete, this.m_cmdSave, this.m_cmdNew });
            // 
            // frmHjalririaManage
            // 
            this.ClientSize = new Size(900, 640);
            this.Controls.Add(tblDetail);
            this.Controls.Add(pnlButtons);
            this.Controls.Add(pnlLeft);
            this.Font = new Font("宋体", 10.5F);
            this.Name = "frmHjalririaManage";
            this.Text = "医院基本信息";
            this.Shown += new EventHandler(this.frmHjalririaManage_Shown);
            this.ResumeLayout(false);
        }

        private static void m_mthAddRow(TableLayoutPanel p_tbl, string p_strCaption, System.Windows.Forms.Control p_ctl)
        {
            int intRow = p_tbl.RowCount++;
            p_tbl.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            Label lbl = new Label();
            lbl.AutoSize = true;
            lbl.Anchor = AnchorStyles.Left;
            lbl.Text = p_strCaption;
            p_ctl.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            p_tbl.Controls.Add(lbl, 0, intRow);
            p_tbl.Controls.Add(p_ctl, 1, intRow);
        }

        private static void m_mthSetPicture(PictureBox p_pic, string p_strName)
        {
            p_pic.BorderStyle = BorderStyle.FixedSingle;
            p_pic.Name = p_strName;
            p_pic.Size = new Size(96, 96);
            p_pic.SizeMode = PictureBoxSizeMode.Zoom;
        }

        private static void m_mthSetButton(UCButtonEx p_btn, string p_strName, string p_strText, EventHandler p_evt)
        {
            p_btn.Name = p_strName;
            p_btn.Text = p_strText;
            p_btn.Size = new Size(90, 32);
            p_btn.Click += p_evt;
        }
        #endregion

        #region 事件
        /// <summary>
        /// True while the controller fills the list; it binds the selected row itself then.
        /// </summary>
        private bool m_blnFilling = false;

        private void frmHjalririaManage_Shown(object sender, EventArgs e)
        {
            m_blnFilling = true;
            Controller.m_mthShownView();
            m_blnFilling = false;
        }

        private void m_txtFilter_TextChanged(object sender, EventArgs e)
        {
            this.m_cklHosp_Specialty.Items.Clear();
            m_blnFilling = true;
            Controller.m_mthFilterDiease();
            m_blnFilling = false;
        }

        private void m_lsvHjalririaInfo_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            if (!e.IsSelected || m_blnFilling)
                return;
            // The controller adds a box for every specialty on each bind.
            this.m_cklHosp_Specialty.Items.Clear();
            Controller.m_mthDataBindDetail();
        }

        private void m_cmdNew_Click(object sender, EventArgs e)
        {
            Controller.m_mthNewDetail();
        }

        private void m_cmdSave_Click(object sender, EventArgs e)
        {
            Controller.m_mthSaveDetail();
        }

        private void m_cmdDelete_Click(object sender, EventArgs e)
        {
            Controller.m_mthDeleteDetail();
        }

        private void m_cmdExtend_Click(object sender, EventArgs e)
        {
            Controller.m_mthOpenTableColumnExtend();
        }

        private void m_cmdExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion
    }
}
