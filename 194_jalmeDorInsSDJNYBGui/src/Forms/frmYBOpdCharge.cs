// 济南医保门诊结算: 原窗体设计文件缺失, 按控制器 clsCtl_OpdYBCharge 所用的控件与成员写出.
// 调用方 (门诊收费) 交入收费明细 m_objChargeItemArr、读卡信息 UserData 与发票号后以对话框打开;
// 结算成功时控制器置 DialogResult.OK, 医保支付金额在 m_decYBVal.
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using jalmeDor.Base.Gui;
using jalmeDor.Ins.SDJNYB.ValueObject;
using ucYBSelectItem = jalmeDor.Ins.GZYBProjectApi.Gui.ucYBSelectItem;

namespace jalmeDor.Ins.SDJNYB.Gui
{
    public partial class frmYBOpdCharge : frmMDI_Ixdelio_lorbeTo
    {
        internal YBClassEnum ybEnum = YBClassEnum.ShiYiBao;
        internal UserSettlementData UserData = new UserSettlementData();
        /// <summary>收费明细 (clsOutPatientChargeItem_VO)</summary>
        internal ArrayList m_objChargeItemArr;
        /// <summary>舍入(分币)项目 ID: 该项不上传</summary>
        internal string m_strRoundingCode = string.Empty;
        /// <summary>发票号</summary>
        internal string strInvoiceNO = string.Empty;
        /// <summary>医保支付金额</summary>
        internal decimal m_decYBVal = 0m;
        internal DataTable m_dtbCharegeInfo;
        internal CheckBox IsYD = new CheckBox();
        internal CheckBox chkGZ = new CheckBox();
        internal ComboBox cmbMZLX = new ComboBox();
        internal ucYBSelectItem cboMedType = new ucYBSelectItem();
        internal ucYBSelectItem ucSelectBZLB = new ucYBSelectItem();
        internal ucYBSelectItem cboMZJZZZBZ = new ucYBSelectItem();
        internal ucYBSelectItem cboYLZCBS = new ucYBSelectItem();
        internal ucYBSelectItem cmbGSJS = new ucYBSelectItem();
        internal TextBox txtIDCardNo = new TextBox();
        internal TextBox txtJBBM = new TextBox();
        internal Label lblName = new Label();
        internal Label lblSex = new Label();
        internal Label lblBirthday = new Label();
        internal Label lblCardNo = new Label();
        internal Label lblIndiId = new Label();
        internal Label lblPersIdentity = new Label();
        internal Label lblICD = new Label();
        internal Button btnCancelCharge = new Button();
        internal Button btnTest = new Button();
        internal Button btnUnRegister = new Button();
        internal DataGridView dgvChargeItem = new DataGridView();

        public frmYBOpdCharge()
        {
            InitializeComponent();
        }

        public override void CreateController()
        {
            objController = new clsCtl_OpdYBCharge();
            objController.Set_GUI_ApperanceEx(this);
        }

        private clsCtl_OpdYBCharge Controller
        {
            get { return (clsCtl_OpdYBCharge)objController; }
        }

        /// <summary>
        /// 选好诊断后显示其编码.
        /// </summary>
        internal void m_mthSetICDInfo()
        {
            lblICD.Text = txtJBBM.Text;
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.ClientSize = new System.Drawing.Size(1100, 640);
            this.Text = "医保门诊结算";

            FlowLayoutPanel flpTop = new FlowLayoutPanel() { Dock = DockStyle.Top, AutoSize = true };
            Action<string, Control> add = (strLabel, ctl) =>
            {
                flpTop.Controls.Add(new Label() { Text = strLabel, AutoSize = true });
                if (ctl is Label) ((Label)ctl).AutoSize = true;
                flpTop.Controls.Add(ctl);
            };
            add("姓名", lblName);
            add("性别", lblSex);
            add("出生日期", lblBirthday);
            add("卡号", lblCardNo);
            add("个人编号", lblIndiId);
            add("人员类别", lblPersIdentity);
            add("身份证号", txtIDCardNo);
            add("医疗类别", cboMedType);
            add("险种", ucSelectBZLB);
            add("门诊类型", cmbMZLX);
            add("门诊急诊转诊", cboMZJZZZBZ);
            add("医疗政策标识", cboYLZCBS);
            add("工伤结算", cmbGSJS);
            add("疾病编码", txtJBBM);
            add("", lblICD);
            IsYD.Text = "异地";
            IsYD.AutoSize = true;
            chkGZ.Text = "个账支付";
            chkGZ.AutoSize = true;
            flpTop.Controls.Add(IsYD);
            flpTop.Controls.Add(chkGZ);
            cmbMZLX.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbMZLX.Items.AddRange(new object[] { "1-普通门诊", "2-门诊慢特病" });

            // 列按控制器填行 (strRowValues[0..22]) 的顺序与按名所取的列.
            string[,] columns = {
                { "colNo", "序号" }, { "colXmbh", "医保编码" }, { "colXmmc", "项目名称" }, { "colGg", "规格" }, { "colDw", "单位" },
                { "colDj", "单价" }, { "colSl", "数量" }, { "colJe", "金额" }, { "colCatCode", "类别编码" }, { "colInvType", "发票分类" },
                { "Col_InsSelfPayRatio", "自付比例" }, { "colJglx", "价格类型" }, { "colXzbz", "限制标志" }, { "colSm", "说明" },
                { "colLimit", "限制用药" }, { "colBz", "备注" }, { "colDays", "天数" }, { "colItemCode", "院内编码" }, { "colImport", "进口" },
                { "colCollect", "集采" }, { "zxks", "执行科室" }, { "Colbzl", "包装量" }, { "dwType", "计价单位" } };
            for (int i = 0; i < columns.GetLength(0); i++)
            {
                dgvChargeItem.Columns.Add(columns[i, 0], columns[i, 1]);
            }
            dgvChargeItem.Dock = DockStyle.Fill;
            dgvChargeItem.AllowUserToAddRows = false;
            dgvChargeItem.ReadOnly = true;

            FlowLayoutPanel flpButtons = new FlowLayoutPanel() { Dock = DockStyle.Bottom, AutoSize = true };
            Action<Button, string, Action> btn = (b, strText, act) =>
            {
                b.Text = strText;
                b.AutoSize = true;
                b.Click += (s, e) => act();
                flpButtons.Controls.Add(b);
            };
            btn(new Button(), "读卡", () => Controller.m_mthReadCard());
            btn(new Button(), "无卡/电子凭证", () => Controller.m_mthNoCard());
            btn(new Button(), "选择诊断", () => Controller.m_mtnChangeICD());
            btn(btnTest, "结算", () => Controller.m_intChargeFeeUpload());
            btn(btnCancelCharge, "撤销结算", () => Controller.m_mthCancelCharge());
            btn(btnUnRegister, "关闭", () => this.Close());
            btnCancelCharge.Enabled = false;

            this.Controls.Add(dgvChargeItem);
            this.Controls.Add(flpButtons);
            this.Controls.Add(flpTop);
            this.Load += (s, e) =>
            {
                Controller.m_mthInit();
                Controller.m_mthLoadChargeItem();
            };
            this.ResumeLayout(false);
        }
    }
}
