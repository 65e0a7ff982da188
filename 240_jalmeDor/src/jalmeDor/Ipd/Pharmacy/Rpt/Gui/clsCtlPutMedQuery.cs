/*
 * Runs the pharmacy drug-collection statistics screen: a ward tree, a query that turns the form's
 * dates, area and option buttons into a domain call and a DataWindow report, a store lookup, and
 * an Excel export. Set_GUI_Apperance must run first, since every other method reads the form
 * through m_objViewer. BuildAreaTree fills the tree under a root node, and DeptTNAfterSelect
 * passes the chosen node's Tag and text to GetPutMedDetailByDate. That method picks the domain
 * query and report layout from m_blnFillCharge and the buttons, filters the rows and draws them.
 * The parameterless overload queries the whole store by whole days.
 */
using System;
using System.Collections.Generic;
using jalmeDor;
using System.Windows.Forms;
using System.Data;
using System.Security.Cryptography;
using System.Xml.Serialization;
using System.Drawing.Imaging;
using System.Collections;
using Sybase.DataWindow;
using jalmeDor.Base.Gui;
using jalmeDor.Med.ValueObject;

namespace jalmeDor.Ipd.Pharmacy.Rpt.Gui
{
    /// <summary>
    /// 中心药房各个药库药品列领统计
    /// </summary>
    public class clsCtlPutMedQuery : clsController_Base
    {
        private clsDcl_TalleRioedStoreReport m_objDomain;
        private frmPutMedQuery m_objViewer;

        //构造方法
        public clsCtlPutMedQuery()
        {
            this.m_objDomain = new clsDcl_TalleRioedStoreReport();
        }

        //设置界面
        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            // The cast throws if the form is not a frmPutMedQuery.
            this.m_objViewer = (frmPutMedQuery)frmMDI_Child_Base_in;
        }

        /// <summary>
        /// 根据药库信息得到可以查询到的病区
        /// </summary>
        public void BuildAreaTree()
        {
            // The root node's Tag "00" is passed as the area id when the whole hjalriria is
            // selected.
            string id = "00";
            string name = "全院";
            TreeNode rootNode = new TreeNode(name);
            rootNode.Tag = id;
            rootNode.ImageIndex = 0;
            rootNode.SelectedImageIndex = 0;
            this.m_objViewer.m_trvDeptList.Nodes.Add(rootNode);
            Int64 m_lngRes = 0;
            Hashtable[] m_hasInfo;
            // m_blnFillCharge picks how areas are looked up, by id or by medicine store id; both
            // calls use the form's m_strMedStoreId.
            if (m_objViewer.m_blnFillCharge)
            {
                m_lngRes=this.m_objDomain.GetAreaById(m_objViewer.m_strMedStoreId, out m_hasInfo);
            }
            else
            {
                m_lngRes = this.m_objDomain.GetAreaByMedStoreId(this.m_objViewer.m_strMedStoreId, out m_hasInfo);
            }
            
            // Children are added only when the call succeeds and returns at least one row;
            // otherwise the tree holds just the root.
            if (m_lngRes > 0 && m_hasInfo.Length > 0)
            {
                string strAreaId = "";
                string strAreaName = "";

                for (int i = 0; i < m_hasInfo.Length; i++)
                {
                    // Each hashtable is one area row. The area id goes into Tag, which
                    // DeptTNAfterSelect later reads as the query's area id, and the department
                    // name becomes the node text.
                    strAreaId = m_hasInfo[i]["AREAID_CHR"].ToString();
                    strAreaName = m_hasInfo[i]["DEPTNAME_VCHR"].ToString();

                    TreeNode childNode = new TreeNode(strAreaName);
                    childNode.Tag = strAreaId;
                    childNode.ImageIndex = 0;
                    // Children switch to image 1 when selected, while the root keeps image 0.
                    childNode.SelectedImageIndex = 1;
                    rootNode.Nodes.Add(childNode);

                }
                this.m_objViewer.m_trvDeptList.ExpandAll();
            }
            // The root ends up selected whether or not any child was added.
            this.m_objViewer.m_trvDeptList.SelectedNode = rootNode;
        }

