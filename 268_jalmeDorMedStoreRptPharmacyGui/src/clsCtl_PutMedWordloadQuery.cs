/*
 * Runs a pharmacy staff workload query and shows the result in a grid and a report data window.
 * m_mthGetEmpInfo loads the pharmacy name and its employee list into m_dtData for the name picker,
 * so it must run before a query that uses a typed name. m_mthGetWordloadInfo turns the typed name
 * into an employee ID and calls different domain queries for store ID "0001" and "0002"; for
 * "0002" it merges two result tables per employee number. It then appends a total row, binds the
 * grid and fills the data window, with the money column controlled by m_blnIsStatMoney. m_mthPrint
 * prints only after a query has stored m_dtResult.
 */
using System;
using System.Data;
using System.Windows.Forms;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Info;
using jalmeDor.Med.ValueObject;
using jalmeDor.Med.Store.Rpt.Pharmacy.Dcl.Biz;

namespace jalmeDor.Med.Store.Rpt.Pharmacy.Gui
{
    /// <summary>
    /// 工作量统计查询界面方法类
    /// </summary>
    public class clsCtl_PutMedWordloadQuery : clsController_Base
    {

        /// <summary>
        /// Bound by Set_GUI_Apperance; the query and employee methods read the form's controls and
        /// store ID through it.
        /// </summary>
        internal frmPutMedWordloadQuery m_objViewer = null;
        internal clsDcl_PutMedWordloadQuery m_objDomain = null;
        /// <summary>
        /// 药剂科名称
        /// </summary>
        private string m_strMedStoreName = string.Empty;
        /// <summary>
        /// 人员信息
        /// </summary>
        private DataTable m_dtData = null;
        /// <summary>
        /// 查询结果
        /// </summary>
        private DataTable m_dtResult = null;

