using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Ris.ValueObject;

namespace jalmeDor.Ris.Control
{
    /// <summary>
    /// 病人姓名信息控件 (登记界面): the patient's name box with sex and age beside it. Enter in the name
    /// box raises PatientNameKeyDownEven (the screen then looks the name up and hands the matches to
    /// m_objSetPatientInfoArr); one match is selected at once, several are offered in a list, and the
    /// chosen one raises PatientSelected.
    /// </summary>
    public class ctlPatientInfo : System.Windows.Forms.UserControl
    {
        #region 私有变量
        private readonly Label m_lblName;
        private readonly TextBox m_txtName;
        private readonly Label m_lblSex;
        private readonly Label m_lblAge;
        private readonly ListBox m_lsbPatient;
        private string m_strSexCaption = "性别：";
        private string m_strAgeCaption = "年龄：";
        private clsPatientBaseInfo m_objCurrentPatient;
        private clsPatientBaseInfo[] m_objPatientArr;
        private bool m_blnAutoQuery = true;
        private bool m_blnPatientSelectable = true;
        /// <summary>
        /// 选中病人后获得焦点的控件
        /// </summary>
        public System.Windows.Forms.Control m_ctlNext;
        #endregion

        /// <summary>
        /// ctlPatientInfo构造函数
        /// </summary>
        public ctlPatientInfo()
        {
            m_lblName = new Label();
            m_txtName = new TextBox();
            m_lblSex = new Label();
            m_lblAge = new Label();
            m_lsbPatient = new ListBox();

            m_lblName.AutoSize = true;
            m_lblName.Text = "姓名：";
            m_lblName.Location = new Point(0, 6);
            m_txtName.Location = new Point(48, 2);
            m_txtName.Width = 110;
            m_txtName.KeyDown += new KeyEventHandler(m_txtName_KeyDown);
            m_lblSex.AutoSize = true;
            m_lblSex.Location = new Point(166, 6);
            m_lblAge.AutoSize = true;
            m_lblAge.Location = new Point(256, 6);
            m_lsbPatient.Visible = false;
            m_lsbPatient.Location = new Point(48, 26);
            m_lsbPatient.Size = new Size(300, 120);
            m_lsbPatient.DoubleClick += new EventHandler(m_lsbPatient_Choose);
            m_lsbPatient.KeyDown += new KeyEventHandler(m_lsbPatient_KeyDown);

            this.Controls.Add(m_lblName);
            this.Controls.Add(m_txtName);
            this.Controls.Add(m_lblSex);
            this.Controls.Add(m_lblAge);
            this.Size = new Size(361, 30);
            m_mthShowSexAge(null);
        }

        #region 属性
        /// <summary>
        /// 病人姓名
        /// </summary>
        public string m_strName
        {
            get { return m_txtName.Text; }
            set { m_txtName.Text = value; }
        }

        /// <summary>
        /// 性别标题
        /// </summary>
        public string m_strSex
        {
            get { return m_strSexCaption; }
            set { m_strSexCaption = value; m_mthShowSexAge(m_objCurrentPatient); }
        }

        /// <summary>
        /// 年龄标题
        /// </summary>
        public string m_strAge
        {
            get { return m_strAgeCaption; }
            set { m_strAgeCaption = value; m_mthShowSexAge(m_objCurrentPatient); }
        }

        /// <summary>
        /// 当前病人
        /// </summary>
        [Browsable(false)]
        public clsPatientBaseInfo m_ObjCurrentPatient
        {
            get { return m_objCurrentPatient; }
        }

        /// <summary>
        /// 按姓名查到的病人: one is selected at once, several are listed to choose from.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public clsPatientBaseInfo[] m_objSetPatientInfoArr
        {
            get { return m_objPatientArr; }
            set
            {
                m_objPatientArr = value;
                if (value == null || value.Length == 0)
                {
                    return;
                }
                if (value.Length == 1 || !m_blnPatientSelectable)
                {
                    m_mthSelectPatient(value[0]);
                    return;
                }
                m_mthShowPatientList(value);
            }
        }

        /// <summary>
        /// 是否在姓名回车时查询病人
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [Browsable(true)]
        public bool m_BlnAutoQuery
        {
            get { return m_blnAutoQuery; }
            set { m_blnAutoQuery = value; }
        }

        /// <summary>
        /// 病人是否可以选择
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [Browsable(true)]
        public bool m_BlnPatientSelectable
        {
            get { return m_blnPatientSelectable; }
            set
            {
                m_blnPatientSelectable = value;
                m_txtName.ReadOnly = !value;
            }
        }
        #endregion