        /// <summary>
        /// 按病区树形图切换
        /// </summary>
        /// <param name="tn"></param>
        public void DeptTNAfterSelect(TreeNode tn)
        {
            // Tag is read with ToString, so every node needs a Tag; each node built in
            // BuildAreaTree gets a string one.
            if (tn == null)
            {
                return;
            }
            string id = tn.Tag.ToString();
            string name = tn.Text;
            GetPutMedDetailByDate(id, name);
        }

        public clsMedStore_VO m_mthGetMedStoreNameByid(string m_strMedStoreid)
        {
            clsMedStore_VO m_ovoMedStore;
            Int64 m_lngRes = 0;
            m_ovoMedStore = new clsMedStore_VO();

            System.Data.DataTable m_dtbMedStoreInfo = new DataTable();
            // All store rows are loaded, and the match is found locally with DataTable.Select.
            m_lngRes = m_objDomain.m_lngGetMedStoreInfo(out m_dtbMedStoreInfo);

            if (m_lngRes > 0 && m_dtbMedStoreInfo.Rows.Count > 0)
            {
                // The id is placed inside single quotes in the filter expression; for example, id
                // 0001 gives medstoreid_chr='0001'.
                string m_strFilter = "medstoreid_chr='" + m_strMedStoreid + "'";
                System.Data.DataRow[] m_drSelect = m_dtbMedStoreInfo.Select(m_strFilter);
                // A VO is returned only for exactly one matching row; no match, several matches, a
                // failed call or an empty table all give null.
                if (m_drSelect != null && m_drSelect.Length == 1)
                {
                    m_ovoMedStore.m_strMedStoreID = m_strMedStoreid;
                    m_ovoMedStore.m_strMedStoreName = m_drSelect[0]["medstorename_vchr"].ToString();
                    // DBNull department values become empty strings, so these two fields are never
                    // null in a returned VO.
                    m_ovoMedStore.m_strDeptid = m_drSelect[0]["deptid_chr"] == DBNull.Value ? string.Empty : m_drSelect[0]["deptid_chr"].ToString();
                    m_ovoMedStore.m_strDeptName = m_drSelect[0]["deptname_vchr"] == DBNull.Value ? string.Empty : m_drSelect[0]["deptname_vchr"].ToString();
                    return m_ovoMedStore;
                }
                else
                    return null;
            }
            else
                return null;
        }
        
