/*
 * Runs the form that maintains the list of common results for an examination item. The form has a
 * department/item tree, a results list view and edit fields for serial number, display order,
 * result text, disease, abnormal flag, common-result flag and sum flag. Set_GUI_ApperanceEx must
 * run first to bind the form, then m_GetDepartName fills the tree and the disease picker and loads
 * m_dtvDisease, which m_GetResult needs to show disease names. Each tree node's Tag is a string
 * array: index 0 is an id and index 1 is the node kind ("项目" item, "部门" department, "根" root).
 * Inserts, updates, deletes and queries go through objDepart, whose results above zero count as
 * success and below zero as failure. After a change the list is rebuilt or extended and m_Abandon
 * resets the edit fields.
 */
using System;
using jalmeDor;
using jalmeDor.Base.Gui;
using jalmeDor.Pe.ValueObject;
using System.Windows.Forms;
using System.Data;

namespace jalmeDor.Pe.Dict.Report.Gui
{
    public class clsCtl_ItemResult : clsController_Base
    {
        /// <summary>
        /// Data access object created in the constructor; every read and write of results and
        /// disease data goes through it.
        /// </summary>
        clsDcl_ItemResult objDepart;
        /// <summary>
        /// Stays null until Set_GUI_ApperanceEx runs, and every other method dereferences it.
        /// </summary>
        private frmItemResult m_objViewer;
        /// <summary>
        /// Set only by m_dtGetDiseaseDT when the disease table loads, and m_GetResult filters it
        /// once per result row to turn a disease code into a name.
        /// </summary>
        private DataView m_dtvDisease;
        public clsCtl_ItemResult()
        {
            objDepart = new clsDcl_ItemResult();
        }

        /// <summary>
        /// 说明: 必须实现，客户化操作外观。
        /// 输入：需要实现外观的控件
        /// </summary>
        /// <param name="frmMDI_Child_Base_in"></param>
        public override void Set_GUI_ApperanceEx(jalmeDor.Base.Gui.frmMDI_Ixdelio_lorbeTo frmMDI_Child_Base_in)
        {
            base.Set_GUI_ApperanceEx(frmMDI_Child_Base_in);
            // The cast throws if the form passed in is not a frmItemResult.
            m_objViewer = (frmItemResult)frmMDI_Child_Base_in;
        }

        /// <summary>
        /// 说明：初始化
        /// 输入：
        /// 输出：
        /// </summary>
        public void m_GetDepartName()
        {
            //添加部门
            clsCtl_Item objItemCtl = new clsCtl_Item();
            // Fills the tree with departments and their items; the lines below use Nodes[0], so at
            // least one top node is needed.
            objItemCtl.m_lngGetDeptName(m_objViewer.trvDepartName);

            //设置选择节点
            m_objViewer.trvDepartName.Nodes[0].Expand();
            m_objViewer.trvDepartName.SelectedNode = m_objViewer.trvDepartName.Nodes[0];
            //初始化
            m_objViewer.cboAdd.SelectedIndex = 1;
            m_objViewer.cbAbnormal.SelectedIndex = 0;
            m_objViewer.cbDisplay.SelectedIndex = 0;
            // Besides returning the table, this call sets m_dtvDisease; if loading fails it
            // returns null and the picker gets no data source.
            DataTable dt = m_dtGetDiseaseDT();
            m_objViewer.m_txtDisease.ValueMember = "deacode_vchr";
            m_objViewer.m_txtDisease.DisplayMember = "deaname_vchr";
            jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn colFilter = null;
            // The drop-down shows four columns: code, disease name, pinyin code and wubi code,
            // with widths 100, 120, 80 and 80.
            colFilter = new Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn("deacode_vchr", "编号", 100);
            m_objViewer.m_txtDisease.Columns.Add(colFilter);

            colFilter = new Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn("deaname_vchr", "疾病名称", 120);
            m_objViewer.m_txtDisease.Columns.Add(colFilter);

            colFilter = new Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn("pycode_vchr", "拼音码", 80);
            m_objViewer.m_txtDisease.Columns.Add(colFilter);

            colFilter = new Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn("wbcode_vchr", "五笔码", 80);
            m_objViewer.m_txtDisease.Columns.Add(colFilter);
            // The data source is bound after ValueMember, DisplayMember and the columns are set,
            // so selections return deacode_vchr and show deaname_vchr.
            m_objViewer.m_txtDisease.DataSource = dt; 
        }

