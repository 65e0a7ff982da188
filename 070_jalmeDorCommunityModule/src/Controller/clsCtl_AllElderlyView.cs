/*
 * Drives a form that lists elderly inhabitants. It loads their records through
 * clsDcl_AllElderlyView, filters the loaded table in memory, exports the grid to an Excel file,
 * and fetches a dictionary table and an employee table. Set_GUI_Apperance must run first, because
 * it stores the form that every other method reads and writes. m_mthInitView pulls the data from
 * the service; m_mthQuery then only rewrites the RowFilter of the table's DefaultView and makes no
 * service call.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using jalmeDor.Base.Gui;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Global.Info;
using jalmeDor.CommunitySystem;
using jalmeDor.CommunityModule.Viewer;
using jalmeDor.CommunitySystemVO;
using jalmeDor.Ehr.Control;
using jalmeDor.Base.Global.Data;

using jalmeDor.CommunityModule.Domain;
using jalmeDor.Base.ValueObject;
using System.Drawing.Printing;


namespace jalmeDor.CommunityModule.Controller
{
    internal class clsCtl_AllElderlyView : jalmeDor.Base.Gui.clsController_Base
    {
        /// <summary>
        /// Null until Set_GUI_Apperance runs, and every method below dereferences it.
        /// </summary>
        private jalmeDor.CommunityModule.Viewer.frmAllElderlyView m_objView = null;
        private clsDcl_AllElderlyView m_objDomain = new clsDcl_AllElderlyView();

        #region 重写方法
        /// <summary>
        /// 重写的父类的方法，在界面初始化时调用，用于窗体初始化最前的准备
        /// </summary>
        /// <param name="frmMDI_Child_Base_in"></param>
        public override void Set_GUI_Apperance(jalmeDor.Base.Gui.frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            // Casting through object compiles for any form type, so a form that is not a
            // frmAllElderlyView throws InvalidCastException here at runtime.
            m_objView = (jalmeDor.CommunityModule.Viewer.frmAllElderlyView)(object)frmMDI_Child_Base_in;
        }

        #endregion

        #region  公开属性和方法


        public clsCtl_AllElderlyView()
        {
            m_dtEmployee = null;
        }

        internal DataTable m_dtEmployee;

        internal DataTable m_dtbEmployeeTable = null;
        internal DataTable m_dtbDictTable = null;

        internal clsInhabitantRecord_VO[] m_objInhabitantArr;

        #region 得到慢性病报告卡的数据
        /// <summary>
        /// The service's return code is ignored, so on failure the view still receives whatever
        /// table the out parameter holds.
        /// </summary>
        internal void m_mthInitView()
        {
            DataTable dtbHealthEduc;

            m_objDomain.m_lngGetAllChronic( out dtbHealthEduc,out m_objInhabitantArr);
            m_objView.m_dtbChronicReport = dtbHealthEduc;
        }
        #endregion

        #region 项目的事件
        #region 条件查询刷新
        /// <summary>
        /// Builds a DataView filter from up to three checked criteria joined by "and". If none is
        /// checked, the filter is empty and all rows show. A failed check shows a message and
        /// returns early, leaving the previous filter in place.
        /// </summary>
        internal void m_mthQuery()
        {
            StringBuilder strFilter = new StringBuilder(string.Empty);


            if (m_objView.m_chkName.Checked)
            {
                if (string.IsNullOrEmpty(m_objView.m_txtName.Text.Trim()))
                {
                    m_objView.m_txtName.Focus();
                    MessageBox.Show("请输入患者姓名！", "信息提示", MessageBoxButtons.OK,
                        MessageBoxIcon.Asterisk);
                    return;
                }
                // The trimmed text sits inside a LIKE with wildcards on both sides. Single quotes
                // are doubled, so an input of a'b becomes '%a''b%' rather than ending the literal
                // early.
                strFilter.Append("lastname_vchr like '%" + m_objView.m_txtName.Text.Trim().Replace("'", "''") + "%'");
            }


            DateTime dtmStartDate, dtmEndDate;

            if (m_objView.m_chkDate.Checked)
            {
                // This text is what the date control shows when no date is picked.
                if (m_objView.m_dtpStartDate.Text == "    年  月  日")
                {
                    m_objView.m_dtpStartDate.Focus();
                    MessageBox.Show("请选择开始时间！", "信息提示", MessageBoxButtons.OK,
                         MessageBoxIcon.Asterisk);
                    return;
                }

                if (m_objView.m_dtpEndDate.Text == "    年  月  日")
                {
                    m_objView.m_dtpEndDate.Focus();
                    MessageBox.Show("请选择结束时间！", "信息提示", MessageBoxButtons.OK,
                         MessageBoxIcon.Asterisk);
                    return;
                }


                // The result of the conversion is not checked here.
                clsCtl_Public.m_mthConvert(m_objView.m_dtpStartDate.Text, out dtmStartDate);
                clsCtl_Public.m_mthConvert(m_objView.m_dtpEndDate.Text, out dtmEndDate);



                // The connector is added only when an earlier clause exists, so with name and date
                // checked the filter reads: name clause, " and ", then the date range.
                if (strFilter.Length > 0)
                {
                    strFilter.Append(" and ");
                }
                // Both bounds are strict. The end bound is midnight after the end day, so rows
                // created at any time on the end day are included.
                strFilter.AppendFormat("   createdate_dat> '{0} '   and   createdate_dat < '{1} ' ", dtmStartDate, dtmEndDate.Date.AddDays(1));
            }

            if (m_objView.m_chkDoctor.Checked)
            {
                if (string.IsNullOrEmpty(m_objView.m_txtListRecorder.Text.Trim()))
                {
                    m_objView.m_txtListRecorder.Focus();
                    MessageBox.Show("请输入建档人姓名！", "信息提示", MessageBoxButtons.OK,
                        MessageBoxIcon.Asterisk);
                    return;
                }
                if (strFilter.Length > 0)
                {
                    strFilter.Append(" and ");
                }
                strFilter.Append("createdoctorname_vchr like '%"+m_objView.m_txtListRecorder.Text.Trim().Replace("'", "''")+"%'");
            }

            // Setting RowFilter on DefaultView changes only which rows the view exposes; the
            // table's rows stay as loaded.
            m_objView._m_dtbChronicReport.DefaultView.RowFilter = strFilter.ToString();

        }
        #endregion

        #region 导出
        /// <summary>
        /// Nothing happens if the dialog is cancelled. DefaultExt adds .xls when the typed file
        /// name has no extension.
        /// </summary>
        public void m_mthExportToExecl()
        {
            SaveFileDialog oDlg = new SaveFileDialog();
            oDlg.DefaultExt = "xls";
            oDlg.Filter = "Excel文件(*.xls)|*.xls";

            if (oDlg.ShowDialog() == DialogResult.OK)
            {
                jalmeDor.CommunitySystem.clsCtl_Public objPub = new clsCtl_Public();
                objPub.m_mthDGViewExport(m_objView.m_dgvAllElderly, oDlg.FileName);
            }
        }

        #endregion
        #endregion

        #endregion

        public void m_mthGetDict()
        {
            // Dictionary kind 13 is requested as a one-element array.
            int intKind = 13;
            long lngRes;
            int[] ArrKind = new int[] { intKind };

            lngRes = m_objDomain.m_lngGetDictInfo(ArrKind, out  m_dtbDictTable);
            // A failure shows a message but does not stop the employee load below, and both
            // results land in the internal table fields.
            if (lngRes <= 0)
                MessageBox.Show("数据字典获取失败", "社区高血压患者列表", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

            lngRes = m_objDomain.m_lngGetEmployee(out  m_dtbEmployeeTable);
            if (lngRes <= 0)
                MessageBox.Show("员工信息获取失败", "社区高血压患者列表", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
    }
}