        /// <summary>
        /// 按病区 时间段 进行 领药药品统计
        /// </summary>
        public void GetPutMedDetailByDate(string p_strAreaId, string p_strAreaName)
        {
            string begin, end;
            int m_intDetailOrSum;
            // Both bounds are sent as DateTime.ToString text, so their format follows the current
            // culture and keeps the pickers' time of day.
            begin = this.m_objViewer.m_dtpBegin.Value.ToString();
            end = this.m_objViewer.m_dtpEnd.Value.ToString();

            // Sum maps to 0 and detail to 1; with neither button checked the query falls back to
            // sum (0).
            if (this.m_objViewer.m_rbSum.Checked)
            {
                m_intDetailOrSum= 0;
            }
            else if (this.m_objViewer.m_rbDetail.Checked)
            {
                m_intDetailOrSum = 1;
            }
            else
                m_intDetailOrSum = 0;


            System.Data.DataTable m_dtbResutl=null ;
            if (m_objViewer.m_blnFillCharge)
            {
                // Medicine type 0 is sent when neither medicine button is checked, 1 for medicine
                // and 2 for non-medicine.
                int m_intMedType = 0;
                if (this.m_objViewer.m_rdbIsMedicine.Checked)
                {
                    m_intMedType = 1;
                }
                else if (this.m_objViewer.m_rdbNoMedicine.Checked)
                {
                    m_intMedType = 2;
                }
         
                
                this.m_objDomain.GetMedicineDetailByDate(m_intMedType,begin, end,
                                                           m_intDetailOrSum,
                                                           p_strAreaId, 
                                                           m_objViewer.m_strSurgeryDeptid,
                                                           m_objViewer.m_strMedType,
                                                           out m_dtbResutl);
                // The layout follows the same buttons: sum or per-patient, medicine or item. With
                // neither medicine button checked, the item layouts are used even though type 0
                // was queried.
                if (this.m_objViewer.m_rbSum.Checked)
                {                  
                    if (this.m_objViewer.m_rdbIsMedicine.Checked)
                        this.m_objViewer.m_dwMed.DataWindowObject = "d_serch_surgerymed";
                    else
                        this.m_objViewer.m_dwMed.DataWindowObject = "d_serch_surgeryitem";
                }
                else
                {
                    if (this.m_objViewer.m_rdbIsMedicine.Checked)
                        this.m_objViewer.m_dwMed.DataWindowObject = "d_serch_surgerymed_pat";
                    else
                        this.m_objViewer.m_dwMed.DataWindowObject = "d_serch_surgeryitem_pat";
                }
            }
            else
            {
                // The flag is 0 when the not-collected button is checked and 1 otherwise; the
                // domain receives it as the collection-slip flag.
                int m_intNotOrPut;
                if (this.m_objViewer.m_rdbNotPut.Checked)
                {
                    m_intNotOrPut = 0;
                }
                else
                {
                    m_intNotOrPut = 1;
                }
                this.m_objDomain.GetPutMedDetailByDate(m_intDetailOrSum,
                         begin, end, m_intNotOrPut,//表示是否是领药单
                        m_objViewer.m_strDeptid, this.m_objViewer.m_strMedType,//药品类型
                        p_strAreaId, out  m_dtbResutl);

                if (m_dtbResutl != null)
                {
                    //领药涉及到 领药 退药 发药
                    System.Data.DataView dataView = m_dtbResutl.DefaultView;
                    // The view's filter is built in steps, starting with the collection type on
                    // putmed_int; for example, injection gives "putmed_int = 0".
                    if (this.m_objViewer.m_rdbInjection.Checked)
                    {
                        dataView.RowFilter = "putmed_int = 0";
                    }
                    else if (this.m_objViewer.m_rdbDrink.Checked)
                    {
                        dataView.RowFilter = "putmed_int = 1";
                    }

                    //退药
                    if (this.m_objViewer.m_rdbAll.Checked)
                    {
                        // With m_rdbAll checked, the return condition replaces the whole filter
                        // string. Otherwise it is appended to the putmed_int condition, so drink
                        // plus return gives "putmed_int = 1 and status_int = 2".
                        if (this.m_objViewer.m_rdbReturn.Checked)
                            dataView.RowFilter = "status_int = 2";
                    }
                    else
                    {
                        if (this.m_objViewer.m_rdbReturn.Checked)
                            dataView.RowFilter += " and status_int = 2";
                    }

                    //发药
                    if (this.m_objViewer.m_rdbPutOut.Checked)
                    {
                        // The dispense condition is joined with "and" when a filter already
                        // exists, so injection plus dispense gives "putmed_int = 0 and
                        // orderexectype_int = 4".
                        if (dataView.RowFilter.Length > 0)
                            dataView.RowFilter += " and orderexectype_int = 4";
                        else
                            dataView.RowFilter = "orderexectype_int = 4";
                    }
                    // ToTable copies only the rows that pass the filter into a new table. The
                    // three filter columns are removed only afterwards because the filter needs
                    // them, and the report receives the table without them.
                    m_dtbResutl = dataView.ToTable();
                    m_dtbResutl.Columns.Remove("putmed_int");
                    m_dtbResutl.Columns.Remove("orderexectype_int");
                    m_dtbResutl.Columns.Remove("status_int");

                    // Sum uses the summary layout; anything else uses the per-patient one.
                    if (this.m_objViewer.m_rbSum.Checked)
                    {
                        this.m_objViewer.m_dwMed.DataWindowObject = "d_serch_putmed";
                    }
                    else
                    {
                        this.m_objViewer.m_dwMed.DataWindowObject = "d_serch_putmed_pat";
                    }
                }
            }         

            try
            {
                // Drawing stays off while rows, header texts, sorting and group totals are
                // applied, then is turned back on and refreshed once.
                this.m_objViewer.m_dwMed.SetRedrawOff();
                this.m_objViewer.m_dwMed.Retrieve(m_dtbResutl);
                // The area name is written between single quotes into the Modify expression for
                // the header text.
                this.m_objViewer.m_dwMed.Modify("st_area.text = '" + p_strAreaName + "'");
                this.m_objViewer.m_dwMed.Modify("st_date.text = '日期：" + this.m_objViewer.m_dtpBegin.Value.ToString() + "至" + this.m_objViewer.m_dtpEnd.Value.ToString() + "'");
                this.m_objViewer.m_dwMed.Sort();
                this.m_objViewer.m_dwMed.CalculateGroups();
                this.m_objViewer.m_dwMed.SetRedrawOn();
                this.m_objViewer.m_dwMed.Refresh();
            }
            catch (Exception ex)
            {
                // Any failure in this block is shown with the full exception text and not
                // rethrown, so the report may be left partly updated.
                MessageBox.Show("查询过程出现错误：" + ex.ToString(), "系统温馨提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        //查询药品统计(根据时间范围)
        public void GetPutMedDetailByDate()
        {
            string m_strOpdate, m_strEndDate;
            // Whole-day bounds: the same day picked for both gives that date from 00:00:00 to
            // 23:59:59, a full day, whatever the pickers' time of day.
            m_strOpdate = this.m_objViewer.m_dtpBegin.Value.ToShortDateString() + " 00:00:00";
            m_strEndDate = this.m_objViewer.m_dtpEnd.Value.ToShortDateString() + " 23:59:59";
            int m_intNoOrPutMed;
            if (this.m_objViewer.m_rdbNotPut.Checked)
            {
                m_intNoOrPutMed = 0;
            }
            else
            {
                m_intNoOrPutMed = 1;
            }
            System.Data.DataTable m_dtbResutl;
            // This overload passes the store id instead of an area id and sends no sum/detail
            // flag; the sum button only chooses the layout below.
            this.m_objDomain.GetPutMedDetailByDate(m_strOpdate, m_strEndDate, m_intNoOrPutMed,//表示是否是领药单
                m_objViewer.m_strMedStoreId, this.m_objViewer.m_strMedType, out  m_dtbResutl);
            try
            {
                if (this.m_objViewer.m_rbSum.Checked)
                {
                    this.m_objViewer.m_dwMed.DataWindowObject = "d_serch_putmedall";
                }
                else
                {
                    this.m_objViewer.m_dwMed.DataWindowObject = "d_serch_putmedall_detail";
                }
                this.m_objViewer.m_dwMed.SetRedrawOff();
                this.m_objViewer.m_dwMed.Retrieve(m_dtbResutl);
                // The area header is fixed to the same text as the tree's root node.
                this.m_objViewer.m_dwMed.Modify("st_area.text = '全院'");
                this.m_objViewer.m_dwMed.Modify("st_date.text = '"+this.m_objViewer.m_dtpBegin.Value.ToShortDateString()
                    +"－"+this.m_objViewer.m_dtpEnd.Value.ToShortDateString()+"'");
                this.m_objViewer.m_dwMed.Sort();
                this.m_objViewer.m_dwMed.CalculateGroups();
                this.m_objViewer.m_dwMed.SetRedrawOn();
                this.m_objViewer.m_dwMed.Refresh();
            }
            catch (Exception ex)
            {
                MessageBox.Show("查询过程出现错误：" + ex.ToString(), "系统温馨提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        public void m_mthExportExcle()
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = "Excel 文档|*.xls";
            saveFileDialog.Title = "导出";
            saveFileDialog.ShowDialog();
            // If the dialog is cancelled, FileName stays empty and nothing is saved; the name is
            // trimmed for both the check and the save.
            if (saveFileDialog.FileName.Trim() != "")
            {
                this.m_objViewer.m_dwMed.SaveAs(saveFileDialog.FileName.Trim(), FileSaveAsType.Excel, true, FileSaveAsEncoding.Default);
            }
        }
    }
}