        /// <summary>
        /// Suggests the next display order and serial number for the selected item by taking the
        /// values returned by the data layer and adding one.
        /// </summary>
        public void m_GetSequence()
        {
            string strNewitemdisporder;
            string strNewitemresultserno;
            long Serno = 0;
            long Displayorder = 0;
            clsItemResult_VO voItemResult = new clsItemResult_VO();
            string[] NodedID = (string[])m_objViewer.trvDepartName.SelectedNode.Tag;
            // The warning does not return; the item check below is what keeps department and root
            // nodes from going further.
            if (NodedID == null || NodedID[1] == "部门" || NodedID[1] == "根")
            {
                MessageBox.Show("请选择具体的项目！", "提示", MessageBoxButtons.OK);
            }
            
            if (NodedID[1] == "项目")//判断是否为项目
            {
                voItemResult.m_strItemid_chr = NodedID[0].ToString();
                // Both queries run before either result is checked, and if either returns a
                // negative value the method leaves before changing any field.
                long lngRes = objDepart.m_GetSequence(voItemResult, out strNewitemdisporder);
                long Res = objDepart.m_GetSerNo(voItemResult, out strNewitemresultserno);//获得序号
                if (lngRes < 0 || Res < 0) return;
                //显示顺序
                if (lngRes > 0)
                {
                    // An empty value means the item has no results yet, so numbering starts at 1;
                    // a value of "7" becomes "8". A return value of zero leaves the field
                    // untouched.
                    if (strNewitemdisporder == "")
                    { 
                        m_objViewer.txtDisporder.Text = "1";
                    }
                    else
                    {
                        // long.Parse throws if the stored value is not numeric.
                        Displayorder = long.Parse(strNewitemdisporder) + 1;
                        m_objViewer.txtDisporder.Text = Displayorder.ToString();
                    }                    
                }
                //序号
                if (Res > 0)
                {
                    if (strNewitemresultserno == "")
                    {
                        m_objViewer.txtID.Text = "1";
                    }
                    else
                    {
                        Serno = long.Parse(strNewitemresultserno) + 1;//获得序号
                        m_objViewer.txtID.Text = Serno.ToString();
                    }
                }
                // The serial field is enabled so the suggested number can be overwritten before
                // saving.
                m_objViewer.txtID.Enabled = true;
                m_objViewer.txtID.Focus();
            }
        }

