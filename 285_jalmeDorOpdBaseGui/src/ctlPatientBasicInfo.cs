using System.Drawing;
using System.Windows.Forms;

namespace jalmeDor.Opd.Base.Gui
{
    /// <summary>
    /// 门诊病人基本信息控件: 显示当前就诊病人的卡号、姓名、性别、年龄、身份证, 并带出当前医生/科室.
    /// (no file of the tree held it; written from its callers: 190 Ins.MutualAndRecognition.Gui, 289 Opd.Charge.Gui, 179.)
    /// </summary>
    public class ctlPatientBasicInfo : UserControl
    {
        private readonly Label m_lblInfo;

        private string m_strPatientCardID;
        private string m_strPatientName;
        private string m_strPatientSex;
        private string m_strPatientAge;
        private string m_strIDcard;

        public ctlPatientBasicInfo()
        {
            m_lblInfo = new Label();
            m_lblInfo.Dock = DockStyle.Fill;
            m_lblInfo.TextAlign = ContentAlignment.MiddleLeft;
            this.Controls.Add(m_lblInfo);
            this.Size = new Size(600, 28);
        }

        private void m_mthShowInfo()
        {
            m_lblInfo.Text = string.Format("卡号:{0}  姓名:{1}  性别:{2}  年龄:{3}  身份证:{4}",
                m_strPatientCardID, m_strPatientName, m_strPatientSex, m_strPatientAge, m_strIDcard);
        }

        /// <summary>病人ID</summary>
        public string PatientID { get; set; }

        /// <summary>病人身份(费用类别)ID (179 医保审核提醒据此选医保类别)</summary>
        public string PayTypeID { get; set; }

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
        public string RegisterID { get; set; }

        /// <summary>挂号号</summary>
        public string RegisterNo { get; set; }

        /// <summary>挂号医生姓名</summary>
        public string DoctorName { get; set; }

        /// <summary>挂号医生工号</summary>
        public string DoctorNo { get; set; }

        /// <summary>医生职称</summary>
        public string DoctTechnicalRank { get; set; }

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
