/*
 * Builds a Word report of disease counts for one enterprise and one work type, each with its share
 * of the people examined. m_mthInit fills the enterprise and work-type pickers on the viewer.
 * m_lngGetSingleWorkDeaSta reads the filters and date range from the viewer and queries the domain
 * object. It reshapes the rows with m_dtbSetSingleWorkDeaStaTable, then passes the result and
 * m_strReportPath to m_mthCreateWordFile. While reshaping, m_intGetEntPyexamCount reads the viewer
 * again to fetch the total examined count, which is kept in intCount as the denominator for the
 * ratios. Set_GUI_Apperance must run first, because every other method dereferences m_objViewer.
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
    public partial class clsCtl_DiseaseStaSingleWork : clsController_Base
    {

        #region 成员变量

        /// <summary>
        /// 领域对象
        /// </summary>
        private clsDcl_DiseaseStaSingleWork m_objDomain;

        /// <summary>
        /// viewer界面
        /// </summary>
        private frmPE_DiseaseStaSingleWorkReport m_objViewer;
        /// <summary>
        /// Internal so the owning form can set it; its value becomes the output file path handed to
        /// m_mthCreateWordFile.
        /// </summary>
        internal string m_strReportPath;
        internal string m_strTemplatePath;




        #region 成员变量
        //总体检人数
        private int intCount = 0;
        #endregion

        #endregion
        #region 构造函数

        /// <summary>
        /// The domain object is created once here and reused for every query this controller makes.
        /// </summary>
        public clsCtl_DiseaseStaSingleWork()
        {
            m_objDomain = new clsDcl_DiseaseStaSingleWork();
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
            // The cast throws InvalidCastException if the form is not a
            // frmPE_DiseaseStaSingleWorkReport.
            m_objViewer = (frmPE_DiseaseStaSingleWorkReport)frmMDI_Child_Base_in;


        }
        #endregion
        #region Init
        public void m_mthInit()
        {
            m_objViewer.m_dtmRegBegDate.Focus();

            // 查询单位
            DataTable dtResultEn;
            // The return code is ignored; the null and row-count check below decides whether the
            // picker gets a data source.
            clsPePublicMethod.m_lngGetEnterpriseList2(out dtResultEn);

            //设置单位下拉列表
            if (dtResultEn != null && dtResultEn.Rows.Count > 0)
            {
                // The picker can be filtered by code, name or pinyin code; it displays the name
                // and yields entcode_chr as its value.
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

            //初始化工种列表
            DataTable dtSetResultWorktype = null;
            // The return code is ignored here as well; an empty or null table leaves the work-type
            // picker unbound.
            m_objDomain.m_lngGetWorktypeTable(out dtSetResultWorktype);

            //设置工种下拉列表
            if (dtSetResultWorktype != null && dtSetResultWorktype.Rows.Count > 0)
            {
                ctlTextBoxItemSelected.TextBoxFilterColumn[] objIndexList = new ctlTextBoxItemSelected.TextBoxFilterColumn[2];
                objIndexList[0] = new ctlTextBoxItemSelected.TextBoxFilterColumn("wtcode_chr", "工种ID", 60);
                objIndexList[1] = new ctlTextBoxItemSelected.TextBoxFilterColumn("wtname_vchr", "工种名称"  , 200);
                m_objViewer.m_lsbZygz.Columns.AddRange(objIndexList);
                m_objViewer.m_lsbZygz.DisplayMember = "wtname_vchr";
                m_objViewer.m_lsbZygz.ValueMember = "wtcode_chr";
                m_objViewer.m_lsbZygz.DataSource = dtSetResultWorktype;
                m_objViewer.m_lsbZygz.IsEnterShow = true;
            }


        }
        /// <summary>
        /// 获取体检单位体检人数
        /// </summary>
        /// <returns>体检人数</returns>
        private int m_intGetEntPyexamCount()
        {
            long resulte = -1;
            int count = 0;

            #region 获取查询条件
            // A null Tag is taken to mean no enterprise was picked and sends an empty code;
            // otherwise the selected code is used.
            string strEnt = m_objViewer.m_txtEnterprise.Tag == null ? string.Empty : m_objViewer.m_txtEnterprise.SelectedValue.ToString();

            string strRegBegDate, strRegEndDate;

            // Times are appended to the short dates so the range covers whole days. Picking the
            // same date for both gives "<date> 00:00:00" to "<date> 23:59:59". The date part
            // follows the current culture's short format.
            strRegBegDate =m_objViewer.m_dtmRegBegDate.Value.ToShortDateString() + " 00:00:00";
            strRegEndDate = m_objViewer.m_dtmRegEndDate.Value.ToShortDateString() + " 23:59:59";
            #endregion
            DataTable result = null;
            resulte = m_objDomain.m_lngGetEntPyexamCount(strEnt, strRegBegDate, strRegEndDate, out result);
            // Only the first cell of the first row is read as the count; a non-positive return
            // code or no rows yields 0.
            if (resulte > 0 && result.Rows.Count > 0)
            {
                count = Convert.ToInt32( result.Rows[0][0].ToString());
            }

            return count;
        }
        #endregion
        #region 组织领域对象


        /// <summary>
        /// 组织领域对象
        /// </summary>
        public void m_lngGetSingleWorkDeaSta()
        {
            long lngRes = -1;
            DataTable dtResult = null;
            #region 获取查询条件
            string strEnt = m_objViewer.m_txtEnterprise.Tag==null?string.Empty: m_objViewer.m_txtEnterprise.SelectedValue.ToString();
            string strWorktypeId = m_objViewer.m_lsbZygz.Tag == null ? string.Empty : m_objViewer.m_lsbZygz.SelectedValue.ToString();
            
            string strRegBegDate, strRegEndDate,strTempFilePath;

            strRegBegDate =m_objViewer.m_dtmRegBegDate.Value.ToShortDateString() + " 00:00:00";
            strRegEndDate = m_objViewer.m_dtmRegEndDate.Value.ToShortDateString() + " 23:59:59";
            #endregion

            // The work-type filter follows the same Tag rule as the enterprise, so an empty string
            // is sent when nothing was chosen.
            lngRes = m_objDomain.m_lngGetWorktypeDeaTable(strEnt, strWorktypeId, strRegBegDate, strRegEndDate, out dtResult);
            // The report is built only when the call succeeds with at least one row.
            if(lngRes>0&&dtResult!=null&&dtResult.Rows.Count>0)
            {
                dtResult = m_dtbSetSingleWorkDeaStaTable(dtResult);
                strTempFilePath = m_strReportPath;
                m_mthCreateWordFile(dtResult, strTempFilePath);
            }
            else
            {
                // This message is shown when the query fails or returns no rows.
                MessageBox.Show("该单位没有所选工种的病患存在");
            }
            
        }

        #endregion
        #region 设置BookMark值
        /// <summary>
        /// 设置BookMark值
        /// </summary>
        /// <param name="p_dtResult">查询所的结果集</param>
        /// <returns>DataTable</returns>
        public DataTable m_dtbSetSingleWorkDeaStaTable(System.Data.DataTable p_dtResult)
        {
            #region 变量
            DataTable dtRes = null;
            #endregion
            // Reset before the early return so a count from an earlier run cannot leak into this
            // one.
            intCount = 0;
            //判断数据是否全为0或有问题          
            if (p_dtResult == null || p_dtResult.Rows.Count == 0) { return dtRes; }

            int cou = p_dtResult.Rows.Count;
            int ladder = 0;
            
             // This makes a second query against the viewer's current enterprise and dates; it
             // does not use the work-type filter.
             intCount = m_intGetEntPyexamCount();

            // The columns have no type, so they hold strings. LoadDataRow fills them by position,
            // so source rows need disease name then patient count first, with no more than three
            // values.
            dtRes = new DataTable();
            dtRes.Columns.Add("疾病名称");
            dtRes.Columns.Add("患病人数");
            dtRes.Columns.Add("占体检人数比例");



            //转换行
            DataRow dr_s = null;
            for (int i = 0; i < cou; i++)
            {
                dr_s = p_dtResult.Rows[i];
               

             
                    // The second argument, true, accepts the change, so the loaded rows are
                    // treated as unchanged rather than added.
                    dtRes.LoadDataRow(dr_s.ItemArray, true);
            }

            cou = dtRes.Rows.Count;
            for (int i = 0; i < cou; i++)
            {
                dr_s = dtRes.Rows[i];
                // int.Parse throws if the count cell is empty or not an integer.
                ladder = int.Parse(dr_s["患病人数"].ToString());              
                if (ladder > 0 && intCount > 0)
                    dr_s["占体检人数比例"] = float.Parse(dr_s["患病人数"].ToString()) / intCount * 100;
                else
                {
                    // A zero count, or an unknown total, gives 0 instead of dividing by zero.
                    dr_s["占体检人数比例"] = 0;                    
                }
            }

      

            return dtRes;
        }

        #endregion


    }

}