        /// <summary>
        /// 添加项目结果
        /// </summary>
        public void m_InsertResult()
        {
            clsItemResult_VO voItemResult = new clsItemResult_VO();
            //取SerNo、 Displayorder是否为空
            string[] NodedID = (string[])m_objViewer.trvDepartName.SelectedNode.Tag;
            // As in m_GetSequence, the warning does not stop the method; only item nodes pass the
            // check that follows.
            if (NodedID[1] == "部门" || NodedID[1] == "根")
            {
                MessageBox.Show("请选择具体的项目！", "提示", MessageBoxButtons.OK);
            }
            
            if (NodedID[1] == "项目")//判断是否为项目
            {
                // Result text, display order and serial are required; the serial is trimmed before
                // the empty test, the other two are not.
                if (m_objViewer.txtResult.Text == "" || m_objViewer.txtDisporder.Text == "" || m_objViewer.txtID.Text.Trim() == "")
                {
                    MessageBox.Show("显示顺序或常见结果不能为空！", "提示", MessageBoxButtons.OK);
                    return;
                }
                else
                {
                    voItemResult.m_strItemid_chr = NodedID[0].ToString();//项目ID

                    // The item's parent node is taken to be its department, and its Tag supplies
                    // the department id.
                    NodedID = (string[])m_objViewer.trvDepartName.SelectedNode.Parent.Tag;
                    voItemResult.m_strDeptid_chr = NodedID[0].ToString();//部门ID
                    //添加项目明细
                    voItemResult.m_intSerno_int = int.Parse(m_objViewer.txtID.Text.Trim());//序号 

                    // Serial uniqueness is checked only against the rows currently in the list,
                    // comparing the untrimmed text with each row's first column.
                    for (int i = 0; i < m_objViewer.lsvShow.Items.Count; i++)
                    {
                        if (m_objViewer.txtID.Text == m_objViewer.lsvShow.Items[i].Text)
                        {
                            MessageBox.Show("请保证编号唯一！", "提示", MessageBoxButtons.OK);
                            return;
                        }
                    }

                    voItemResult.m_intDisporder_int = int.Parse(m_objViewer.txtDisporder.Text.Trim());//显示顺序
                    // Only "是" (yes) and "否" (no) set the sum flag; any other text leaves the
                    // value object's default in place.
                    if (m_objViewer.cboAdd.Text == "是")
                    {
                        voItemResult.m_intSumflag_int = 1;
                    }
                    if (m_objViewer.cboAdd.Text == "否")
                    {
                        voItemResult.m_intSumflag_int = 0;
                    }
                    voItemResult.m_strRestag_vchr = m_objViewer.txtResult.Text.Trim();
                    // A disease code is stored only when the picker has both shown text and a
                    // selected value; otherwise the code stays unset.
                    if (m_objViewer.m_txtDisease.SelectedText.Trim().Length > 0 && m_objViewer.m_txtDisease.SelectedValue != null)
                    {
                        voItemResult.m_strDeacode = m_objViewer.m_txtDisease.SelectedValue.ToString();//疾病
                    }
                    if (m_objViewer.cbDisplay.Text == "是")
                    {
                        voItemResult.m_intStatus = 1;
                    }
                    else if (m_objViewer.cbDisplay.Text == "否")
                    {
                        voItemResult.m_intStatus = 0;
                    }

                    if (m_objViewer.cbAbnormal.Text == "是")
                    {
                        voItemResult.m_strAbnormal = "1";
                    }
                    else if (m_objViewer.cbAbnormal.Text == "否")
                    {
                        voItemResult.m_strAbnormal = "0";
                    }

                    // On failure the method returns before m_Abandon, so the entered values stay
                    // on the form for another try.
                    long lngres = objDepart.m_lngInsertResult(voItemResult);
                    if (lngres > 0)
                    {
                        // The new row uses the same column order as m_GetResult: serial, result
                        // text, disease name, normal/abnormal, common yes/no, display order, sum
                        // yes/no.
                        ListViewItem lsvItem = new ListViewItem(voItemResult.m_intSerno_int.ToString());
                        lsvItem.SubItems.Add(voItemResult.m_strRestag_vchr.ToString());
                        lsvItem.SubItems.Add(m_objViewer.m_txtDisease.SelectedText);
                        lsvItem.SubItems.Add(voItemResult.m_strAbnormal == "1" ? "异常" : "正常");//结果
                        lsvItem.SubItems.Add(voItemResult.m_intStatus == 1 ? "是" : "否");//是否常用结果
                        lsvItem.SubItems.Add(voItemResult.m_intDisporder_int.ToString());
                        string strIsSum = voItemResult.m_intSumflag_int == 1 ? "是" : "否";
                        lsvItem.SubItems.Add(strIsSum);
                        // The value object is kept in Tag so UpdateResult can reload the row into
                        // the edit fields.
                        lsvItem.Tag = voItemResult;
                        m_objViewer.lsvShow.Items.Add(lsvItem);
                        int iCount = m_objViewer.lsvShow.Items.Count;
                        // When the count after adding is even, the new last row is shaded; with 4
                        // rows, the row at index 3 gets the custom color.
                        if ((iCount % 2) == 0)
                        {
                            m_objViewer.lsvShow.Items[iCount - 1].BackColor = clsPePublicMethod.CustomDVBackColor;
                        }
                    }
                    else
                    {
                        MessageBox.Show("添加失败，请重新输入。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }
                    m_Abandon();
                }
            }


        }

        /// <summary>
        /// Reloads the results list for the selected node; nodes that are not items leave the list
        /// as it is.
        /// </summary>
        public void m_GetResult()
        {
            clsItemResult_VO[] voItemResult;
            clsItemResult_VO voItemRe = new clsItemResult_VO();
            string[] NodedID = (string[])m_objViewer.trvDepartName.SelectedNode.Tag;
            if (NodedID[1] == "项目")//判断是否为项目
            {
                voItemRe.m_strItemid_chr = NodedID[0].ToString();
            
             
                long lngres = objDepart.m_GetResult(voItemRe.m_strItemid_chr, out voItemResult);
                //结果为空
                if (lngres < 0)
                {
                    return;
                }
                if (lngres > 0)
                {
                     if (m_objViewer.lsvShow.Items.Count > 0)
                     {
                         m_objViewer.lsvShow.Items.Clear();
                     }
                     ListViewItem lvsItem = null;
                     string strIsSum = "";
                     for (int i = 0; i < voItemResult.Length; i++)
                     {
                         lvsItem = new ListViewItem(voItemResult[i].m_intSerno_int.ToString());
                         lvsItem.SubItems.Add(voItemResult[i].m_strRestag_vchr.ToString());
                         // Single quotes in the code are doubled so the filter expression stays
                         // valid, and a null code becomes an empty string; code O'1 yields
                         // deacode_vchr='O''1'.
                         m_dtvDisease.RowFilter = "deacode_vchr='" + (voItemResult[i].m_strDeacode ?? "").Replace("'", "''") + "'";
                         // A name is shown only when exactly one disease matches; no match or
                         // several matches leave the column empty.
                         if (m_dtvDisease.Count == 1)
                         {
                             lvsItem.SubItems.Add(m_dtvDisease[0]["deaname_vchr"].ToString());
                         }
                         else
                         {
                             lvsItem.SubItems.Add("");
                         }
                         // Display order is replaced by the row's 1-based position in the returned
                         // array, so the third row shows 3 whatever value was stored, and the
                         // value object in Tag carries the new number.
                         voItemResult[i].m_intDisporder_int = i + 1;
                         lvsItem.SubItems.Add(voItemResult[i].m_strAbnormal == "1" ? "异常" : "正常");//结果
                         lvsItem.SubItems.Add(voItemResult[i].m_intStatus == 1 ? "是" : "否");//是否常用结果
                         lvsItem.SubItems.Add(voItemResult[i].m_intDisporder_int.ToString());
                         strIsSum = voItemResult[i].m_intSumflag_int == 1 ? "是" : "否";
                         lvsItem.SubItems.Add(strIsSum);
                         lvsItem.Tag = voItemResult[i];
                         m_objViewer.lsvShow.Items.Add(lvsItem);
                         // Rows at indexes 0, 2, 4 and so on get the custom background color.
                         if ((i % 2) == 0)
                         {
                             m_objViewer.lsvShow.Items[i].BackColor = clsPePublicMethod.CustomDVBackColor;
                         }
                     }
                }
            }
        }
        /// <summary>
        /// 说明：放弃按钮
        /// 输入：
        /// 输出：
        /// </summary>
        public void m_Abandon()
        {
            // Clears the edit fields and returns the buttons to browse state: Add on, Save and
            // Update off, serial disabled. Insert, delete and update all end by calling it.
            m_objViewer.txtDisporder.Text = "";
            m_objViewer.txtResult.Text = "";
            m_objViewer.txtID.Text = "";
            m_objViewer.txtID.Enabled = false;
            m_objViewer.cmdAdd.Enabled = true;

            m_objViewer.cmdSave.Enabled = false;
            m_objViewer.cmdUpdate.Enabled = false;

            m_objViewer.m_txtDisease.SelectedValue = "";
            m_objViewer.m_txtDisease.SelectedText = "";
            m_objViewer.cbAbnormal.SelectedIndex = 0;
            m_objViewer.cbDisplay.SelectedIndex = 0;
        }

        public void m_cmdAdd()
        {
            // Enters add mode by clearing the fields and enabling only Save; the serial field
            // stays disabled until m_GetSequence enables it.
            m_objViewer.txtDisporder.Text = "";
            m_objViewer.txtResult.Text = "";
            m_objViewer.txtID.Text = "";
            m_objViewer.txtID.Enabled = false;

            m_objViewer.cmdSave.Enabled = true;
            m_objViewer.cmdUpdate.Enabled = false;

            m_objViewer.m_txtDisease.SelectedValue = "";
            // Here the picker's Text is cleared, while m_Abandon clears SelectedText.
            m_objViewer.m_txtDisease.Text = "";
            m_objViewer.cbAbnormal.SelectedIndex = 0;
            m_objViewer.cbDisplay.SelectedIndex = 0;
        }

        public void m_keydown()
        {
            // Moves focus to the results list and selects its first row when it has one.
            m_objViewer.lsvShow.Focus();
            if (m_objViewer.lsvShow.Items.Count > 0)
            {
                m_objViewer.lsvShow.Items[0].Selected = true;
            }
        }

        public void m_DeleteResult()
        {
            if (m_objViewer.lsvShow.SelectedItems.Count > 0)
            {
                clsItemResult_VO voItemRes = new clsItemResult_VO();
                // The item id comes from the selected tree node without checking its kind.
                string[] ItemID = (string[])m_objViewer.trvDepartName.SelectedNode.Tag;
                voItemRes.m_strItemid_chr = ItemID[0];
                // The serial is read from the row's first column; Convert.ToInt16 throws for text
                // that is not a number or is above 32767.
                voItemRes.m_intSerno_int = Convert.ToInt16(m_objViewer.lsvShow.SelectedItems[0].Text);
                //删除项目结果
                long lngres = objDepart.m_DeleteResult(voItemRes);
                //重新获取Result
                
                if (lngres > 0)
                {
                    // The list is rebuilt only after a successful delete, so row numbering and
                    // shading are recalculated.
                    m_GetResult();
                }
                if (!m_objViewer.cmdSave.Enabled)
                {
                    m_objViewer.cmdSave.Enabled = true;
                }
            }
            else
            {
                MessageBox.Show("请选择要删除的项目结果！", "提示", MessageBoxButtons.OK);
            }
            // Runs on every path, including when no row was selected, and so leaves the buttons in
            // browse state.
            m_Abandon();
        }

        public void UpdateResult()
        {
            // Loads the selected row into the edit fields and switches to update mode; with no
            // selection nothing changes.
            if (m_objViewer.lsvShow.SelectedItems.Count == 0)
            {
                return;
            }
            // The Tag holds the value object set by m_GetResult or m_InsertResult; if it is
            // anything else only the serial field is enabled.
            clsItemResult_VO voItemResult = m_objViewer.lsvShow.SelectedItems[0].Tag as clsItemResult_VO;
            m_objViewer.txtID.Enabled = true;
            if (voItemResult != null)
            {
                m_objViewer.txtID.Text = voItemResult.m_intSerno_int.ToString();
                m_objViewer.txtResult.Text = voItemResult.m_strRestag_vchr;
                m_objViewer.cbDisplay.Text = voItemResult.m_intStatus == 1 ? "是" : "否";
                m_objViewer.cboAdd.Text = voItemResult.m_intSumflag_int == 1 ? "是" : "否";
                m_objViewer.txtDisporder.Text = voItemResult.m_intDisporder_int.ToString();
                // Abnormal flag "1" selects yes; any other value selects no.
                m_objViewer.cbAbnormal.Text = voItemResult.m_strAbnormal == "1" ? "是" : "否";
                // The disease name comes from the list's third column, while the code comes from
                // the value object.
                m_objViewer.m_txtDisease.Text = m_objViewer.lsvShow.SelectedItems[0].SubItems[2].Text;
                m_objViewer.m_txtDisease.SelectedValue = voItemResult.m_strDeacode;
                m_objViewer.cmdUpdate.Enabled = true;
                m_objViewer.cmdSave.Enabled = false;
            }
        }
            //修改
            public void SaveAfterUpdate()
            {
                if (m_objViewer.lsvShow.SelectedItems.Count <= 0)
                {
                    MessageBox.Show("请选择具体要修改的内容！", "提示", MessageBoxButtons.OK);
                }
                else
                {
                    clsItemResult_VO voItemResult = new clsItemResult_VO();
                    int i = 0;
                    // The new serial is parsed first, so non-numeric text throws before any check
                    // is made.
                    voItemResult.m_intSerno_int = int.Parse(m_objViewer.txtID.Text.Trim());//序号 
                    // Uniqueness is checked only when the serial was changed, so keeping the same
                    // serial does not clash with the row's own entry.
                    if (m_objViewer.txtID.Text.Trim() != m_objViewer.lsvShow.SelectedItems[0].Text)
                    {
                        for (int j = 0; j < m_objViewer.lsvShow.Items.Count; j++)
                        {
                            if (m_objViewer.txtID.Text == m_objViewer.lsvShow.Items[j].Text)
                            {
                                MessageBox.Show("请保证编号唯一！", "提示", MessageBoxButtons.OK);
                                return;
                            }
                        }
                    }
                    string[] NodedID = (string[])m_objViewer.trvDepartName.SelectedNode.Tag;
                    // The item id is filled only for item nodes; for other nodes the value object
                    // goes to the update without it.
                    if (NodedID[1] == "项目")
                    {
                        voItemResult.m_strItemid_chr = NodedID[0].ToString();//项目ID
                    }

                    voItemResult.m_intDisporder_int = int.Parse(m_objViewer.txtDisporder.Text.Trim());//显示顺序
                    if (m_objViewer.cboAdd.Text == "是")
                    {
                        voItemResult.m_intSumflag_int = 1;
                    }
                    if (m_objViewer.cboAdd.Text == "否")
                    {
                        voItemResult.m_intSumflag_int = 0;
                    }
                    // Unlike insert, this tests the picker's Text rather than SelectedText before
                    // taking the disease code.
                    if (m_objViewer.m_txtDisease.Text.Trim().Length > 0 && m_objViewer.m_txtDisease.SelectedValue != null)
                    {
                        voItemResult.m_strDeacode = m_objViewer.m_txtDisease.SelectedValue.ToString();//疾病
                    }
                    if (m_objViewer.cbDisplay.Text == "是")
                    {
                        voItemResult.m_intStatus = 1;
                    }
                    else if (m_objViewer.cbDisplay.Text == "否")
                    {
                        voItemResult.m_intStatus = 0;
                    }

                    if (m_objViewer.cbAbnormal.Text == "是")
                    {
                        voItemResult.m_strAbnormal = "1";
                    }
                    else if (m_objViewer.cbAbnormal.Text == "否")
                    {
                        voItemResult.m_strAbnormal = "0";
                    }
                    voItemResult.m_strRestag_vchr = m_objViewer.txtResult.Text.Trim();

                    // The original serial from the selected row is passed alongside the value
                    // object, which carries the possibly new serial, so both the old and new
                    // numbers reach the update.
                    i = int.Parse(m_objViewer.lsvShow.SelectedItems[0].Text);

                    long lngres = objDepart.m_lngUpdateResult(voItemResult, i);
                    if (lngres > 0)
                    {
                        ListViewItem lsvItem = m_objViewer.lsvShow.SelectedItems[0];
                        lsvItem = new ListViewItem(voItemResult.m_intSerno_int.ToString());
                        lsvItem.SubItems.Add(voItemResult.m_strRestag_vchr.ToString());
                        lsvItem.SubItems.Add(m_objViewer.m_txtDisease.Text);
                        lsvItem.SubItems.Add(voItemResult.m_strAbnormal == "1" ? "异常" : "正常");//结果
                        lsvItem.SubItems.Add(voItemResult.m_intStatus == 1 ? "是" : "否");//是否常用结果
                        lsvItem.SubItems.Add(voItemResult.m_intDisporder_int.ToString());
                        string strIsSum = voItemResult.m_intSumflag_int == 1 ? "是" : "否";
                        m_objViewer.lsvShow.SelectedItems[0].Tag = voItemResult;
                    }
                    // The list is reloaded whether or not the update succeeded, and then the
                    // buttons and fields are reset to browse state.
                    m_GetResult();
                    m_objViewer.cmdUpdate.Enabled = false;
                    m_objViewer.cmdSave.Enabled = true;
                    m_objViewer.txtID.Enabled = false;
                    m_objViewer.cmdAdd.Enabled = true;
                    m_Abandon();
                }
            }
        public DataTable m_dtGetDiseaseDT()
        {
            DataTable dt = new DataTable();
            // The data layer fills dt through the ref argument; a result above zero counts as
            // success.
            long lngres = objDepart.m_lngGetDiseaseDT(ref dt);
            if (lngres > 0)
            {
                // On success the view used for disease lookups is replaced; on failure the method
                // returns null and any earlier view is kept.
                m_dtvDisease = new DataView(dt);
                return dt;
            }
            return null;
        }

    }
}
