using System.Windows.Forms;

namespace  jalmeDor.Mt.Ana.Gui
{
    public  class clsOptRequisition  
    {
        /// <summary>
        /// 显示申请单窗体
        /// </summary>
        public static DialogResult s_mthShowRequisitionForm()
        {
            jalmeDor.Ana.Requisition.Gui.frmRequisition  l_frmRequisition = new jalmeDor.Ana.Requisition.Gui.frmRequisition();
            l_frmRequisition.m_blnInitCurrentPatient = true;

            // Blocks until the form closes.
            return l_frmRequisition.ShowDialog();
        }
        /// <summary>
        /// 显示申请单窗体
        /// </summary>
        public static DialogResult s_mthShowRequisitionForm(
                                   string p_strInPatientID        
            )
        {
            // A null or empty inpatient number never opens the form; the user is warned and Cancel
            // comes back as if the dialog were dismissed.
            if (string.IsNullOrEmpty(p_strInPatientID))
            {
                MessageBox.Show("住院号为空");
                return DialogResult.Cancel;
            }

            jalmeDor.Ana.Requisition.Gui.frmRequisition l_frmRequisition = new jalmeDor.Ana.Requisition.Gui.frmRequisition(p_strInPatientID);
            // Set false here, unlike the parameterless overload, since the inpatient number goes
            // to the constructor.
            l_frmRequisition.m_blnInitCurrentPatient = false;     

            return l_frmRequisition.ShowDialog();
        }
    }
}
