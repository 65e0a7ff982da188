/*
 * Runs a form that links rows of an item grid to rows of a check grid and keeps a third grid of
 * the links already made. m_mthInit fills all three grids from clsDcl_DefListItem queries.
 * m_mthAddDefLisItem pairs the current item row with each selected check row, appends the pair to
 * the link grid and saves it. m_mthDelDefLisItem removes selected links from the grid and the
 * store. Set_GUI_Apperance must run first, because every method reads the form's grids through
 * m_objViewer. intdtgDefCount follows the link grid's row count and serves as the row index and
 * scan bound for adding, deleting and duplicate checks.
 */
using System;
using System.Data;
using System.Collections.Generic;
using jalmeDor.Base.Gui;
using System.Windows.Forms;
using jalmeDor.Pe.ValueObject;


namespace jalmeDor.Pe.Dict.Project.Item.Gui
{
    public class clsCtl_DefLisItem : jalmeDor.Base.Gui.clsController_Base
    {
        #region Variables
        /// <summary>
        /// Every query, insert and delete goes through this object; a query result counts as
        /// success only when it is greater than zero.
        /// </summary>
        clsDcl_DefListItem objDomain;
        /// <summary>
        /// Assigned in Set_GUI_Apperance; until then every grid or text-box access here fails.
        /// </summary>
        private frmDefLisItem m_objViewer;
        /// <summary>
        /// Holds system parameter 7017, read in m_mthGetItemList and passed to the item-list query.
        /// </summary>
        private string p_strSysparm = string.Empty;
        /// <summary>
        /// Kept after loading so that dtvItemList can look up a full item row by its id when a link
        /// is added.
        /// </summary>
        DataTable dtItemList = new DataTable();
        DataTable dtCheckList = new DataTable();
        /// <summary>
        /// Created only when the item query succeeds; m_mthAddDefLisItem filters it and needs it to
        /// exist.
        /// </summary>
        DataView dtvItemList;

        /// <summary>
        /// Number of link-grid rows. Adding increments it and deleting decrements it, and it bounds
        /// the duplicate scan and the restriping loop.
        /// </summary>
        int intdtgDefCount = 0;
        /// <summary>
        /// Start row for the next m_mthFindPEItem_Backup call; 0 means search from the top.
        /// </summary>
        int curdtgItemRow = 0;
        /// <summary>
        /// Start row for the next m_mthFindCheckList_Backup call, with the same meaning.
        /// </summary>
        int curdtgCheckRow = 0;
        #endregion

        #region Handle Event

        public clsCtl_DefLisItem()
        {
            objDomain = new clsDcl_DefListItem();
        }

        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            // Throws InvalidCastException if the form is not a frmDefLisItem.
            m_objViewer = (frmDefLisItem)frmMDI_Child_Base_in;
        }

