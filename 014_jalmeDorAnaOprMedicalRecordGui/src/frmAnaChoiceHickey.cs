/*
 * Dialog that hosts a cltAnaHickey control; when the control raises e_evtChoiceHickey or the form
 * closes, the control's M_arlHickey is stored in arlList and the form is closed, so callers read
 * arlList afterward.
 */
using System;
using System.Windows.Forms;
using jalmeDor.Ana.Control.Gui;
using System.Collections;


namespace jalmeDor.Ana.Opr.MedicalRecord.Gui
{
    public partial class frmAnaChoiceHickey : Form
    {

        public ArrayList arlList = null;//存储当前选择的信息
        public frmAnaChoiceHickey()
        {
            InitializeComponent();
        }


        #region 弹出子界面后关闭父界面

        private void m_mth(object sender, FormClosedEventArgs e)
        {
            frmAnaChoiceHickey_Closed(null, null);
        }

        #endregion


        private void frmAnaChoiceHickey_Load(object sender, EventArgs e)
        {

        }
        private void frmAnaChoiceHickey_Closed(object sender, EventArgs e)
        {
            this.arlList = new ArrayList();
            // Both branches replace the new ArrayList, so arlList ends up as the control's list
            // reference or null.
            if (this.cltAnaHickey1.M_arlHickey != null)
            {
                this.arlList = cltAnaHickey1.M_arlHickey;

            }
            else this.arlList = null;

            this.Close();
     
        }
    }
}
