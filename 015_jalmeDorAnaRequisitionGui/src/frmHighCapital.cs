/*
 * Keeps a list of pairings between a department and a backup high-value consumable (a name plus a
 * model code), read from and written through `clsRequisitionDomain`. Load fills the department
 * checklist and the popup picker from `m_lngGetDept`, and fills `dgvDataHigh` from
 * `m_lngGetHighCapital`, storing each source `DataRow` in the grid row's `Tag`. Selecting a grid
 * row copies it into the edit fields and switches `btnSave.Tag` to "Moddify"; `m_mthClear`
 * switches it back to "New". Save checks the input, rejects pairings already shown in the grid,
 * then inserts or modifies. Delete, the duplicate check and modify all read the `DataRow` kept in
 * the grid rows' `Tag`.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Info;
using jalmeDor.Ana.Control;
namespace jalmeDor.Ana.Requisition.Gui
{
    public partial class frmHighCapital : Form
    {
        /// <summary>
        /// Used only for its schema: Load adds the four columns, and save calls `NewRow` on it for
        /// rows it creates. Those rows are never added to `Rows`, so they stay detached and serve
        /// only as grid-row `Tag` values.
        /// </summary>
        private DataTable dtResult = new DataTable();
        /// <summary>
        /// Created in Load; every handler that queries or saves uses this instance.
        /// </summary>
        private clsRequisitionDomain m_objclsReqDomain;
        /// <summary>
        /// Set to "txtQuery" when Enter is pressed in the query box. `m_mthSetDept` writes a picked
        /// department into the query box only while it holds that value.
        /// </summary>
        string strFlag = string.Empty;
        public frmHighCapital()
        {
            InitializeComponent();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// The order matters. `dtResult` gets its columns before any save can call `NewRow`, the
        /// picker events are wired once, and `m_mthClear` leaves the form in new mode.
        /// </summary>
        private void frmHighCapital_Load(object sender, EventArgs e)
        {

            this.m_objclsReqDomain = new clsRequisitionDomain();
            DataTable dataTable = new DataTable();
            DataTable _dtsetDeptInfo = new DataTable();
            //////////////////////////////////加载科室表
            long lngRes = this.m_objclsReqDomain.m_lngGetDept(out _dtsetDeptInfo);
            if (lngRes > 0)
            {
                foreach (DataRow row in _dtsetDeptInfo.Rows)
                {
                    // Sub-item 0 holds the department name and sub-item 1 holds the ID. The
                    // selection handler and `m_mthGetSelectDeptid` both read the ID from sub-item
                    // 1.
                    this.lsvDept.Items.Add(new ListViewItem(new string[2] { row["科室名称"].ToString(), row["科室ID"].ToString() }));
                }

                // The picker shares this table, and `m_mthSetDept` reads its 科室名称 and 科室ID columns
                // by name.
                m_ctlDept.DataSource = _dtsetDeptInfo;
            }

            string strDeptID = string.Empty;
            // Called with an empty department ID and an empty name. The rows it returns depend on
            // how the domain method treats blank filters.
            lngRes = this.m_objclsReqDomain.m_lngGetHighCapital(strDeptID,"",out dataTable);
            if (lngRes > 0 && dataTable.Rows.Count>0)
            {
                
                foreach (DataRow dr in dataTable.Rows)
                {
                    int intIndex = this.dgvDataHigh.Rows.Add();
                    this.dgvDataHigh.Rows[intIndex].Cells["coldept"].Value = dr["deptname_vchr"].ToString();
                    this.dgvDataHigh.Rows[intIndex].Cells["colCapitalName"].Value = dr["highcaptial_vchr"].ToString();
                    // The row's `Tag` keeps the source `DataRow`, whose `deptid_vchr`,
                    // `deptname_vchr`, `highcaptial_vchr` and `highcaptialcode_vchr` columns the
                    // other handlers read.
                    this.dgvDataHigh.Rows[intIndex].Tag = dr;
                }
            }
            // These names must match the columns read from grid-row tags, because rows created by
            // save carry `DataRow`s built from this schema.
            dtResult.Columns.Add("deptid_vchr");
            dtResult.Columns.Add("deptname_vchr");
            dtResult.Columns.Add("highcaptial_vchr");
            dtResult.Columns.Add("highcaptialcode_vchr");
            this.m_mthWireEvent();
            this.m_mthClear();
        }


        /// <summary>
        /// 新增
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            this.m_mthClear();
        }
        /// <summary>
        /// 清空文本值，设置按钮状态
        /// </summary>
        private void m_mthClear()
        {
            // While the form is in modify mode, each uncheck here raises `lsvDept_ItemChecked`.
            // That handler also leaves every item unchecked, so the result is the same.
            foreach (ListViewItem lst in lsvDept.Items)
            {
                lst.Checked = false;
            }
            txtCapCode.Text = "";
            txtHighcap.Text = "";
            btnSave.Text = "保存";
            // `Tag` is an object, so the string comparisons in save and `ItemChecked` compare
            // references. They match because the same string literal is assigned and compared.
            btnSave.Tag = "New";
        }

        private void dgvDataHigh_SelectionChanged(object sender, EventArgs e)
        {
            if (dgvDataHigh.SelectedRows.Count > 0)
            {
                DataRow dataRow = dgvDataHigh.SelectedRows[0].Tag as DataRow;
                this.lsvDept.MultiSelect = false;
                if (dataRow != null)
                {
                    txtCapCode.Text = dataRow["highcaptialcode_vchr"].ToString();
                    txtHighcap.Text = dataRow["highcaptial_vchr"].ToString();
                    // Checks only the item whose ID equals the record's department and scrolls it
                    // to the top, so exactly one department is checked on entering modify mode.
                    foreach (ListViewItem lst in lsvDept.Items)
                    {
                        lst.Checked = false;
                        if (lst.SubItems[1].Text.Trim() == dataRow["deptid_vchr"].ToString())
                        {
                            lst.Checked = true;
                            lsvDept.TopItem = lst;
                        }
                    }
                    // Modify mode is set after the checkboxes change, so those changes are handled
                    // under the previous mode.
                    btnSave.Text = "修改";
                    btnSave.Tag = "Moddify";
                }
            }
        }

        private void txtDept_Enter(object sender, EventArgs e)
        {
         
        }

        private void txtQuery_Enter(object sender, EventArgs e)
        {
        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            dgvDataHigh.Rows.Clear();
            // The department filter is the ID stored in `txtQuery.Tag` by the picker, not the
            // typed text. `txtQuery_TextChanged` drops the ID when the box is emptied.
            string strDeptID = string.Empty;
            if (txtQuery.Tag != null)
            {
                strDeptID = txtQuery.Tag.ToString();
            }
            string HighCapName = this.txtCapName.Text.Trim();
            DataTable dt = new DataTable();
            long lngRes = this.m_objclsReqDomain.m_lngGetHighCapital(strDeptID,HighCapName, out dt);
            if (lngRes > 0 && dt.Rows.Count > 0)
            {
                              
                foreach (DataRow dr in dt.Rows)
                {
                    int intIndex = this.dgvDataHigh.Rows.Add();
                    this.dgvDataHigh.Rows[intIndex].Cells["coldept"].Value = dr["deptname_vchr"].ToString();
                    this.dgvDataHigh.Rows[intIndex].Cells["colCapitalName"].Value = dr["highcaptial_vchr"].ToString();
                    this.dgvDataHigh.Rows[intIndex].Tag = dr;
                }
            }
            else
            {
                // The grid is already cleared by this point, so the edit fields and save mode are
                // reset before returning.
                m_mthClear();
                MessageBox.Show("没有数据！","提示",MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
                return;
            }
            m_mthClear();
           
        }

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDel_Click(object sender, EventArgs e)
        {
            if (dgvDataHigh.SelectedRows.Count > 0)
            {
                DataRow dataRow = dgvDataHigh.SelectedRows[0].Tag as DataRow;
                // The index is captured before the confirmation dialog and used to remove the grid
                // row once the domain call reports success.
                int intSelectIndex = dgvDataHigh.SelectedRows[0].Index;
                if (dataRow != null)
                {
                    if (MessageBox.Show("确认要删【" + dataRow["deptname_vchr"].ToString() + "】: 【" + dataRow["highcaptial_vchr"].ToString() + "】这条记录吗？", "提示", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                               // The record to delete is identified by department ID and
                               // consumable name; the model code is not passed.
                               long lngRes= m_objclsReqDomain.m_lngDelHighCapital(dataRow["deptid_vchr"].ToString(), dataRow["highcaptial_vchr"].ToString());
                               if (lngRes > 0)
                               {
                                   this.dgvDataHigh.Rows.RemoveAt(intSelectIndex);
                                   m_mthClear();
                               }
                    }
                }

            }
            else
            {
                MessageBox.Show("请选择要删除的项目！", "提示");
            }
        }


        private void m_ctlDept_DoubleClick(object sender, EventArgs e)
        {
           
                
            
        }
        private void m_mthSetDept(object sender, DataGridItemSelectedEventArgs e)
        {
            // A cancelled or empty pick leaves the query box as it is.
            if (e.SelectedItem == null)
            {
                return;
            }
            if (strFlag == "txtQuery")
            {
                // For example, picking a row with 科室名称 "A" and 科室ID "12" shows "A" and stores "12"
                // in `Tag` for `btnQuery_Click`.
                txtQuery.Text = e.SelectedItem.Cells["科室名称"].Value.ToString();
                txtQuery.Tag = e.SelectedItem.Cells["科室ID"].Value.ToString();
            }


        }
        private void m_mthCancelSign(object sender, EventArgs e)
        {
           
        }

        /// <summary>
        /// Called once from Load. Calling it again would attach the handlers twice.
        /// </summary>
        private void m_mthWireEvent()
        {
            this.m_ctlDept.ItemSelected += new EventHandler<DataGridItemSelectedEventArgs>(this.m_mthSetDept);
            this.m_ctlDept.Canceled += new EventHandler(this.m_mthCancelSign);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(this.txtHighcap.Text.Trim()))
            {
                MessageBox.Show("请检查【备高资耗材】是否填写","提示");
                return;
            }
            // Each element is [department ID, department name], which is the reverse of the list
            // item's sub-item order.
            List<string[]> lstDeptid = m_mthGetSelectDeptid();
            if (lstDeptid == null||lstDeptid.Count==0)
            {
                MessageBox.Show("请选择科室", "提示");
                return ;
            }
            string strDeptid = string.Empty;
            ///检查重复项
            strDeptid = this.m_mthGetDeptid(lstDeptid);
            if (!string.IsNullOrEmpty(strDeptid))
            {
                MessageBox.Show("以下项目已经维护过了，请在科室列表中去掉： \r\n" + strDeptid,"提示");
                return;
            }

            if (btnSave.Tag == "New")
            {
                // A single call saves every checked department. On success a grid row is added per
                // department, so three checked departments add three rows, each tagged with a
                // detached `DataRow` for later selection, deletion and duplicate checks.
                long lngRes = this.m_objclsReqDomain.m_lngSaveHighCapticl(lstDeptid, this.txtHighcap.Text.Trim(),clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID,this.txtCapCode.Text.Trim());
                
                if (lngRes > 0)
                {

                    for (int i = 0; i < lstDeptid.Count; i++)
                    {
                        int intIndex = this.dgvDataHigh.Rows.Add();
                        this.dgvDataHigh.Rows[intIndex].Cells["coldept"].Value = lstDeptid[i][1].ToString();
                        this.dgvDataHigh.Rows[intIndex].Cells["colCapitalName"].Value = this.txtHighcap.Text.Trim();
                        ///保存科室ID和科室名称到该行上
                        DataRow dtrow = dtResult.NewRow();
                        dtrow["deptid_vchr"] = lstDeptid[i][0].ToString();
                        dtrow["deptname_vchr"] = lstDeptid[i][1].ToString();
                        dtrow["highcaptial_vchr"] = this.txtHighcap.Text.Trim();
                        dtrow["highcaptialcode_vchr"] = this.txtCapCode.Text.Trim();
                        this.dgvDataHigh.Rows[intIndex].Tag = dtrow;
                    }

                    m_mthClear();
                }

            }
            else if (btnSave.Tag == "Moddify")
            {
                if (DialogResult.Yes == MessageBox.Show("确认要修改吗？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk))
                {
                    // The old department ID and consumable name from the selected row identify the
                    // record. The replacement values come from the first checked department and
                    // the consumable name box.
                    DataRow dtrow = dgvDataHigh.SelectedRows[0].Tag as DataRow;
                    if (dtrow != null)
                    {
                        string strdeptid = dtrow["deptid_vchr"].ToString();
                        string strcatpitalname = dtrow["highcaptial_vchr"].ToString();
                        //保存时，需将原纪录吗删除
                        string strEmpid = clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID;
                        string strhighcap_newid = lstDeptid[0][0].ToString();
                        string strhighcap_name = this.txtHighcap.Text.Trim();
                        long lngRes = m_objclsReqDomain.m_lngModdifyHighCaptial(strhighcap_newid, strhighcap_name, strEmpid, strdeptid, strcatpitalname);
                        if (lngRes > 0)
                        {
                            this.dgvDataHigh.SelectedRows[0].Cells["coldept"].Value = lstDeptid[0][1].ToString();
                            this.dgvDataHigh.SelectedRows[0].Cells["colCapitalName"].Value = this.txtHighcap.Text.Trim();
                            // The code box is not passed to `m_lngModdifyHighCaptial`, but its
                            // value is written into the row's `Tag`.
                            dtrow["deptid_vchr"] = lstDeptid[0][0].ToString();
                            dtrow["deptname_vchr"] = lstDeptid[0][1].ToString();
                            dtrow["highcaptial_vchr"] = this.txtHighcap.Text.Trim();
                            dtrow["highcaptialcode_vchr"] = this.txtCapCode.Text.Trim();
                            dgvDataHigh.SelectedRows[0].Tag = dtrow;
                            m_mthClear();
                        }

                    }
                }
            }

                        
        }
        /// <summary>
        /// 得到选择的科室
        /// </summary>
        /// <returns></returns>
        private List<string[]> m_mthGetSelectDeptid()
        {
            // Items are collected in list order. When nothing is checked the list is empty, which
            // save rejects.
            List<string[]> lstDeptid = new List<string[]>();
            ListViewItem item = null;
            for (int i = 0; i < lsvDept.Items.Count; i++)
            {
                item = lsvDept.Items[i];
                if (item.Checked)
                {
                    lstDeptid.Add(new string[2] { item.SubItems[1].Text.Trim(), item.SubItems[0].Text.Trim() });
                }

            }
            return lstDeptid;
        }

        private string m_mthGetDeptid(List<string[]> lstDept)
        {
            string strDeptid = string.Empty;
            // Compares every checked department against every grid row. Both ID and text values
            // are trimmed before comparing, except the department ID from the list, which
            // `m_mthGetSelectDeptid` already trimmed.
            for (int i = 0; i < lstDept.Count; i++)
            {
                foreach (DataGridViewRow dr in dgvDataHigh.Rows)
                {
                    DataRow dr1 = dr.Tag as DataRow;
                    if ((dr1["deptid_vchr"].ToString().Trim() == lstDept[i][0].ToString())
                        && dr1["highcaptial_vchr"].ToString().Trim() == this.txtHighcap.Text.Trim()
                        && dr1["highcaptialcode_vchr"].ToString().Trim() == this.txtCapCode.Text.Trim()
                        )
                    {                   
                        strDeptid+="【科室】："+lstDept[i][1].ToString() + ";  【耗材】："+this.txtHighcap.Text.Trim() + "; 【型号】："+this.txtCapCode.Text.Trim()+"\r\n";
                    }
                }
            }
            return strDeptid;
        }

        private void txtQuery_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Places the picker just below the query box; both sit in `panel1`. With the box
                // at (107,33) and a height of 23, the picker goes to (107,56).
                int x = this.txtQuery.Location.X;
                int y = this.txtQuery.Location.Y + this.txtQuery.Height;
                Point p = new Point(x, y);
                this.m_ctlDept.Location= p;
                this.m_ctlDept.Visible = true;
                strFlag = "txtQuery";
            }
               
        }

        private void txtQuery_TextChanged(object sender, EventArgs e)
        {
            // Emptying the box clears the stored department ID, so the next query runs without a
            // department filter.
            if (string.IsNullOrEmpty(this.txtQuery.Text.Trim()))
            {
                txtQuery.Tag = null;
            }
        }


        private void rdoCheck_CheckedChanged(object sender, EventArgs e)
        {
           
            // Each assignment raises `ItemChecked`. In modify mode that handler unchecks the
            // others every time, so "select all" leaves only the last item checked.
            if (rdoCheck.Checked)
            {
                rdoCheck.Text = "反选";
                foreach (ListViewItem item in lsvDept.Items)
                {
                    item.Checked = true;
                }
            }
            else
            {
                rdoCheck.Text = "全选";
                foreach (ListViewItem item in lsvDept.Items)
                {
                    item.Checked = false;
                }
            }
        }

        /// <summary>
        /// In modify mode only the department just clicked stays checked, because the modify path
        /// saves only the first checked department. The handler is detached while it sets Checked
        /// so those changes do not raise ItemChecked again.
        /// </summary>
        private void lsvDept_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            if (btnSave.Tag == "Moddify")
            {
                // The state is read first because the loop below unchecks `e.Item` too, and the
                // value is restored afterwards.
                bool blnChecked = e.Item.Checked;
                this.lsvDept.ItemChecked -= this.lsvDept_ItemChecked;
                foreach (ListViewItem item in lsvDept.Items)
                {
                    item.Checked = false;
                }
                e.Item.Checked = blnChecked;
                this.lsvDept.ItemChecked += this.lsvDept_ItemChecked;
            }
        }


    }

}
