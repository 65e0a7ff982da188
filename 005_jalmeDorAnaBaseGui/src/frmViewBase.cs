/*
 * A docking base view that keeps one current patient and lets subclasses react when a patient is
 * chosen. On load, if m_blnInitCurrentPatient is true and a global patient exists, that patient is
 * handed to the selector control. When the selector raises PatientSelected, the form is cleared,
 * the patient is stored globally, the info strip is refreshed and m_mthSetPatientInfo runs.
 * Subclasses fill the form and set focus by overriding the empty virtual hooks, and do close work
 * in m_mthClose, which FormClosing calls.
 */
using System;
using System.Windows.Forms;
using jalmeDor.Base.ValueObject;
using jalmeDor.Ana.Control.Docking;
using jalmeDor.Pub.Template.Gui;
using jalmeDor.Ana.ValueObject;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Info;
using jalmeDor.Ana.Control.Gui;
using jalmeDor.Emr.ValueObject;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Ana.Base.Gui
{
    public partial class frmViewBase : DockContent
    {
        /// <summary>
        /// Null until m_mthSetPatientInfo stores a patient, and reset to null at the start of each
        /// selection.
        /// </summary>
        protected clsGlobalPatientBaseInfo_VO m_objCurrentPatient = null;

        public frmViewBase()
        {
            InitializeComponent();
        }

        public clsGlobalPatientBaseInfo_VO m_ObjCurrentPatient
        {
            get
            {
                return this.m_objCurrentPatient;
            }
        }

        /// <summary>
        /// Fails a ListView with no items, or any other control whose Text is null or empty. For
        /// example, an empty TextBox fails and one holding "1" passes. p_ctl must not be null.
        /// </summary>
        protected virtual bool m_blnValidate(System.Windows.Forms.Control p_ctl)
        {
            bool blnValidate;

            blnValidate = true;

            if (p_ctl is ListView)
            {
                if ((p_ctl as ListView).Items.Count == 0)
                {
                    blnValidate = false;
                }
            }
            else
            {
                if (string.IsNullOrEmpty(p_ctl.Text))
                    blnValidate = false;
            }

            return blnValidate;
        }

        /// <summary>
        /// A null patient is ignored. An exception from the selector's setter is logged and not
        /// rethrown, and the finally block always restores the cursor.
        /// </summary>
        public void m_mthSetPatient(clsGlobalPatientBaseInfo_VO p_objPatient)
        {
            if (p_objPatient == null)
            {
                return;
            }
            try
            {
                this.Cursor = Cursors.WaitCursor;
                m_ctlAreaPatientSelection.m_ObjCurrentPatient = p_objPatient;
            }
            catch (Exception exp)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogDetailError(exp, false);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        private void m_mthClearPatientBaseInfoButArea()
        {
            m_objCurrentPatient = null;
        }

        protected virtual void m_mthClearAllInfo()
        {
            clsControlHelper objCtlHelper = new clsControlHelper();
            objCtlHelper.m_mthClearAllInfo(this);
        }

        protected virtual void m_mthShowNoPatient()
        {
            MessageBox.Show("对不起，没有此病人！");
        }

        /// <summary>
        /// A null patient shows the no-patient message and leaves the current patient unchanged.
        /// The field is set before the hooks run, so overrides can read m_ObjCurrentPatient.
        /// </summary>
        protected void m_mthSetPatientInfo(clsGlobalPatientBaseInfo_VO p_objSelectedPatient)
        {
            if (p_objSelectedPatient == null)
            {
                m_mthShowNoPatient();
                return;
            }

            this.Cursor = Cursors.WaitCursor;
            m_objCurrentPatient = p_objSelectedPatient;

            m_mthSetPatientFormInfo(p_objSelectedPatient);
            m_mthSetFocusAfterSetPatientInfo();

            // Puts the patient back if a hook cleared the field during the calls above.
            if (m_objCurrentPatient == null)
            {
                m_objCurrentPatient = p_objSelectedPatient;
            }
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Recurses through the whole child tree, so passing a panel enables or disables every
        /// nested control as well.
        /// </summary>
        protected virtual void m_mthSetControlEnbale(System.Windows.Forms.Control p_ctl, bool p_blnEnable)
        {
            p_ctl.Enabled = p_blnEnable;
            foreach (System.Windows.Forms.Control ctl in p_ctl.Controls)
            {
                this.m_mthSetControlEnbale(ctl, p_blnEnable);
            }
        }

        protected virtual void m_mthSetPatientFormInfo(clsGlobalPatientBaseInfo_VO p_objSelectedPatient)
        {
            //do nothing
        }

        protected virtual void m_mthSetFocusAfterSetPatientInfo()
        {
            //do nothing
        }

        private void frmViewBase_Load(object sender, EventArgs e)
        {
            if (m_blnInitCurrentPatient && clsGlobalValueTool.s_objGlobalPatient != null)
            {
                m_mthSetPatient(clsGlobalValueTool.s_objGlobalPatient);
            }
        }

        //是否加载界面的时候初始化当前病人信息，默认为是
        private bool m_InitCurrentPatient = true;

        /// <summary>
        /// 是否初始化全局当前病人
        /// </summary>
        public bool m_blnInitCurrentPatient
        {
            get { return this.m_InitCurrentPatient; }
            set { this.m_InitCurrentPatient = value; }
        }

        /// <summary>
        /// 关闭操作
        /// </summary>
        public virtual void m_mthClose()
        {
            //do nothing
        }

        private void frmViewBase_FormClosing(object sender, FormClosingEventArgs e)
        {
            m_mthClose();
        }

        /// <summary>
        /// The form is cleared first, so the hooks fill a blank form. The global patient is set
        /// before m_mthSetPatientInfo reads it back. If the selected patient is null, that call
        /// shows the no-patient message.
        /// </summary>
        private void m_ctlAreaPatientSelection_PatientSelected(object sender, PatientSelectedEventArgs e)
        {
            m_mthClearPatientBaseInfoButArea();
            m_mthClearAllInfo();

            clsGlobalValueTool.s_objGlobalPatient = e.m_objSeledctedPatient;
            m_ctlPatientInfo.m_mthClear();
            m_ctlPatientInfo.m_mthSetPatientInfo(e.m_objSeledctedPatient);
            m_mthSetPatientInfo(clsGlobalValueTool.s_objGlobalPatient);
        }
    }
}
