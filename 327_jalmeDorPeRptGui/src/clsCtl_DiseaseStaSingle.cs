/*
 * Drives the single-disease statistics form. m_mthInit fills the unit picker and the disease
 * picker. m_lngGetSingleDeaSta reads the chosen unit, disease and registration dates and asks
 * clsDcl_DiseaseStatistics for per-job-type patient counts. It turns those counts into a ratio
 * table and hands the table, with m_strReportPath, to m_mthCreateWordFile. Set_GUI_Apperance must
 * run first, because every other method reaches the controls through m_objViewer. The ratio step
 * calls the domain again for the unit's examinee total over the same dates, and keeps that total
 * and the summed patient count in instance fields that each conversion resets.
 */
using System;
using System.Collections.Generic;
using jalmeDor.Pe.Rpt.Gui;
using System.Data;
using jalmeDor.Pe.ValueObject;
using System.Windows.Forms;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Control;

namespace jalmeDor.Pe.Rpt.Gui
{
    public partial class clsCtl_DiseaseStaSingle : jalmeDor.Base.Gui.clsController_Base
    {
        #region 全局变量
        /// <summary>
        /// Built once in the constructor and reused for the disease list, the examinee count and
        /// the single-disease query.
        /// </summary>
        private clsDcl_DiseaseStatistics m_objDomain;
        /// <summary>
        /// Null until Set_GUI_Apperance casts the hosting form to this type; passing any other form
        /// type throws InvalidCastException there.
        /// </summary>
        private frmPE_DiseaseStaSingleReport m_objViewer;
        /// <summary>
        /// Handed to the Word export as its template path.
        /// </summary>
        internal string m_strReportPath;
        internal string m_strTemplatePath;
        /// <summary>
        /// Sum of the "count" column over the rows of the latest conversion; set to 0 at the start
        /// of every m_dtbSetSingleDeaStaTable call.
        /// </summary>
        private int intTotalCount;
        /// <summary>
        /// Examinee total used as the ratio denominator; set to 0 first, then reloaded only when
        /// the input table has rows.
        /// </summary>
        private int intCount;
        #endregion

        #region 构造函数
        public clsCtl_DiseaseStaSingle()
            : base()
        {
            m_objDomain = new clsDcl_DiseaseStatistics();
        }
        #endregion

        #region 重写的基类方法
        /// <summary>
        /// 窗体实例
        /// </summary>
        /// <param name="frmMDI_Child_Base_in">基类窗体实例</param>
        public override void Set_GUI_Apperance(jalmeDor.Base.Gui.frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            m_objViewer = (frmPE_DiseaseStaSingleReport)frmMDI_Child_Base_in;
        }
        #endregion

        #region 方法
         /// <summary>
        /// 初始化
        /// </summary>
        public void m_mthInit()
        {
            m_objViewer.m_dtmRegBegDate.Focus();
            DataTable z_dtComboBoxSourse = null;

            //初始化组合查询单位信息
            clsPePublicMethod.m_lngGetEnterpriseList2(out z_dtComboBoxSourse);
            // With no unit rows the picker gets no columns or data source, so no unit can be
            // chosen.
            if (z_dtComboBoxSourse != null && z_dtComboBoxSourse.Rows.Count > 0)
            {
                // Three search columns (code, name, pinyin code) at widths 60, 200 and 60; the
                // name is displayed and the code becomes SelectedValue.
                ctlTextBoxItemSelected.TextBoxFilterColumn[] z_TextBoxFilter = new ctlTextBoxItemSelected.TextBoxFilterColumn[3];

                z_TextBoxFilter[0] = new ctlTextBoxItemSelected.TextBoxFilterColumn("entcode_chr", "单位ID", 60);
                z_TextBoxFilter[1] = new ctlTextBoxItemSelected.TextBoxFilterColumn("entname_vchr", "单位名称", 200);
                z_TextBoxFilter[2] = new ctlTextBoxItemSelected.TextBoxFilterColumn("pycode_vchr", "拼音码", 60);
                m_objViewer.m_txtEnterprise.Columns.AddRange(z_TextBoxFilter);
                m_objViewer.m_txtEnterprise.DisplayMember = "entname_vchr";
                m_objViewer.m_txtEnterprise.ValueMember = "entcode_chr";
                m_objViewer.m_txtEnterprise.DataSource = z_dtComboBoxSourse;
                m_objViewer.m_txtEnterprise.IsEnterShow = true;
                
            }

            DataTable dtbDisease = null;
            m_objDomain.m_lngGetMedicalDisease(out dtbDisease);
            // Same setup for the disease picker, with the disease code as the value.
            if (dtbDisease != null && dtbDisease.Rows.Count > 0)
            {
                ctlTextBoxItemSelected.TextBoxFilterColumn[] z_TextBoxFilter = new ctlTextBoxItemSelected.TextBoxFilterColumn[3];

                z_TextBoxFilter[0] = new ctlTextBoxItemSelected.TextBoxFilterColumn("deacode_vchr", "疾病ID", 60);
                z_TextBoxFilter[1] = new ctlTextBoxItemSelected.TextBoxFilterColumn("deaname_vchr", "疾病名称", 200);
                z_TextBoxFilter[2] = new ctlTextBoxItemSelected.TextBoxFilterColumn("pycode_vchr", "拼音码", 60);
                m_objViewer.m_lsbDeaList.Columns.AddRange(z_TextBoxFilter);
                m_objViewer.m_lsbDeaList.DisplayMember = "deaname_vchr";
                m_objViewer.m_lsbDeaList.ValueMember = "deacode_vchr";
                m_objViewer.m_lsbDeaList.DataSource = dtbDisease;
                m_objViewer.m_lsbDeaList.IsEnterShow = true;
            }
            

        }
    /// <summary>
    /// 获取单位体检总人数
    /// </summary>
    /// <returns></returns>
        private int m_intGetPyExamEntCount()
        {
            int intCount = 0;
            long ret = -1;
            DataTable p_dtbResult = null;
            // While the picker's Tag is null the unit counts as unset and an empty code is sent
            // instead of reading SelectedValue.
            string lngEntCode = ((Control)(m_objViewer.m_txtEnterprise)).Tag == null ? string.Empty :m_objViewer.m_txtEnterprise.SelectedValue.ToString();
            string strRegBegDate;
            string strRegEndDate;
            // Padding to the first and last second of the day makes both end days inclusive; the
            // date part follows the current culture's short date format.
            strRegBegDate = m_objViewer.m_dtmRegBegDate.Value.ToShortDateString() + " 00:00:00";
            strRegEndDate = m_objViewer.m_dtmRegEndDate.Value.ToShortDateString() + " 23:59:59";


            ret = m_objDomain.m_lngGetPyExamEntCount(lngEntCode ,strRegBegDate,strRegEndDate, out p_dtbResult);
            // The count is read only on a positive return code with at least one row; otherwise 0
            // is returned, which later sets every ratio to 0.
            if (ret > 0 && p_dtbResult.Rows.Count >0)
            {
                // The total sits in the first cell of the first row; Convert.ToInt32 throws if
                // that text is not an integer.
                intCount = Convert.ToInt32((p_dtbResult.Rows[0][0].ToString()));
            }
            return intCount;
        }

