/*
 * Moves the applicant-doctor label and text box to y 242 and the applicant-department label and
 * text box to y 266, with tab indexes 10 and 11. This places the doctor above the department. It
 * also gives the Enter-relay list, which has no age-unit combo box and lists the doctor before the
 * department.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace jalmeDor.Lis.Base.Logic.Gui
{
    /// <summary>
    /// 手工填单
    /// </summary>
    class clsHandInputReport_HY : inf_LogicControl
    {
        #region inf_LogicControl 成员

        public void m_mthInitializeComponent(Form p_frmUserForm)
        {
            Control currControl = null;
            Control[] ctlCollection = null;

            ctlCollection = p_frmUserForm.Controls.Find("lbApplEmp", true);
            if ((ctlCollection != null) && (ctlCollection.Length == 1))
            {
                currControl = ctlCollection[0];
                currControl.Location = new Point(4, 240 + 2);
            }

            ctlCollection = p_frmUserForm.Controls.Find("lbApplDept", true);
            if ((ctlCollection != null) && (ctlCollection.Length == 1))
            {
                currControl = ctlCollection[0];
                currControl.Location = new Point(4, 264 + 2);
            }

            ctlCollection = p_frmUserForm.Controls.Find("m_txtAppDoct", true);
            if ((ctlCollection != null) && (ctlCollection.Length == 1))
            {
                currControl = ctlCollection[0];
                currControl.Location = new Point(3, 240 + 2);
                currControl.TabIndex = 10;
            }

            ctlCollection = p_frmUserForm.Controls.Find("m_txtAppDept", true);
            if ((ctlCollection != null) && (ctlCollection.Length == 1))
            {
                currControl = ctlCollection[0];
                currControl.Location = new Point(3, 264 + 2);
                currControl.TabIndex = 11;
            }
        }


        public List<Control> m_lstCtlEnter2Tab(Form p_frmUserForm)
        {
            List<string> lstCtlName = new List<string>();
            // The doctor and department names come right after the patient type, matching the tab
            // indexes 10 and 11 set above.
            lstCtlName.AddRange(new string[] 
                {
                    "m_txtCheckNO", 
                    "m_txtPatientCard", 
                    "m_txtInhospNO", 
                    "m_txtPatientName", 
                    "m_cboSex", 
                    "m_txtAge", 
                    "m_cboSampleType",
                    "m_cboSampleStatus",
                    "m_cboPatientType",                    
                    "m_txtAppDoct",  
                    "m_txtAppDept", 
                    "m_txtBedNO", 
                    "m_rtbDiagnose",
                    "m_rtbAppSummary",
                    "m_btnSelectCheck",
                    "m_btnSaveApp"
                });

            List<Control> lstEnterCtls = new List<Control>();
            Control[] ctlCollection;
            // Names that resolve to zero or several controls are dropped, and any control already
            // added is not added again, so the order of the names is kept.
            foreach (string ctlName in lstCtlName)
            {
                ctlCollection = p_frmUserForm.Controls.Find(ctlName, true);
                if ((ctlCollection != null) && (ctlCollection.Length == 1) && !lstEnterCtls.Contains(ctlCollection[0]))
                {
                    lstEnterCtls.Add(ctlCollection[0]);
                }
            }

            return lstEnterCtls;
        }

        #endregion
    }
}
