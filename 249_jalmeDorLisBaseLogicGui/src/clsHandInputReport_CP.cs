/*
 * Moves the bed-number and applicant-doctor labels and text boxes on the hand-input form and gives
 * the two text boxes tab indexes 11 and 12. It also lists, in Enter order, the controls whose
 * KeyDown is relayed. In this list the bed number comes before the applicant doctor.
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
    class clsHandInputReport_CP : inf_LogicControl
    {
        #region inf_LogicControl 成员

        public void m_mthInitializeComponent(Form p_frmUserForm)
        {
            Control currControl = null;
            Control[] ctlCollection = null;

            ctlCollection = p_frmUserForm.Controls.Find("lblBedNo", true);
            if ((ctlCollection != null) && (ctlCollection.Length > 0))
            {
                currControl = ctlCollection[0];
                currControl.Location = new Point(4, 264 + 2);
            }
            

            ctlCollection = p_frmUserForm.Controls.Find("lbApplEmp", true);
            if ((ctlCollection != null) && (ctlCollection.Length == 1))
            {
                currControl = ctlCollection[0];
                currControl.Location = new Point(4, 288 + 3);
            }

            ctlCollection = p_frmUserForm.Controls.Find("m_txtBedNO", true);
            if ((ctlCollection != null) && (ctlCollection.Length == 1))
            {
                currControl = ctlCollection[0];
                currControl.Location = new Point(3, 264 + 1);
                currControl.TabIndex = 11;
            }

            ctlCollection = p_frmUserForm.Controls.Find("m_txtAppDoct", true);
            if ((ctlCollection != null) && (ctlCollection.Length == 1))
            {
                currControl = ctlCollection[0];
                currControl.Location = new Point(3, 288 + 1);
                currControl.TabIndex = 12;
            }
        }


        public List<Control> m_lstCtlEnter2Tab(Form p_frmUserForm)
        {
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
                    "m_txtBedNO", 
                    "m_txtAppDoct",  
                    "m_rtbDiagnose",
                    "m_rtbAppSummary",
                    "m_btnSelectCheck",
                    "m_btnSaveApp"
                });

            List<Control> lstEnterCtls = new List<Control>();
            Control[] ctlCollection;
            // Find with true searches nested containers as well. A name matching no control or
            // more than one control is skipped, and the Contains check stops the same control from
            // being added twice, so the result keeps the order of the names.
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
