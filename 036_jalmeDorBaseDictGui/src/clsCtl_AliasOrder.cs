/*
 * Drives the alias-maintenance form for medical order items (诊疗项目). It keeps two cached tables:
 * the order list loaded by m_mthInit, and the alias table of the selected order loaded by
 * m_mthGetAliasList. Both grids are filled from these tables, and both searches filter them in
 * memory. The selected order id in m_strSelectMId links the two levels and keys every insert,
 * update and delete. The edit boxes mirror the current alias row through m_mthGetAlias, and the VO
 * sent to the domain is rebuilt from them. Set_GUI_Apperance must run first, because every other
 * method uses m_objViewer.
 */
using System;
using System.Collections.Generic;
using jalmeDor.Base.Gui;
using jalmeDor.Base.ValueObject;
using System.Data;
using System.Windows.Forms;

namespace jalmeDor.Base.Dict.Gui
{
    /// <summary>
    /// <br>[Description:	诊疗项目别名维护控制器类]</br>
    /// </summary>
    public class clsCtl_AliasOrder : clsController_Base
    {
        /// <summary>
        /// Data-access object for every alias query and write in this controller.
        /// </summary>
        private clsDcl_Alias m_objDomain;
        private frmAliasOrder m_objViewer;
        /// <summary>
        /// Id of the order item the aliases belong to; an empty string after a search with no
        /// match.
        /// </summary>
        private string m_strSelectMId;

        /// <summary>
        /// Cache of every order item; m_mthQueryMedicine filters this in memory instead of querying
        /// again.
        /// </summary>
        private DataTable dtOrderList = new DataTable();
        /// <summary>
        /// Aliases of the current order item; the domain refills it, and m_mthQueryAlias searches
        /// only this table.
        /// </summary>
        private DataTable dtAliasList = new DataTable();
        /// <summary>
        /// Source columns in the order grid's column order; index 0 is the id, read back from cell
        /// 0, and indexes 1 to 5 are what cmbMKey chooses from.
        /// </summary>
        private string[] strOrderColArr = { "orderdicid_chr", "usercode_chr", "name_chr", "pycode_chr", "wbcode_chr", "commname_vchr" };
        /// <summary>
        /// Alias grid columns; the last one (status_int) is always shown as text instead of the
        /// stored number.
        /// </summary>
        private string[] strAColArr = { "orderdicid_chr", "usercode_chr", "name_chr", "pycode_chr", "wbcode_chr", "status_int" };

        public clsCtl_AliasOrder()
        {
            m_objDomain = new clsDcl_Alias();
        }

        #region 控制器基本方法
        /// <summary>
        /// Keeps the hosting form typed as frmAliasOrder so the methods below can reach its grids
        /// and boxes.
        /// </summary>
        public override void Set_GUI_Apperance(Base.Gui.frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            m_objViewer = (frmAliasOrder)frmMDI_Child_Base_in;
        }
        #endregion

        #region //查询当前诊疗项目，及当前诊疗项目的别名信息
        public void m_mthInit()
        {
            // Only loads the cache and syncs the edit boxes; filling the order grid is left to
            // m_mthGetOrderList.
            m_objDomain.m_lngGetTableOrderList(ref dtOrderList);
            m_mthGetAlias();
        }

        public string m_StrSelectMId
        {
            get { return m_strSelectMId; }
            set { m_strSelectMId = value; }
        }
        /// <summary>
        /// 显示诊疗项目列表
        /// </summary>
        public void m_mthGetOrderList()
        {
            m_objViewer.dtgOrderList.Rows.Clear();
            DataRow dr = null;
            string[] mColStr = new string[strOrderColArr.Length];
            // A null table gives an empty grid instead of an exception.
            for (int i = 0; dtOrderList != null && i < dtOrderList.Rows.Count; i++)
            {
                dr = dtOrderList.Rows[i];
                // The same buffer is reused for every row; each Rows.Add call writes its current
                // values into the new row's cells.
                for (int j = 0; j < mColStr.Length; j++)
                {
                    mColStr[j] = dr[strOrderColArr[j]].ToString().Trim();
                }
                m_objViewer.dtgOrderList.Rows.Add(mColStr);
            }
            if (m_objViewer.dtgOrderList.Rows.Count > 0)
            {
                // Selecting the first row sets CurrentRow, which the next line and
                // m_mthShowCurrentMName read.
                m_objViewer.dtgOrderList.CurrentCell = m_objViewer.dtgOrderList["ColumnOrderCode", 0];
                m_StrSelectMId = m_objViewer.dtgOrderList.CurrentRow.Cells[0].Value.ToString();
                // The second argument 0 is passed as the lookup mode for this selected id.
                m_mthGetAliasList(m_StrSelectMId, 0);
                m_mthShowCurrentMName();
            }
        }