        /// <summary>
        /// 获取单病种统计结果
            /// </summary>
        public void m_lngGetSingleDeaSta()
    {
        long lngRes = -1;
        DataTable dtResult = null;
        // Both pickers use the same rule: a null Tag sends an empty string.
        string lngEntcode = ((Control)(m_objViewer.m_txtEnterprise)).Tag == null ? string.Empty : m_objViewer.m_txtEnterprise.SelectedValue.ToString();
        string z_strDeaCode = ((Control)(m_objViewer.m_lsbDeaList)).Tag == null ? string.Empty : m_objViewer.m_lsbDeaList.SelectedValue.ToString();
        string strRegBegDate, strRegEndDate;
        strRegBegDate = m_objViewer.m_dtmRegBegDate.Value.ToShortDateString() + " 00:00:00";
        strRegEndDate = m_objViewer.m_dtmRegEndDate.Value.ToShortDateString() + " 23:59:59";
        lngRes = m_objDomain.m_lngGetSingleDeaSta(lngEntcode,z_strDeaCode,strRegBegDate,strRegEndDate,out dtResult);
        // A failed call, a null table and an empty table all show the same no-patients message.
        if (lngRes > 0 && dtResult != null && dtResult.Rows.Count > 0)
        {
            // The converted table replaces the raw one before it is exported.
            dtResult = m_dtbSetSingleDeaStaTable(dtResult);
            string templatePath = m_strReportPath;
            this.m_mthCreateWordFile(dtResult, templatePath);
        }
        else
        {
            MessageBox.Show("该单位没有所选疾病的病患存在");
        }
    } 


   public DataTable m_dtbSetSingleDeaStaTable(DataTable p_dtResult)
   {
       DataTable rs =null;
       intCount  = 0;
       intTotalCount = 0;

       // A null or empty input returns null and leaves both counters at 0.
       if (p_dtResult == null || p_dtResult.Rows.Count == 0)
       {
           return rs;
       }
       int iMax = p_dtResult.Rows.Count;
       int tempCount = 0;
       // One extra service round trip per conversion fetches the denominator.
       intCount = this.m_intGetPyExamEntCount();
       rs = new DataTable();
       // Columns hold the job type name, the patient count and the share of examinees.
       rs.Columns.Add("工种名称");
       rs.Columns.Add("患病人数");
       rs.Columns.Add("占体检人数比例");


       DataRow dw = null;
       for (int i = 0; i < iMax; i++)
       {
          dw = p_dtResult.Rows[i];
          // The source must have a "count" column; int.Parse throws on a null or non-numeric
          // value.
          intTotalCount += int.Parse(dw["count"].ToString());
          // LoadDataRow copies values by position, so the domain table's column order decides
          // which value lands under each header; with no primary key every call adds a new row.
          rs.LoadDataRow(dw.ItemArray, true);
       }

       iMax = rs.Rows.Count;
      

       for (int i = 0; i < iMax; i++)
       {
           dw = rs.Rows[i];
           tempCount = int.Parse(dw["患病人数"].ToString());
            // Example: 3 patients and 40 examinees give 3 / 40 * 100 = 7.5; a zero on either side
            // stores 0 instead of dividing.
            if(tempCount>0&&intCount>0)
            {
                dw["占体检人数比例"] = float.Parse(dw["患病人数"].ToString()) / intCount * 100;

            }else{
                dw["占体检人数比例"] = 0;
            }


       }
       return rs;
   }
        #endregion
    }
}
