/*
 * Builds a Word report of how many people in each work type had a disease, and what share of the
 * examined people that is. m_mthInit fills the enterprise picker. m_lngGetDiseaseStatistics reads
 * the enterprise and dates, queries the domain object, reshapes the rows with
 * m_dtbSetDiseaseStatisticsTable, and writes them with m_mthCreateWordFile to m_strReportPath.
 * While reshaping, m_intGetPyExamEntCount queries the total examined count into intCount, which is
 * the denominator for each ratio. Set_GUI_Apperance has to be called before the other methods
 * because they use m_objViewer.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using jalmeDor;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Control;


namespace jalmeDor.Pe.Rpt.Gui
{
    public partial class clsCtl_DiseaseStatistics:clsController_Base
    {
     
        #region 成员变量

        /// <summary>
        /// 领域对象
        /// </summary>
        private clsDcl_DiseaseStatistics m_objDomain;

        /// <summary>
        /// viewer界面
        /// </summary>
        private frmPE_DiseaseStatisticsReport m_objViewer;
        /// <summary>
        /// Internal so the form can set it; it is passed as the target path when the Word file is
        /// created.
        /// </summary>
        internal string m_strReportPath;
        internal string m_strTemplatePath;




        #region 成员变量
        //总体检人数
        private int intCount = 0;
        /// <summary>
        /// Reset and then summed from the source "count" column on each call to
        /// m_dtbSetDiseaseStatisticsTable.
        /// </summary>
        private int intTotalCount = 0;
        #endregion

        #endregion
        #region 构造函数

        public clsCtl_DiseaseStatistics()
        {
            // One domain object per controller, used by both the statistics query and the
            // examined-count query.
            m_objDomain = new clsDcl_DiseaseStatistics();
        }

        #endregion

        #region 外观设置接口
        /// <summary>
        /// 获取观察者对象并保存
        /// </summary>
        /// <param name="frmMDI_Child_Base_in">外观界面</param>
        public override void Set_GUI_Apperance(jalmeDor.Base.Gui.frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            // Throws InvalidCastException unless the form is a frmPE_DiseaseStatisticsReport.
            m_objViewer = (frmPE_DiseaseStatisticsReport)frmMDI_Child_Base_in;


        }
        #endregion
        #region Init
        /// <summary>
        /// 操作领域对象
        /// </summary>
        public void m_mthInit()
        {

            m_objViewer.m_dtmRegBegDate.Focus();

            // 查询单位
            DataTable dtResultEn;
            // The return code is not checked; only the table's nullness and row count decide
            // whether the picker is bound.
            clsPePublicMethod.m_lngGetEnterpriseList2(out dtResultEn);

            //设置单位下拉列表
            if (dtResultEn != null && dtResultEn.Rows.Count != 0)
            {
                ctlTextBoxItemSelected.TextBoxFilterColumn[] objIndexList = new ctlTextBoxItemSelected.TextBoxFilterColumn[3];
                objIndexList[0] = new ctlTextBoxItemSelected.TextBoxFilterColumn("entcode_chr", "单位ID", 60);
                objIndexList[1] = new ctlTextBoxItemSelected.TextBoxFilterColumn("entname_vchr", "单位名称", 200);
                objIndexList[2] = new ctlTextBoxItemSelected.TextBoxFilterColumn("pycode_vchr", "拼音码", 60);
                m_objViewer.m_txtEnterprise.Columns.AddRange(objIndexList);
                m_objViewer.m_txtEnterprise.DisplayMember = "entname_vchr";
                m_objViewer.m_txtEnterprise.ValueMember = "entcode_chr";
                m_objViewer.m_txtEnterprise.DataSource = dtResultEn;
                m_objViewer.m_txtEnterprise.IsEnterShow = true;
            }
        }
        /// <summary>
        /// 获取体检单位体检人数
        /// </summary>
        /// <returns>体检人数</returns>
        private int m_intGetPyExamEntCount()
        {
            int count = 0;
            long resulte = -1;
            DataTable result = null;

            #region 获取查询条件
            // A null Tag sends an empty enterprise code, which the query receives as no enterprise
            // chosen.
            string strEnt = m_objViewer.m_txtEnterprise.Tag == null ? string.Empty : m_objViewer.m_txtEnterprise.SelectedValue.ToString();

            string strRegBegDate, strRegEndDate;

            // Whole-day bounds: the begin date starts at 00:00:00 and the end date runs to
            // 23:59:59.
            strRegBegDate = m_objViewer.m_dtmRegBegDate.Value.ToShortDateString() + " 00:00:00";
            strRegEndDate = m_objViewer.m_dtmRegEndDate.Value.ToShortDateString() + " 23:59:59";
            #endregion

            resulte = m_objDomain.m_lngGetPyExamEntCount(strEnt, strRegBegDate, strRegEndDate, out result);
            if (resulte > 0 && result.Rows.Count > 0)
            {
                // The first cell of the first row holds the count; it stays 0 if the call fails or
                // returns nothing.
                count = Convert.ToInt32(result.Rows[0][0].ToString());
            }

            return count;
        }
        #endregion

        #region 组织领域对象
        /// <summary>
        /// 组织领域对象
        /// </summary>
        public void m_lngGetDiseaseStatistics()
        {
            long lngRes = -1;
            DataTable dtResult = null;
            #region 获取查询条件
            // Unlike the count query, this takes SelectedValue directly with no Tag check.
            string strEnt = m_objViewer.m_txtEnterprise.SelectedValue;
            
            string strRegBegDate, strRegEndDate,strTempFilePath;

            strRegBegDate =  m_objViewer.m_dtmRegBegDate.Value.ToShortDateString() + " 00:00:00";
            strRegEndDate = m_objViewer.m_dtmRegEndDate.Value.ToShortDateString() + " 23:59:59";
            #endregion

            lngRes = m_objDomain.m_lngGetDiseaseStatistics(strEnt, strRegBegDate, strRegEndDate, out dtResult);
            // Row count is not checked here; an empty table makes m_dtbSetDiseaseStatisticsTable
            // return null, and that null is what reaches m_mthCreateWordFile.
            if (lngRes > 0 && dtResult != null)
            {
                dtResult = m_dtbSetDiseaseStatisticsTable(dtResult);
                strTempFilePath = m_strReportPath;
                m_mthCreateWordFile(dtResult, strTempFilePath);
            }
        }
        #endregion
        #region 设置BookMark值
        /// <summary>
        /// 设置BookMark值
        /// </summary>
        /// <param name="p_dtResult">查询所的结果集</param>
        /// <returns>DataTable</returns>
        public DataTable m_dtbSetDiseaseStatisticsTable(System.Data.DataTable p_dtResult)
        {
            #region 变量
            DataTable dtRes = null;
            #endregion

            // Both totals are cleared before the early return, so stale values never survive an
            // empty run.
            intCount = 0;
            intTotalCount = 0;
          
            //判断数据是否全为0或有问题          
            if (p_dtResult == null || p_dtResult.Rows.Count == 0) { return dtRes; }

            int cou = p_dtResult.Rows.Count;
            int ladder=0;

            // The total examined count comes from a separate query using the viewer's current
            // filters.
            intCount = this.m_intGetPyExamEntCount();

            // The untyped columns are filled by position from each source row: work-type name,
            // then patient count, then at most one more value.
            dtRes = new DataTable();
            dtRes.Columns.Add("工种名称");
            dtRes.Columns.Add("患病人数");
            dtRes.Columns.Add("占体检人数比例");

            //转换行
            DataRow dr_s = null;

            for (int i = 0; i < cou; i++)
            {
                dr_s = p_dtResult.Rows[i];
               
                // The source table must contain a column named "count" holding integers, or
                // int.Parse throws.
                intTotalCount += int.Parse( dr_s["count"].ToString());
                dtRes.LoadDataRow(dr_s.ItemArray, true);
            }

            cou = dtRes.Rows.Count;
            for (int i = 0; i < cou; i++)
            {
                dr_s = dtRes.Rows[i];
                ladder = int.Parse(dr_s["患病人数"].ToString());
                if (ladder > 0 && intCount > 0)
                    dr_s["占体检人数比例"] = float.Parse(dr_s["患病人数"].ToString()) / intCount * 100;
                else
                {
                    // A zero patient count, or a zero examined total, stores 0 instead of dividing
                    // by zero.
                    dr_s["占体检人数比例"] = 0;
                }
            }

            return dtRes;
        }

        #endregion


    }

}