        /// <summary>
        /// 初始化数据
        /// </summary>
        public void m_mthInit()
        {
            // Each loader appends rows without clearing its grid, so calling this twice duplicates
            // every list.
            m_mthGetItemList();
            m_mthGetCheckList();

            m_mthGetDefLisItem();
        }
        /// <summary>
        /// 获得检验项目列表
        /// </summary>
        public void m_mthGetItemList()
        {

            p_strSysparm = jalmeDor.Base.Global.Info.clsGlobalParameterSettingTool.s_strGetSysParameterValue("7017", jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            // On a result of zero or less the grid stays empty and dtvItemList stays null.
            if (objDomain.m_lngGetTableItemlist(p_strSysparm, ref dtItemList) > 0)
            {
                DataRow dr = null;

                string str = "";
                for (int i = 0; dtItemList != null && i < dtItemList.Rows.Count; i++)
                {
                    dr = dtItemList.Rows[i];
                    string[] row = new string[4];
                    // Shows a department name only on the first row of a run of equal names:
                    // deptA, deptA, deptB becomes "deptA", "", "deptB". Only consecutive
                    // duplicates are blanked.
                    if (str == (dr["deptname_vchr"].ToString().Trim()))
                    {
                        row[0] = "";
                    }
                    else
                    {
                        row[0] = dr["deptname_vchr"].ToString().Trim();
                        str = row[0];
                    }
                    row[1] = dr["itemcode_vchr"].ToString().Trim();
                    row[2] = dr["itemname_vchr"].ToString().Trim();

                    // Column 3 carries the item id that m_mthAddDefLisItem and m_lngFindDefLisItem
                    // read back.
                    row[3] = dr["itemid_chr"].ToString().Trim();
                    m_objViewer.dtgItemList.Rows.Add(row);
                    // IEEERemainder(i, 2) is 0 only for even i, so rows 0, 2, 4… get the tint.
                    // This assumes the grid started empty, so grid row i is the row just added.
                    if (Math.IEEERemainder(Convert.ToDouble(i), 2) == 0)
                    {
                        m_objViewer.dtgItemList.Rows[i].DefaultCellStyle.BackColor = clsPePublicMethod.CustomDVBackColor;
                    }

                }

                dtvItemList = new DataView(dtItemList);
            }
        }
        /// <summary>
        /// 获得检验参数列表
        /// </summary>
        public void m_mthGetCheckList()
        {
            if (objDomain.m_lngGetTableCheckList(ref dtCheckList) > 0)
            {
                DataRow dr = null;
                for (int i = 0; dtCheckList != null && i < dtCheckList.Rows.Count; i++)
                {
                    dr = dtCheckList.Rows[i];
                    // Column 0 (id) and column 1 (name) are what the add method and the check-list
                    // search read.
                    string[] row = new string[8];
                    row[0] = dr["check_item_id_chr"].ToString();
                    row[1] = dr["check_item_name_vchr"].ToString();
                    row[2] = dr["unit_chr"].ToString();
                    row[3] = dr["rptno_chr"].ToString();
                    row[4] = dr["pycode_chr"].ToString();
                    row[5] = dr["wbcode_chr"].ToString();
                    row[6] = dr["sampletype_vchr"].ToString();
                    row[7] = dr["clinic_meaning_vchr"].ToString();
                    m_objViewer.dtgCheckList.Rows.Add(row);
                    if (Math.IEEERemainder(Convert.ToDouble(i), 2) == 0)
                    {
                        m_objViewer.dtgCheckList.Rows[i].DefaultCellStyle.BackColor = clsPePublicMethod.CustomDVBackColor;
                    }
                }

            }
        }

        /// <summary>
        /// 获得已建立关系的项目列表
        /// </summary>
        public void m_mthGetDefLisItem()
        {
            DataTable objTemp = new DataTable();
            if (objDomain.m_lngGetTableDefLisItem(ref objTemp) > 0)
            {
                DataRow dr = null;
                for (int i = 0; objTemp != null && i < objTemp.Rows.Count; i++)
                {
                    dr = objTemp.Rows[i];
                    // Column 3 (check id) and column 5 (item id) form the pair that the duplicate
                    // check and delete use as the key.
                    string[] row = new string[6];
                    row[0] = dr["deptname_vchr"].ToString();
                    row[1] = dr["itemcode_vchr"].ToString();
                    row[2] = dr["peitemname_vchr"].ToString();
                    row[3] = dr["lisitemid_vchr"].ToString();
                    row[4] = dr["lisitemname_vchr"].ToString();
                    row[5] = dr["peitemid_chr"].ToString();

                    m_objViewer.dtgDefLisItem.Rows.Add(row);
                    if (Math.IEEERemainder(Convert.ToDouble(i), 2) == 0)
                    {
                        m_objViewer.dtgDefLisItem.Rows[i].DefaultCellStyle.BackColor = clsPePublicMethod.CustomDVBackColor;
                    }
                }
            }
            // Set even when the query fails, so the counter matches whatever the grid already
            // holds.
            intdtgDefCount = m_objViewer.dtgDefLisItem.Rows.Count;
        }

        /// <summary>
        /// 增加建立关系的项目列表
        /// </summary>
        public void m_mthAddDefLisItem()
        {
            clsPEDeflisitem_VO oblPEDeflisitem = new clsPEDeflisitem_VO();
            string[] row = new string[6];

            if (m_objViewer.dtgItemList.RowCount <= 0)
            {
                MessageBox.Show("请选择相应的体检项目!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }


            // Single quotes are doubled to escape them in the RowFilter expression: an id O'B
            // becomes the filter itemid_chr='O''B'.
            dtvItemList.RowFilter = "itemid_chr='" + m_objViewer.dtgItemList.CurrentRow.Cells[3].Value.ToString().Replace("'", "''") + "'";
            // Reads column 3 of the first matching table row; this throws if the filter matches
            // nothing.
            row[0] = dtvItemList[0][3].ToString();
            if (m_objViewer.dtgCheckList.SelectedRows.Count > 0 && m_objViewer.dtgItemList.SelectedRows.Count > 0)
            {
                for (int i = 0; i < m_objViewer.dtgCheckList.SelectedRows.Count; i++)
                {
                    // Each selected check row is checked on its own. A duplicate is skipped after
                    // its prompt while the other selected rows are still added.
                    if (m_lngFindDefLisItem(m_objViewer.dtgItemList.CurrentRow.Cells[3].Value.ToString(), m_objViewer.dtgCheckList.SelectedRows[i].Cells[0].Value.ToString()) > 0)
                    {

                        row[1] = m_objViewer.dtgItemList.CurrentRow.Cells[1].Value.ToString();
                        row[2] = m_objViewer.dtgItemList.CurrentRow.Cells[2].Value.ToString();
                        row[3] = m_objViewer.dtgCheckList.SelectedRows[i].Cells[0].Value.ToString();
                        row[4] = m_objViewer.dtgCheckList.SelectedRows[i].Cells[1].Value.ToString();
                        row[5] = m_objViewer.dtgItemList.CurrentRow.Cells[3].Value.ToString();

                        // The same array is reused on each pass; Rows.Add copies its values into
                        // the new cells, so later overwrites do not alter earlier rows.
                        m_objViewer.dtgDefLisItem.Rows.Add(row);

                        // intdtgDefCount equals the index of the row just appended: with 4 rows,
                        // the new row is index 4, which is even and gets the tint.
                        if (Math.IEEERemainder(Convert.ToDouble(intdtgDefCount), 2) == 0)
                        {
                            m_objViewer.dtgDefLisItem.Rows[intdtgDefCount].DefaultCellStyle.BackColor = clsPePublicMethod.CustomDVBackColor;
                        }
                        intdtgDefCount++;

                        // The same value object is reused. Only these four fields are set; the
                        // department and item code are not passed.
                        oblPEDeflisitem.peitemname_vchr = row[2];
                        oblPEDeflisitem.lisitemid_vchr = row[3];
                        oblPEDeflisitem.lisitemname_vchr = row[4];
                        oblPEDeflisitem.peitemid_chr = row[5];
                        objDomain.m_lngAddDefLisItem(oblPEDeflisitem);
                    }
                }
            }
            else
            {

                MessageBox.Show("添加数据有重复，请重新选择.");
            }
            if (intdtgDefCount > 0)
            {
                // Moves the grid's current cell to the last row, which is the newest link when
                // something was added.
                m_objViewer.dtgDefLisItem.CurrentCell = m_objViewer.dtgDefLisItem.Rows[(intdtgDefCount - 1)].Cells[0];
            }
        }

        /// <summary>
        /// 删除建立关系的项目列表
        /// </summary>
        public void m_mthDelDefLisItem()
        {

            if (m_objViewer.dtgDefLisItem.Rows.Count > 0)
            {
                clsPEDeflisitem_VO oblPEDeflisitem = new clsPEDeflisitem_VO();
                // The count is taken before the loop because SelectedRows shrinks as rows are
                // removed, so each pass works on SelectedRows[0].
                int intdtgDefSeletedRowCount = m_objViewer.dtgDefLisItem.SelectedRows.Count;
                for (int i = 0; i < intdtgDefSeletedRowCount; i++)
                {

                    oblPEDeflisitem.lisitemid_vchr = m_objViewer.dtgDefLisItem.SelectedRows[0].Cells[3].Value.ToString();
                    oblPEDeflisitem.peitemid_chr = m_objViewer.dtgDefLisItem.SelectedRows[0].Cells[5].Value.ToString();
                    // The stored link is removed by its check id and item id pair before the grid
                    // row goes.
                    objDomain.m_lngDelDefLisItem(oblPEDeflisitem);
                    m_objViewer.dtgDefLisItem.Rows.Remove(m_objViewer.dtgDefLisItem.SelectedRows[0]);
                    intdtgDefCount--;

                }


                // Removal shifts rows up, so every remaining row is restriped. With rows 0–4,
                // deleting row 1 moves old row 2 to index 1, which now gets DefaultBackColor.
                for (int i = 0; i < intdtgDefCount; i++)
                {
                    if (Math.IEEERemainder(Convert.ToDouble(i), 2) == 0)
                    {
                        m_objViewer.dtgDefLisItem.Rows[i].DefaultCellStyle.BackColor = clsPePublicMethod.CustomDVBackColor;
                    }
                    else
                    {
                        m_objViewer.dtgDefLisItem.Rows[i].DefaultCellStyle.BackColor = clsPePublicMethod.DefaultBackColor;
                    }
                }

            }
        }

        //查找建立关系的项目之间是否创建过关系
        private long m_lngFindDefLisItem(string p_strItemID, string p_strLisitemid)
        {
            // Scans only the first intdtgDefCount rows for a row whose item id (column 5) and
            // check id (column 3) both match.
            for (int i = 0; i < intdtgDefCount; i++)
            {
                if ((m_objViewer.dtgDefLisItem.Rows[i].Cells[5].Value.ToString()) == p_strItemID && (m_objViewer.dtgDefLisItem.Rows[i].Cells[3].Value.ToString()) == p_strLisitemid)
                {
                    MessageBox.Show("添加数据有重复，请重新选择.", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // Returns -1 for an existing pair and 1 otherwise; the caller adds only on a
                    // positive result.
                    return -1;
                }
            }
            return 1;
        }

        /// <summary>
        /// 查找体检项目
        /// </summary>
        public void m_mthFindPEItem_Backup()
        {
            int dtgRowCount = m_objViewer.dtgItemList.Rows.Count;
            // Resumes after the previous hit, so repeated calls step through matches one by one.
            for (int i = curdtgItemRow; i < dtgRowCount; i++)
            {
                // Ordinal, case-sensitive substring match on code or name; empty search text
                // matches the first row searched.
                if (m_objViewer.dtgItemList.Rows[i].Cells[1].Value.ToString().Contains(m_objViewer.txtPEItem.Text.Trim()) || m_objViewer.dtgItemList.Rows[i].Cells[2].Value.ToString().Contains(m_objViewer.txtPEItem.Text.Trim()))
                {
                    m_objViewer.dtgItemList.Rows[i].Selected = true;
                    m_objViewer.dtgItemList.CurrentCell = m_objViewer.dtgItemList.Rows[i].Cells[0];
                    curdtgItemRow = i + 1;
                    return;
                }
                else
                {
                    // Reached only when the last row does not match; an empty grid skips the loop
                    // and shows nothing.
                    if (i == dtgRowCount - 1)
                    {
                        if (curdtgItemRow != 0)
                        {
                            MessageBox.Show("没有找到相应的信息项,请重新查找.", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            m_objViewer.txtPEItem.SelectAll();
                            // Reselects the previous hit and resets the start so the next call
                            // searches from the top.
                            m_objViewer.dtgItemList.Rows[curdtgItemRow - 1].Selected = true;
                            curdtgItemRow = 0;
                        }
                        else
                        {
                            MessageBox.Show("没有找到任何的信息项,请重新输入信息.", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            m_objViewer.txtPEItem.SelectAll();
                        }
                    }
                }

            }
        }

        /// <summary>
        /// 查找体检项目
        /// </summary>
        public void m_mthFindPEItem(int intCurIndex)
        {
            int dtgRowCount = m_objViewer.dtgItemList.Rows.Count;
            // The caller supplies the start row instead of the stored curdtgItemRow.
            for (int i = intCurIndex; i < dtgRowCount; i++)
            {
                if (m_objViewer.dtgItemList.Rows[i].Cells[1].Value.ToString().Contains(m_objViewer.txtPEItem.Text.Trim()) || m_objViewer.dtgItemList.Rows[i].Cells[2].Value.ToString().Contains(m_objViewer.txtPEItem.Text.Trim()))
                {
                    m_objViewer.dtgItemList.Rows[i].Selected = true;
                    m_objViewer.dtgItemList.CurrentCell = m_objViewer.dtgItemList.Rows[i].Cells[0];
                    m_objViewer.txtPEItem.SelectAll();
                    return;
                }
                else
                {
                    if (i == dtgRowCount - 1)
                    {
                        // When the search started below the top, the user may wrap around; the
                        // recursive call starts at 0 and ends with the not-found message if still
                        // unmatched. Example: 10 rows, start 5, no match in 5–9, Yes searches 0–9.
                        if ((intCurIndex != 0) && (MessageBox.Show("已经到列表的最后，要从列表的开头搜索过吗？", "系统提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question)) == DialogResult.Yes)
                        {
                            m_mthFindPEItem(0);
                        }
                        else if (intCurIndex - 1 == m_objViewer.dtgItemList.CurrentRow.Index || intCurIndex == 0)
                        {
                            // Reached when the search started at 0, or when the user declines and
                            // the search started right after the current row.
                            MessageBox.Show("没有找到任何的信息项,请重新输入信息.", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            m_objViewer.txtPEItem.SelectAll();
                            return;
                        }
                    }

                }
            }
        }

        /// <summary>
        /// 查找检验参数列表
        /// </summary>
        public void m_mthFindCheckList_Backup()
        {
            int dtgRowCount = m_objViewer.dtgCheckList.Rows.Count;
            for (int i = curdtgCheckRow; i < dtgRowCount; i++)
            {
                // Same stepping search as the item version, but it matches the id (column 0) or
                // name (column 1) of the check grid.
                if (m_objViewer.dtgCheckList.Rows[i].Cells[0].Value.ToString().Contains(m_objViewer.txtCheckList.Text.Trim()) || m_objViewer.dtgCheckList.Rows[i].Cells[1].Value.ToString().Contains(m_objViewer.txtCheckList.Text.Trim()))
                {
                    m_objViewer.dtgCheckList.Rows[i].Selected = true;
                    m_objViewer.dtgCheckList.CurrentCell = m_objViewer.dtgCheckList.Rows[i].Cells[0];
                    curdtgCheckRow = i + 1;
                    return;
                }
                else
                {
                    if (i == dtgRowCount - 1)
                    {
                        if (curdtgCheckRow != 0)
                        {
                            MessageBox.Show("没有找到相应的信息项,请重新查找.", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            m_objViewer.txtCheckList.SelectAll();
                            // Reselects the last hit and resets curdtgCheckRow to 0.
                            m_objViewer.dtgCheckList.Rows[curdtgCheckRow - 1].Selected = true;
                            curdtgCheckRow = 0;
                        }
                        else
                        {
                            MessageBox.Show("没有找到任何的信息项,请重新输入信息.", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            m_objViewer.txtCheckList.SelectAll();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 查找检验参数列表
        /// </summary>
        public void m_mthFindCheckList(int intCurIndex)
        {
            int dtgRowCount = m_objViewer.dtgCheckList.Rows.Count;
            for (int i = intCurIndex; i < dtgRowCount; i++)
            {
                if (m_objViewer.dtgCheckList.Rows[i].Cells[0].Value.ToString().Contains(m_objViewer.txtCheckList.Text.Trim()) || m_objViewer.dtgCheckList.Rows[i].Cells[1].Value.ToString().Contains(m_objViewer.txtCheckList.Text.Trim()))
                {
                    m_objViewer.dtgCheckList.Rows[i].Selected = true;
                    m_objViewer.dtgCheckList.CurrentCell = m_objViewer.dtgCheckList.Rows[i].Cells[0];
                    m_objViewer.txtCheckList.SelectAll();
                    return;
                }

                if (i == dtgRowCount - 1)
                {
                    // Same wrap-around prompt and recursive restart from 0 as m_mthFindPEItem.
                    if ((intCurIndex != 0) && (MessageBox.Show("已经到列表的最后，要从列表的开头搜索过吗？", "系统提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question)) == DialogResult.Yes)
                    {
                        m_mthFindCheckList(0);
                    }
                    else if (intCurIndex - 1 == m_objViewer.dtgCheckList.CurrentRow.Index || intCurIndex == 0)
                    {
                        MessageBox.Show("没有找到任何的信息项,请重新输入信息.", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        m_objViewer.txtCheckList.SelectAll();
                        return;
                    }
                }
            }
        }
        #endregion

    }
}
