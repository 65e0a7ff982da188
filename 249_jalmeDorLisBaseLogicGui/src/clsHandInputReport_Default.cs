/*
 * Gives the fallback logic for hospital types other than CP and HY. No control is moved. It
 * supplies the Enter-relay list in form order, with the applicant doctor listed before the bed
 * number, which is the reverse of the CP order.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace jalmeDor.Lis.Base.Logic.Gui
{
    /// <summary>
    /// Used for every hjalriria other than CP and HY. It leaves the designer layout and tab order
    /// unchanged.
    /// </summary>
    public class clsHandInputReport_Default : inf_LogicControl
    {
        #region inf_LogicControl 成员

        /// <summary>
        /// The empty body is needed because the interface requires this method, and
        /// clsGUI_LogicControl always calls it before building the list.
        /// </summary>
        public void m_mthInitializeComponent(Form p_frmUserForm)
        { 
         
        }

        public List<Control> m_lstCtlEnter2Tab(Form p_frmUserForm)
        {
            // The list includes m_cboAgeUnit, which the HY list leaves out. The order of these
            // names becomes the order of the returned controls.
            List<string> lstCtlName = new List<string>();
            lstCtlName.AddRange(new string[]
                {
                    "m_txtCheckNO", 
                    "m_txtPatientCard", 
                    "m_txtInhospNO", 
                    "m_txtPatientName", 
                    "m_cboSex", 
                    "m_txtAge", 
                    "m_cboAgeUnit", 
                    "m_cboSampleType",
                    "m_cboSampleStatus",
                    "m_cboPatientType",                    
                    "m_txtAppDept", 
                    "m_txtAppDoct", 
                    "m_txtBedNO", 
                    "m_rtbDiagnose",
                    "m_rtbAppSummary",
                    "m_btnSelectCheck",
                    "m_btnSaveApp"
                });

            List<Control> lstEnterCtls = new List<Control>();
            Control[] ctlCollection;
            foreach (string ctlName in lstCtlName)
            {
                // The true argument makes the search include controls inside panels and group
                // boxes, not only the form's direct children.
                ctlCollection = p_frmUserForm.Controls.Find(ctlName, true);
                // A name is skipped if it matches nothing or matches more than one control. The
                // Contains test keeps the same control from appearing twice.
                if ((ctlCollection != null) && (ctlCollection.Length == 1) && !lstEnterCtls.Contains(ctlCollection[0]))
                {
                    lstEnterCtls.Add(ctlCollection[0]);
                }
            }

            // The list can be empty if the form has none of these names, and then no KeyDown
            // handler is attached.
            return lstEnterCtls;
        }

        #endregion
    }
}
