/*
 * Builds a per-disease report of how many men and women had each finding, with totals and
 * percentage shares. `Set_GUI_Apperance` must run first because it stores the report form, and the
 * query method reads that form's enterprise and registration date pickers. The query method sends
 * them to the domain object and passes the result to `m_dtbSetPatientAgeDistributionTable`. That
 * method adds the totals and shares, and the finished table is written as a Word file at the
 * inherited report path.
 */
using System.Data;
using jalmeDor;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Control;
using jalmeDor.Base.ValueObject;
using jalmeDor.Pe.ValueObject;

namespace jalmeDor.Pe.Rpt.Gui
{
    /// <summary>
    /// 体检病史统计
    /// </summary>
    public class clsCtl_PatientAbnormity : clsPE_ReportBase
    {

        clsDcl_PatientAbnormity m_objDomain = null;
        jalmeDor.Pe.Rpt.Gui.frmPE_Report m_objViewer;

        public clsCtl_PatientAbnormity()
        {
            m_objDomain = new clsDcl_PatientAbnormity();
        }

        public override void Set_GUI_Apperance(jalmeDor.Base.Gui.frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            // The cast throws if the child form is not a `frmPE_Report`. Without this call
            // `m_objViewer` stays null and the query method fails.
            m_objViewer = (jalmeDor.Pe.Rpt.Gui.frmPE_Report)frmMDI_Child_Base_in;
        }

        public override void m_mthInit()
        {
            base.m_mthInit();
        }

        public override void m_lngGetPatientAgeDistribution()
        {
            long lngRes = -1;
            DataTable dtbResult = null;

            string strEnterprise = m_objViewer.m_txtEnterprise.SelectedValue;

            // The begin date is set to midnight and the end date to 23:59:59, so both chosen days
            // are fully included in the range.
            string strRegBegDate = m_objViewer.m_dtmRegBegDate.Value.ToShortDateString() + " 00:00:00";
            string strRegEndDate = m_objViewer.m_dtmRegEndDate.Value.ToShortDateString() + " 23:59:59";

            lngRes = m_objDomain.m_lngGetPatientAbnormity(strEnterprise, strRegBegDate, strRegEndDate, out dtbResult);
            // A Word file is produced only when the domain call returns a positive code and a
            // table.
            if (lngRes > 0 && dtbResult != null)
            {
                dtbResult = m_dtbSetPatientAgeDistributionTable(dtbResult);

                string strTargetFile = this.m_strReportPath;

                this.m_mthCreateWordFile(dtbResult, strTargetFile);

            }
        }

        public override System.Data.DataTable m_dtbSetPatientAgeDistributionTable(System.Data.DataTable p_dtResult)
        {
            DataTable res = null;
            // Null or empty input returns null rather than an empty table.
            if (p_dtResult == null || p_dtResult.Rows.Count == 0)
            {
                return res;
            }

            int intRows = p_dtResult.Rows.Count;
            int SumRecordCount = 0;
            int SumMaleCount = 0;
            int SumFemaleCount = 0;

            //筛选出结果集中的有效数据行，防止按不需要的列进行统计 到汇总统计
            res = new DataTable();
            res.Columns.Add("企业代码");
            res.Columns.Add("疾病名称");
            res.Columns.Add("男性人数");
            res.Columns.Add("女性人数");
            res.Columns.Add("合计人数");
            res.Columns.Add("男性比例");
            res.Columns.Add("女性比例");
            res.Columns.Add("合计比例");


            System.Data.DataRow rowData = null;
            string strColName = string.Empty;
            for (int rowIndex = 0; rowIndex < intRows; rowIndex++)
            {
                rowData = p_dtResult.Rows[rowIndex];

                // Both sex columns must hold integer text, or `int.Parse` throws. Their sums are
                // the denominators for every row's share.
                SumMaleCount += int.Parse(rowData["malecount"].ToString());
                SumFemaleCount += int.Parse(rowData["femalecount"].ToString());

                // `LoadDataRow` places values by position, so the source columns must come in the
                // same order as the eight columns above.
                res.LoadDataRow(rowData.ItemArray, true);

            }
            SumRecordCount = SumMaleCount + SumFemaleCount;

            intRows = res.Rows.Count;
            // Each row's share is its count divided by the column total over all diseases, not by
            // its own row total.
            for (int intRowNum = 0; intRowNum < intRows; intRowNum++)
            {
                rowData = res.Rows[intRowNum];
                rowData["合计人数"] = int.Parse(rowData["男性人数"].ToString()) + int.Parse(rowData["女性人数"].ToString()); 
                 
                
                if (SumMaleCount > 0)
                {
                    // For example, 3 men with this disease out of 12 men in all gives 25. A zero
                    // total gives 0 instead of dividing by zero.
                    rowData["男性比例"] = (float.Parse(rowData["男性人数"].ToString())/SumMaleCount)*100 ; 
                }
                else
                {
                    rowData["男性比例"] = 0;
                }

                if (SumFemaleCount > 0)
                {
                    rowData["女性比例"] = (float.Parse(rowData["女性人数"].ToString()) / SumFemaleCount) * 100; 
                }
                else
                {
                    rowData["女性比例"] = 0;
                }

                if (SumRecordCount > 0)
                {
                    // The row total is divided by all men plus all women across every disease.
                    rowData["合计比例"] = (float.Parse(rowData["合计人数"].ToString()) / SumRecordCount) * 100; 
                }
                else
                {
                    rowData["合计比例"] = 0;
                }

            }
            return res;
        }
    }
}
