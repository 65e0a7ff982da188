using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Base.Gui;
using jalmeDor.Ipd.ValueObject;

namespace jalmeDor.Ins.CPPJ3YB.Gui
{
    /// <summary>
    /// 东莞PJ3医保门诊：按身份证号从前置机读取病人医保登记信息，医保挂号登记，列出合并后的收费项目并上传。
    /// 由门诊收费经 clsInsGZPJ3Public 打开（对话框，挂号成功时 DialogResult.OK），由 clsCtl_InsGZPJ3 驱动。
    /// </summary>
    public class frmYB_GZCity_PJ3 : frmMDI_Child_Base
    {
        /// <summary>挂号/登记流水号</summary>
        public string strRegisterID = string.Empty;
        /// <summary>病人（医保号 m_strMedicCode）</summary>
        public clsBihPatient_VO objBihPatient = new clsBihPatient_VO();
        /// <summary>收费项目（clsOutPatientChargeItem_VO）</summary>
        public ArrayList m_objChargeItemArr = new ArrayList();
        /// <summary>舍入项目ID（不上传）</summary>
        public string m_strRoundingCode = string.Empty;
        /// <summary>医保人员类别名称（挂号成功后）</summary>
        public string strPaytypeName = string.Empty;

        internal TextBox txtIDCardNo;
        internal Button btnReadCard;
        internal Button btnRegister;
        private Button btnUpload;
        private Button btnClose;
        internal Label lblJYDJH;
        internal Label lblName;
        internal Label lblSex;
        internal Label lblBirthday;
        internal Label lblPersIdentity;
        internal Label lblLnc;
        internal Label lblICD;
        internal Label lblDJBZ;
        internal Label lblCardNo;
        internal DataGridView dgvChargeItem;

        public frmYB_GZCity_PJ3()
        {
            InitializeComponent();
        }

        public override void CreateController()
        {
            this.objController = new clsCtl_InsGZPJ3();
            this.objController.Set_GUI_Apperance(this);
        }

        private clsCtl_InsGZPJ3 m_objCtl
        {
            get { return (clsCtl_InsGZPJ3)this.objController; }
        }

        private Label m_lblValue(string p_strCaption, int p_intLeft, int p_intTop)
        {
            this.Controls.Add(new Label { Text = p_strCaption, Left = p_intLeft, Top = p_intTop, Width = 70 });
            Label lbl = new Label { Left = p_intLeft + 72, Top = p_intTop, Width = 180, ForeColor = Color.Blue };
            this.Controls.Add(lbl);
            return lbl;
        }

        private void InitializeComponent()
        {
            this.Controls.Add(new Label { Text = "身份证号", Left = 8, Top = 12, Width = 60 });
            txtIDCardNo = new TextBox { Left = 70, Top = 8, Width = 170 };
            btnReadCard = new Button { Text = "读取", Left = 246, Top = 6, Width = 64 };
            btnRegister = new Button { Text = "挂号登记", Left = 314, Top = 6, Width = 80, Enabled = false };
            btnUpload = new Button { Text = "上传费用", Left = 398, Top = 6, Width = 80 };
            btnClose = new Button { Text = "关闭", Left = 482, Top = 6, Width = 64 };
            this.Controls.AddRange(new Control[] { txtIDCardNo, btnReadCard, btnRegister, btnUpload, btnClose });

            lblJYDJH = m_lblValue("交易登记号", 8, 40);
            lblName = m_lblValue("姓名", 270, 40);
            lblSex = m_lblValue("性别", 532, 40);
            lblBirthday = m_lblValue("出生日期", 8, 64);
            lblPersIdentity = m_lblValue("人员类别", 270, 64);
            lblLnc = m_lblValue("单位名称", 532, 64);
            lblICD = m_lblValue("诊断", 8, 88);
            lblCardNo = m_lblValue("就诊卡号", 270, 88);
            lblDJBZ = m_lblValue("登记标志", 532, 88);

            dgvChargeItem = new DataGridView
            {
                Left = 8,
                Top = 116,
                Width = 780,
                Height = 320,
                Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right,
                AllowUserToAddRows = false,
                ReadOnly = true
            };
            string[] arrHeaders = { "序号", "项目编码", "项目名称", "规格", "剂型", "单价", "数量", "金额", "医保分类", "分类名称" };
            for (int i = 0; i < arrHeaders.Length; i++)
            {
                dgvChargeItem.Columns.Add("col" + i, arrHeaders[i]);
            }
            this.Controls.Add(dgvChargeItem);

            btnReadCard.Click += new EventHandler(btnReadCard_Click);
            btnRegister.Click += delegate { m_objCtl.AddRegister(); };
            btnUpload.Click += delegate { m_objCtl.UpLoadCharge(); };
            btnClose.Click += delegate { this.Close(); };
            this.Load += delegate { m_objCtl.m_mthLoadChargeItem(); };
            this.ClientSize = new Size(796, 444);
            this.Text = "东莞PJ3医保门诊";
        }

        private void btnReadCard_Click(object sender, EventArgs e)
        {
            if (txtIDCardNo.Text.Trim() == string.Empty)
            {
                MessageBox.Show("请输入身份证号！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            m_objCtl.m_LoadRegister(txtIDCardNo.Text.Trim());
        }
    }
}
