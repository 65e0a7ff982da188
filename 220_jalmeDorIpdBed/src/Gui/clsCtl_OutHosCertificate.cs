/*
 * Controller for a certificate form. It loads a certificate record by register ID through
 * clsDcl_OutHosCertificate, copies its fields onto the viewer's text boxes, check boxes and date
 * pickers, reads them back to save, and fills a DataWindow DataStore to print. Set_GUI_Apperance
 * stores the viewer reference, so it must run before the other methods. All three methods share
 * one value object. Loading replaces it, and saving writes the form's values onto whatever it
 * holds, so fields it does not touch keep their last loaded values.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using jalmeDor.Base.Gui;
using jalmeDor.Ipd.ValueObject;
using Sybase.DataWindow;
using jalmeDor.Base.Global.Info;
namespace jalmeDor.Ipd.Bed.Gui
{
    public class clsCtl_OutHosCertificate : jalmeDor.Base.Gui.clsController_Base
    {
        /// <summary>
        /// Null until Set_GUI_Apperance runs. Both load and save dereference it.
        /// </summary>
        private frmOutHosCertificate m_objViewer;
        /// <summary>
        /// Shared by all three methods. Its initial empty instance is what a save without a prior
        /// load sends, with only the form-read fields set.
        /// </summary>
        private clsOutHosCertificateVO m_objOutHosCertificateVO = new clsOutHosCertificateVO();
        /// <summary>
        /// 
        /// </summary>
        /// <param name="frmMDI_Child_Base_in"></param>
        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            // The cast throws InvalidCastException if the child form is not a
            // frmOutHosCertificate.
            this.m_objViewer = (frmOutHosCertificate)frmMDI_Child_Base_in;
        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="p_strRegisterID"></param>
        public void m_mthGetOutHosCertificate(string p_strRegisterID)
        {
            long lngRes = -1;
            clsDcl_OutHosCertificate objController = new clsDcl_OutHosCertificate();
            // The out argument replaces the shared value object even when the call returns a
            // non-positive result.
            lngRes = objController.m_lngGetOutHosCertificate(p_strRegisterID, out m_objOutHosCertificateVO);

            // The form is filled only on a positive result. Otherwise it keeps whatever it showed
            // before.
            if (lngRes > 0)
            {
                m_objViewer.m_txtPatientID.Text = m_objOutHosCertificateVO.m_strID;
                m_objViewer.m_txtPatientName.Text = m_objOutHosCertificateVO.m_strPatientName;
                m_objViewer.m_txtSex.Text = m_objOutHosCertificateVO.m_strPatientSex;
                m_objViewer.m_txtPayType.Text = m_objOutHosCertificateVO.m_strPayType;
                m_objViewer.m_txtOutDeptName.Text = m_objOutHosCertificateVO.m_strOutDeptName;
                m_objViewer.m_txtPatientBirthday.Text = m_objOutHosCertificateVO.m_strPatientBirthday;
                m_objViewer.m_txtInAreaDate.Text = m_objOutHosCertificateVO.m_strInAreaDate;
                m_objViewer.m_txtOutHjalririaDate.Text = m_objOutHosCertificateVO.m_strOutHjalririaDate;
                m_objViewer.m_txtDiagnose.Text = m_objOutHosCertificateVO.m_strDiagnose;
                m_objViewer.m_txtDoctorName.Text = m_objOutHosCertificateVO.m_strDoctorName;
                // Flags are stored as integers, and only 1 checks the box. For example, 0 or 2
                // both leave it unchecked.
                m_objViewer.m_ckbIsRescue.Checked = m_objOutHosCertificateVO.m_intIsRescue == 1 ? true : false;
                m_objViewer.m_ckbIsCure.Checked = m_objOutHosCertificateVO.m_intIsCure == 1 ? true : false;
                m_objViewer.m_ckbIsDangerGestation.Checked = m_objOutHosCertificateVO.m_intIsDangerGestation == 1 ? true : false;
                m_objViewer.m_txtRescueDays.Text = m_objOutHosCertificateVO.m_intRescueDays.ToString();
                // An empty sign date leaves the picker's current value in place.
                if (!string.IsNullOrEmpty(m_objOutHosCertificateVO.m_strSignDate))
                {
                    m_objViewer.m_dtpSignDate.Value = DateTime.Parse(m_objOutHosCertificateVO.m_strSignDate);
                }
                // The abort check box is only ever set here, never cleared, so a record without an
                // abort date keeps the previous state.
                if (!string.IsNullOrEmpty(m_objOutHosCertificateVO.m_strAbortDate))
                {
                    m_objViewer.m_ckbAbortDate.Checked = true;
                    m_objViewer.m_dtpAbortDate.Value = DateTime.Parse(m_objOutHosCertificateVO.m_strAbortDate);
                }
                // Types are stored as check box captions joined by semicolons, in the form save
                // writes. For example, "A;B;" splits into "A", "B" and an empty last element.
                string[] strType = m_objOutHosCertificateVO.m_strDangerGestationType.Split(new Char[] { ';' });
                foreach (string strText in strType)
                {
                    // Matching is by exact caption text. Boxes whose captions are not in the list
                    // are left as they were, not unchecked.
                    foreach (Control obj in m_objViewer.m_gpbGestationType.Controls)
                    {
                        if (obj is CheckBox)
                        {
                            if (obj.Text == strText)
                            {
                                ((CheckBox)obj).Checked = true;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="p_strRegisterID"></param>
        /// <param name="p_strOperatorID"></param>
        /// <returns></returns>
        public long m_lngSaveOutHosCertificate(string p_strRegisterID, string p_strOperatorID)
        {
            long lngRes = -1;
            m_objOutHosCertificateVO.m_intIsRescue = m_objViewer.m_ckbIsRescue.Checked ? 1 : 0;
            m_objOutHosCertificateVO.m_intIsCure = m_objViewer.m_ckbIsCure.Checked ? 1 : 0;
            m_objOutHosCertificateVO.m_intIsDangerGestation = m_objViewer.m_ckbIsDangerGestation.Checked ? 1 : 0;
            // Empty text saves as 0. Non-numeric text makes Convert.ToInt32 throw FormatException
            // before anything is sent.
            if (m_objViewer.m_txtRescueDays.Text != "")
            {
                m_objOutHosCertificateVO.m_intRescueDays = Convert.ToInt32(m_objViewer.m_txtRescueDays.Text);
            }
            else
                m_objOutHosCertificateVO.m_intRescueDays = 0;

            // The abort date is taken only while its picker is enabled. Otherwise an empty string
            // is stored, which load treats as no abort date.
            if (m_objViewer.m_dtpAbortDate.Enabled)
            {
                m_objOutHosCertificateVO.m_strAbortDate = m_objViewer.m_dtpAbortDate.Value.ToShortDateString();
            }
            else
                m_objOutHosCertificateVO.m_strAbortDate = "";
            m_objOutHosCertificateVO.m_strDoctorName = m_objViewer.m_txtDoctorName.Text;

            // ToShortDateString uses the current culture, and load reads it back with
            // DateTime.Parse under the same culture.
            m_objOutHosCertificateVO.m_strSignDate = m_objViewer.m_dtpSignDate.Value.ToShortDateString();
            StringBuilder sbGestationType = new StringBuilder();
            // Captions are collected in the order of the group box's Controls collection. Each
            // checked caption is followed by a semicolon, giving for example "A;B;".
            foreach (Control obj in m_objViewer.m_gpbGestationType.Controls)
            {
                if (obj is CheckBox)
                {
                    if (((CheckBox)obj).Checked)
                    {
                        sbGestationType.Append(((CheckBox)obj).Text + ";");
                    }
                }
            }
            m_objOutHosCertificateVO.m_strDangerGestationType = sbGestationType.ToString();



            clsDcl_OutHosCertificate objController = new clsDcl_OutHosCertificate();
            // The data layer's result is returned unchanged for the caller to interpret.
            lngRes = objController.m_lngSaveOutHosCertificate(p_strRegisterID, p_strOperatorID, m_objOutHosCertificateVO);
            return lngRes;

        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="p_strRegisterID"></param>
        internal void m_mthPrintOutHosCertificate(string p_strRegisterID)
        {
            clsDcl_OutHosCertificate objController = new clsDcl_OutHosCertificate();
            // Printing reloads the record from the data layer, so unsaved edits on the form are
            // not printed. This also replaces the shared value object.
            long lngRes = objController.m_lngGetOutHosCertificate(p_strRegisterID, out this.m_objOutHosCertificateVO);
            objController = null;
            // A zero result still prints here, unlike load, which needs a positive result to fill
            // the form.
            if (lngRes < 0 || this.m_objOutHosCertificateVO == null)
            {
                return;
            }
            DataStore objDataStore = new Sybase.DataWindow.DataStore();
            // The library list comes from the global tool using the key "ipd.nurse", and
            // DataWindowObject then names the layout inside it.
            objDataStore.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibrary("ipd.nurse");
            objDataStore.DataWindowObject = "d_bih_outhoscertificate";
            // InsertRow(0) appends a row and returns its number, and every SetItemString below
            // writes into that row.
            int intRowCount = objDataStore.InsertRow(0);
            objDataStore.SetItemString(intRowCount, "id", m_objOutHosCertificateVO.m_strID);
            objDataStore.SetItemString(intRowCount, "name", m_objOutHosCertificateVO.m_strPatientName);
            objDataStore.SetItemString(intRowCount, "sex", m_objOutHosCertificateVO.m_strPatientSex);
            objDataStore.SetItemString(intRowCount, "paytype", m_objOutHosCertificateVO.m_strPayType);
            objDataStore.SetItemString(intRowCount, "outdeptname", m_objOutHosCertificateVO.m_strOutDeptName);
            objDataStore.SetItemString(intRowCount, "birthday", m_objOutHosCertificateVO.m_strPatientBirthday);
            objDataStore.SetItemString(intRowCount, "inareadate", m_objOutHosCertificateVO.m_strInAreaDate);
            objDataStore.SetItemString(intRowCount, "outhjalririadate", m_objOutHosCertificateVO.m_strOutHjalririaDate);
            objDataStore.SetItemString(intRowCount, "diagnose", m_objOutHosCertificateVO.m_strDiagnose);
            // Integer flags are printed as the text "是" for 1 and "否" for anything else.
            objDataStore.SetItemString(intRowCount, "isrescue", m_objOutHosCertificateVO.m_intIsRescue == 1 ? "是" : "否");
            objDataStore.SetItemString(intRowCount, "rescuedays", m_objOutHosCertificateVO.m_intRescueDays.ToString());
            objDataStore.SetItemString(intRowCount, "iscure", m_objOutHosCertificateVO.m_intIsCure == 1 ? "是" : "否");
            objDataStore.SetItemString(intRowCount, "abortdate", m_objOutHosCertificateVO.m_strAbortDate);
            objDataStore.SetItemString(intRowCount, "isdangergestation", m_objOutHosCertificateVO.m_intIsDangerGestation == 1 ? "是" : "否");
            objDataStore.SetItemString(intRowCount, "dangergestationtype", m_objOutHosCertificateVO.m_strDangerGestationType);
            objDataStore.SetItemString(intRowCount, "doctorname", m_objOutHosCertificateVO.m_strDoctorName);
            objDataStore.SetItemString(intRowCount, "signdate", m_objOutHosCertificateVO.m_strSignDate);
            objDataStore.Print(true, true);
            // The DataStore is disposed right after printing, since it is created anew on each
            // call.
            objDataStore.Dispose();
            objDataStore = null;
        }
    }
}
