using System;
using System.Data;
using System.Windows.Forms;
using jalmeDor.Base.Gui;
using jalmeDor.Med.ValueObject;

namespace jalmeDor.Med.Store.Rpt.Pharmacy.Gui
{
    /// <summary>
    /// 处方出库按品种科室分布的控制层: 科室与药品的选择, 按药房、处方类型、科室、药品与时间查询, 结果加合计行后显示并交给打印的数据窗
    /// </summary>
    public class clsCtl_RecipeByMedicineDeptReport : clsController_Base
    {
        private frmRecipeByMedicineDeptReport m_objViewer;
        private clsDcl_RecipeByMedicineDeptReport m_objDomain = new clsDcl_RecipeByMedicineDeptReport();
        private clsDcl_RecipeByEachDeptReport m_objDeptDomain = new clsDcl_RecipeByEachDeptReport();
        private jalmeDor.Med.Control.ctlQueryMedicintLeastElement m_ctlMedQuery;

        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            m_objViewer = (frmRecipeByMedicineDeptReport)frmMDI_Child_Base_in;
        }

        /// <summary>
        /// 药房是否药剂科
        /// </summary>
        internal long m_lngCheckIsHjalriria(string p_strStorageid, out bool p_blnIsHjalriria)
        {
            return m_objDeptDomain.m_lngCheckIsHjalriria(p_strStorageid, out p_blnIsHjalriria);
        }

        /// <summary>
        /// 打印的数据窗先显示一行空报表
        /// </summary>
        internal void m_mthInit()
        {
            m_objViewer.dw.Reset();
            m_objViewer.dw.InsertRow(0);
        }

        /// <summary>
        /// 科室(deptid_chr, deptname_vchr, code_vchr, pycode_chr)
        /// </summary>
        internal void m_mthGetDept(out DataTable p_dtbDept)
        {
            m_objDeptDomain.m_lngGetExportDeptForDrugStore(out p_dtbDept);
        }

        /// <summary>
        /// 药房可选的药品
        /// </summary>
        internal void m_mthGetMedBaseInfo(string p_strStorageid, out DataTable p_dtbMedicine)
        {
            new clsDcl_Public().m_lngGetBaseMedicineWithGross(string.Empty, p_strStorageid, out p_dtbMedicine);
        }

        /// <summary>
        /// 在药品代码框下弹出药品选择表, 按录入的代码查找
        /// </summary>
        internal void m_mthShowMedince(string p_strCode)
        {
            if (m_ctlMedQuery == null)
            {
                m_ctlMedQuery = new jalmeDor.Med.Control.ctlQueryMedicintLeastElement(m_objViewer.m_dtMedince);
                m_objViewer.Controls.Add(m_ctlMedQuery);
                m_ctlMedQuery.Location = new System.Drawing.Point(m_objViewer.m_txtMedicineCode.Location.X,
                    m_objViewer.m_txtMedicineCode.Location.Y + m_objViewer.m_txtMedicineCode.Height + 48);
                m_ctlMedQuery.ReturnInfo += new jalmeDor.Med.Control.ReturnMedicineInfo(m_ctlRetureInfo);
                m_ctlMedQuery.CancelResult += new jalmeDor.Med.Control.MecicineCancelAndReturn(m_ctlQueryMedicint_CancelResult);
            }
            m_ctlMedQuery.Visible = true;
            m_ctlMedQuery.BringToFront();
            m_ctlMedQuery.Focus();
            m_ctlMedQuery.m_mthSetSearchText(p_strCode);
        }

        private void m_ctlRetureInfo(clsMS_MedicintLeastElement_VO p_objVO)
        {
            m_objViewer.m_txtMedicineCode.Text = p_objVO.m_strMedicineName;
            m_objViewer.m_txtMedicineCode.Tag = p_objVO.m_strMedicineID;
            m_ctlMedQuery.Visible = false;
        }

        private void m_ctlQueryMedicint_CancelResult()
        {
            m_objViewer.m_txtMedicineCode.Focus();
            m_ctlMedQuery.Visible = false;
        }

        /// <summary>
        /// 按统计时间、处方类型、领药科室与药品查询; 结果加排序号与合计行显示, 打印的数据窗取不含合计的结果
        /// </summary>
        internal void m_mthSearch()
        {
            DateTime dtmBegin;
            DateTime dtmEnd;
            if (!DateTime.TryParse(m_objViewer.m_dtpSearchBeginDate.Text, out dtmBegin))
            {
                MessageBox.Show("请输入查询开始时间", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (!DateTime.TryParse(m_objViewer.m_dtpSearchEndDate.Text, out dtmEnd))
            {
                MessageBox.Show("请输入查询结束时间", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            string strDeptID = m_objViewer.m_txtReceiveDept.Text.Trim().Length == 0 ? string.Empty : m_objViewer.m_txtReceiveDept.StrItemId;
            DataTable dtbResult;
            long lngRes = m_objDomain.m_lngGetRecipeByMedicineDeptReport(m_objViewer.m_blnIsHjalriria, m_objViewer.m_strStorageid, strDeptID,
                Convert.ToString(m_objViewer.m_txtMedicineCode.Tag), dtmBegin, dtmEnd, m_objViewer.m_cboPrescriPtion.SelectedIndex,
                out dtbResult, out m_objViewer.m_dblSumMoney);
            if (lngRes < 1)
            {
                MessageBox.Show(m_objViewer, "检索数据出错，请检查。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            m_objViewer.dw.Reset();
            m_objViewer.dw.Retrieve(dtbResult);
            dtbResult.Columns.Add("SortRowNo", typeof(long));
            for (int i = 0; i < dtbResult.Rows.Count; i++)
            {
                dtbResult.Rows[i]["SortRowNo"] = i;
            }
            m_mthAddTotalSumRow(dtbResult);
            if (dtbResult.Rows.Count > 0)
            {
                dtbResult.Rows[dtbResult.Rows.Count - 1]["SortRowNo"] = dtbResult.Rows.Count;
            }
            m_objViewer.m_dgvMedDetail.DataSource = dtbResult;
            if (dtbResult.Rows.Count == 0)
            {
                MessageBox.Show(m_objViewer, "未能找到数据。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// 合计行: 科室列为"合计", 数量、购入金额、零售金额相加; 空表不加
        /// </summary>
        internal void m_mthAddTotalSumRow(DataTable p_dtbResult)
        {
            if (p_dtbResult.Rows.Count == 0)
            {
                return;
            }
            DataRow drTotal = p_dtbResult.NewRow();
            drTotal["deptname_vchr"] = "合计";
            foreach (string strColumn in new string[] { "ipamount", "sumcallprice", "sumprice" })
            {
                double dblSum = 0;
                foreach (DataRow dr in p_dtbResult.Rows)
                {
                    dblSum += dr[strColumn] == DBNull.Value ? 0 : Convert.ToDouble(dr[strColumn]);
                }
                drTotal[strColumn] = dblSum;
            }
            p_dtbResult.Rows.Add(drTotal);
            p_dtbResult.AcceptChanges();
        }
    }
}