        /// <summary>
        /// 查询诊疗项目别名信息
        /// </summary>
        /// <param name="p_strKey">诊疗项目ID</param>
        /// <param name="p_intBy">查询方式</param>
        public void m_mthGetAliasList(string p_strKey, int p_intBy)
        {
            // The grid and its selection are reset first, so a failed lookup leaves an empty list.
            m_objViewer.dtgAliasList.Rows.Clear();
            m_objViewer.dtgAliasList.CurrentCell = null;
            // Rows are only built when the domain reports a positive result; otherwise the edit
            // boxes keep whatever they showed before.
            if (m_objDomain.m_lngGetTableOrderAliasList(p_strKey, p_intBy, ref dtAliasList) > 0)
            {
                string[] mColStr = new string[strAColArr.Length];
                DataRow dr = null;
                int i2 = 0;
                for (int i = 0; dtAliasList != null && i < dtAliasList.Rows.Count; i++)
                {
                    dr = dtAliasList.Rows[i];
                    for (int j = 0; j < mColStr.Length; j++)
                    {
                        mColStr[j] = dr[strAColArr[j]].ToString().Trim();
                    }
                    // A stored status of 0 shows as 停用 and any other value as 启用;
                    // m_objGetVOFromText turns the text back into 0/1.
                    if (Convert.ToInt16(dr[strAColArr[strAColArr.Length - 1]]) == 0)
                    {
                        mColStr[strAColArr.Length - 1] = "停用";
                    }
                    else
                    {
                        mColStr[strAColArr.Length - 1] = "启用";
                    }
                    i2 = m_objViewer.dtgAliasList.Rows.Add(mColStr);
                    // The source DataRow is kept on the grid row so update and delete can read
                    // sourceflag_int, which is not a grid column.
                    m_objViewer.dtgAliasList.Rows[i2].Tag = dr;
                }
                if (m_objViewer.dtgAliasList.Rows.Count > 0)
                {
                    DataGridViewRow dr_temp = m_objViewer.dtgAliasList.Rows[0];
                    // The selected id is re-read from cell 0 of the first alias row.
                    m_StrSelectMId = dr_temp.Cells[0].Value.ToString();
                    m_objViewer.dtgAliasList.CurrentCell = m_objViewer.dtgAliasList["ColumnAliasCode", 0];
                    m_mthShowCurrentMName();
                }
                else
                {
                    m_objViewer.dtgAliasList.CurrentCell = null;
                }
                m_mthGetAlias();
            }
        }

        /// <summary>
        /// 显示当前别名的详细信息
        /// </summary>
        public void m_mthGetAlias()
        {

            // With no current row, Save and Delete are disabled so nothing can act on stale box
            // contents.
            if (m_objViewer.dtgAliasList.CurrentRow == null)
            {
                m_mthClearTXT();
                m_objViewer.cmdSave.Enabled = false;
                m_objViewer.cmdDelete.Enabled = false;
                return;
            }
            // Re-enables the buttons that an earlier empty selection turned off.
            if (!m_objViewer.cmdSave.Enabled)
            {
                m_objViewer.cmdSave.Enabled = true;
            }
            if (!m_objViewer.cmdDelete.Enabled)
            {
                m_objViewer.cmdDelete.Enabled = true;
            }
            DataGridViewRow dr = m_objViewer.dtgAliasList.CurrentRow;
            m_objViewer.txtUserCode.Text = dr.Cells["ColumnAliasCode"].Value.ToString();
            m_objViewer.txtAliasName.Text = dr.Cells["ColumnAliasName"].Value.ToString();
            m_objViewer.txtPyCode.Text = dr.Cells["ColumnPyCode"].Value.ToString();
            m_objViewer.txtWbCode.Text = dr.Cells["ColumnWbCode"].Value.ToString();
            // The combo receives the display text (启用/停用), not the stored number.
            m_objViewer.cmbStatus.Text = dr.Cells["ColumnStatus"].Value.ToString();
        }

