/*
 * Controller for a maintenance form that edits rows of an outpatient nurse workload setting: each
 * row links a report field name and unit to a diagnosis/treatment or charge item, with a score,
 * sort number and status. It reads from and writes to the form's controls through m_objViewer, and
 * calls the Inf_clsSvc_MZNurseWorkloadSettingQuery middleware service through proxies made by
 * clsServiceProxyFactory. Set_GUI_Apperance must run first, because every other method uses
 * m_objViewer. After that, m_mthInit fills the grid, m_dtGetDic and m_mthChooseDic pick an item,
 * m_mthFillData loads a grid row for editing, and m_mthSave and m_mthDelete write changes.
 * btnSave.Tag is the shared mode flag: null means add, and a SEQID string means update or delete
 * that record.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Opd.ValueObject;
using jalmeDor.Opd.Control;
using jalmeDor.Opd.ServiceInterface;



namespace jalmeDor.Opd.Charge.Rpt.Gui
{
    public class clsCtll_MZNurseWorkloadSetting : clsController_Base
    {
        /// <summary>
        /// The bound form; it stays null until Set_GUI_Apperance runs, so any other method called
        /// before then fails on it.
        /// </summary>
        frmMZNurseWorkloadSetting m_objViewer = null;
        /// <summary>
        /// Item search mode: 1 searches charge items in m_dtGetDic, and any other value searches
        /// diagnosis/treatment items. On add, m_mthSave also stores it as m_intIsChargeItem.
        /// Nothing in this class sets it, so the form must keep it in step with its search choice.
        /// </summary>
        internal int m_intItemFindType = 0;

        /// <summary>
        /// 构造函数
        /// </summary>
        public clsCtll_MZNurseWorkloadSetting()
        {
        }
      
        /// <summary>
        /// 设置显示的样式
        /// </summary>
        public override void Set_GUI_Apperance(jalmeDor.Base.Gui.frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            // The base call runs first so its appearance setup happens before this controller
            // keeps the form. The cast throws InvalidCastException if a different child form is
            // passed in.
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            m_objViewer = (frmMZNurseWorkloadSetting)frmMDI_Child_Base_in;
        }

        /// <summary>
        /// 初始化
        /// </summary>
        internal void m_mthInit()
        {
            // These start as null and 0 so that a service exception (which only logs) leaves
            // arrObjVO null, and the null check below then stops the fill.
            clsVO_MZNurseWorkloadSetting[] arrObjVO=null;
            long lngRes = 0;
            Inf_clsSvc_MZNurseWorkloadSettingQuery svcServiceQuery = null;
            try
            {
                svcServiceQuery = clsServiceProxyFactory.Create<Inf_clsSvc_MZNurseWorkloadSettingQuery>();
                // The hospital-level ID from the global info is passed to every service call in
                // this class, so all reads and writes are scoped by it.
                lngRes = svcServiceQuery.m_lngGetNursingRpt(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out arrObjVO);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsSvc_MZNurseWorkloadSettingQuery)操作异常，" + ex.Message);
            }
            finally
            {
                if (svcServiceQuery != null)
                {
                    svcServiceQuery = null;
                }
            }
            // A negative result or no array ends the load quietly, with no message, and leaves the
            // grid unchanged.
            if (lngRes < 0 || arrObjVO==null)
            {
                return;
            }
            // Seven cells in column order: row number, field name, item name, unit, score, sort
            // number, status text. m_mthSave builds the same layout for a new row.
            string[] param = new string[7];
            for (int intIdx = 0; intIdx < arrObjVO.Length; intIdx++)
            {
                // The shown row number starts at 1, while the loop index starts at 0.
                param[0] = System.Convert.ToString(intIdx + 1);
                param[1] = arrObjVO[intIdx].m_strNurseName;
                param[2] = arrObjVO[intIdx].m_strOrderdicName;
                param[3] = arrObjVO[intIdx].m_strNurseUnit;
                param[4] = arrObjVO[intIdx].m_dclSorce.ToString();
                param[5] = arrObjVO[intIdx].m_intDisporder.ToString();
                // Only status 1 shows as 开启, and every other value shows as 关闭. This matches the
                // combo index, because m_mthSave stores cobStatus.SelectedIndex as the status.
                if (arrObjVO[intIdx].m_intStatus ==1)
                    param[6] = "开启";
                else
                    param[6] = "关闭";

                // Rows are appended without clearing the grid first, so this assumes the grid
                // starts empty.
                int index = m_objViewer.dgvResult.Rows.Add(param);
                // The row's Tag keeps the whole value object, which the form can later pass to
                // m_mthFillData for editing.
                m_objViewer.dgvResult.Rows[index].Tag = arrObjVO[intIdx];

                // IEEERemainder of an integer by 2 is zero only for even indexes, so rows 0, 2 and
                // 4 get the light green shade. For index 3, 3 − 2·round(1.5) = −1, so that row is
                // not shaded.
                if (Math.IEEERemainder(System.Convert.ToDouble(index), 2) == 0)
                {
                    m_objViewer.dgvResult.Rows[index].DefaultCellStyle.BackColor = Color.FromArgb(235, 240, 235);
                }
            }
            m_objViewer.txtName.Focus();
        }

        /// <summary>
        /// 清除 
        /// </summary>
        internal void m_mthClear(int intType)
        {
            // Resets the edit fields to add mode. Clearing btnSave.Tag below is what makes the
            // next m_mthSave insert instead of update.
            m_objViewer.txtDisporder.Text = "";
            m_objViewer.txtName.Text = "";
            m_objViewer.txtOrderDic.Text = "";
            m_objViewer.txtOrderDic.Tag = null;
            m_objViewer.txtSorce.Text = "";
            m_objViewer.txtUnit.Text = "";
            // Index 1 is the default status, which shows as 开启 in the grid.
            m_objViewer.cobStatus.SelectedIndex = 1;
            m_objViewer.btnSave.Tag = null;
            // Type 1 is a full reset that also clears the search text and both item-type radios.
            // Any other value keeps the search and copies the radios from the find-mode radios, so
            // the user can pick another item straight away.
            if (intType == 1)
            {
                m_objViewer.txtContent.Text = "";
                m_objViewer.rdbOrderDic.Checked = false;
                m_objViewer.rdbChargeItem.Checked = false;
                m_objViewer.txtName.Focus();
            }
            else
            {
                m_objViewer.rdbOrderDic.Checked = m_objViewer.rdbOrderDicFind.Checked;
                m_objViewer.rdbChargeItem.Checked = m_objViewer.rdbChargeItemFind.Checked;
                m_objViewer.txtContent.Focus();
            }
        }
        /// <summary>
        /// 保存
        /// </summary>
        internal void m_mthSave()
        {            
            // The order-dictionary ID comes only from txtOrderDic.Tag, set by m_mthChooseDic or
            // m_mthFillData. Typing text into txtOrderDic alone does not pass this check.
            if (m_objViewer.txtOrderDic.Tag == null || m_objViewer.txtOrderDic.Tag.ToString() == "")
            {
                MessageBox.Show(m_objViewer, "请选择有效的诊疗项目。", "系统提示",
                 MessageBoxButtons.OK, MessageBoxIcon.Error);
                m_objViewer.txtContent.Focus();
                m_objViewer.txtContent.SelectAll();
                return;
            }
            // The checks run in on-screen order, and each stops at the first failure and focuses
            // that control. The number format checks come later, after the emptiness checks.
            if (m_objViewer.txtName.Text.Trim() == "")
            {
                MessageBox.Show(m_objViewer, "请输入报表字段名称。", "系统提示",
                MessageBoxButtons.OK, MessageBoxIcon.Error);
                m_objViewer.txtName.Focus();
                return;
            }
            if (m_objViewer.txtUnit.Text.Trim() == "")
            {
                MessageBox.Show(m_objViewer, "请输入字段单位。", "系统提示",
                MessageBoxButtons.OK, MessageBoxIcon.Error);
                m_objViewer.txtUnit.Focus();
                return;
            }
            if (m_objViewer.txtSorce.Text.Trim() == "")
            {
                MessageBox.Show(m_objViewer, "请输入分值。", "系统提示",
                MessageBoxButtons.OK, MessageBoxIcon.Error);
                m_objViewer.txtSorce.Focus();
                return;
            }
            if (m_objViewer.txtDisporder.Text.Trim() == "")
            {
                MessageBox.Show(m_objViewer, "请输入排序号。", "系统提示",
                MessageBoxButtons.OK, MessageBoxIcon.Error);
                m_objViewer.txtDisporder.Focus();
                return;
            }
            if (m_objViewer.cobStatus.SelectedIndex == -1)
            {
                MessageBox.Show(m_objViewer, "请选择状态。", "系统提示",
                MessageBoxButtons.OK, MessageBoxIcon.Error);
                m_objViewer.cobStatus.Focus();
                // Opens the combo's list so the user can pick a status straight away.
                m_objViewer.cobStatus.DroppedDown = true;
                return;
            }
            clsVO_MZNurseWorkloadSetting objVo=new clsVO_MZNurseWorkloadSetting();
            objVo.m_strNurseName = m_objViewer.txtName.Text.Trim();
            objVo.m_strNurseUnit = m_objViewer.txtUnit.Text.Trim();
            objVo.m_strOrderdic = m_objViewer.txtOrderDic.Tag.ToString();
            int intDisporder;
            // Only the sort number has to be an integer; for example, "3" passes and "3.5" or "a"
            // fails.
            if (!int.TryParse(m_objViewer.txtDisporder.Text.Trim(), out intDisporder))
            {
                MessageBox.Show("请正确输入排序号。", "提示框！", MessageBoxButtons.OK, MessageBoxIcon.Error);
                m_objViewer.txtDisporder.Focus();
                return;
            }
            objVo.m_intDisporder = intDisporder;
            try
            {
                // The score is rounded to one decimal using .NET's default midpoint-to-even rule,
                // so 2.25 becomes 2.2 and 2.35 becomes 2.4. Text that is not a number makes
                // Convert.ToDecimal throw, and the catch reports it.
                objVo.m_dclSorce = Math.Round(System.Convert.ToDecimal(m_objViewer.txtSorce.Text.Trim()),1);
            }
            catch
            {
                MessageBox.Show("请正确输入分值。", "提示框！", 
                    MessageBoxButtons.OK, 
                    MessageBoxIcon.Error);
                return;
            }
            // The stored status is the combo's index, so the combo's item order decides the
            // meaning: index 1 shows as 开启 and the rest as 关闭.
            objVo.m_intStatus = m_objViewer.cobStatus.SelectedIndex;
            objVo.m_strOrderdicName = m_objViewer.txtOrderDic.Text.Trim();
            // Starting at -1 means a service exception, which only logs, still ends in the failure
            // message below.
            long lngRes = -1;
            string[] param=new string[7];
            // A null Tag means no existing record was loaded, so this adds a record. Otherwise the
            // Tag holds the SEQID to update.
            if (m_objViewer.btnSave.Tag == null)
            {
                objVo.m_intIsChargeItem = m_intItemFindType;
                Inf_clsSvc_MZNurseWorkloadSettingQuery svcServiceQuery = null;
                try
                {
                    svcServiceQuery = clsServiceProxyFactory.Create<Inf_clsSvc_MZNurseWorkloadSettingQuery>();
                    // objVo is both passed in and received back as an out value, so the grid row
                    // below shows the object the service returns, not the one built from the form.
                    lngRes = svcServiceQuery.m_lngAddNursingField(objVo, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,out objVo);
                }
                catch (Exception ex)
                {
                    clsLogText objLog = new clsLogText();
                    objLog.LogError("连接中间件clsSvc_MZNurseWorkloadSettingQuery)操作异常，" + ex.Message);
                }
                finally
                {
                    if (svcServiceQuery != null)
                    {
                        svcServiceQuery = null;
                    }
                }
                if (lngRes < 0)
                {
                    MessageBox.Show(m_objViewer, "保存失败","系统提示", 
                    MessageBoxButtons.OK, 
                    MessageBoxIcon.Error);
                    return;
                }
                MessageBox.Show(m_objViewer, "保存成功。", "系统提示", 
                    MessageBoxButtons.OK, 
                    MessageBoxIcon.Information);
                // The new row number is the current row count plus 1, worked out before the add;
                // for example, 5 existing rows give "6".
                param[0] = System.Convert.ToString(m_objViewer.dgvResult.Rows.Count + 1);
                param[1] = objVo.m_strNurseName;
                param[2] = objVo.m_strOrderdicName;
                param[3] = objVo.m_strNurseUnit;
                param[4] = objVo.m_dclSorce.ToString();
                param[5] = objVo.m_intDisporder.ToString();
                if (objVo.m_intStatus == 1)
                    param[6] = "开启";
                else
                    param[6] = "关闭";

                int index = m_objViewer.dgvResult.Rows.Add(param);
                m_objViewer.dgvResult.Rows[index].Tag = objVo;

                if (Math.IEEERemainder(System.Convert.ToDouble(index), 2) == 0)
                {
                    m_objViewer.dgvResult.Rows[index].DefaultCellStyle.BackColor = Color.FromArgb(235, 240, 235);
                }
                // Moves the grid's current cell to the new row so it is selected and in view.
                m_objViewer.dgvResult.CurrentCell = m_objViewer.dgvResult.Rows[index].Cells[0];
            }
            else
            { 
                // On update, the item type comes from the edit radio that m_mthFillData set, not
                // from m_intItemFindType.
                objVo.m_intIsChargeItem=m_objViewer.rdbChargeItem.Checked?1:0;
                objVo.m_strSEQID = m_objViewer.btnSave.Tag.ToString();
                Inf_clsSvc_MZNurseWorkloadSettingQuery svcServiceQuery = null;
                try
                {
                    svcServiceQuery = clsServiceProxyFactory.Create<Inf_clsSvc_MZNurseWorkloadSettingQuery>();
                    lngRes = svcServiceQuery.m_lngUpdateNursingRpt(objVo, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                }
                catch (Exception ex)
                {
                    clsLogText objLog = new clsLogText();
                    objLog.LogError("连接中间件clsSvc_MZNurseWorkloadSettingQuery)操作异常，" + ex.Message);
                }
                finally
                {
                    if (svcServiceQuery != null)
                    {
                        svcServiceQuery = null;
                    }
                }
                if (lngRes < 0)
                {
                    MessageBox.Show(m_objViewer, "更新失败","系统提示", 
                    MessageBoxButtons.OK, 
                    MessageBoxIcon.Error);
                    return;
                }
                MessageBox.Show(m_objViewer, "更新成功。", "系统提示", 
                    MessageBoxButtons.OK, 
                    MessageBoxIcon.Information);
                // Only the first selected row is changed in place, by column name. If nothing is
                // current, the database is updated but the grid keeps its old values.
                if (m_objViewer.dgvResult.CurrentRow != null)
                {
                    m_objViewer.dgvResult.SelectedRows[0].Cells["colName"].Value = objVo.m_strNurseName;
                    m_objViewer.dgvResult.SelectedRows[0].Cells["coldic"].Value = objVo.m_strOrderdicName;
                    m_objViewer.dgvResult.SelectedRows[0].Cells["colunit"].Value = objVo.m_strNurseUnit;
                    m_objViewer.dgvResult.SelectedRows[0].Cells["colsorce"].Value = objVo.m_dclSorce.ToString();
                    m_objViewer.dgvResult.SelectedRows[0].Cells["coldisporder"].Value = objVo.m_intDisporder.ToString();
                    if (objVo.m_intStatus == 1)
                        m_objViewer.dgvResult.SelectedRows[0].Cells["colStatus"].Value ="开启";
                    else
                        m_objViewer.dgvResult.SelectedRows[0].Cells["colStatus"].Value= "关闭";
                    // The row Tag is replaced so that later edits of this row load the updated
                    // values.
                    m_objViewer.dgvResult.SelectedRows[0].Tag = objVo;
                }
            }
            // Returns to add mode after both an add and an update.
            m_mthClear(1);
        }
        /// <summary>
        /// 删除
        /// </summary>
        internal void m_mthDelete()
        {
            // Delete works on the record loaded for editing, found through the SEQID in
            // btnSave.Tag, not directly on the grid selection.
            if (m_objViewer.btnSave.Tag == null || m_objViewer.btnSave.Tag.ToString()=="")
            {
                MessageBox.Show(m_objViewer, "请选择项目后再进行删除操作。","系统提示", 
                MessageBoxButtons.OK, 
                MessageBoxIcon.Information);
                return;
            }
            long lngRes = -1;
            Inf_clsSvc_MZNurseWorkloadSettingQuery svcServiceQuery = null;
            try
            {
                svcServiceQuery = clsServiceProxyFactory.Create<Inf_clsSvc_MZNurseWorkloadSettingQuery>();
                lngRes = svcServiceQuery.m_lngDeleteNursingRpt(m_objViewer.btnSave.Tag.ToString(), clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsSvc_MZNurseWorkloadSettingQuery)操作异常，" + ex.Message);
            }
            finally
            {
                if (svcServiceQuery != null)
                {
                    svcServiceQuery = null;
                }
            }
            if (lngRes < 0)
            {
                MessageBox.Show(m_objViewer, "删除失败！", "系统提示", 
                    MessageBoxButtons.OK, 
                    MessageBoxIcon.Error);
                return;
            }
            MessageBox.Show(m_objViewer, "删除成功！","系统提示", 
                MessageBoxButtons.OK, 
                MessageBoxIcon.Error);
            // The clear runs only after the service reports success; on failure the loaded record
            // stays in the edit fields.
            m_mthClear(1);
            // This removes the grid's current row, on the assumption that it is the row whose
            // SEQID was deleted.
            m_objViewer.dgvResult.Rows.Remove(m_objViewer.dgvResult.CurrentRow);
            
            // After a removal the row indexes shift, so the numbers and shading are redone for
            // every row. For example, deleting index 1 of 4 moves the old shaded row 2 to odd
            // index 1, where Color.Empty clears its shade.
            int intCount = m_objViewer.dgvResult.Rows.Count;
            for (int i = 0; i < intCount; i++)
            {
                m_objViewer.dgvResult.Rows[i].Cells[0].Value = (i+1);
                if (Math.IEEERemainder(System.Convert.ToDouble(i), 2) == 0)
                {
                    m_objViewer.dgvResult.Rows[i].DefaultCellStyle.BackColor = Color.FromArgb(235, 240, 235);
                } 
                else
                {
                    m_objViewer.dgvResult.Rows[i].DefaultCellStyle.BackColor = Color.Empty;
                }
            }
        }
        /// <summary>
        /// 选择检索出来的项目
        /// </summary>
        /// <param name="dr"></param>
        internal void m_mthChooseDic(DataRow dr)
        {
            // Expects the DataRow to have name_chr, orderdicid_chr and unit columns. The item name
            // also fills the report field name as a default the user can then edit.
            m_objViewer.txtOrderDic.Text = dr["name_chr"].ToString();
            m_objViewer.txtOrderDic.Tag = dr["orderdicid_chr"].ToString();
            m_objViewer.txtUnit.Text = dr["unit"].ToString();
            m_objViewer.txtName.Text = dr["name_chr"].ToString();
            // Clears the lookup control's source, which closes the result list once an item is
            // chosen.
            m_objViewer.m_objUcOrderDic.dtbSource = null;
            m_objViewer.txtName.Focus();
            m_objViewer.txtName.SelectAll();
        }

        /// <summary>
        /// Searches items by the search-type index and the trimmed search text. Returns the
        /// service's table, or null when the call reports failure.
        /// </summary>
        internal DataTable m_dtGetDic()
        {
            DataTable dtbRes = null;
            long lngiRes = 0;
            if (m_intItemFindType == 1)//检索收费项目
            {
                Inf_clsSvc_MZNurseWorkloadSettingQuery svcServiceQuery = null;
                try
                {
                    svcServiceQuery = clsServiceProxyFactory.Create<Inf_clsSvc_MZNurseWorkloadSettingQuery>();
                    // The charge-item and diagnosis/treatment lookups take the same arguments;
                    // only the service method differs.
                    lngiRes = svcServiceQuery.m_lngGetChargeItem(m_objViewer.cboSearchType.SelectedIndex, m_objViewer.txtContent.Text.Trim(),
                        clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtbRes);
                }
                catch (Exception ex)
                {
                    clsLogText objLog = new clsLogText();
                    objLog.LogError("连接中间件clsSvc_MZNurseWorkloadSettingQuery)操作异常，" + ex.Message);
                }
                finally
                {
                    if (svcServiceQuery != null)
                    {
                        svcServiceQuery = null;
                    }
                }
            }
            else//检索诊疗项目
            {
                Inf_clsSvc_MZNurseWorkloadSettingQuery svcServiceQuery = null;
                try
                {
                    svcServiceQuery = clsServiceProxyFactory.Create<Inf_clsSvc_MZNurseWorkloadSettingQuery>();
                    lngiRes = svcServiceQuery.m_lngGetOrderDic(m_objViewer.cboSearchType.SelectedIndex, m_objViewer.txtContent.Text.Trim(),
                        clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtbRes);
                }
                catch (Exception ex)
                {
                    clsLogText objLog = new clsLogText();
                    objLog.LogError("连接中间件clsSvc_MZNurseWorkloadSettingQuery)操作异常，" + ex.Message);
                }
                finally
                {
                    if (svcServiceQuery != null)
                    {
                        svcServiceQuery = null;
                    }
                }
            }

            // Only a negative result shows a message. If the service threw, the result stays 0 and
            // the table is null, so null is returned with only a log entry.
            if (lngiRes < 0)
            {
                MessageBox.Show(m_objViewer, "检索项目失败。","系统提示", 
                    MessageBoxButtons.OK,
                     MessageBoxIcon.Error);
                return null;
            }
            return dtbRes;
        }
        /// <summary>
        /// 填充项目数据
        /// </summary>
        /// <param name="objVO"></param>
        internal void m_mthFillData(clsVO_MZNurseWorkloadSetting objVO)
        {
            // Putting the SEQID in btnSave.Tag switches m_mthSave to update mode and enables
            // m_mthDelete for this record.
            m_objViewer.btnSave.Tag = objVO.m_strSEQID;
            m_objViewer.txtDisporder.Text = objVO.m_intDisporder.ToString();
            m_objViewer.txtName.Text = objVO.m_strNurseName;
            m_objViewer.txtOrderDic.Tag = objVO.m_strOrderdic;
            m_objViewer.txtOrderDic.Text = objVO.m_strOrderdicName;
            m_objViewer.txtSorce.Text = objVO.m_dclSorce.ToString();
            m_objViewer.txtUnit.Text = objVO.m_strNurseUnit;
            // The status is used directly as the combo index, the reverse of what m_mthSave
            // stores.
            m_objViewer.cobStatus.SelectedIndex = objVO.m_intStatus;
            // Only one radio is set to true, because the two are expected to be in the same group,
            // where checking one unchecks the other.
            if (objVO.m_intIsChargeItem == 1)
            {
                m_objViewer.rdbChargeItem.Checked = true;
            }
            else
            {
                m_objViewer.rdbOrderDic.Checked = true;
            }
        }

    }
}
