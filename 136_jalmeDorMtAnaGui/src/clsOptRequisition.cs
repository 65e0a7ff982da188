/*
 * Opens the operation notification form modally and returns its dialog result, either letting the
 * form load the current patient itself or, given an inpatient number, looking up that patient and
 * passing them to the form first.
 */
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
            jalmeDor.Ana.Opr.Scheduling.Gui.frmOperationNotification  l_frmRequisition = new jalmeDor.Ana.Opr.Scheduling.Gui.frmOperationNotification();
            // No patient is passed in, so the form is told to set up the current patient on its
            // own.
            l_frmRequisition.m_blnInitCurrentPatient = true;

            return l_frmRequisition.ShowDialog();
        }
        /// <summary>
        /// 显示申请单窗体
        /// </summary>
        public static DialogResult s_mthShowRequisitionForm(
                                   string p_strInPatientID        
            )
        {
            // A null or empty number shows a message and returns Cancel without creating the form.
            if (string.IsNullOrEmpty(p_strInPatientID))
            {
                MessageBox.Show("住院号为空");
                return DialogResult.Cancel;
            }

            jalmeDor.Ana.Opr.Scheduling.Gui.frmOperationNotification l_frmRequisition = new jalmeDor.Ana.Opr.Scheduling.Gui.frmOperationNotification();
            // Set false here, unlike the parameterless overload, since the patient is found by the
            // inpatient number.
            l_frmRequisition.m_blnInitCurrentPatient = false;     
            jalmeDor.Base.Global.Data.clsGlobalPatientBaseInfo_VO l_objPatient;
            // Fills l_objPatient by inpatient number; the call's long return value is discarded
            // here.
            jalmeDor.Ana.Base.CommonInfo.clsAnePatientManager.m_lngGetPatientByInPatientID(p_strInPatientID, out l_objPatient);
            l_frmRequisition.m_mthSetPatient(l_objPatient);

            return l_frmRequisition.ShowDialog();
        }
    }
}
