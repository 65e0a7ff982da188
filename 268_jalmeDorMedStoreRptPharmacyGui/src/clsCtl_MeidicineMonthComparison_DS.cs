using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using jalmeDor.Base.Gui;
using jalmeDor.Med.ValueObject;

namespace jalmeDor.Med.Store.Rpt.Pharmacy.Gui
{
    /// <summary>
    /// 药品使用对比统计表的控制层: 所选月份药房发出(发药与摆药)的各药品数量与金额, 与上月对比, 并给出上月的金额排序
    /// </summary>
    internal class clsCtl_MeidicineMonthComparison_DS : clsController_Base
    {
        private frmMeidicineMonthComparison_DS m_objViewer;
        private clsDcl_MeidicineMonthComparison_DS m_objDomain = new clsDcl_MeidicineMonthComparison_DS();
        private jalmeDor.Med.Control.ctlQueryMedicintLeastElement m_ctlMedQuery;

        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            m_objViewer = (frmMeidicineMonthComparison_DS)frmMDI_Child_Base_in;
        }

        /// <summary>
        /// 没有给出药房所属科室时按药房取
        /// </summary>
        internal void m_mthGetDeptId()
        {
            if (string.IsNullOrEmpty(m_objViewer.m_strDept))
            {
                string strDeptId;
                m_objDomain.m_lngGetDeptID(m_objViewer.m_strStoreId, out strDeptId);
                m_objViewer.m_strDept = strDeptId;
            }
        }

        /// <summary>
        /// 药房的药品(药品选择表)
        /// </summary>
        internal void m_mthGetMedicineInfo()
        {
            m_objDomain.m_lngGetBaseMedicine(true, true, string.Empty, m_objViewer.m_strStoreId, out m_objViewer.m_dtbMedicinDict);
        }

        /// <summary>
        /// 在药品框下弹出药品选择表, 按录入的代码查找
        /// </summary>
        internal void m_mthShowQueryMedicineForm(string p_strCode)
        {
            if (m_ctlMedQuery == null)
            {
                m_ctlMedQuery = new jalmeDor.Med.Control.ctlQueryMedicintLeastElement(m_objViewer.m_dtbMedicinDict);
                m_objViewer.Controls.Add(m_ctlMedQuery);
                System.Windows.Forms.Control ctlBox = m_objViewer.m_txtMedicine;
                m_ctlMedQuery.Location = m_objViewer.PointToClient(ctlBox.Parent.PointToScreen(new System.Drawing.Point(ctlBox.Left, ctlBox.Bottom)));
                m_ctlMedQuery.ReturnInfo += new jalmeDor.Med.Control.ReturnMedicineInfo(m_ctlRetureInfo);
                m_ctlMedQuery.CancelResult += new jalmeDor.Med.Control.MecicineCancelAndReturn(m_ctlQueryMedicint_CancelResult);
            }
            m_ctlMedQuery.Visible = true;
            m_ctlMedQuery.BringToFront();
            m_ctlMedQuery.Focus();
            m_ctlMedQuery.m_mthSetSearchText(p_strCode);
        }

        /// <summary>
        /// 具体药品: 取药品ID; 单品种: 取助记码(同码各规格)
        /// </summary>
        private void m_ctlRetureInfo(clsMS_MedicintLeastElement_VO p_objVO)
        {
            m_objViewer.m_txtMedicine.Text = m_objViewer.m_rbtSingle.Checked ? p_objVO.m_strMedicineName : p_objVO.m_strMedicineCode;
            m_objViewer.m_txtMedicine.Tag = m_objViewer.m_rbtSingle.Checked ? p_objVO.m_strMedicineID : p_objVO.m_strMedicineCode;
            m_ctlMedQuery.Visible = false;
        }

        private void m_ctlQueryMedicint_CancelResult()
        {
            m_objViewer.m_txtMedicine.Focus();
            m_ctlMedQuery.Visible = false;
        }

