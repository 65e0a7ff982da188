/*
 * Produces a patient disease list report. The selected enterprise and registration date range on
 * the report form feed the disease list query, each returned row is copied into a table of eight
 * display columns, and that table is written to a Word file. Set_GUI_Apperance must run first,
 * because it binds the form and, through the base class, sets the report and template paths.
 */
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
    public class clsCtl_PatientDiseaseList : clsPE_ReportBase
    {
        /// <summary>
        /// Fetches the raw disease rows. This field is separate from the base class's private field
        /// of the same name.
        /// </summary>
        private clsDcl_PatientDiseaseList m_objDomain;
        private frmPE_Report m_objViewer;

        public clsCtl_PatientDiseaseList()
        {
            m_objDomain = new clsDcl_PatientDiseaseList();
        }

        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            // The cast throws if the child form is not a frmPE_Report. The base call has already
            // computed the file paths from this same form.
            m_objViewer = (frmPE_Report)frmMDI_Child_Base_in;
        }

        public override void m_mthInit()
        {
            base.m_mthInit();
        }

        public override void m_lngGetPatientAgeDistribution()
        {
            long lngRes = -1;
            DataTable dtb = null;
            string strClient = string.Empty;
            strClient = m_objViewer.m_txtEnterprise.SelectedValue;
            string strStartDate, strEndDate, strInPath;
            // Padding the dates with 00:00:00 and 23:59:59 makes the range cover both whole days,
            // so choosing the same date twice still returns that day's registrations.
            strStartDate = m_objViewer.m_dtmRegBegDate.Value.ToShortDateString() + " 00:00:00";
            strEndDate = m_objViewer.m_dtmRegEndDate.Value.ToShortDateString() + " 23:59:59";

            lngRes = m_objDomain.m_lngGetPatientDiseaseList(strClient, strStartDate, strEndDate, out dtb);
            // Nothing is written when the query gives a non-positive result or no table.
            if (lngRes > 0 && dtb != null)
            {
                dtb = m_dtbSetPatientAgeDistributionTable(dtb);

                strInPath = m_strReportPath;
                m_mthCreateWordFile(dtb, strInPath);
            }
        }

        public override DataTable m_dtbSetPatientAgeDistributionTable(DataTable p_dtResult)
        {
            DataTable dtbResult = null;
            if (p_dtResult == null || p_dtResult.Rows.Count == 0)
            {
                return dtbResult;
            }
            int iLoop = p_dtResult.Rows.Count;
            dtbResult = new DataTable();
            dtbResult.Columns.Add("体检号");
            dtbResult.Columns.Add("姓名");
            dtbResult.Columns.Add("性别");
            dtbResult.Columns.Add("年龄");
            dtbResult.Columns.Add("企业分组");
            dtbResult.Columns.Add("疾病代码");
            dtbResult.Columns.Add("体检疾病");
            dtbResult.Columns.Add("疾病建议");
            DataRow dtrValue = null;
            DataRow dtrResult = null;
            for (int j = 0; j < iLoop; j++)
            {
                dtrValue = p_dtResult.Rows[j];
                dtrResult = dtbResult.NewRow();
                // Each source row becomes one output row, in the same order. Fields are copied as
                // text, so a database null becomes an empty string, and a missing source column
                // throws.
                dtrResult["体检号"] = dtrValue["regno_chr"].ToString();
                dtrResult["姓名"] = dtrValue["lastname_vchr"].ToString();
                dtrResult["性别"] = dtrValue["sex_chr"].ToString();
                dtrResult["年龄"] = dtrValue["patage_vchr"].ToString();
                dtrResult["企业分组"] = dtrValue["entgroupname_vchr"].ToString();
                dtrResult["疾病代码"] = dtrValue["deacode_vchr"].ToString();
                dtrResult["体检疾病"] = dtrValue["deaname_vchr"].ToString();
                dtrResult["疾病建议"] = dtrValue["deasuggestion_vchr"].ToString();
                dtbResult.Rows.Add(dtrResult);
            }
            return dtbResult;
        }
    }
}
