/*
 * Maps the form's med-store id to a department, loads that department's account periods into a
 * combo box, shows the chosen period's start and end in a label, then queries that period's
 * statistics into a grid and a DataWindow report. The calls depend on their order:
 * m_mthGetAccountPeriod fills dtAccount and m_strDeptId, m_mthGetAccountTime needs dtAccount, and
 * the statistics query needs both the label text and the department id.
 */
using System;
using System.Linq;
using System.Data;
using jalmeDor.Base.Global.Data;
using System.Windows.Forms;
using jalmeDor.Base.Gui;
namespace jalmeDor.Med.Store.Rpt.Pharmacy.Gui
{
    /// <summary>
    /// 药库账簿统计二级菜单控制类
    /// </summary>
    class clsCtl_AccountMedicineStatistics : clsController_Base
    {
        #region  变量定义
        private frmAccountMedicineStatistics m_objViewer;
        private clsDcl_AccountMedicineStatistics m_objDomain;
        /// <summary>
        /// Holds every period row for the department, so m_mthGetAccountTime can find a period's
        /// start and end by accountid_chr without querying again.
        /// </summary>
        internal DataTable dtAccount = null; //记录账期
        /// <summary>
        /// Filled through the out parameter of the department lookup and reused as the department
        /// key of the statistics query.
        /// </summary>
        internal string m_strDeptId = null;

        #endregion

        #region 构造方法
        public clsCtl_AccountMedicineStatistics()
        {
            m_objDomain = new clsDcl_AccountMedicineStatistics();
        }
        #endregion

        #region 事件委托初始化
        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            m_objViewer = (frmAccountMedicineStatistics)frmMDI_Child_Base_in;
        }
        #endregion

        #region 获取药库账簿可查询的时间
        /// <summary>
        /// 获取药库账簿可查询的时间
        /// </summary>
        internal void m_mthGetAccountPeriod()
        {
            long lngRes = m_objDomain.m_lngGetDeptIdByMedStoreId(m_objViewer.m_strMedStore, out m_strDeptId);
            if (!string.IsNullOrEmpty(m_strDeptId))
            {
                lngRes = m_objDomain.m_lngGetAccountPeriod(m_strDeptId, out dtAccount);
                if (lngRes > 0 && dtAccount != null)
                {
                    //获取倒序列的数据
                    DataView dv = dtAccount.DefaultView;
                    dv.Sort = "accountid_chr desc";
                    // ToTable copies the view in its sorted order; looping over dtAccount.Rows
                    // directly would list the periods unsorted.
                    foreach (DataRow drInput in dv.ToTable().Rows)
                    {
                        m_objViewer.m_cboAccountDate.Items.Add(drInput["accountid_chr"].ToString());
                    }
                    dv.Dispose();
                    // The blank entry goes in at index 0, above the newest period. Choosing it
                    // makes m_mthGetAccountTime clear the label, and an empty label makes
                    // m_mthMedicineAccountStatistics return without querying.
                    m_objViewer.m_cboAccountDate.Items.Insert(0, "");
                }
            }
        }

        /// <summary>
        /// Looks up the combo text in dtAccount and writes 'start - end' to the label; if no row
        /// matches, the label keeps its previous text.
        /// </summary>
        internal void m_mthGetAccountTime()
        {
            if (string.IsNullOrEmpty(m_objViewer.m_cboAccountDate.Text))
            {
                m_objViewer.m_LblAccountTime.Text = "";
                return;
            }
            if (dtAccount != null)
            {
                DataRow[] mTimeRow = dtAccount.Select("accountid_chr = '" + m_objViewer.m_cboAccountDate.Text.ToString() + "'");
                if (mTimeRow.Length > 0)
                {
                    m_objViewer.m_LblAccountTime.Text = mTimeRow[0]["starttime_dat"].ToString() + " - " + mTimeRow[0]["endtime_dat"].ToString();
                }
            }
        }
        internal void m_mthMedicineAccountStatistics()
        {
            if (!string.IsNullOrEmpty(m_objViewer.m_LblAccountTime.Text))
            {
                DataTable dtData = null;
                // Splitting 'A - B' on ' - ' yields ['A', 'B']; Convert.ToDateTime then throws if
                // either part is not a parsable date.
                string[] timer = m_objViewer.m_LblAccountTime.Text.Split(new string[] { " - " }, StringSplitOptions.RemoveEmptyEntries);
                DateTime dtStart = Convert.ToDateTime(timer[0]);
                DateTime dtEnd = Convert.ToDateTime(timer[1]);

                long lngRes = m_objDomain.m_lngMedicineAccountStatistics(m_strDeptId, m_objViewer.m_cboAccountDate.Text, out dtData);
                if (lngRes > 0 && dtData != null)
                {
                    if (m_objViewer.m_cbkNotShowZero.Checked)
                    {
                        // RowFilter plus ToTable gives a new table holding only rows with a
                        // nonzero amount, and both the grid and the report receive this filtered
                        // copy.
                        dtData.DefaultView.RowFilter = "amount <> 0";
                        dtData = dtData.DefaultView.ToTable();
                    }
                    m_objViewer.m_dgvAccountData.AutoGenerateColumns = false;
                    m_objViewer.m_dgvAccountData.DataSource = dtData;
                    string strMedStoreName = null;
                    clsPublic.m_lngGetStorageName(true, m_objViewer.m_strMedStore, out strMedStoreName);//如果有多个药房的时候就会看到
                    m_objViewer.dw.Modify("t_drugstore.text='" + strMedStoreName + "'");
                    m_objViewer.dw.Modify("t_date.text='" + m_objViewer.m_LblAccountTime.Text + "'");
                    m_objViewer.dw.Retrieve(dtData);
                }
                else
                {
                    // Only the grid is cleared here; the DataWindow keeps the rows of the previous
                    // successful query.
                    m_objViewer.m_dgvAccountData.DataSource = null;
                }
            }
        }
        #endregion

        #region 打印
        /// <summary>
        /// 打印
        /// </summary>
        internal void m_mthPrint()
        {
            // Printing needs at least one grid row; the logged-in employee's name is stamped into
            // the report just before Print.
            if (m_objViewer.m_dgvAccountData.Rows.Count > 0)
            {
                m_objViewer.dw.Modify("t_man.text='" + m_objViewer.LoginInfo.m_strEmpName + "'");
                m_objViewer.dw.Print();
            }
        }
        #endregion
    }
}