        ///是否需要统计费用(权限控制)
        internal bool m_blnIsStatMoney = false;
        public clsCtl_PutMedWordloadQuery()
        {
            m_objDomain = new clsDcl_PutMedWordloadQuery();
        }
        /// <summary>
        /// 初始化界面
        /// </summary>
        /// <param name="frmMDI_Child_Base_in"></param>
        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            this.m_objViewer = (frmPutMedWordloadQuery)frmMDI_Child_Base_in;

        }
        /// <summary>
        /// 获取工作量查询结果
        /// </summary>
        public void m_mthGetWordloadInfo()
        {
            DateTime dtmBegin = m_objViewer.m_dtpBegin.Value;
            DateTime dtmEnd = m_objViewer.m_dtpEnd.Value;
            //执业人员
            string strPracticerID = string.Empty;
            DataTable dtbResult = null;
            // The typed name is compared with the "姓    名" column built in m_mthGetEmpInfo. With
            // duplicate names, the last match wins; with no match, strPracticerID stays empty.
            if (!String.IsNullOrEmpty(m_objViewer.m_ctbEmpList.txtValuse.Trim()))
            {
                string strPrascticerID = "";
                bool blnFlag = false;
                string strText = m_objViewer.m_ctbEmpList.txtValuse.ToString().Trim();
                for (int i = 0; i < m_dtData.Rows.Count; i++)
                {
                    if (m_dtData.Rows[i]["姓    名"].ToString().Equals(strText))
                    {
                        blnFlag = true;
                        strPrascticerID = m_dtData.Rows[i]["员工ID"].ToString();
                    }
                }
                if (blnFlag)
                {
                    strPracticerID = strPrascticerID;
                }

            }
            DataTable ITable = null;
            DataTable dtb = null;
            DataTable Itable2 = null;
            long count = -1;
            // Only store IDs "0001" and "0002" are handled; any other ID leaves count at -1, so
            // nothing is shown.
            if (m_objViewer.m_strMedStoreID == "0001")
            {
                count = m_objDomain.m_lngGetWordloadInfoWM(dtmBegin, dtmEnd, m_objViewer.m_strMedStoreID, strPracticerID, out ITable);
                dtbResult = ITable;
            }
            else if (m_objViewer.m_strMedStoreID == "0002")
            {
                count = m_objDomain.m_lngGetWordloadInfoZCY(dtmBegin, dtmEnd, m_objViewer.m_strMedStoreID, strPracticerID, out Itable2);
                // count is overwritten here, so only this second query's return value decides
                // whether the total block below runs.
                count = m_objDomain.m_lngGetWordloadInfoCM(dtmBegin, dtmEnd, m_objViewer.m_strMedStoreID, strPracticerID, out dtb);
                // The extra "cys" column holds, per employee, the totlputmed value taken from
                // Itable2.
                dtb.Columns.Add("cys");
                if (dtb.Rows.Count > 0)
                {
                    // Rows are matched on trimmed empno_chr. For a match, cys takes totlputmed, or
                    // "0" when it is DBNull, and totleputreq and totalmoney are added, e.g. 10 + 4
                    // gives 14. The matched Itable2 row is then removed, so rows left afterwards
                    // belong to employees found only in Itable2.
                    for (int i = 0; i < dtb.Rows.Count; i++)
                    {
                        for (int j = 0; j < Itable2.Rows.Count; j++)
                        {
                            if (dtb.Rows[i]["empno_chr"].ToString().Trim() == Itable2.Rows[j]["empno_chr"].ToString().Trim())
                            {
                                if (Itable2.Rows[j]["totlputmed"] != DBNull.Value)
                                {
                                    dtb.Rows[i]["cys"] = Itable2.Rows[j]["totlputmed"];
                                }
                                else
                                {
                                    dtb.Rows[i]["cys"] = "0";
                                }
                                dtb.Rows[i]["totleputreq"] = Convert.ToDouble(dtb.Rows[i]["totleputreq"]) + Convert.ToDouble(Itable2.Rows[j]["totleputreq"]);
                                dtb.Rows[i]["totalmoney"] = Convert.ToDouble(dtb.Rows[i]["totalmoney"]) + Convert.ToDouble(Itable2.Rows[j]["totalmoney"]);
                                Itable2.Rows.RemoveAt(j);
                            }
                        }
                    }

                }
                // Leftover employees are appended with subtotle and totle set to "0". Adding
                // dr.ItemArray copies the values into a new row each time, so the one dr can be
                // reused.
                if (Itable2.Rows.Count > 0)
                {
                    DataRow dr = dtb.NewRow();
                    for (int j = 0; j < Itable2.Rows.Count; j++)
                    {
                        dr["empno_chr"] = Itable2.Rows[j]["empno_chr"];
                        dr["lastname_vchr"] = Itable2.Rows[j]["lastname_vchr"];
                        dr["subtotle"] = "0";
                        dr["totleputreq"] = Itable2.Rows[j]["totleputreq"];
                        dr["totle"] = "0";
                        dr["cys"] = Itable2.Rows[j]["totlputmed"];
                        dr["totalmoney"] = Itable2.Rows[j]["totalmoney"];
                        dtb.Rows.Add(dr.ItemArray);
                    }
                }
                m_objViewer.ds.DataWindowObject = "d_bih_putwordload_cm";
                dtbResult = dtb;
                // The grid's total-treatment column shows the merged cys values for this store.
                m_objViewer.m_dgvWordloadSum.Columns["m_dgvtxttotaltreatnum"].DataPropertyName = "cys";
            }
            // Sums each numeric column into a total row. For "0002" the sums are subtotle,
            // totleputreq, cys (DBNull skipped), totle and totalmoney; for "0001" they are
            // totleputreq, totlputmed and totalmoney. For example, totleputreq values 3 and 5 give
            // 8.
            if (count > 0)
            {
                DataRow dr = dtbResult.NewRow();
                double a1 = 0;
                double a2 = 0;
                double a3 = 0;
                double a4 = 0;
                double a5 = 0;
                for (int i = 0; i < dtbResult.Rows.Count; i++)
                {
                    if (m_objViewer.m_strMedStoreID == "0002")
                    {
                        a1 = a1 + Convert.ToDouble(dtbResult.Rows[i]["subtotle"]);
                        a2 = a2 + Convert.ToDouble(dtbResult.Rows[i]["totleputreq"]);
                        if (dtbResult.Rows[i]["cys"] != DBNull.Value)
                        {
                            a3 = a3 + Convert.ToDouble(dtbResult.Rows[i]["cys"]);
                        }
                        a4 = a4 + Convert.ToDouble(dtbResult.Rows[i]["totle"]);
                        a5 = a5 + Convert.ToDouble(dtbResult.Rows[i]["totalmoney"]);
                    }
                    else if (m_objViewer.m_strMedStoreID == "0001")
                    {
                        a2 = a2 + Convert.ToDouble(dtbResult.Rows[i]["totleputreq"]);
                        a4 = a4 + Convert.ToDouble(dtbResult.Rows[i]["totlputmed"]);
                        a5 = a5 + Convert.ToDouble(dtbResult.Rows[i]["totalmoney"]);
                    }
                }
                if (m_objViewer.m_strMedStoreID == "0002")
                {
                    dr["empno_chr"] = "合计";
                    dr["subtotle"] = a1;
                    dr["totleputreq"] = a2;
                    dr["cys"] = a3;
                    dr["totle"] = a4;
                    dr["totalmoney"] = a5;
                }
                else if (m_objViewer.m_strMedStoreID == "0001")
                {
                    dr["empno_chr"] = "合计";
                    dr["totleputreq"] = a2;
                    dr["totlputmed"] = a4;
                    dr["totalmoney"] = a5;
                }
                // count can be positive while the table still has no rows; that case only shows a
                // message and leaves the grid as it was.
                if (dtbResult.Rows.Count == 0)
                {
                    MessageBox.Show("没有符合条件的数据请调整查询条件！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    // The total row is added last, so it is the grid's final row.
                    dtbResult.Rows.Add(dr.ItemArray);
                    m_objViewer.m_dgvWordloadSum.DataSource = dtbResult;
                    m_dtResult = dtbResult;
                    string m_strHjalririaName = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR;
                    // The header fields come from the global name, the date pickers and the store
                    // name stored by m_mthGetEmpInfo.
                    m_objViewer.ds.Modify("t_name.text='" + m_strHjalririaName + "'");
                    m_objViewer.ds.Modify("t_begin.text='" + m_objViewer.m_dtpBegin.Value.ToString() + "'");
                    m_objViewer.ds.Modify("t_end.text='" + m_objViewer.m_dtpEnd.Value.ToString() + "'");
                    m_objViewer.ds.Modify("t_medstore.text='" + m_strMedStoreName + "'");
                    // m_dtResult is the same table the grid is bound to, so removing totalmoney
                    // when money may not be shown also removes it from that table.
                    if (m_objViewer.m_strMedStoreID == "0001")
                    {
                        //是否需要统计费用(权限控制)
                        if (!m_blnIsStatMoney) m_dtResult.Columns.Remove("totalmoney");

                        m_objViewer.ds.Retrieve(m_dtResult);
                    }
                    else if (m_objViewer.m_strMedStoreID == "0002")
                    {
                        // Each row is inserted at position 0, so the data window lists rows in
                        // reverse, with the total row first. Columns shift on the way: its
                        // subtotle gets cys, totle gets subtotle, and totlputmed gets totle.
                        m_objViewer.ds.Reset();
                        for (int i = 0; i < dtbResult.Rows.Count; i++)
                        {
                            int newrow = m_objViewer.ds.InsertRow(0);
                            m_objViewer.ds.SetItemString(newrow, "totleputreq", dtbResult.Rows[i]["totleputreq"].ToString());
                            m_objViewer.ds.SetItemString(newrow, "empno_chr", dtbResult.Rows[i]["empno_chr"].ToString());
                            m_objViewer.ds.SetItemString(newrow, "lastname_vchr", dtbResult.Rows[i]["lastname_vchr"].ToString());
                            m_objViewer.ds.SetItemString(newrow, "subtotle", dtbResult.Rows[i]["cys"].ToString());
                            m_objViewer.ds.SetItemString(newrow, "totle", dtbResult.Rows[i]["subtotle"].ToString());
                            m_objViewer.ds.SetItemString(newrow, "totlputmed", dtbResult.Rows[i]["totle"].ToString());
                            //是否需要统计费用(权限控制)
                            if (m_blnIsStatMoney) m_objViewer.ds.SetItemString(newrow, "totalmoney", dtbResult.Rows[i]["totalmoney"].ToString());

                        }
                    }
                }
            }
        }
        /// <summary>
        /// 获取员工信息
        /// </summary>
        public void m_mthGetEmpInfo()
        {
            //药剂科名称
            clsMedStore_VO SendData = clsPublic.m_mthGetMedStoreNameByid(m_objViewer.m_strMedStoreID);
            // Stored for the report header; the window title gets "--" plus the name appended on
            // each call.
            this.m_strMedStoreName = SendData.m_strMedStoreName;
            m_objViewer.Text = m_objViewer.Text + "--" + SendData.m_strMedStoreName;
            DataTable dtbResult = null;
            // The rebuilt table's column headers are the picker's display columns, and "姓    名"
            // must match the lookup in m_mthGetWordloadInfo exactly.
            long count = m_objDomain.m_lngGetEmpbyMedStoreid(m_objViewer.m_strMedStoreID, out dtbResult);
            if (count > 0 && dtbResult.Rows.Count > 0)
            {
                m_dtData = new DataTable();
                m_dtData.Columns.Add("员 工 号");
                m_dtData.Columns.Add("姓    名");
                m_dtData.Columns.Add("员工ID");
                DataRow dr = null;
                DataRow dr2 = null;
                for (int i = 0; i < dtbResult.Rows.Count; i++)
                {
                    dr = m_dtData.NewRow();
                    dr2 = dtbResult.Rows[i];
                    dr["员 工 号"] = dr2["empno_chr"].ToString();
                    dr["姓    名"] = dr2["lastname_vchr"].ToString();
                    dr["员工ID"] = dr2["empid_chr"].ToString();
                    m_dtData.Rows.Add(dr);
                }
                m_dtData.AcceptChanges();
                m_objViewer.m_ctbEmpList.m_GetDataTable = m_dtData;
            }

        }
        /// <summary>
        /// 打印
        /// </summary>
        public void m_mthPrint()
        {
            // m_dtResult is set only when a query showed rows, so printing before any successful
            // query does nothing.
            if (m_dtResult != null)
            {
                m_objViewer.ds.Print(true, true);
            }
        }
    }

}
