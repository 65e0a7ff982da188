/*
 * Controller for the recruitment-exam report form, which writes a Word report of head counts per
 * exam category for a date range. Set_GUI_Apperance must run first, because it stores the form
 * that m_mthInit and m_GenerateRecruitmentExamReport read. m_mthInit fills the enterprise picker.
 * Generation passes the selected enterprise code and the day-bounded dates to m_objDomain. It then
 * turns the returned counts into a table with percentages and hands that table, with
 * m_strReportPath as the file name, to m_mthCreatWordFile.
 */
using System.Collections.Generic;
using System.Data;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Control;
using Excel=Microsoft.Office.Interop.Excel;
using Word=Microsoft.Office.Interop.Word;
using System.Windows.Forms;

namespace jalmeDor.Pe.Rpt.Gui
{
    public partial class clsCtl_RecruitmentExam:clsController_Base
    {
        #region 定义变量

        frmPE_RecruitmentExamReport m_objViewer;
        clsDcl_RecruitmentExam m_objDomain;

        /// <summary>
        /// Output file path used by report generation; it must be set before
        /// m_GenerateRecruitmentExamReport runs.
        /// </summary>
        internal string m_strReportPath;
        internal string m_strTemplatePath;
        #endregion

        #region 设置GUI初始状态
        public clsCtl_RecruitmentExam()
        {
            m_objDomain = new clsDcl_RecruitmentExam();
        }
        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            m_objViewer = (frmPE_RecruitmentExamReport)frmMDI_Child_Base_in;
        }

        #endregion

        #region 初始化
        public void m_mthInit()
        {
            this.m_objViewer.m_dtmRegBegDate.Focus();
            DataTable dtbEnterprisesList=null;
            // The picker is configured only when the enterprise list comes back with rows;
            // otherwise it keeps its previous setup.
            clsPePublicMethod.m_lngGetEnterpriseList2(out dtbEnterprisesList);
            if (dtbEnterprisesList != null && dtbEnterprisesList.Rows.Count != 0)
            {
                jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn[] filterColumns = new jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn[]
               {
                    new ctlTextBoxItemSelected.TextBoxFilterColumn("entcode_chr","单位ID",60),
                    new ctlTextBoxItemSelected.TextBoxFilterColumn("entname_vchr","单位名称",200),
                    new ctlTextBoxItemSelected.TextBoxFilterColumn("pycode_vchr","拼音码",60)
                };
                this.m_objViewer.m_txtEnterprise.Columns.AddRange(filterColumns);
                this.m_objViewer.m_txtEnterprise.DisplayMember = "entname_vchr";
                this.m_objViewer.m_txtEnterprise.ValueMember = "entcode_chr";
                this.m_objViewer.m_txtEnterprise.DataSource = dtbEnterprisesList;
                this.m_objViewer.m_txtEnterprise.IsEnterShow = true;
            }
        } 
        #endregion

        #region 生成招工体检人员报告
        /// <summary>
        /// 生成招工体检人员报告
        /// </summary>
        public void m_GenerateRecruitmentExamReport()
        {
            long lngRes = -1;
            DataTable m_dtResult = new DataTable();
            // A null Tag sends an empty enterprise code; otherwise the picker's SelectedValue is
            // used.
            string strTempEntCode = (this.m_objViewer.m_txtEnterprise.Tag == null ? string.Empty : this.m_objViewer.m_txtEnterprise.SelectedValue.ToString());
            
            string strBeginDate,strEndDate,strFileName;
            // Both bounds are widened to whole days, so the end date's records up to 23:59:59 are
            // included; the date text follows the current culture's short date format.
            strBeginDate=this.m_objViewer.m_dtmRegBegDate.Value.ToShortDateString()+" 00:00:00";
            strEndDate=this.m_objViewer.m_dtmRegEndDate.Value.ToShortDateString()+" 23:59:59";
            
            lngRes = this.m_objDomain.m_lngGetDatatablePetypeCount(strTempEntCode, strBeginDate, strEndDate, out m_dtResult);
            // The report is built only when the query succeeds with a positive result and returns
            // rows; otherwise nothing happens.
            if (lngRes > 0 && m_dtResult.Rows.Count>0)
            {
                m_dtResult = m_datatableSetReportTable(m_dtResult);
                strFileName = this.m_strReportPath;
                m_mthCreatWordFile(m_dtResult, strFileName);
            }
            
        }
        /// <summary>
        /// Builds the three-column report table. LoadDataRow copies by position, so the query
        /// columns must arrive as category, count and then percentage. Example: counts 30 and 10
        /// give a total of 40, so the percentages are 75 and 25.
        /// </summary>
        private DataTable m_datatableSetReportTable(DataTable m_dtResult)
        {
            DataTable dtTemp = new DataTable();
            if (m_dtResult == null || m_dtResult.Rows.Count == 0)
            {
                return dtTemp;
            }
            int intRows = m_dtResult.Rows.Count;
            int intTemp = 0;
            int intSum = 0;
            dtTemp.Columns.Add("体检类别");
            dtTemp.Columns.Add("体检人数");
            dtTemp.Columns.Add("占招工体检人数比例");
            DataRow drTemp = null;
            for (int i = 0; i < intRows; i++)
            {
                drTemp =m_dtResult.Rows[i];
                // The source must have a "count" column holding integer text; int.Parse throws
                // otherwise.
                intSum +=int.Parse(drTemp["count"].ToString());
                dtTemp.LoadDataRow(drTemp.ItemArray,true);
            }
            intRows= dtTemp.Rows.Count;
            for (int i = 0; i < intRows; i++)
            {
                drTemp=dtTemp.Rows[i];
                intTemp=int.Parse(drTemp["体检人数"].ToString());
                // Zero counts, or a zero total, get a percentage of 0, which avoids dividing by
                // zero.
                if (intTemp>0&&intSum>0)
                {
                    drTemp["占招工体检人数比例"] =float.Parse(drTemp["体检人数"].ToString())/(float)intSum*100;
                }
                else
                {
                    drTemp["占招工体检人数比例"] =0;
                }
            }
            return dtTemp;
        } 
        #endregion
    }
}