        #region 方法
        /// <summary>
        /// 设置病人信息 (name, sex, age), raising no event.
        /// </summary>
        public void m_mthSetPatientInfo(clsPatientBaseInfo p_objPatient)
        {
            if (p_objPatient == null) return;
            m_objCurrentPatient = p_objPatient;
            m_txtName.Text = p_objPatient.m_strName;
            m_mthShowSexAge(p_objPatient);
        }

        private void m_mthShowSexAge(clsPatientBaseInfo p_objPatient)
        {
            string strSex = string.Empty;
            string strAge = string.Empty;
            if (p_objPatient != null)
            {
                strSex = p_objPatient.m_strSex;
                if (p_objPatient.m_dtmBirthDate != DateTime.MinValue && p_objPatient.m_dtmBirthDate <= DateTime.Today)
                {
                    int intAge = DateTime.Today.Year - p_objPatient.m_dtmBirthDate.Year;
                    if (p_objPatient.m_dtmBirthDate.Date > DateTime.Today.AddYears(-intAge)) intAge--;
                    strAge = intAge.ToString();
                }
            }
            m_lblSex.Text = m_strSexCaption + strSex;
            m_lblAge.Text = m_strAgeCaption + strAge;
        }

        private void m_mthSelectPatient(clsPatientBaseInfo p_objPatient)
        {
            m_lsbPatient.Visible = false;
            if (PatientSelected != null)
            {
                PatientSelectedEventArgs objArgs = new PatientSelectedEventArgs();
                objArgs.m_objSeledctedPatient = p_objPatient;
                PatientSelected(this, objArgs);
            }
            else
            {
                m_mthSetPatientInfo(p_objPatient);
            }
            if (m_ctlNext != null)
            {
                m_ctlNext.Focus();
            }
        }

        private void m_mthShowPatientList(clsPatientBaseInfo[] p_objArr)
        {
            m_lsbPatient.Items.Clear();
            foreach (clsPatientBaseInfo objPatient in p_objArr)
            {
                m_lsbPatient.Items.Add(new clsPatientItem(objPatient));
            }
            m_lsbPatient.SelectedIndex = 0;
            // The list drops below the control, on its form.
            Form frm = this.FindForm();
            if (frm != null && m_lsbPatient.Parent != frm)
            {
                frm.Controls.Add(m_lsbPatient);
            }
            if (frm != null)
            {
                m_lsbPatient.Location = frm.PointToClient(this.PointToScreen(new Point(m_txtName.Left, this.Height)));
            }
            m_lsbPatient.Visible = true;
            m_lsbPatient.BringToFront();
            m_lsbPatient.Focus();
        }
        #endregion

        #region 事件
        private void m_txtName_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return && m_blnAutoQuery && PatientNameKeyDownEven != null)
            {
                PatientNameKeyDownEven(sender, e);
            }
        }

        private void m_lsbPatient_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                m_lsbPatient_Choose(sender, e);
            }
            else if (e.KeyCode == Keys.Escape)
            {
                m_lsbPatient.Visible = false;
            }
        }

        private void m_lsbPatient_Choose(object sender, EventArgs e)
        {
            clsPatientItem objItem = m_lsbPatient.SelectedItem as clsPatientItem;
            if (objItem != null)
            {
                m_mthSelectPatient(objItem.m_objPatient);
            }
        }

        [Description("病人姓名回车键事件")]
        [Category("Custom")]
        public event PatientNameKeyDownHandler PatientNameKeyDownEven;

        [Description("查询到病人并且选中后触发的事件")]
        [Category("Custom")]
        public event PatientSelectedHandler PatientSelected;
        #endregion

        /// <summary>
        /// 病人列表项: name, sex, birth date, card number.
        /// </summary>
        private class clsPatientItem
        {
            public readonly clsPatientBaseInfo m_objPatient;

            public clsPatientItem(clsPatientBaseInfo p_objPatient)
            {
                m_objPatient = p_objPatient;
            }

            public override string ToString()
            {
                string strBirth = m_objPatient.m_dtmBirthDate == DateTime.MinValue ? string.Empty : m_objPatient.m_dtmBirthDate.ToString("yyyy-MM-dd");
                return m_objPatient.m_strName + "  " + m_objPatient.m_strSex + "  " + strBirth + "  " + m_objPatient.m_strPatientCardID;
            }
        }
    }
}
