/*
 * Runs the maintenance form for the accounting-unit dictionary: it loads units from a query
 * service into a grid, filters them, and adds, modifies or deletes them through an update service.
 * Set_GUI_Apperance must run first, because every other method reaches the form through
 * m_objViewer. The save button's Tag holds the save mode: null means the next save adds a unit,
 * and a unit code means it modifies one. m_mthAddNew clears that Tag and the grid selection
 * handler sets it. A successful save or delete reloads the list through m_mthRefresh and
 * m_mthInit, which drops any query filters.
 */
using System;
using System.Windows.Forms;
using System.Data;

using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Info;
using jalmeDor.Opd.ValueObject;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Opd.Charge.Dict.Gui
{
    /// <summary>
    /// 单位字典维护控制器
    /// </summary>
    public class clsCtl_AcctUnitsMaintenance : clsController_Base
    {
        /// <summary>
        /// 窗体
        /// </summary>
        private frmAcctUnitsMaintenance m_objViewer;

        /// <summary>
        /// 构造方法
        /// </summary>
        public clsCtl_AcctUnitsMaintenance()
        {
        }

        /// <summary>
        /// 接收窗体，给窗体赋值
        /// </summary>
        /// <param name="frmMDI_Child_Base_in"></param>
        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            // The cast throws InvalidCastException if the form passed in is not a
            // frmAcctUnitsMaintenance, so this controller works only with that form.
            m_objViewer = (frmAcctUnitsMaintenance)frmMDI_Child_Base_in;
        }

        /// <summary>
        /// 初始化
        /// </summary>
        internal void m_mthInit()
        {
            DataTable dtblAcctUnits = null;
            // The grid is emptied before the call, so it stays empty when the query fails or
            // returns no rows.
            m_objViewer.m_dgvEnterpriseList.Rows.Clear();
            // This starts at 0, not -1, so if the proxy call throws no error box appears; the
            // exception is only logged and the grid stays empty.
            long lngRes = 0;
            Inf_clsSvc_ChargeDict_Query objQury = null;
            try
            {
                objQury =
                  clsServiceProxyFactory.Create<Inf_clsSvc_ChargeDict_Query>();
                // Empty ID and name filters and false flags load the list without filtering. The
                // second and third arguments sit where m_mthQuery passes show-stopped and
                // show-deleted, and the fifth is true there but false here.
                lngRes = objQury.m_lngGetAcctUnitsList("", "", false, false, false, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtblAcctUnits);
            }
            catch (Exception objEx)
            {
                clsLogText objLogTxt = new clsLogText();
                objLogTxt.LogError("连接中间件clsSvc_ChargeDict_Query)操作异常，" +
                    objEx.Message);
            }
            finally
            {
                if (objQury != null)
                {
                    objQury = null;
                }
            }
            // A negative return code is the only failure signal; zero or positive with at least
            // one row fills the grid.
            if (lngRes < 0)
            {
                MessageBox.Show("查询失败，请查看相关的logerror!",
                    "示例系统", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else if (dtblAcctUnits != null && dtblAcctUnits.Rows.Count > 0)
            {
                m_mthFillDgv(dtblAcctUnits);
            }
        }

        /// <summary>
        /// 新增
        /// </summary>
        internal void m_mthAddNew()
        {
            m_objViewer.m_txtEnterPriseID.Text = string.Empty;
            m_objViewer.m_txtEnterPriseName.Text = string.Empty;
            // New units default to item 1 of the in-use box; m_mthSave stores this index as the
            // status value.
            m_objViewer.m_cboInUse.SelectedIndex = 1;
            m_objViewer.m_chkEnterpriseID.Checked = false;
            m_objViewer.m_chkEnterpriseName.Checked = false;
            m_objViewer.m_chkShowStopped.Checked = false;
            // Clearing the Tag switches m_mthSave to the add branch.
            m_objViewer.buttonBar1.m_cmdSave.Tag = null;
            //新存储的代码，则生成不能输入
            m_objViewer.m_txtEnterPriseID.Enabled = false;
        }

        /// <summary>
        /// 保存
        /// </summary>
        internal void m_mthSave()
        {
            // This starts at -1, so an exception from the proxy leaves the failure code and shows
            // the error box.
            long lngRes = -1;
            clsHISAcctUnit_Vo objVo = new clsHISAcctUnit_Vo();
            // The combo box index is saved as the status itself, and the selection handler sets
            // the index from status_int, so the item order must match the status codes.
            objVo.m_intInUse = m_objViewer.m_cboInUse.SelectedIndex;
            objVo.m_strEnterpriseID = m_objViewer.m_txtEnterPriseID.Text.Trim();
            objVo.m_strEnterpriseName = m_objViewer.m_txtEnterPriseName.Text.Trim();
            Inf_clsSvc_ChargeDict_Update objUpdat = null;
            try
            {
                objUpdat =
                  clsServiceProxyFactory.Create<Inf_clsSvc_ChargeDict_Update>();
                // A null Tag comes from m_mthAddNew or from no row being selected yet; a unit code
                // placed here by the selection handler makes this an update.
                if (m_objViewer.buttonBar1.m_cmdSave.Tag == null)
                {
                    lngRes = objUpdat.m_lngAddAcctUnits(objVo, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                }
                else
                {
                    lngRes = objUpdat.m_lngModifyAcctUnits(objVo, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                }
            }
            catch (Exception objEx)
            {
                clsLogText objLogTxt = new clsLogText();
                objLogTxt.LogError("连接中间件clsSvc_ChargeDict_Update)操作异常，" +
                    objEx.Message);
            }
            finally
            {
                if (objUpdat != null)
                {
                    objUpdat = null;
                }
            }
            // On success the grid is reloaded unfiltered, so a row the user just changed can be
            // seen even when a filter was active.
            if (lngRes < 0)
            {
                MessageBox.Show("保存失败，请查看相关的logerror!",
                    "示例系统", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
                m_mthRefresh();
        }

        /// <summary>
        /// 删除操作
        /// </summary>
        internal void m_mthDelete()
        {
            long lngRes = -1;
            clsHISAcctUnit_Vo objVo = new clsHISAcctUnit_Vo();
            // Only the ID and a status of -1 are filled in for a delete; the name is left at its
            // default.
            objVo.m_intInUse = -1;
            objVo.m_strEnterpriseID = m_objViewer.m_txtEnterPriseID.Text.Trim();
            Inf_clsSvc_ChargeDict_Update objUpdat = null;
            try
            {
                objUpdat =
                  clsServiceProxyFactory.Create<Inf_clsSvc_ChargeDict_Update>();
                lngRes = objUpdat.m_lngDeleteAcctUnits(objVo, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                clsLogText objLogTxt = new clsLogText();
                objLogTxt.LogError("连接中间件clsSvc_ChargeDict_Update)操作异常，" +
                    objEx.Message);
            }
            finally
            {
                if (objUpdat != null)
                {
                    objUpdat = null;
                }
            }
            if (lngRes < 0)
            {
                MessageBox.Show("保存失败，请查看相关的logerror!",
                    "示例系统", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
                m_mthRefresh();
        }

        /// <summary>
        /// 刷新操作
        /// </summary>
        internal void m_mthRefresh()
        {
            // This reloads through m_mthInit, so the query checkboxes and text boxes are ignored.
            m_mthInit();
        }

        /// <summary>
        /// 查询操作
        /// </summary>
        internal void m_mthQuery()
        {
            m_objViewer.m_dgvEnterpriseList.Rows.Clear();
            string v_strEnterpriseID = string.Empty;
            string v_strEnterpriseName = string.Empty;
            bool v_blnShowStopped = false;
            bool v_blnShowDeleted = false;
            // An unchecked filter sends an empty string, the same value m_mthInit uses for no
            // filter.
            if (m_objViewer.m_chkEnterpriseID.Checked == true)
            {
                v_strEnterpriseID = m_objViewer.m_txtQueryEnterpID.Text.Trim();
            }
            if (m_objViewer.m_chkEnterpriseName.Checked == true)
            {
                v_strEnterpriseName = m_objViewer.m_txtQueryEnterpName.Text.Trim();
            }
            if (m_objViewer.m_chkShowStopped.Checked == true)
            {
                v_blnShowStopped = true;
            }
            if (m_objViewer.m_chkShowDelete.Checked == true)
            {
                v_blnShowDeleted = true;
            }
            DataTable dtblAcctUnits = null;
            long lngRes = 0;
            Inf_clsSvc_ChargeDict_Query objQury = null;
            try
            {
                objQury =
                  clsServiceProxyFactory.Create<Inf_clsSvc_ChargeDict_Query>();
                // Unlike m_mthInit, this passes true as the fifth argument along with the user's
                // filters and flags.
                lngRes = objQury.m_lngGetAcctUnitsList(v_strEnterpriseID,
                    v_strEnterpriseName, v_blnShowStopped,v_blnShowDeleted,true, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtblAcctUnits);
            }
            catch (Exception objEx)
            {
                clsLogText objLogTxt = new clsLogText();
                objLogTxt.LogError("连接中间件clsSvc_ChargeDict_Query)操作异常，" +
                    objEx.Message);
            }
            finally
            {
                if (objQury != null)
                {
                    objQury = null;
                }
            }
            // A failed query passes a null table to m_mthFillDgv, which returns at once, so the
            // grid cleared above stays empty.
            if (lngRes < 0)
            {
                MessageBox.Show("查询失败，请查看相关的logerror!",
                    "示例系统", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }else
                m_mthFillDgv(dtblAcctUnits);
        }

        /// <summary>
        /// 将数据添加至属性列表中
        /// </summary>
        /// <param name="p_dtResult"></param>
        internal void m_mthFillDgv(DataTable p_dtResult)
        {
            //清空列表
            if (p_dtResult == null)
                return;
            // Clearing here as well keeps the grid from holding rows twice when the caller has not
            // cleared it first.
            m_objViewer.m_dgvEnterpriseList.Rows.Clear();
            DataView dv = new DataView(p_dtResult);
            // Sorting through a DataView and copying it with ToTable puts the rows in code order.
            // For example, codes B02 and A10 come out A10 then B02, which makes the loop index
            // follow that order.
            dv.Sort = "unitcode_vchr asc";
            p_dtResult = null;
            p_dtResult = dv.ToTable();
            int v_intCountRows = p_dtResult.Rows.Count;
            DataGridViewRow newDataGridViewRow;
            DataRow dt;
            for (int intRow = 0; intRow < v_intCountRows; intRow++)
            {
                newDataGridViewRow = new DataGridViewRow();
                newDataGridViewRow.CreateCells(m_objViewer.m_dgvEnterpriseList);
                dt = p_dtResult.Rows[intRow];
                // Cells are filled by position 0 to 2, but the selection handler reads them by the
                // names unitcode_vchr, unitname_vchr and status_int, so the grid columns must have
                // those names in that order.
                newDataGridViewRow.Cells[0].Value = dt["unitcode_vchr"].ToString();
                newDataGridViewRow.Cells[1].Value = dt["unitname_vchr"].ToString();
                newDataGridViewRow.Cells[2].Value = dt["status_int"].ToString();

                // The row's Tag keeps the source DataRow from the sorted copy; nothing in this
                // class reads it back.
                newDataGridViewRow.Tag = dt;
                m_objViewer.m_dgvEnterpriseList.Rows.Add(newDataGridViewRow);
            }
        }

        /// <summary>
        /// Copies the current grid row into the edit fields and stores its code in the save
        /// button's Tag, which puts the next save into modify mode. When no row is current, nothing
        /// changes.
        /// </summary>
        internal void m_dgvEnterpriseList_SelectionChanged()
        {
            DataGridViewRow dr = m_objViewer.m_dgvEnterpriseList.CurrentRow;

            if (dr != null)
            {
                m_objViewer.m_txtEnterPriseID.Text = dr.Cells["unitcode_vchr"].Value.ToString().Trim();
                m_objViewer.m_txtEnterPriseName.Text = dr.Cells["unitname_vchr"].Value.ToString().Trim();
                // The status text becomes the combo index: "0" selects the first item. Text that
                // is not an integer makes int.Parse throw, and an index past the last item makes
                // SelectedIndex throw ArgumentOutOfRangeException.
                m_objViewer.m_cboInUse.SelectedIndex = int.Parse(dr.Cells["status_int"].Value.ToString());
                // This is the trimmed code, the same text shown in the ID box, so m_mthSave's
                // modify branch sees a non-null Tag.
                m_objViewer.buttonBar1.m_cmdSave.Tag = dr.Cells["unitcode_vchr"].Value.ToString().Trim();
            }
        }
    }
}
