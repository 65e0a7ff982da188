using System;
using System.Data;

namespace jalmeDor.Pub.TempCharTool.Gui
{
    public partial class frmInputPatientInfoWithoutDisplay
    {
        /// <summary>
        /// Chooses ward p_strAreaID in the ward list and then, among its patients, the stay p_strRegisterID, as a user would pick them
        /// (after the form has loaded its default chart; a ward or stay not listed leaves the lists as they are).
        /// </summary>
        protected void m_mthSelectPatient(string p_strAreaID, string p_strRegisterID)
        {
            for (int i = 0; i < CboSelectArea.Count; i++)
                if ((CboSelectArea[i].Tag as DataRow)["DEPTID_CHR"].ToString().Trim() == p_strAreaID)
                {
                    ctlCboSelectArea.SelectedIndex = i;
                    break;
                }
            for (int i = 0; i < CboPatient.Count; i++)
                if ((CboPatient[i].Tag as DataRow)["REGISTERID_CHR"].ToString().Trim() == p_strRegisterID)
                {
                    ctlCboPatient.SelectedIndex = i;
                    break;
                }
        }
    }
}

namespace jalmeDor.Emr.Nurse.TempChart.Gui
{
    /// <summary>
    /// 三测记录: the form 116's 病历检索 (体温单 button, hospital 0000945) opens by this name, which no file holds. It is 336's 三测录入
    /// (frmInputPatientInfoWithoutDisplay: one patient's three-measure entry on the default chart) with the caller's constructor
    /// (ward, inpatient number, register id): the ward and the stay are chosen once the form has loaded.
    /// </summary>
    public class frmThreeMeasureRecordNew : jalmeDor.Pub.TempCharTool.Gui.frmInputPatientInfoWithoutDisplay
    {
        private string m_strAreaID;
        private string m_strRegisterID;

        public frmThreeMeasureRecordNew(string p_strAreaID, string p_strInpatientID, string p_strRegisterID)
        {
            m_strAreaID = p_strAreaID;
            m_strRegisterID = p_strRegisterID;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            m_mthSelectPatient(m_strAreaID, m_strRegisterID);
        }
    }
}
