/*
 * Opens a registration editor for the patient row selected in the left worklist grid and reloads
 * the check-part picker when the image type changes. The editor comes from a DLL beside the
 * executable, loaded at run time and used late-bound. When that dialog returns OK, the first open
 * report editor matching the patient or report is brought forward, then the list query runs again.
 * Both methods work on controls of objFrmWSLeft and expect dtPatientInfo to hold the grid's rows.
 */
namespace jalmeDor.Pacs.Opr.Doctor.Gui
{
    using jalmeDor.Base.Global.Info;
    using jalmeDor.Base.Gui;
    using jalmeDor.Base.ObjectGenerator;
    using jalmeDor.Pacs.Opr.Doctor.Svc;
    using jalmeDor.Pacs.ValueObject;
    using jalmeDor.Pub.Utility;
    using System;
    using System.Data;
    using System.IO;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    public partial class clsCtl_Pacs : clsController_Base
    {
        public void OnUpdateCurrentPatientRecord()
        {
            // Nothing happens when the table is null or empty, or when the grid's current row
            // index is greater than the table's row count.
            if (((this.dtPatientInfo != null) && (this.dtPatientInfo.Rows.Count != 0)) && (this.objFrmWSLeft.dgvPatientInfo.CurrentCell.RowIndex <= this.dtPatientInfo.Rows.Count))
            {
                // The grid row index is passed through m_intGetDataTableIndex instead of indexing
                // dtPatientInfo directly.
                int num = this.m_intGetDataTableIndex(this.objFrmWSLeft.dgvPatientInfo.CurrentRow.Index);
                DataRow row = this.dtPatientInfo.Rows[num];
                // The order ID and modify date come from the grid's current row and become
                // constructor arguments of the editor.
                string str = this.objFrmWSLeft.dgvPatientInfo["ORDER_ID_CHR", this.objFrmWSLeft.dgvPatientInfo.CurrentCell.RowIndex].Value.ToString().Trim();
                string str2 = this.objFrmWSLeft.dgvPatientInfo["MODIFY_DAT", this.objFrmWSLeft.dgvPatientInfo.CurrentCell.RowIndex].Value.ToString().Trim();
                // Without the DLL the method returns silently, with no dialog and no refresh.
                if (File.Exists(Application.StartupPath + @"\Pacs.Opr.Register.Gui.dll"))
                {
                    Assembly assembly = null;
                    assembly = Assembly.LoadFile(Application.StartupPath + @"\Pacs.Opr.Register.Gui.dll");
                    try
                    {
                        // The seven arguments are matched to a constructor by reflection, in this
                        // order: 2, order ID, two empty strings, false, the left form, modify
                        // date. The result is dynamic, so each member set below is resolved only
                        // at run time.
                        dynamic obj2 = assembly.CreateInstance("jalmeDor.Pacs.Opr.Register.Gui.frmEnregister", true,
                                                              BindingFlags.CreateInstance, null,
                                                              new object[] { 2, str, "", "", false, this.objFrmWSLeft, str2},
                                                              null, null);
                        // Part editing is allowed, while the form itself, the booking and worklist
                        // checkboxes start off.
                        obj2.m_blnCanEditPart = true;
                        obj2.Enabled = false;
                        obj2.m_cmdBook.Checked = false;
                        obj2.m_chkIsWorklist.Checked = false;
                        // Only an OK result leads to activating a report editor and re-querying;
                        // any other result ends here.
                        if (obj2.ShowDialog() == DialogResult.OK)
                        {
                            if (this.objFrmWSLeft.arrFrmPacsReport.Count > 0)
                            {
                                clsImageReportInfo pacsInfo = null;
                                this.GetSelectedPatientInfo(this.objFrmWSLeft.dgvPatientInfo.CurrentCell.RowIndex, out pacsInfo);
                                for (int k = 0; k < this.objFrmWSLeft.arrFrmPacsReport.Count; k++)
                                {
                                    var objPacsReportEditor = (frmPacsWSRightNew)this.objFrmWSLeft.arrFrmPacsReport[k];
                                    if (((clsCtl_PacsWSRight)(object)objPacsReportEditor.objController).IRInfo_VO != null)
                                    {
                                        // An editor with a blank report ID is matched by patient
                                        // ID; one with a report ID is matched by report ID. The
                                        // loop stops at the first match.
                                        if (((clsCtl_PacsWSRight)(object)objPacsReportEditor.objController).IRInfo_VO.m_strReportID.Trim() == "")
                                        {
                                            if (((clsCtl_PacsWSRight)(object)objPacsReportEditor.objController).IRInfo_VO.m_strPatientID == pacsInfo.m_strPatientID)
                                            {
                                                objPacsReportEditor.Activate();
                                                break;
                                            }
                                        }
                                        else
                                        {
                                            if (((clsCtl_PacsWSRight)(object)objPacsReportEditor.objController).IRInfo_VO.m_strReportID == pacsInfo.m_strReportID)
                                            {
                                                objPacsReportEditor.Activate();
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                            // The query runs again whether or not any editor matched.
                            this.objFrmWSLeft.m_cmdQuery_Click(null, null);
                        }
                    }
                    catch (Exception exception)
                    {
                        // Exceptions from creating or showing the editor are logged and not
                        // rethrown.
                        clsLogText text = new clsLogText();
                        text.LogDetailError(exception, true);
                    }
                }
            }
        }

        public void mthOnImageTypeSelectChange()
        {
            // Index 0 and index -1 (no selection) both leave the check-part picker as it is.
            if (this.objFrmWSLeft.cboImageType.SelectedIndex != 0)
            {
                PairCC tc = null;
                if (this.objFrmWSLeft.cboImageType.SelectedIndex > 0)
                {
                    tc = (PairCC)this.objFrmWSLeft.cboImageType.Items[this.objFrmWSLeft.cboImageType.SelectedIndex];
                }
                else
                {
                    return;
                }
                string str3 = string.Empty;
                // CT maps to 5, CR to 44 and X光 to 42. Any other name leaves the code empty, and
                // it is still sent to the service.
                switch (tc.Name.Trim())
                {
                    case "CT":
                        str3 = "5";
                        break;

                    case "CR":
                        str3 = "44";
                        break;

                    case "X光":
                        str3 = "42";
                        break;
                }
                Inf_clsPACS_QuerySvc svc = clsServiceProxyFactory.Create<Inf_clsPACS_QuerySvc>();
                DataTable dtbParts = null;
                // The third argument is a value taken from clsGlobalValueTool.
                svc.m_lngGetAllCheckPart(str3, out dtbParts, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                // When the service returns no table, the picker keeps its earlier columns and
                // data.
                if (dtbParts != null)
                {
                    this.objFrmWSLeft.m_cboCheckPart.Columns.Clear();
                    // Three columns are set up: partid with width 0, then partname and partid
                    // again, each with width 80.
                    this.objFrmWSLeft.m_cboCheckPart.Columns.AddRange(new jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn[] { new jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn("partid", "部位ID", 0), new jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn("partname", "部位名称", 80), new jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn("partid", "部位ID", 80) });
                    this.objFrmWSLeft.m_cboCheckPart.DisplayMember = "partname";
                    this.objFrmWSLeft.m_cboCheckPart.ValueMember = "partid";
                    this.objFrmWSLeft.m_cboCheckPart.DataSource = dtbParts;
                }
            }
        }
    }
}
