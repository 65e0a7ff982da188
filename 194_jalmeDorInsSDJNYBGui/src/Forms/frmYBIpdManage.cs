// 济南医保住院管理(费用上传/结算/打印): 原窗体设计文件缺失, 按控制器 clsCtl_IpdManage 所用的控件与成员写出.
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using jalmeDor.Base.Gui;
using jalmeDor.Ins.SDJNYB.ValueObject;
using jalmeDor.Ins.ValueObject;

namespace jalmeDor.Ins.SDJNYB.Gui
{
    public partial class frmYBIpdManage : frmMDI_Child_Base
    {
        internal YBClassEnum ybEnum = YBClassEnum.ShiYiBao;
        internal YBProvider ybInterface = null;
        internal UserSettlementData UserData = new UserSettlementData();
        internal jalmeDor.Ins.GZYBProjectApi.Gui.ucYBSelectItem ucSelectYLLB = new jalmeDor.Ins.GZYBProjectApi.Gui.ucYBSelectItem();
        internal jalmeDor.Ins.GZYBProjectApi.Gui.ucYBSelectItem ucSelectXZLB = new jalmeDor.Ins.GZYBProjectApi.Gui.ucYBSelectItem();
        internal jalmeDor.Ins.GZYBProjectApi.Gui.ucYBSelectItem cmbRQLB = new jalmeDor.Ins.GZYBProjectApi.Gui.ucYBSelectItem();
        internal TextBox txtSerialNo = new TextBox();
        internal TextBox txtDisease = new TextBox();
        internal TextBox txtIndi_id = new TextBox();
        internal TextBox txtReg_date = new TextBox();
        internal Label labFinish_flag = new Label();
        internal TextBox txtIDCardNo = new TextBox();
        internal ucYBIpdPatientInfo ucPatientInfo = new ucYBIpdPatientInfo();
        internal Button btnGetRegisteInfo = new Button();
        internal RadioButton rdoAll = new RadioButton();
        internal RadioButton rdoNoSend = new RadioButton();
        internal RadioButton rdoSend = new RadioButton();
        internal DataGridView m_gdvChargeDetail = new DataGridView();
        internal Label lblTotalMny = new Label();
        internal Label lblSelectMny = new Label();
        internal List<clsGTYB_VO> m_objGTYBVoArr;
        /// <summary>科室 (费用明细按 deptid_chr 关联)</summary>
        internal DataTable dtDept = new DataTable();
        /// <summary>员工 (费用明细按 empid_chr 关联)</summary>
        internal DataTable dtEmployee = new DataTable();

        public frmYBIpdManage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 省直医保入口.
        /// </summary>
        public void ShowShengFenvelio()
        {
            ybEnum = YBClassEnum.ShengFenvelioYiBao;
            this.Show();
        }

        public override void CreateController()
        {
            objController = new clsCtl_IpdManage();
            objController.Set_GUI_Apperance(this);
        }

        private clsCtl_IpdManage Controller
        {
            get { return (clsCtl_IpdManage)objController; }
        }

        /// <summary>
        /// 按"全部/未上传/已上传"重显当前病人的费用明细.
        /// </summary>
        internal void m_mtnFilterCharge()
        {
            if (string.IsNullOrEmpty(ucPatientInfo.RegisterID))
            {
                return;
            }
            string strFilter = string.Empty;
            if (rdoNoSend.Checked) strFilter = "isnull(sendflag_int,0) <> 1";
            else if (rdoSend.Checked) strFilter = "sendflag_int = 1";
            Controller.m_mthShowAllFeeDetail(ucPatientInfo.dtDayAccountDetial.DefaultView, strFilter);
        }