        /// <summary>
        /// 查询诊疗项目
        /// </summary>
        public void m_mthQueryMedicine()
        {
            string mKey = m_objViewer.txtMKey.Text.Trim();
            // Combo index is shifted by one because column 0 is the id; e.g. SelectedIndex 2 picks
            // strOrderColArr[3], "pycode_chr".
            string mByvalue = strOrderColArr[m_objViewer.cmbMKey.SelectedIndex + 1];
            m_objViewer.dtgOrderList.Rows.Clear();
            DataRow dr = null;
            string[] mColStr = new string[strOrderColArr.Length];
            for (int i = 0; i < dtOrderList.Rows.Count; i++)
            {
                dr = dtOrderList.Rows[i];
                // Case-insensitive prefix match on the untrimmed stored value; an empty key
                // matches every row.
                if (dr[mByvalue].ToString().ToLower().StartsWith(mKey.ToLower()))
                {
                    for (int j = 0; j < mColStr.Length; j++)
                    {
                        mColStr[j] = dr[strOrderColArr[j]].ToString().Trim();
                    }
                    m_objViewer.dtgOrderList.Rows.Add(mColStr);
                }
            }
            if (m_objViewer.dtgOrderList.Rows.Count > 0)
            {
                m_objViewer.dtgOrderList.CurrentCell = m_objViewer.dtgOrderList["ColumnOrderCode", 0];
                // Unlike m_mthGetOrderList, the id is read here by column name rather than by
                // position.
                m_StrSelectMId = m_objViewer.dtgOrderList.CurrentRow.Cells["ColumnOrderId"].Value.ToString();
                m_mthGetAliasList(m_StrSelectMId, 0);
                m_mthShowCurrentMName();
            }
            else
            {
                // With no match the selection is cleared and the alias list is reloaded for an
                // empty id before the message appears.
                m_StrSelectMId = "";
                m_mthGetAliasList(m_StrSelectMId, 0);
                m_mthShowCurrentMName();
                System.Windows.Forms.MessageBox.Show("找不到此诊疗项目。", "信息提示", 
                    System.Windows.Forms.MessageBoxButtons.OK, 
                    System.Windows.Forms.MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// 查询别名信息
        /// </summary>
        public void m_mthQueryAlias()
        {
            // An empty key is refused here, because it would match every cached alias.
            if (m_objViewer.txtAKey.Text.Trim().Equals(""))
            {
                MessageBox.Show("请输入别名查询条件！", "信息提示",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            bool isFind = false;
            DataRow dr = null;
            string[] mColStr = new string[strAColArr.Length];
            // Searches only the aliases already loaded for the current order item, not the
            // database.
            for (int i = 0; i < dtAliasList.Rows.Count; i++)
            {
                dr = dtAliasList.Rows[i];
                // Same +1 offset as the order search; e.g. SelectedIndex 1 searches "name_chr".
                if (dr[strAColArr[m_objViewer.cmbAKey.SelectedIndex + 1]].ToString().ToLower().StartsWith(m_objViewer.txtAKey.Text.Trim().ToLower()))
                {
                    // The grid is cleared only at the first hit, so a search with no match leaves
                    // the current list visible.
                    if (!isFind)
                    {
                        m_objViewer.dtgAliasList.Rows.Clear();
                        isFind = true;
                    }
                    // Stops one short of the end because the status cell is filled separately
                    // below.
                    for (int j = 0; j < mColStr.Length - 1; j++)
                    {
                        mColStr[j] = dr[strAColArr[j]].ToString().Trim();
                    }
                    if (Convert.ToInt16(dr[strAColArr[strAColArr.Length - 1]]) == 0)
                    {
                        mColStr[strAColArr.Length - 1] = "停用";
                    }
                    else
                    {
                        mColStr[strAColArr.Length - 1] = "启用";
                    }
                    m_objViewer.dtgAliasList.Rows[m_objViewer.dtgAliasList.Rows.Add(mColStr)].Tag = dr;
                }
            }
            if (!isFind)
            {
                MessageBox.Show("当前诊疗项目中不存在\""
                    + m_objViewer.cmbAKey.SelectedItem.ToString()
                    + "为" + m_objViewer.txtAKey.Text + "\"的诊疗项目别名！", "信息提示",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                m_objViewer.dtgAliasList.CurrentCell = m_objViewer.dtgAliasList["ColumnAliasCode", 0];
                m_mthGetAlias();
            }
        }

        /// <summary>
        /// 显示当前诊疗项目名称
        /// </summary>
        public void m_mthShowCurrentMName()
        {
            // The order grid can have no current row after a search with no match, so the title
            // falls back to the plain caption.
            if (m_objViewer.dtgOrderList.CurrentRow!=null)
            {
                m_objViewer.grbAlias.Text = "诊疗项目别名信息" + "（当前项目："
                    + m_objViewer.dtgOrderList.CurrentRow.Cells["ColumnOrderName"].Value.ToString()
                    + "）";
            }
            else
            {
                m_objViewer.grbAlias.Text = "诊疗项目别名信息";
            }
        }
        #endregion

        #region//添加、修改、删除、保存诊疗项目别名
        /// <summary>
        /// 添加诊疗项目别名
        /// </summary>
        public bool m_blnAddAlias()
        {

            clsBaseAlias_VO objVO = m_objGetVOFromText();
            // Rejects a name already present under the selected order item before anything is
            // written.
            if (m_objDomain.m_blnQueryOrderByIndex(m_StrSelectMId, objVO.m_strAliasName))
            {
                MessageBox.Show("当前诊疗项目中已存在此别名！", "信息提示",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }

            //插入数据
            if (m_objDomain.m_lngAddOrderAlias(objVO) > 0)
            {
                string validFlag = "启用";
                if (objVO.m_intStatus == 0)
                {
                    validFlag = "停用";
                }
                // The row takes the alias list's columns; the name is shown as typed (the domain encrypts the VO's copy).
                m_objViewer.dtgAliasList.Rows.Add(objVO.m_strMedicineId,
                    objVO.m_strAliasCode,
                    m_objViewer.txtAliasName.Text.Trim(),
                    objVO.m_strPyCode,
                    objVO.m_strWbCode,
                    validFlag);
                MessageBox.Show("别名保存成功!", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // Moves the selection to the row just appended so the boxes and buttons follow it;
                // that row has no Tag, so the source-flag check in update and delete does not
                // apply to it.
                m_objViewer.dtgAliasList.CurrentCell = m_objViewer.dtgAliasList["ColumnAliasCode", m_objViewer.dtgAliasList.Rows.Count - 1];
                m_mthGetAlias();
                return true;
            }
            else
            {
                MessageBox.Show("别名保存失败!", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
        }
        /// <summary>
        /// 修改诊疗项目别名信息
        /// </summary>
        public bool m_blnUpdateAlias()
        {
            // The id is captured before the VO is built and is passed on as part of the update
            // key, together with the old name.
            string p_StrId = m_StrSelectMId;
            DataGridViewRow p_DgrOldRow = m_objViewer.dtgAliasList.CurrentRow;
            DataRow tmpRow = p_DgrOldRow.Tag as DataRow;
            // Rows whose source record has sourceflag_int 1 cannot be edited here.
            if (tmpRow != null && Convert.ToInt16(tmpRow["sourceflag_int"]) == 1)
            {
                MessageBox.Show(m_objViewer, "该别名信息来自诊疗项目，不能修改！","信息提示",MessageBoxButtons.OK,MessageBoxIcon.Error);
                return false;
            }
            string strAliasOldName = p_DgrOldRow.Cells["ColumnAliasName"].Value.ToString().Trim();
            clsBaseAlias_VO objVO = m_objGetVOFromText();
            //查询名称是否重复
            if (!objVO.m_strAliasName.Equals(strAliasOldName) && m_objDomain.m_blnQueryOrderByIndex(objVO.m_strMedicineId, objVO.m_strAliasName))
            {
                return false;
            }
     
            //修改数据
            if (m_objDomain.m_lngUpdateOrderAlias(objVO, p_StrId, strAliasOldName) > 0)
            {
                string sourceType = "收费项目";
                string validFlag = "启用";
                if (objVO.m_intStatus == 0)
                {
                    validFlag = "停用";
                }
                // The grid row is updated in place from the VO rather than reloaded.
                m_objViewer.dtgAliasList.CurrentRow.SetValues(
                    objVO.m_strMedicineId,
                    objVO.m_strAliasCode,
                    objVO.m_strAliasName,
                    objVO.m_strPyCode,
                    objVO.m_strWbCode,
                    objVO.m_strUserCode,
                    objVO.m_strOpCode,
                    sourceType, validFlag);
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// 删除诊疗项目别名
        /// </summary>
        public bool m_blnDeleteAlias()
        {
            // Nothing to delete in an empty list.
            if (m_objViewer.dtgAliasList.Rows.Count <= 0)
            {
                return false;
            }

            if (m_objViewer.dtgAliasList.CurrentRow != null)
            {
                DataRow tmpRow = m_objViewer.dtgAliasList.CurrentRow.Tag as DataRow;
                // Rows whose source record has sourceflag_int 1 cannot be deleted.
                if (tmpRow != null && Convert.ToInt16(tmpRow["sourceflag_int"]) == 1)
                {
                    System.Windows.Forms.MessageBox.Show("不能删除当前别名信息。","信息提示",
                        System.Windows.Forms.MessageBoxButtons.OK, 
                        System.Windows.Forms.MessageBoxIcon.Error);
                    return false;
                }
            }
            
            // The delete key comes from the edit boxes and the selected id, not from the grid row
            // itself.
            clsBaseAlias_VO objVO = m_objGetVOFromText();
            if (!m_objDomain.m_blnQueryOrderByIndex(objVO.m_strMedicineId,objVO.m_strAliasName))
            {
                MessageBox.Show("删除别名失败：不已存在此别名！", "信息提示",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }

            if (m_objDomain.m_lngDeleteOrderAlias(objVO) > 0)
            {
                DataGridViewRow dr = m_objViewer.dtgAliasList.CurrentRow;
                int currentRowIndex = dr.Index;
                m_objViewer.dtgAliasList.Rows.Remove(dr);
                if (m_objViewer.dtgAliasList.Rows.Count > 0)
                {
                    // Selection moves to the previous row, clamped at the top; e.g. deleting row 0
                    // of 3 selects the new row 0, deleting row 2 selects row 1.
                    currentRowIndex = currentRowIndex - 1;
                    if (currentRowIndex < 0)
                    {
                        currentRowIndex = 0;
                    }
                    if (currentRowIndex > -1)
                    {
                        m_objViewer.dtgAliasList.CurrentCell = m_objViewer.dtgAliasList["ColumnAliasCode", currentRowIndex];
                    }
                }
                // Refreshes the boxes, or clears them and disables Save/Delete when the list
                // became empty.
                m_mthGetAlias();
                return true;
            }
            MessageBox.Show("数据删除失败!", "信息提示", 
                MessageBoxButtons.OK, MessageBoxIcon.Information);
            return false;
        }
        /// <summary>
        /// 保存诊疗项目别名
        /// </summary>
        public void m_mthSaveAlias()
        {
            //修改
            if (!m_objViewer.cmdCancel.Enabled)
            {
                
                if (m_blnUpdateAlias())
                {
                    MessageBox.Show("别名保存成功!", "信息提示", 
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show("别名保存失败！", "信息提示", 
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // After a failed update the boxes are reloaded from the unchanged grid row.
                    m_mthGetAlias();
                }
            }
            //新增
            else
            {
                if (m_blnAddAlias())
                {
                    // Turning Cancel off switches the form to edit mode, so the next save updates
                    // the alias just added.
                    m_objViewer.cmdCancel.Enabled = false;
                    m_objViewer.cmdDelete.Enabled = true;
                }
            }
        }
        #endregion

            #region //文本框操作
        //根据文本框值获得别名VO
        private clsBaseAlias_VO m_objGetVOFromText()
        {
            clsBaseAlias_VO objVO = new clsBaseAlias_VO();
            objVO.m_strMedicineId = m_StrSelectMId;
            // Alias code and user code are both taken from txtUserCode.
            objVO.m_strAliasCode = m_objViewer.txtUserCode.Text.Trim();
            objVO.m_strAliasName = m_objViewer.txtAliasName.Text.Trim();
            objVO.m_strPyCode = m_objViewer.txtPyCode.Text.Trim();
            objVO.m_strWbCode = m_objViewer.txtWbCode.Text.Trim();
            objVO.m_strUserCode = m_objViewer.txtUserCode.Text.Trim();
            // Only the exact text 停用 gives status 0; any other text, empty included, gives 1.
            if (m_objViewer.cmbStatus.Text.Trim().Equals("停用"))
            {
                objVO.m_intStatus = 0;
            }
            else
            {
                objVO.m_intStatus = 1;
            }
            return objVO;
        }

        //判断文本框中数据是否为空 
        public bool m_blnTxtIsNull()
        {
            // Returns true when the name is missing, i.e. true means the input is not usable.
            if (m_objViewer.txtAliasName.Text.Trim().Equals(""))
            {
                MessageBox.Show(m_objViewer, "请输入别名", 
                    "信息提示", MessageBoxButtons.OK, 
                    MessageBoxIcon.Information, 
                    MessageBoxDefaultButton.Button1);
                return true;
            }
            return false;
        }

        //给文本框置空
        public void m_mthClearTXT()
        {
            m_objViewer.txtAliasName.Text = "";
            m_objViewer.txtPyCode.Text = "";
            m_objViewer.txtWbCode.Text = "";
            m_objViewer.txtUserCode.Text = "";
            // The status resets to 启用, the same default m_objGetVOFromText gives to unknown text.
            m_objViewer.cmbStatus.Text = "启用";
        }
        #endregion
    }
}
