/*
 * Base class shared by the report controllers. It binds the report form, derives the Word output
 * and template file paths, and fills the enterprise selector. By default it runs every report
 * registered in clsPE_ReportContent.m_lstReprot against the current form. Subclasses override the
 * query and table-shaping steps but reuse the path fields and the Word output step.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;

using jalmeDor;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Control;
using jalmeDor.Base.ValueObject;
using jalmeDor.Base.Global;
using jalmeDor.Pe.ValueObject;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Pe.Rpt.Gui
{
    public class clsPE_ReportBase : clsController_Base
    {
        private clsDcl_PatientAbnormity m_objDomain;
        private frmPE_Report m_objViewer;
        /// <summary>
        /// Output file path, recomputed on each Set_GUI_Apperance call from the enterprise selected
        /// at that moment.
        /// </summary>
        internal string m_strReportPath;
        internal string m_strTemplatePath;

        public clsPE_ReportBase()
        {
            m_objDomain = new clsDcl_PatientAbnormity();
        }

        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            m_objViewer = (frmPE_Report)frmMDI_Child_Base_in;

            // Example: enterprise code E01 on a form titled Summary gives the report directory
            // plus \E01Summary.doc, and the template becomes the template directory plus
            // \Summary.doc. The code and the title are joined with no separator.
            m_strReportPath = clsPePublicMethod.m_strReportPath + "\\" + m_objViewer.m_txtEnterprise.SelectedValue.ToString() + m_objViewer.Text + ".doc";
            m_strTemplatePath = clsPePublicMethod.m_strTemplatePath + "\\" + m_objViewer.Text + ".doc";
        }

        public virtual void m_mthInit()
        {
            m_objViewer.m_dtmRegBegDate.Focus();
            DataTable dtbEnterprise = null;
            clsPePublicMethod.m_lngGetEnterpriseList2(out dtbEnterprise);
            // The selector is set up only when at least one enterprise comes back. It displays
            // names and returns codes as its value.
            if (dtbEnterprise != null && dtbEnterprise.Rows.Count > 0)
            {
                m_objViewer.m_txtEnterprise.Columns.AddRange(new ctlTextBoxItemSelected.TextBoxFilterColumn[]{
                new ctlTextBoxItemSelected.TextBoxFilterColumn("entcode_chr", "单位ID",60),
                new ctlTextBoxItemSelected.TextBoxFilterColumn("entname_vchr", "单位名称",200),
                new ctlTextBoxItemSelected.TextBoxFilterColumn("pycode_vchr", "拼音码",60)
                });
                m_objViewer.m_txtEnterprise.DisplayMember = "entname_vchr";
                m_objViewer.m_txtEnterprise.ValueMember = "entcode_chr";
                m_objViewer.m_txtEnterprise.DataSource = dtbEnterprise;
                m_objViewer.m_txtEnterprise.IsEnterShow = true;
            }
        }

        public virtual void m_lngGetPatientAgeDistribution()
        {
            try
            {
                foreach (clsPE_ReportBase R in clsPE_ReportContent.m_lstReprot)
                {
                    // Binding each report to this form before running it refreshes that report's
                    // paths from the current selection. An exception from any report stops the
                    // remaining ones, then is shown and logged.
                    R.Set_GUI_Apperance(m_objViewer);
                    R.m_lngGetPatientAgeDistribution();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(ex.Message);
            }
           
        }

        public virtual DataTable m_dtbSetPatientAgeDistributionTable(DataTable p_dtResult)
        {
            DataTable dtbResult = null;
            if (p_dtResult == null || p_dtResult.Rows.Count == 0)
            {
                return dtbResult;
            }
            // Default shaping passes the rows through unchanged, and empty input becomes null.
            return dtbResult = p_dtResult;
        }

        public virtual void m_mthCreateWordFile(DataTable p_dtResult, string m_strInPath)
        {
            // The template path must already have been set by Set_GUI_Apperance.
            clsPE_WordReport.m_mthCreateWordFile(p_dtResult, m_strTemplatePath, m_strInPath);
        }
    }
}
