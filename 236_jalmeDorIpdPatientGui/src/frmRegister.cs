using System;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Base.Gui;

namespace jalmeDor.Ipd.Patient.Gui
{
    /// <summary>
    /// 入院登记(导航图的“入院登记”, 菜单 住院基础 / 入院登记): 新病人的姓名、性别、出生日期、身份(费别)、入院科室与病区、门诊诊断,
    /// 保存后得到住院号, 病人在病区待床(床位安排 frmBedAdmin 给床). 导航图 (044 frmNavegate) 按名字打开它, 它不在树的任何文件中;
    /// 按 238 的入院中间件 (Inf_clsBIHTransferSvc.m_lngPatientRegister) 写成, 控件平铺.
    /// </summary>
    public class frmRegister : frmMDI_Child_Base
    {
        internal TextBox m_txtName;
        internal ComboBox m_cboSex;
        internal DateTimePicker m_dtpBirth;
        internal ComboBox m_cboPayType;
        internal ComboBox m_cboDept;
        internal ComboBox m_cboArea;
        internal TextBox m_txtDiagnose;
        internal Label m_lblResult;
        internal Button m_btnSave;
        internal Button m_btnNew;

        public frmRegister()
        {
            InitializeComponent();
        }

        public override void CreateController()
        {
            base.objController = new clsCtl_Register();
            objController.Set_GUI_Apperance(this);
        }

        private clsCtl_Register Controller
        {
            get { return (clsCtl_Register)objController; }
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            string[] strLabels = { "姓名:", "性别:", "出生日期:", "身份:", "入院科室:", "病区:", "门诊诊断:" };
            for (int i = 0; i < strLabels.Length; i++)
            {
                this.Controls.Add(new Label { Text = strLabels[i], Location = new Point(20, 23 + i * 34), Size = new Size(80, 20) });
            }
            this.m_txtName = new TextBox { Location = new Point(105, 20), Size = new Size(200, 21) };
            this.m_cboSex = new ComboBox { Location = new Point(105, 54), Size = new Size(200, 21), DropDownStyle = ComboBoxStyle.DropDownList };
            this.m_cboSex.Items.AddRange(new object[] { "男", "女" });
            this.m_cboSex.SelectedIndex = 0;
            this.m_dtpBirth = new DateTimePicker { Location = new Point(105, 88), Size = new Size(200, 21), Format = DateTimePickerFormat.Short, Value = DateTime.Today.AddYears(-30) };
            this.m_cboPayType = new ComboBox { Location = new Point(105, 122), Size = new Size(200, 21), DropDownStyle = ComboBoxStyle.DropDownList };
            this.m_cboDept = new ComboBox { Location = new Point(105, 156), Size = new Size(200, 21), DropDownStyle = ComboBoxStyle.DropDownList };
            this.m_cboArea = new ComboBox { Location = new Point(105, 190), Size = new Size(200, 21), DropDownStyle = ComboBoxStyle.DropDownList };
            this.m_txtDiagnose = new TextBox { Location = new Point(105, 224), Size = new Size(300, 21) };
            this.m_btnSave = new Button { Text = "保存(&S)", Location = new Point(105, 265), Size = new Size(90, 28) };
            this.m_btnNew = new Button { Text = "新登记(&N)", Location = new Point(205, 265), Size = new Size(90, 28) };
            this.m_lblResult = new Label { Location = new Point(20, 310), Size = new Size(500, 40) };
            this.m_btnSave.Click += new EventHandler(this.m_btnSave_Click);
            this.m_btnNew.Click += new EventHandler(this.m_btnNew_Click);
            this.Controls.AddRange(new Control[] { this.m_txtName, this.m_cboSex, this.m_dtpBirth, this.m_cboPayType, this.m_cboDept, this.m_cboArea,
                this.m_txtDiagnose, this.m_btnSave, this.m_btnNew, this.m_lblResult });
            this.ClientSize = new Size(560, 370);
            this.Text = "入院登记";
            this.Load += new EventHandler(this.frmRegister_Load);
            this.ResumeLayout(false);
        }

        private void frmRegister_Load(object sender, EventArgs e)
        {
            Controller.m_mthInit();
        }

        private void m_btnSave_Click(object sender, EventArgs e)
        {
            Controller.m_mthSave();
        }

        private void m_btnNew_Click(object sender, EventArgs e)
        {
            Controller.m_mthClear();
        }
    }
}