        /// <summary>
        /// 查询所选月份与上月: 发药与摆药相加, 按本月金额从大到小排列; 上月排序为上月金额的名次
        /// </summary>
        internal void m_mthQueryAccountMedicineDetail()
        {
            DateTime dtmBegin = new DateTime(m_objViewer.m_dtpDate.Value.Year, m_objViewer.m_dtpDate.Value.Month, 1);
            DateTime dtmEnd = dtmBegin.AddMonths(1).AddSeconds(-1);
            string strMedicine = m_objViewer.m_txtMedicine.Text.Trim().Length == 0 ? string.Empty : Convert.ToString(m_objViewer.m_txtMedicine.Tag);
            bool blnIsCode = !m_objViewer.m_rbtSingle.Checked;
            DataTable dtbSend, dtbSendOld, dtbPut, dtbPutOld;
            long lngRes = m_objDomain.m_lngQuerySendMedicineDetail(dtmBegin, dtmEnd, m_objViewer.m_strDept, blnIsCode, strMedicine, out dtbSend, out dtbSendOld);
            if (lngRes > 0)
            {
                lngRes = m_objDomain.m_lngQueryPutMedicineDetail(dtmBegin, dtmEnd, m_objViewer.m_strDept, blnIsCode, strMedicine, out dtbPut, out dtbPutOld);
            }
            else
            {
                dtbPut = dtbPutOld = null;
            }
            if (lngRes < 1)
            {
                MessageBox.Show(m_objViewer, "查询药品使用数据出错。", "药品使用对比统计表", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            DataTable dtbResult = m_dtbCompare(new[] { dtbSend, dtbPut }, new[] { dtbSendOld, dtbPutOld });
            m_objViewer.m_dgvMedicine.DataSource = dtbResult;
            m_objViewer.datWindow.Reset();
            m_objViewer.datWindow.Retrieve(dtbResult);
            if (dtbResult.Rows.Count == 0)
            {
                MessageBox.Show(m_objViewer, "没有药品使用数据。", "药品使用对比统计表", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// 把本月各表与上月各表按药品合并成一张对比表
        /// </summary>
        internal static DataTable m_dtbCompare(DataTable[] p_dtbNew, DataTable[] p_dtbOld)
        {
            DataTable dtbResult = new DataTable();
            foreach (string strColumn in new[] { "medicineid_chr", "medicinename_vchr", "medicinepreptypename_vchr", "medspec_vchr", "unit_chr" })
            {
                dtbResult.Columns.Add(strColumn, typeof(string));
            }
            foreach (string strColumn in new[] { "retailprice_int", "amount_int", "newretailprice_int", "oldamount_int", "oldretailprice_int" })
            {
                dtbResult.Columns.Add(strColumn, typeof(decimal));
            }
            dtbResult.Columns.Add("oldsort", typeof(int));
            dtbResult.PrimaryKey = new[] { dtbResult.Columns["medicineid_chr"] };
            for (int i = 0; i < 2; i++)
            {
                foreach (DataTable dtb in (i == 0 ? p_dtbNew : p_dtbOld).Where(t => t != null))
                {
                    foreach (DataRow dr in dtb.Rows)
                    {
                        DataRow drResult = dtbResult.Rows.Find(dr["medicineid_chr"]);
                        if (drResult == null)
                        {
                            drResult = dtbResult.NewRow();
                            foreach (string strColumn in new[] { "medicineid_chr", "medicinename_vchr", "medicinepreptypename_vchr", "medspec_vchr", "unit_chr" })
                            {
                                drResult[strColumn] = dr[strColumn];
                            }
                            foreach (string strColumn in new[] { "retailprice_int", "amount_int", "newretailprice_int", "oldamount_int", "oldretailprice_int" })
                            {
                                drResult[strColumn] = 0m;
                            }
                            dtbResult.Rows.Add(drResult);
                        }
                        string strAmount = i == 0 ? "amount_int" : "oldamount_int";
                        string strMoney = i == 0 ? "newretailprice_int" : "oldretailprice_int";
                        drResult[strAmount] = (decimal)drResult[strAmount] + Convert.ToDecimal(dr["amount_int"]);
                        drResult[strMoney] = (decimal)drResult[strMoney] + Convert.ToDecimal(dr["retailmoney"]);
                        // 零售价取本月的最高价, 本月没有发出的取上月的
                        decimal decPrice = dr["retailprice_int"] == DBNull.Value ? 0m : Convert.ToDecimal(dr["retailprice_int"]);
                        if (i == 0 ? decPrice > (decimal)drResult["retailprice_int"] : (decimal)drResult["retailprice_int"] == 0m)
                        {
                            drResult["retailprice_int"] = decPrice;
                        }
                    }
                }
            }
            int intSort = 0;
            foreach (DataRow dr in dtbResult.Rows.Cast<DataRow>().Where(r => (decimal)r["oldamount_int"] != 0m).OrderByDescending(r => (decimal)r["oldretailprice_int"]).ToList())
            {
                dr["oldsort"] = ++intSort;
            }
            DataTable dtbSorted = dtbResult.Clone();
            dtbSorted.PrimaryKey = null;
            foreach (DataRow dr in dtbResult.Rows.Cast<DataRow>().OrderByDescending(r => (decimal)r["newretailprice_int"]).ThenBy(r => r["medicineid_chr"].ToString()))
            {
                dtbSorted.ImportRow(dr);
            }
            return dtbSorted;
        }

        internal void m_mthPrint()
        {
            if (m_objViewer.datWindow.RowCount > 0)
            {
                clsPublic.ChoosePrintDialog(m_objViewer.datWindow, true);
            }
        }

        internal void m_mthExport()
        {
            if (clsPublic.s_mthExcelPopedom(m_objViewer.LoginInfo.m_strEmpID))
            {
                if (m_objViewer.m_dgvMedicine.Rows.Count > 0)
                {
                    clsPublic.m_mthExportToExcel(m_objViewer.m_dgvMedicine);
                }
            }
            else
            {
                MessageBox.Show("导出失败,权限不足,请与管理员联系!", "系统温馨提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
