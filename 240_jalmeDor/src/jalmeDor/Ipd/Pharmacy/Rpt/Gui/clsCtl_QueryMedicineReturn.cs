/*
 * Backs a pharmacy return-medicine query form: it fills the drug-store drop-down and then loads
 * return records for a date range into the detail grid. Set_GUI_Apperance must run first, because
 * both query methods reach the form through m_objViewer. m_mthQueryDrugStore must run before
 * m_mthCenterReturnMedicine, since the second method looks up the selected store in the table the
 * first one builds. That table carries a Type_int position number, and that number picks the grid
 * layout: type 1 shows return slip numbers, and any other type shows bottle-label serials with
 * computed amount and money columns. After binding, repeated patient, recipe and return values on
 * consecutive rows are blanked, so each group shows its heading fields only once.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using jalmeDor;
using com.obsania.jalmeDor.middletier.HIS;
using com.obsania.jalmeDor.gui.HIS;
using com.obsania.jalmeDor.ValueObject;
using jalmeDor.Ipd.Pharmacy.Rpt.Dcl;


namespace jalmeDor.Ipd.Pharmacy.Rpt.Gui
{
    public class clsCtl_QueryMedicineReturn : jalmeDor.Base.Gui.clsController_Base
    {
        /// <summary>
        /// 窗体界面.
        /// </summary>
        private jalmeDor.Ipd.Pharmacy.Rpt.Gui.frmQueryMedicineReturn m_objViewer;
        

        /// <summary>
        /// 业务逻辑控制.
        /// </summary>
        private clsDcl_QueryMedicineReturn m_objDomain;

        private DataTable dtbReturn;

        /// <summary>
        /// Only the domain object is created here; the form reference stays null until
        /// Set_GUI_Apperance is called.
        /// </summary>
        public clsCtl_QueryMedicineReturn()
        {
            m_objDomain = new clsDcl_QueryMedicineReturn();
        }


        /// <summary>
        /// Casts the base child form to frmQueryMedicineReturn, so this controller can only drive
        /// that form type; any other form type makes the cast throw.
        /// </summary>
        public override void Set_GUI_Apperance(jalmeDor.Base.Gui.frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);

            //转成本窗体.
            m_objViewer = (frmQueryMedicineReturn)frmMDI_Child_Base_in;

        }
        /// <summary>
        /// 查询药剂药房
        /// </summary> 
        public void m_mthQueryDrugStore()
        {
            // Turns the '*'-separated m_strPharmacyId into a list of department ids, so "A*B"
            // becomes ["A","B"], while an empty string still gives one empty entry.
            List<string> lisDrugDept = new List<string>();
            string pharmacyid = m_objViewer.m_strPharmacyId;
            string[] aryDrugDept = pharmacyid.Split('*');

            for (int i = 0; i < aryDrugDept.Length; i++)
            {
                lisDrugDept.Add(Convert.ToString(aryDrugDept[i]));
            }
            // The domain call replaces the form's m_dtMedStore through the out parameter, so the
            // combo and the later lookup both use this newly returned table.
            m_objDomain.m_mthQueryDrugStore(lisDrugDept, out m_objViewer.m_dtMedStore);



            // Adding a column by name alone makes it a string column, so Type_int holds "1", "2",
            // … and is parsed back with Convert.ToInt32 in m_mthCenterReturnMedicine.
            m_objViewer.m_dtMedStore.Columns.Add("Type_int");

            // Numbers stores by their row order starting at 1, so only the first store returned
            // gets type 1 and the return-slip layout; every later store gets the bottle-label
            // layout.
            int iTab = 1;
            foreach (DataRow dr in m_objViewer.m_dtMedStore.Rows)
            {
                dr["Type_int"] = iTab++;

            }

            // Binding shows medstorename_vchr and yields medstoreid_chr as SelectedValue;
            // Columns[...].ToString() simply returns the column name.
            m_objViewer.m_cboDrugStore.ComboBox.DataSource = m_objViewer.m_dtMedStore;
            m_objViewer.m_cboDrugStore.ComboBox.DisplayMember = m_objViewer.m_dtMedStore.Columns["medstorename_vchr"].ToString();
            m_objViewer.m_cboDrugStore.ComboBox.ValueMember = m_objViewer.m_dtMedStore.Columns["medstoreid_chr"].ToString();
        }

        /// <summary>
        /// 查询中心药房退药单
        /// </summary>
        public void m_mthCenterReturnMedicine()
        {
            // Stays 0 unless the domain query runs; the results are shown only when this value is
            // positive.
            Int64 lngQuery = 0;
            DateTime dtBeginTime = m_objViewer.m_datBeginTime.Value;
            DateTime dtEndTime = m_objViewer.m_datEndTime.Value;
            DataTable dtData = null;
            // Requires the end time to be equal to or later than the begin time; otherwise it
            // falls through to the warning at the bottom.
            if (dtEndTime.CompareTo(dtBeginTime) >= 0)
            {
                //查询类型
                //1.住院号，2.瓶签流水号
                int intQueryType = 0;
                //查询内容
                string strQueryContent = m_objViewer.m_ctlRetMedUnitContent.Text.Trim();


                // Query type 1 is chosen only when the combo text exactly equals "住院号"; any other
                // text, including empty, gives type 2.
                if (m_objViewer.m_cboReturnQuerytype.Text == "住院号")
                {
                    intQueryType = 1;
                }
                else
                {
                    intQueryType = 2;
                }
                //操作员ID
                string strEmpID = jalmeDor.Base.Global.Info.clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID;
                //药剂药房药剂科
                //药库编号
                //medstoreid_chr       deptid_chr
                DataRow[] dr = m_objViewer.m_dtMedStore.Select("medstoreid_chr='" + Convert.ToString(m_objViewer.m_cboDrugStore.ComboBox.SelectedValue) + "'");
                // A null SelectedValue becomes "" through Convert.ToString, matches no store row,
                // and leads to the "查无数据" message.
                if (dr != null && dr.Length > 0)
                {
                    string rc = null;
                    string pn = null;
                    string ipi = null;
                    // Reads the position number assigned in m_mthQueryDrugStore, and uses
                    // deptid_chr rather than the store id as the department passed to the query.
                    int intType = Convert.ToInt32(dr[0]["Type_int"]);
                    string strPHid = Convert.ToString(dr[0]["deptid_chr"]);
                    // Passes the date range, operator, search text and type, plus the store's
                    // department and layout type; the rows come back in dtData.
                    lngQuery = this.m_objDomain.m_lngQueryMedicineReturn(dtBeginTime, dtEndTime, strEmpID, strQueryContent, intQueryType, strPHid, intType, out dtData);
                    // A non-positive result, a null table or zero rows all end at the
                    // "该时间段查询不到任何数据" message.
                    if (lngQuery > 0 && dtData != null && dtData.Rows.Count > 0)
                    {
                        if (intType == 1)
                        {                      
                           

                             // The shared colreturnNo column is relabelled per layout, so the same
                             // grid column shows return slip numbers here and bottle-label serials
                             // in the other layout.
                             m_objViewer.m_dgvReturnMedDetail.Columns["colreturnNo"].HeaderText = "退药单据号";

                       m_objViewer.m_dgvReturnMedDetail.DataSource = dtData;
                            // Blanks repeated values in row order, using pn, ipi and rc as the
                            // last seen patient name, recipe number and return number. For
                            // example, with rows (Zhang,R1,T1), (Zhang,R1,T1), (Zhang,R2,T1),
                            // (Li,R3,T2), the second row loses its name, recipe and return cells;
                            // the third loses its name and return cells but keeps R2, which
                            // becomes the new ipi; and Li's row stays complete.
                            for (int i = 0; i < m_objViewer.m_dgvReturnMedDetail.Rows.Count; i++)
                            {
                                // The first row only sets the trackers, and with a single row
                                // nothing is blanked.
                                if (i == 0)
                                {
                                    rc = m_objViewer.m_dgvReturnMedDetail["colreturnNo", i].Value.ToString();
                                    pn = m_objViewer.m_dgvReturnMedDetail["collastname", i].Value.ToString();
                                    ipi = m_objViewer.m_dgvReturnMedDetail["colrecipeno", i].Value.ToString();
                                }
                                else if (i == m_objViewer.m_dgvReturnMedDetail.Rows.Count - 1)
                                {
                                    // The last row is compared but does not update the trackers,
                                    // because no later row needs them.
                                    if (pn.Equals(m_objViewer.m_dgvReturnMedDetail["collastname", i].Value.ToString()))
                                    {
                                        // The patient id and code are cleared together with the
                                        // name, so they count as part of the same patient heading.
                                        m_objViewer.m_dgvReturnMedDetail["collastname", i].Value = null;
                                        m_objViewer.m_dgvReturnMedDetail["colinpatientid", i].Value = null;
                                        m_objViewer.m_dgvReturnMedDetail["colcode", i].Value = null;

                                        if (ipi.Equals(m_objViewer.m_dgvReturnMedDetail["colrecipeno", i].Value.ToString()))
                                        {
                                            m_objViewer.m_dgvReturnMedDetail["colrecipeno", i].Value = DBNull.Value;
                                            
                                        }
                                        
                                        if (rc.Equals(m_objViewer.m_dgvReturnMedDetail["colreturnNo", i].Value.ToString()))
                                            m_objViewer.m_dgvReturnMedDetail["colreturnNo", i].Value = null;
                                    }
                                }
                                else
                                {
                                    // Each comparison reads the cell before clearing it, so the
                                    // trackers always hold original values and never the blanked
                                    // ones.
                                    if (pn.Equals(m_objViewer.m_dgvReturnMedDetail["collastname", i].Value.ToString()))
                                    {
                                        m_objViewer.m_dgvReturnMedDetail["collastname", i].Value = null;
                                        m_objViewer.m_dgvReturnMedDetail["colinpatientid", i].Value = null;
                                        m_objViewer.m_dgvReturnMedDetail["colcode", i].Value = null;

                                        if (ipi.Equals(m_objViewer.m_dgvReturnMedDetail["colrecipeno", i].Value.ToString()))
                                        {
                                            m_objViewer.m_dgvReturnMedDetail["colrecipeno", i].Value = DBNull.Value;
                                        }
                                        else
                                            ipi = m_objViewer.m_dgvReturnMedDetail["colrecipeno", i].Value.ToString();
                                        // When the return number changes within the same patient,
                                        // rc moves to the new value, so later rows are compared
                                        // against it.
                                        if (rc.Equals(m_objViewer.m_dgvReturnMedDetail["colreturnNo", i].Value.ToString()))
                                            m_objViewer.m_dgvReturnMedDetail["colreturnNo", i].Value = null;
                                        else
                                            rc = m_objViewer.m_dgvReturnMedDetail["colreturnNo", i].Value.ToString();

                                    }
                                    else
                                    {
                                        // A new patient name starts a fresh group: all three
                                        // trackers take this row's values and nothing on the row
                                        // is blanked.
                                        pn = m_objViewer.m_dgvReturnMedDetail["collastname", i].Value.ToString();
                                        ipi = m_objViewer.m_dgvReturnMedDetail["colrecipeno", i].Value.ToString();
                                        rc = m_objViewer.m_dgvReturnMedDetail["colreturnNo", i].Value.ToString();
                                    }
                                }

                            }
                        }
                        else
                        {
                            m_objViewer.m_dgvReturnMedDetail.Columns["colreturnNo"].HeaderText = "瓶签流水号";
                            // These two columns are created as string columns, so the computed
                            // numbers are stored as text.
                            dtData.Columns.Add("amount");
                            dtData.Columns.Add("ReturnTotalMny");
                            foreach (DataRow dr1 in dtData.Rows)
                            {
                                // A missing create date is replaced with DateTime.MinValue
                                // formatted as "0001-01-01", so the column is never null for
                                // display.
                                if (dr1["create_dat"] == DBNull.Value)
                                {
                                    dr1["create_dat"] = DateTime.MinValue.ToString("yyyy-MM-dd");
                                }
                                // The amount is the absolute ratio of get_dec to refundcount_dec;
                                // for example, -6 and 3 give 2.
                                dr1["amount"] = Math.Abs(Convert.ToDouble(dr1["get_dec"].ToString()) / Convert.ToDouble(dr1["refundcount_dec"].ToString()));
                                // The money total keeps the sign of get_dec; for example, a unit
                                // price of 1.5 with a get_dec of -6 gives -9.
                                dr1["ReturnTotalMny"] = Convert.ToDouble(dr1["unitprice_mny"].ToString()) * Convert.ToDouble(dr1["get_dec"].ToString());
                            }
                            m_objViewer.m_dgvReturnMedDetail.DataSource = dtData;

                            // Runs the same grouping pass as the type-1 layout, but also blanks
                            // colcreate whenever the return number repeats.
                            for (int i = 0; i < m_objViewer.m_dgvReturnMedDetail.Rows.Count; i++)
                            {
                                if (i == 0)
                                {
                                    rc = m_objViewer.m_dgvReturnMedDetail["colreturnNo", i].Value.ToString();
                                    pn = m_objViewer.m_dgvReturnMedDetail["collastname", i].Value.ToString();
                                    ipi = m_objViewer.m_dgvReturnMedDetail["colrecipeno", i].Value.ToString();
                                    m_objViewer.m_dgvReturnMedDetail["colcreate", i].Value.ToString();
                                   
                                }
                                else if (i == m_objViewer.m_dgvReturnMedDetail.Rows.Count - 1)
                                {
                                    if (pn.Equals(m_objViewer.m_dgvReturnMedDetail["collastname", i].Value.ToString()))
                                    {
                                        m_objViewer.m_dgvReturnMedDetail["collastname", i].Value = null;
                                        m_objViewer.m_dgvReturnMedDetail["colinpatientid", i].Value = null;
                                        m_objViewer.m_dgvReturnMedDetail["colcode", i].Value = null;

                                        if (ipi.Equals(m_objViewer.m_dgvReturnMedDetail["colrecipeno", i].Value.ToString()))
                                        {
                                            m_objViewer.m_dgvReturnMedDetail["colrecipeno", i].Value = DBNull.Value;
                                        }
                                        

                                        // The creation date is tied to the return number, so it is
                                        // shown only on the first row of each return group.
                                        if (rc.Equals(m_objViewer.m_dgvReturnMedDetail["colreturnNo", i].Value.ToString()))
                                        {
                                            m_objViewer.m_dgvReturnMedDetail["colreturnNo", i].Value = null;
                                            m_objViewer.m_dgvReturnMedDetail["colcreate", i].Value = DBNull.Value;
                                        }
                                            
                                    }
                                }
                                else
                                {
                                    if (pn.Equals(m_objViewer.m_dgvReturnMedDetail["collastname",i].Value.ToString()))
                                    {
                                        m_objViewer.m_dgvReturnMedDetail["collastname", i].Value = null;
                                        m_objViewer.m_dgvReturnMedDetail["colinpatientid", i].Value = null;
                                        m_objViewer.m_dgvReturnMedDetail["colcode", i].Value = null;

                                        if (ipi.Equals(m_objViewer.m_dgvReturnMedDetail["colrecipeno",i].Value.ToString()))
                                        {
                                            m_objViewer.m_dgvReturnMedDetail["colrecipeno",i].Value = DBNull.Value;
                                        }
                                        else
                                            ipi = m_objViewer.m_dgvReturnMedDetail["colrecipeno",i].Value.ToString();

                                        if (rc.Equals(m_objViewer.m_dgvReturnMedDetail["colreturnNo",i].Value.ToString()))
                                        {
                                            m_objViewer.m_dgvReturnMedDetail["colreturnNo",i].Value = null;
                                            m_objViewer.m_dgvReturnMedDetail["colcreate",i].Value = DBNull.Value;
                                        }
                                        else
                                        {
                                            rc = m_objViewer.m_dgvReturnMedDetail["colreturnNo",i].Value.ToString();
                                            m_objViewer.m_dgvReturnMedDetail["colcreate",i].Value.ToString();
                                        }
                                            
                                       
                                    }
                                    else
                                    {
                                        pn = m_objViewer.m_dgvReturnMedDetail["collastname",i].Value.ToString();
                                        ipi = m_objViewer.m_dgvReturnMedDetail["colrecipeno",i].Value.ToString();
                                        rc = m_objViewer.m_dgvReturnMedDetail["colreturnNo",i].Value.ToString();
                                        m_objViewer.m_dgvReturnMedDetail["colcreate",i].Value.ToString();
                                    }
                                }
                            }
                         }

                        dtData.Dispose();
                        return;
                    }
                    // Reached when a store matched but the query gave no usable rows.
                    MessageBox.Show("该时间段查询不到任何数据", "系统温馨提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                // Reached when no row in m_dtMedStore matches the selected store id.
                MessageBox.Show("查无数据", "系统温馨提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // Shown with the stop icon when the end time is earlier than the begin time.
            MessageBox.Show("开始时间不可小于结束时间", "系统温馨提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);

        }
    }
}
