/*
 * Shows a patient's card number, inpatient number and department in a tool strip and raises events
 * for the host. Pressing Return in the card or inpatient box, or assigning m_strPatientCardID or
 * m_strInPatientID, raises PatientCardKeyDown or InPatientIDKeyDown so the host can look the
 * patient up. The host then passes the result back through m_mthSetPatient, which raises
 * PatientSelected, or through m_mthSetPatientInfo, which only fills the fields.
 * m_objCurrentPatient holds the last patient set and is reset by m_mthClear.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using jalmeDor.Ris.ValueObject;

namespace jalmeDor.Ris.Control
{
    /// <summary>
    /// 病人信息选择控件
    /// </summary>
    public partial class ctlPatientSelector : System.Windows.Forms.UserControl
    {
        #region 私有变量
        
        private clsPatientBaseInfo m_objCurrentPatient;
        public System.Windows.Forms.Control m_ctlNext;

        private bool m_blnAutoQuery = true;
        private bool m_blnPatientSelectable = true;
        #endregion
        /// <summary>
        /// ctlPatientSelector构造函数
        /// </summary>
        public ctlPatientSelector()
        {
            InitializeComponent();
        }

        public clsPatientBaseInfo m_ObjCurrentPatient
        {
            set
            {
                // Assigning null is ignored and keeps the current patient. Any other value goes
                // through m_mthSetPatientInfo without raising PatientSelected.
                m_mthSetPatientInfo(value);
            }
            get
            {
                return m_objCurrentPatient;
            }
        }

        /// <summary>
        /// 设置病人的基础信息，只是设置病人的文本信息，不激发下病人选取完毕的事件
        /// </summary>
        public void m_mthSetPatientInfo(clsPatientBaseInfo objPatient)
        {
            if (objPatient == null) return;
            // Clearing first empties the card box, so the check below always passes and the card
            // ID is taken from objPatient.
            m_mthClear();
            m_txtDept.Text = objPatient.m_strDeptName;
            m_txtInPatientID.Text = objPatient.m_strInPatientID;
            m_objCurrentPatient = objPatient;
            if (string.IsNullOrEmpty(m_txtCardID.Text)) m_txtCardID.Text = objPatient.m_strPatientCardID;
        }
        /// <summary>
        /// 设置病人选择病人，并激发病人选取完毕的事件
        /// </summary>
        public void m_mthSetPatient(clsPatientBaseInfo objPatient)
        {
            if (objPatient == null) return;
            PatientSelectedEventArgs objArgs = new PatientSelectedEventArgs();
            objArgs.m_objSeledctedPatient = objPatient;
            if (PatientSelected != null)
            {
                // Handlers run before the fields are filled, so during PatientSelected the text
                // boxes and m_ObjCurrentPatient still show the previous patient.
                PatientSelected(this, objArgs);
            }
            m_mthSetPatientInfo(objPatient);
        }


        #region 提供给外致可以直接设置病人的属性
        public string m_strPatientCardID
        {
            set
            {
                m_txtCardID.Text = value;
                // Simulates a Return key press with a null sender, so PatientCardKeyDown handlers
                // cannot rely on sender being the text box.
                KeyEventArgs e = new KeyEventArgs(Keys.Return);
                m_txtCardID_KeyDown(null, e);
            }
            get
            {
                return m_txtCardID.Text;
            }
        }
        public string m_strInPatientID
        {
            set
            {
                m_txtInPatientID.Text = value;
                KeyEventArgs e = new KeyEventArgs(Keys.Return);
                // Same simulated Return as the card setter, raising InPatientIDKeyDown with a null
                // sender.
                m_txtInPatientID_KeyDown(null, e);
            }
            get
            {
                return m_txtInPatientID.Text;
            }
        }
        public string m_strDepartmentName
        {
            set
            {
                // Changes only the displayed text; m_ObjCurrentPatient is left as it was.
                m_txtDept.Text= value;
            }
            get
            {
                return m_txtDept.Text;
            }
        }
        #endregion 
        /// <summary>
        /// 查询是否自动据诊疗卡号或住院号自动查询病人基本信息
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [Browsable(true)]
        public bool m_BlnAutoQuery
        {
            set
            {
                m_blnAutoQuery = value;
            }
            get
            {
                return m_blnAutoQuery;
            }
        }
        /// <summary>
        /// 病人是否可以选择,true病人可以选择，false则不能选择
        /// </summary>
        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
        [Browsable(true)]
        public bool m_BlnPatientSelectable
        {
            set
            {
                m_blnPatientSelectable = value;
                // Only the card and inpatient boxes follow this flag; the department box stays
                // disabled as set in the designer.
                m_txtCardID.Enabled = m_blnPatientSelectable;
                m_txtInPatientID.Enabled = m_blnPatientSelectable;
                this.Invalidate();
            }
            get
            {
                return m_blnPatientSelectable;
            }
        }

        /// <summary>
        /// 清除控件所有信息
        /// </summary>
        public void m_mthClear()
        {
            #region 清除信息

            this.m_txtCardID.Text = string.Empty;
            this.m_txtDept.Text = string.Empty;
            this.m_txtInPatientID.Text = string.Empty;
            // Also forgets the current patient, so m_ObjCurrentPatient returns null until another
            // patient is set.
            this.m_objCurrentPatient = null;
            #endregion
        }

        #region 事件
        private void m_txtInPatientID_KeyDown(object sender, KeyEventArgs e)
        {
            // Only Return is forwarded, and other keys do nothing. The original sender and
            // KeyEventArgs are passed through unchanged.
            if (e.KeyCode == Keys.Return)
            {
                if (InPatientIDKeyDown != null)
                {
                    InPatientIDKeyDown(sender, e);
                }
               
            }
        }
        private void m_txtCardID_KeyDown(object sender, KeyEventArgs e)
        {

            if (e.KeyCode == Keys.Return)
            {
                if (PatientCardKeyDown != null)
                {
                    PatientCardKeyDown(sender, e);
                }
                
            }
        }

        [Description("诊疗卡号回车键事件")]
        [Category("Custom")]
        public event PatitntCardKeyDownHandler PatientCardKeyDown;

        [Category("Custom"),
         Description("住院号回车事件")]
        public event InPatientIDKeyDownHandler InPatientIDKeyDown;

        [Description("查询到病人并且选中后触发的事件")]
        [Category("Custom")]
        public event PatientSelectedHandler PatientSelected;//查询到病人信息,并且选中该病人的时候执行的动作.
        #endregion
    }
    /// <summary>
    /// Event data for PatientSelected. m_mthSetPatient fills m_objSeledctedPatient with a non-null
    /// patient.
    /// </summary>
    public class PatientSelectedEventArgs : System.EventArgs
    {
        public clsPatientBaseInfo m_objSeledctedPatient;
    }
}