        /// <summary>
        /// 换了病人: 清空上一病人的医保登记信息, 取本病人的登记信息与费用.
        /// </summary>
        internal void ucPatientInfo_ZyhChanged()
        {
            UserData = new UserSettlementData();
            txtIDCardNo.Text = ucPatientInfo.BihPatient_VO.IdCard;
            btnGetRegisteInfo.PerformClick();
            m_mtnFilterCharge();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.ClientSize = new System.Drawing.Size(1100, 680);
            this.Text = "医保住院管理";

            FlowLayoutPanel flpTop = new FlowLayoutPanel() { Dock = DockStyle.Top, AutoSize = true };
            flpTop.Controls.Add(this.ucPatientInfo);
            m_mthAddField(flpTop, "就医登记号", txtSerialNo);
            m_mthAddField(flpTop, "个人编号", txtIndi_id);
            m_mthAddField(flpTop, "身份证", txtIDCardNo);
            m_mthAddField(flpTop, "登记日期", txtReg_date);
            m_mthAddField(flpTop, "入院诊断", txtDisease);
            m_mthAddField(flpTop, "医疗类别", ucSelectYLLB);
            m_mthAddField(flpTop, "险种", ucSelectXZLB);
            m_mthAddField(flpTop, "人群类别", cmbRQLB);
            this.labFinish_flag.AutoSize = true;
            flpTop.Controls.Add(this.labFinish_flag);
            this.btnGetRegisteInfo.Text = "取登记信息";
            this.btnGetRegisteInfo.AutoSize = true;
            this.btnGetRegisteInfo.Click += (s, e) => Controller.m_mthLoadYBRegisterInfo();
            flpTop.Controls.Add(this.btnGetRegisteInfo);
            this.rdoAll.Text = "全部";
            this.rdoAll.Checked = true;
            this.rdoNoSend.Text = "未上传";
            this.rdoSend.Text = "已上传";
            foreach (RadioButton rdo in new RadioButton[] { rdoAll, rdoNoSend, rdoSend })
            {
                rdo.AutoSize = true;
                rdo.CheckedChanged += (s, e) => { if (((RadioButton)s).Checked) m_mtnFilterCharge(); };
                flpTop.Controls.Add(rdo);
            }
            this.lblTotalMny.AutoSize = true;
            this.lblSelectMny.AutoSize = true;
            flpTop.Controls.Add(new Label() { Text = "总金额", AutoSize = true });
            flpTop.Controls.Add(this.lblTotalMny);
            flpTop.Controls.Add(new Label() { Text = "选中金额", AutoSize = true });
            flpTop.Controls.Add(this.lblSelectMny);

            this.m_gdvChargeDetail.Name = "m_gdvChargeDetail";
            this.m_gdvChargeDetail.Dock = DockStyle.Fill;
            this.m_gdvChargeDetail.AllowUserToAddRows = false;
            m_mthAddColumns();
            this.m_gdvChargeDetail.CellValueChanged += (s, e) => Controller.m_mthComputeSelect();

            FlowLayoutPanel flpButtons = new FlowLayoutPanel() { Dock = DockStyle.Bottom, AutoSize = true };
            m_mthAddButton(flpButtons, "查找病人", () => Controller.m_mthFind());
            m_mthAddButton(flpButtons, "费用上传", () => { int intFail; Controller.m_lngSendYbDate(out intFail); });
            m_mthAddButton(flpButtons, "撤销上传", () => Controller.m_mthCancelUploadFee());
            m_mthAddButton(flpButtons, "设为未上传", () => Controller.m_mthSetUnUpload());
            m_mthAddButton(flpButtons, "全选", () => Controller.m_mthSelectAll(true));
            m_mthAddButton(flpButtons, "反选", () => Controller.m_mthOppSelect());
            m_mthAddButton(flpButtons, "出院登记", () => Controller.m_mthYBOutHospial());
            m_mthAddButton(flpButtons, "取消出院", () => Controller.m_mthYBUnLeaveHjalriria());
            m_mthAddButton(flpButtons, "结算", () => Controller.m_mthYBCharge());
            m_mthAddButton(flpButtons, "取消结算", () => Controller.m_mthUnCharge());
            m_mthAddButton(flpButtons, "取消登记", () => Controller.m_mthUnRegister());
            m_mthAddButton(flpButtons, "选择登记记录", () => Controller.m_mthSelectRegister());
            m_mthAddButton(flpButtons, "打印结算单", () => Controller.m_mthPrintBill());
            m_mthAddButton(flpButtons, "打印费用明细", () => Controller.m_mthPrintFee());
            m_mthAddButton(flpButtons, "入院通知单", () => Controller.m_mthInbill());
            m_mthAddButton(flpButtons, "出院单", () => Controller.m_mthOutbill());
            m_mthAddButton(flpButtons, "病案首页", () => Controller.m_mthBASY());
            m_mthAddButton(flpButtons, "关闭", () => this.Close());

            this.ucPatientInfo.PatientChanged += (s, e) => ucPatientInfo_ZyhChanged();
            this.Controls.Add(this.m_gdvChargeDetail);
            this.Controls.Add(flpButtons);
            this.Controls.Add(flpTop);
            this.Load += (s, e) =>
            {
                ybInterface = YBProvider.Build(ybEnum);
                clsDcl_Common objDomain = new clsDcl_Common();
                DataTable dt;
                if (objDomain.m_lngGetDeptArea(out dt, 2) > 0 && dt != null) dtDept = dt;
                if (objDomain.m_lngGetEmployee(out dt) > 0 && dt != null) dtEmployee = dt;
            };
            this.ResumeLayout(false);
        }

        private static void m_mthAddField(FlowLayoutPanel p_flp, string p_strLabel, Control p_ctl)
        {
            p_flp.Controls.Add(new Label() { Text = p_strLabel, AutoSize = true });
            p_flp.Controls.Add(p_ctl);
        }

        private static void m_mthAddButton(FlowLayoutPanel p_flp, string p_strText, Action p_act)
        {
            Button btn = new Button() { Text = p_strText, AutoSize = true };
            btn.Click += (s, e) => p_act();
            p_flp.Controls.Add(btn);
        }
    }
}
