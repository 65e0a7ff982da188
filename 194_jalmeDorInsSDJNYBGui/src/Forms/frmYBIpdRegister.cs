// 济南医保入院登记: 原窗体设计文件缺失, 按控制器 clsCtl_IpdRegister 所用的控件与成员写出.
// 由调用方交入住院病人 (BihPatient_VO) 后以对话框打开; 登记成功时控制器置 DialogResult.OK.
using System;
using System.Windows.Forms;
using jalmeDor.Base.Gui;
using jalmeDor.Ins.SDJNYB.ValueObject;
using jalmeDor.Ipd.ValueObject;
using ucYBSelectItem = jalmeDor.Ins.GZYBProjectApi.Gui.ucYBSelectItem;

namespace jalmeDor.Ins.SDJNYB.Gui
{
    public partial class frmYBIpdRegister : frmMDI_Ixdelio_lorbeTo
    {
        internal YBClassEnum ybEnum = YBClassEnum.ShiYiBao;
        internal clsBihPatient_VO BihPatient_VO = new clsBihPatient_VO();
        internal UserSettlementData UserData = new UserSettlementData();
        /// <summary>按电子凭证二维码办理</summary>
        internal bool IsEleQrcode = false;
        /// <summary>电子凭证异地</summary>
        internal bool IsEleYD = false;
        internal CheckBox IsCQ = new CheckBox();
        internal CheckBox IsThrid = new CheckBox();
        internal jalmeDor.Base.Control.UCComboBoxEx cboMatn_type = new jalmeDor.Base.Control.UCComboBoxEx();
        internal ucYBSelectItem cboSJDSFBZ = new ucYBSelectItem();
        internal ucYBSelectItem cboWSBZ = new ucYBSelectItem();
        internal ucYBSelectItem cboZYLX = new ucYBSelectItem();
        internal ucYBSelectItem cmbJYLB = new ucYBSelectItem();
        internal ucYBSelectItem cmbYLZYFS = new ucYBSelectItem();
        internal ucYBSelectItem ucSelectXZLB = new ucYBSelectItem();
        internal ucYBSelectItem ucSelectYLLB = new ucYBSelectItem();
        internal ucYBSelectItem ucybDictItemSelect1 = new ucYBSelectItem();
        internal ucYBSelectItem ucybDictItemSelect3 = new ucYBSelectItem();
        internal TextBox txtName = new TextBox();
        internal TextBox txtSex = new TextBox();
        internal TextBox txtIDCardNo = new TextBox();
        internal TextBox txtPSNNO = new TextBox();
        internal TextBox txtInPatientID = new TextBox();
        internal TextBox txtInDept = new TextBox();
        internal TextBox txtInArea = new TextBox();
        internal TextBox txtBedNo = new TextBox();
        internal DateTimePicker txtInpatientDat = new DateTimePicker();
        internal TextBox txtJBBM = new TextBox();
        internal TextBox txtICDTips = new TextBox();
        internal TextBox txtJYDJH = new TextBox();
        internal TextBox txtGSBH = new TextBox();
        internal TextBox txtBirctrl_matn_date = new TextBox();
        internal TextBox txthysj = new TextBox();
        internal TextBox txtfetts = new TextBox();
        internal TextBox txtfetus_cnt = new TextBox();
        internal TextBox txtoprn_oprt_code = new TextBox();

        public frmYBIpdRegister()
        {
            InitializeComponent();
        }

        public override void CreateController()
        {
            objController = new clsCtl_IpdRegister();
            objController.Set_GUI_ApperanceEx(this);
        }

        private clsCtl_IpdRegister Controller
        {
            get { return (clsCtl_IpdRegister)objController; }
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.ClientSize = new System.Drawing.Size(900, 560);
            this.Text = "医保入院登记";

            TableLayoutPanel tlp = new TableLayoutPanel() { Dock = DockStyle.Fill, ColumnCount = 6, AutoScroll = true };
            Action<string, Control> add = (strLabel, ctl) =>
            {
                tlp.Controls.Add(new Label() { Text = strLabel, AutoSize = true, Anchor = AnchorStyles.Left });
                ctl.Width = Math.Max(ctl.Width, 160);
                tlp.Controls.Add(ctl);
            };
            add("姓名", txtName);
            add("性别", txtSex);
            add("身份证号", txtIDCardNo);
            add("个人编号", txtPSNNO);
            add("住院号", txtInPatientID);
            add("入院日期", txtInpatientDat);
            add("科室", txtInDept);
            add("病区", txtInArea);
            add("床号", txtBedNo);
            add("医疗类别", ucSelectYLLB);
            add("险种", ucSelectXZLB);
            add("就医类别", cmbJYLB);
            add("医疗住院方式", cmbYLZYFS);
            add("住院类型", cboZYLX);
            add("外伤标志", cboWSBZ);
            add("伤残等级", cboSJDSFBZ);
            add("医疗服务类型", ucybDictItemSelect3);
            add("其他类别", ucybDictItemSelect1);
            add("疾病编码", txtJBBM);
            add("诊断说明", txtICDTips);
            add("手术编码", txtoprn_oprt_code);
            add("工伤编号", txtGSBH);
            add("妊娠类别", cboMatn_type);
            add("怀孕时间", txthysj);
            add("预产期", txtBirctrl_matn_date);
            add("孕周", txtfetts);
            add("胎次", txtfetus_cnt);
            add("住院流水号", txtJYDJH);
            IsCQ.Text = "产前检查";
            IsCQ.AutoSize = true;
            IsThrid.Text = "第三方责任";
            IsThrid.AutoSize = true;
            tlp.Controls.Add(IsCQ);
            tlp.Controls.Add(IsThrid);
            cboMatn_type.DropDownStyle = ComboBoxStyle.DropDownList;
            txtJYDJH.ReadOnly = true;

            FlowLayoutPanel flpButtons = new FlowLayoutPanel() { Dock = DockStyle.Bottom, AutoSize = true };
            Action<string, Action> btn = (strText, act) =>
            {
                Button b = new Button() { Text = strText, AutoSize = true };
                b.Click += (s, e) => act();
                flpButtons.Controls.Add(b);
            };
            btn("读卡", () => Controller.m_mthReadCard());
            btn("异地读卡", () => Controller.m_mthReadCard(true));
            btn("无卡/电子凭证", () => Controller.m_mthNoCard());
            btn("登记", () => Controller.m_mthRegister());
            btn("关闭", () => this.Close());

            this.Controls.Add(tlp);
            this.Controls.Add(flpButtons);
            this.Load += (s, e) =>
            {
                Controller.m_mthInit();
                Controller.m_mhtLoadRegisterRecord();
            };
            this.ResumeLayout(false);
        }
    }
}
