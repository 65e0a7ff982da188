using System.Drawing;
using System.Windows.Forms;

namespace jalmeDor.Opd.Base.Gui
{
    /// <summary>
    /// 门诊病人基本信息控件: 显示当前就诊病人的卡号、姓名、性别、年龄、身份证, 并带出当前医生/科室.
    /// (no file of the tree held it; written from its callers: 190 Ins.MutualAndRecognition.Gui, 289 Opd.Charge.Gui, 179.)
    /// The charge screen types the card number into txtCardID; the patient's name, doctor and department show beside it.
    /// </summary>
    public class ctlPatientBasicInfo : UserControl
    {
        private readonly Label m_lblInfo;

        private string m_strPatientCardID;
        private string m_strPatientName;
        private string m_strPatientSex;
        private string m_strPatientAge;
        private string m_strIDcard;

        /// <summary>就诊卡号输入框</summary>
        public TextBox txtCardID;
        /// <summary>病人姓名</summary>
        public TextBox txtPatient;
        /// <summary>开单医生</summary>
        public TextBox txtRegisterDoctor;
        /// <summary>开单科室</summary>
        public TextBox txtRegisterDept;
        /// <summary>挂号(处方)日期</summary>
        public DateTimePicker dteRegisterDate;

        public ctlPatientBasicInfo()
        {
            txtCardID = new TextBox();
            txtPatient = new TextBox();
            txtRegisterDoctor = new TextBox();
            txtRegisterDept = new TextBox();
            dteRegisterDate = new DateTimePicker();
            dteRegisterDate.Format = DateTimePickerFormat.Short;
            txtPatient.ReadOnly = true;
            txtRegisterDoctor.ReadOnly = true;
            txtRegisterDept.ReadOnly = true;
            m_lblInfo = new Label();
            m_lblInfo.AutoSize = true;
            FlowLayoutPanel pnl = new FlowLayoutPanel();
            pnl.Dock = DockStyle.Fill;
            foreach (Control ctl in new Control[] { new Label { Text = "卡号", AutoSize = true, Margin = new Padding(3, 7, 0, 0) }, txtCardID,
                new Label { Text = "姓名", AutoSize = true, Margin = new Padding(3, 7, 0, 0) }, txtPatient,
                new Label { Text = "医生", AutoSize = true, Margin = new Padding(3, 7, 0, 0) }, txtRegisterDoctor,
                new Label { Text = "科室", AutoSize = true, Margin = new Padding(3, 7, 0, 0) }, txtRegisterDept, dteRegisterDate, m_lblInfo })
            {
                pnl.Controls.Add(ctl);
            }
            this.Controls.Add(pnl);
            this.Size = new Size(900, 30);
        }

        private void m_mthShowInfo()
        {
            m_lblInfo.Text = string.Format("卡号:{0}  姓名:{1}  性别:{2}  年龄:{3}  身份证:{4}",
                m_strPatientCardID, m_strPatientName, m_strPatientSex, m_strPatientAge, m_strIDcard);
            txtCardID.Text = m_strPatientCardID;
            txtPatient.Text = m_strPatientName;
        }

        /// <summary>病人ID</summary>
        public string PatientID { get; set; } = string.Empty;

        /// <summary>病人身份(费用类别)ID (179 医保审核提醒据此选医保类别)</summary>
        public string PayTypeID { get; set; } = string.Empty;

        /// <summary>就诊卡号</summary>
        public string PatientCardID
        {
            get { return m_strPatientCardID; }
            set { m_strPatientCardID = value; m_mthShowInfo(); }
        }

        /// <summary>身份证号</summary>
        public string IDcard
        {
            get { return m_strIDcard; }
            set { m_strIDcard = value; m_mthShowInfo(); }
        }

        /// <summary>病人姓名</summary>
        public string PatientName
        {
            get { return m_strPatientName; }
            set { m_strPatientName = value; m_mthShowInfo(); }
        }

        /// <summary>性别</summary>
        public string PatientSex
        {
            get { return m_strPatientSex; }
            set { m_strPatientSex = value; m_mthShowInfo(); }
        }

        /// <summary>年龄</summary>
        public string PatientAge
        {
            get { return m_strPatientAge; }
            set { m_strPatientAge = value; m_mthShowInfo(); }
        }

        /// <summary>家庭地址</summary>
        public string PatientHomeAddress { get; set; }

        /// <summary>挂号ID</summary>
        public string RegisterID { get; set; } = string.Empty;

        /// <summary>挂号号</summary>
        public string RegisterNo { get; set; } = string.Empty;

        /// <summary>挂号医生姓名</summary>
        public string DoctorName
        {
            get { return txtRegisterDoctor.Text; }
            set { txtRegisterDoctor.Text = value; }
        }

        /// <summary>开单医生ID</summary>
        public string DoctorID { get; set; } = string.Empty;

        /// <summary>开单科室ID</summary>
        public string DeptID { get; set; } = string.Empty;

        /// <summary>开单科室名称</summary>
        public string DeptName
        {
            get { return txtRegisterDept.Text; }
            set { txtRegisterDept.Text = value; }
        }

        /// <summary>挂号日期 yyyy-MM-dd</summary>
        public string RegisterDate
        {
            get { return dteRegisterDate.Value.ToString("yyyy-MM-dd"); }
        }

        /// <summary>当前医生工号</summary>
        public string CurrentDoctorNo { get; set; } = string.Empty;

        /// <summary>挂号医生工号</summary>
        public string DoctorNo { get; set; } = string.Empty;

        /// <summary>医生职称</summary>
        public string DoctTechnicalRank { get; set; } = string.Empty;

        /// <summary>当前医生ID</summary>
        public string CurrentDoctorID { get; set; }

        /// <summary>当前医生姓名</summary>
        public string CurrentDoctorName { get; set; }

        /// <summary>当前科室ID</summary>
        public string CurrentDeptID { get; set; }

        /// <summary>当前科室名称</summary>
        public string CurrentDeptName { get; set; }
    }
}
