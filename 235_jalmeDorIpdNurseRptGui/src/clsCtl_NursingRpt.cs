/*
 * Maintains the list of nursing report fields. Each field ties a report name to a treatment order
 * item, with a unit, a score, a sort order and an on/off status. Each data call creates a service
 * proxy through clsServiceProxyFactory and passes objPrincipal and the login's m_strHjalririaId;
 * exceptions are logged. The form carries the edit mode: btnSave.Tag holds the SEQID of the record
 * being edited (set by m_mthFillData) or null for a new one, and txtOrderDic.Tag holds the chosen
 * order item ID. m_mthSave validates the inputs, then adds or updates and mirrors the change into
 * dgvResult. m_mthDelete removes the record and renumbers the grid.
 */
using System;
using System.Collections.Generic;

using System.Windows.Forms;
using jalmeDor;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Ipd.Nurse.Rpt.Gui.WcfInterface;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Ipd.Nurse.Rpt.Gui
{
    public class clsCtl_NursingRpt : jalmeDor.Base.Gui.clsController_Base
    {
        /// <summary>
        /// Assigned in Set_GUI_Apperance; every other method reaches the form through it, so that
        /// call must come first.
        /// </summary>
        private frmNursingRpt m_objViewer;
        public override void Set_GUI_Apperance(jalmeDor.Base.Gui.frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            m_objViewer = (frmNursingRpt)frmMDI_Child_Base_in;
        }

        #region 查询数据
        /// <summary>
        /// Returns the service's result code. If an exception is thrown, it is logged and the
        /// method returns 0 with p_objVO null, which m_mthInit treats as nothing to show.
        /// </summary>
        internal long m_lngGetNursingRpt(string p_strHjalririaId, out clsRptNursingForCS_VO[] p_objVO)
        {
            long lngRes = 0;
            p_objVO = null;
            Inf_clsHISDoctorAdviceNoTransation_Svc svc = null;
            try
            {
                svc = clsServiceProxyFactory.Create<Inf_clsHISDoctorAdviceNoTransation_Svc>();
                lngRes = svc.m_lngGetNursingRpt(objPrincipal, out p_objVO, p_strHjalririaId);
            }
            catch (Exception exc)
            {
                clsLogText LogMsg = new clsLogText();
                LogMsg.LogError("连接中间件iCare.Ipd.Nurse.Rpt.Svc.clsHISDoctorAdviceNoTransation_Svc)操作异常，" + exc.Message);
            }
            finally { if (svc != null) { svc = null; } }
            return lngRes;
        }
        /// <summary>
        /// Appends one grid row per field; returns quietly on a negative code or a null array.
        /// Column 0 is a 1-based row number, and status 1 shows "开启" while any other value shows
        /// "关闭".
        /// </summary>
        internal void m_mthInit()
        {
            clsRptNursingForCS_VO[] objVO = null;
            long lngRes = m_lngGetNursingRpt(m_objViewer.LoginInfo.m_strHjalririaId, out objVO);
            if (lngRes < 0 || objVO == null)
            {
                return;
            }
            string[] strArr = new string[7];
            for (int i = 0; i < objVO.Length; i++)
            {
                strArr[0] = Convert.ToString(i + 1);
                strArr[1] = objVO[i].m_strNurseName;
                strArr[2] = objVO[i].m_strOrderdicName;
                strArr[3] = objVO[i].m_strNurseUnit;
                strArr[4] = objVO[i].m_dclSorce.ToString();
                strArr[5] = objVO[i].m_intDisporder.ToString();
                if (objVO[i].m_intStatus == 1)
                {
                    strArr[6] = "开启";
                }
                else
                {
                    strArr[6] = "关闭";
                }
                int j = m_objViewer.dgvResult.Rows.Add(strArr);
                // The VO on the row Tag is what is passed to m_mthFillData when a row is picked.
                m_objViewer.dgvResult.Rows[j].Tag = objVO[i];
                // IEEERemainder(j, 2) is 0 only for even j (j = 4 gives 0, j = 3 gives -1), so
                // rows 0, 2, 4… get the light background and the grid is striped.
                if (Math.IEEERemainder(Convert.ToDouble(j), 2) == 0)
                    m_objViewer.dgvResult.Rows[j].DefaultCellStyle.BackColor = System.Drawing.Color.FromArgb(235, 240, 235);
            }
            m_objViewer.txtName.Focus();
        }
        #endregion

        #region 处理数据

        /// <summary>
        /// intType 1 also clears the search box txtContent; any other value keeps it. Nulling
        /// btnSave.Tag returns the form to add mode, and status resets to index 1.
        /// </summary>
        internal void m_mthClear(int intType)
        {
            if (intType == 1)
            {
                m_objViewer.txtContent.Text = "";
            }
            m_objViewer.txtDisporder.Text = "";
            m_objViewer.txtName.Text = "";
            m_objViewer.txtOrderDic.Text = "";
            m_objViewer.txtOrderDic.Tag = null;
            m_objViewer.txtSorce.Text = "";
            m_objViewer.txtUnit.Text = "";
            m_objViewer.cobStatus.SelectedIndex = 1;
            m_objViewer.btnSave.Tag = null;
            m_objViewer.txtName.Focus();
        }

        #endregion

        #region 添加
        /// <summary>
        /// The service returns the stored record, including server-set values, through p_objVO_new.
        /// An exception gives -1 and a null record.
        /// </summary>
        internal long m_lngAddNursingField(string p_strHjalririaId, clsRptNursingForCS_VO p_objVO, out clsRptNursingForCS_VO p_objVO_new)
        {
            long lngRes = 0;
            p_objVO_new = null;
            Inf_clsHISDoctorAdviceNoTransation_Svc svc = null;
            try
            {
                svc = clsServiceProxyFactory.Create<Inf_clsHISDoctorAdviceNoTransation_Svc>();
                lngRes = svc.m_lngAddNursingField(objPrincipal, p_objVO, out p_objVO_new, p_strHjalririaId);
            }
            catch (Exception exc)
            {
                lngRes = -1;
                clsLogText LogMsg = new clsLogText();
                LogMsg.LogError("连接中间件iCare.Ipd.Nurse.Rpt.Svc.clsHISDoctorAdviceNoTransation_Svc)操作异常，" + exc.Message);
            }
            finally { if (svc != null) { svc = null; } }
            return lngRes;
        }
        #endregion

        #region 更新
        /// <summary>
        /// Sends the whole VO, keyed by its m_strSEQID, and returns the service code, or -1 after
        /// an exception.
        /// </summary>
        internal long m_lngUpdateNursingRpt(string p_strHjalririaId, clsRptNursingForCS_VO p_objVO)
        {
            long lngRes = 0;
            Inf_clsHISDoctorAdviceNoTransation_Svc svc = null;
            try
            {
                svc = clsServiceProxyFactory.Create<Inf_clsHISDoctorAdviceNoTransation_Svc>();
                lngRes = svc.m_lngUpdateNursingRpt(objPrincipal, p_objVO, p_strHjalririaId);
            }
            catch (Exception exc)
            {
                lngRes = -1;
                clsLogText LogMsg = new clsLogText();
                LogMsg.LogError("连接中间件iCare.Ipd.Nurse.Rpt.Svc.clsHISDoctorAdviceNoTransation_Svc)操作异常，" + exc.Message);
            }
            finally { if (svc != null) { svc = null; } }
            return lngRes;
        }
        /// <summary>
        /// Checks run in a fixed order, and the first failure shows a message, focuses the control
        /// and stops. The order item counts as chosen only when txtOrderDic.Tag holds an ID; typed
        /// text alone does not pass.
        /// </summary>
        internal void m_mthSave()
        {
            if (m_objViewer.txtOrderDic.Tag == null || m_objViewer.txtOrderDic.Tag.ToString() == "")
            {
                MessageBox.Show(m_objViewer, "请选择有效的诊疗项目。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                m_objViewer.txtContent.Focus(); m_objViewer.txtContent.SelectAll();
                return;
            }
            if (m_objViewer.txtName.Text.Trim() == "")
            {
                MessageBox.Show(m_objViewer, "请输入报表字段名称。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                m_objViewer.txtName.Focus();
                return;
            }

            if (m_objViewer.txtUnit.Text.Trim() == "")
            {
                MessageBox.Show(m_objViewer, "请输入字段单位。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                m_objViewer.txtUnit.Focus();
                return;
            }

            if (m_objViewer.txtSorce.Text.Trim() == "")
            {
                MessageBox.Show(m_objViewer, "请输入分值。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                m_objViewer.txtSorce.Focus();
                return;
            }
            if (m_objViewer.txtDisporder.Text.Trim() == "")
            {
                MessageBox.Show(m_objViewer, "请输入排序号。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                m_objViewer.txtDisporder.Focus();
                return;
            }
            if (m_objViewer.cobStatus.SelectedIndex == -1)
            {
                MessageBox.Show(m_objViewer, "请选择状态。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                m_objViewer.cobStatus.Focus(); m_objViewer.cobStatus.DroppedDown = true;
                return;
            }
            clsRptNursingForCS_VO objVO = new clsRptNursingForCS_VO();
            objVO.m_strNurseName = m_objViewer.txtName.Text.Trim();
            objVO.m_strNurseUnit = m_objViewer.txtUnit.Text.Trim();
            objVO.m_strOrderdic = m_objViewer.txtOrderDic.Tag.ToString();
            int intDisporder;
            // Sort order must parse as an int: "3" passes, "3.5" or "a" is rejected.
            if (!int.TryParse(m_objViewer.txtDisporder.Text.Trim(), out intDisporder))
            {
                MessageBox.Show("请正确输入排序号。", "提示框！", MessageBoxButtons.OK, MessageBoxIcon.Error);
                m_objViewer.txtDisporder.Focus();
                return;
            }
            objVO.m_intDisporder = intDisporder;
            try
            {
                // Convert.ToDecimal follows the current culture, and any format or overflow error
                // is caught. Math.Round keeps one decimal with banker's rounding by default, so
                // 2.25 becomes 2.2 and 2.35 becomes 2.4.
                objVO.m_dclSorce = Math.Round(Convert.ToDecimal(m_objViewer.txtSorce.Text.Trim()), 1);
            }
            catch
            {
                MessageBox.Show("请正确输入分值。", "提示框！", MessageBoxButtons.OK, MessageBoxIcon.Error);
                m_objViewer.txtSorce.Focus();
                return;
            }
            // Status is stored as the combo index, so index 1 must be the item displayed as "开启";
            // m_mthFillData restores it the same way.
            objVO.m_intStatus = m_objViewer.cobStatus.SelectedIndex;
            objVO.m_strOrderdicName = m_objViewer.txtOrderDic.Text.Trim();
            long lngRes = -1;
            // A null btnSave.Tag means a new record; otherwise the Tag is the SEQID of the record
            // being updated.
            if(m_objViewer.btnSave.Tag==null)
            {
                // objVO is replaced by the record the service returns, so the new grid row shows
                // server-side values.
                lngRes = m_lngAddNursingField(m_objViewer.LoginInfo.m_strHjalririaId, objVO, out objVO);
                if (lngRes < 0)
                {
                    MessageBox.Show(m_objViewer, "保存失败", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error); return;
                }
                MessageBox.Show(m_objViewer, "保存成功。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                 string[] strArr = new string[7];
                    // The row number is taken before the row is added, so it equals the new row's
                    // 1-based position.
                    strArr[0] = Convert.ToString(m_objViewer.dgvResult.Rows.Count+1);
                    strArr[1] = objVO.m_strNurseName;
                    strArr[2] = objVO.m_strOrderdicName;
                    strArr[3] = objVO.m_strNurseUnit;
                    strArr[4] = objVO.m_dclSorce.ToString();
                    strArr[5] = objVO.m_intDisporder.ToString();
                    if (objVO.m_intStatus == 1)
                    {
                        strArr[6] = "开启";
                    }
                    else
                    {
                        strArr[6] = "关闭";
                    }
                    int j = m_objViewer.dgvResult.Rows.Add(strArr);
                    m_objViewer.dgvResult.Rows[j].Tag = objVO;
                    if (Math.IEEERemainder(Convert.ToDouble(j), 2) == 0)
                        m_objViewer.dgvResult.Rows[j].DefaultCellStyle.BackColor = System.Drawing.Color.FromArgb(235, 240, 235);
                    // Making the new row current scrolls it into view.
                    m_objViewer.dgvResult.CurrentCell = m_objViewer.dgvResult.Rows[j].Cells[0];
            }
            else
            {
                // The SEQID from btnSave.Tag tells the service which stored record to overwrite.
                objVO.m_strSEQID = m_objViewer.btnSave.Tag.ToString();
                lngRes = m_lngUpdateNursingRpt(m_objViewer.LoginInfo.m_strHjalririaId, objVO);
                if (lngRes < 0)
                {
                    MessageBox.Show(m_objViewer, "更新失败", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error); return;
                }
                MessageBox.Show(m_objViewer, "更新成功。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // The edited record is taken to be the selected row, the one earlier loaded by
                // m_mthFillData; its cells and Tag are overwritten with the saved values.
                if (m_objViewer.dgvResult.CurrentRow != null)
                {
                    m_objViewer.dgvResult.SelectedRows[0].Cells["colName"].Value = objVO.m_strNurseName;
                    m_objViewer.dgvResult.SelectedRows[0].Cells["coldic"].Value = objVO.m_strOrderdicName;
                    m_objViewer.dgvResult.SelectedRows[0].Cells["colunit"].Value = objVO.m_strNurseUnit;
                    m_objViewer.dgvResult.SelectedRows[0].Cells["colsorce"].Value = objVO.m_dclSorce.ToString();
                    m_objViewer.dgvResult.SelectedRows[0].Cells["coldisporder"].Value = objVO.m_intDisporder.ToString();
                    if (objVO.m_intStatus == 1)
                    {
                        m_objViewer.dgvResult.SelectedRows[0].Cells["colStatus"].Value = "开启";
                    }
                    else
                    {
                        m_objViewer.dgvResult.SelectedRows[0].Cells["colStatus"].Value = "关闭";
                    }
                    m_objViewer.dgvResult.SelectedRows[0].Tag = objVO;
                }
            }
            // Clearing after a successful save or update leaves the form in add mode with an empty
            // search box.
            m_mthClear(1);
        }
        #endregion

        
        #region 删除
        /// <summary>
        /// Deletes by SEQID; returns -1 after an exception.
        /// </summary>
        internal long m_lngDeleteNursingRpt(string p_strHjalririaId, string p_strSEQID)
        {
            long lngRes = 0;
            Inf_clsHISDoctorAdviceNoTransation_Svc svc = null;
            try
            {
                svc = clsServiceProxyFactory.Create<Inf_clsHISDoctorAdviceNoTransation_Svc>();
                lngRes = svc.m_lngDeleteNursingRpt(objPrincipal, p_strSEQID, p_strHjalririaId);
            }
            catch (Exception exc)
            {
                lngRes = -1;
                clsLogText LogMsg = new clsLogText();
                LogMsg.LogError("连接中间件iCare.Ipd.Nurse.Rpt.Svc.clsHISDoctorAdviceNoTransation_Svc)操作异常，" + exc.Message);
            }
            finally { if (svc != null) { svc = null; } }
            return lngRes;
        }
        /// <summary>
        /// A record must be loaded first, so that btnSave.Tag holds its SEQID.
        /// </summary>
        internal void m_mthDelete()
        {
            if (m_objViewer.btnSave.Tag == null || m_objViewer.btnSave.Tag.ToString() == "")
            {
                MessageBox.Show(m_objViewer, "请选择项目后再进行删除操作。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            long lngRes = m_lngDeleteNursingRpt(m_objViewer.LoginInfo.m_strHjalririaId, m_objViewer.btnSave.Tag.ToString());
            if (lngRes < 0)
            {
                MessageBox.Show(m_objViewer, "删除失败！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            MessageBox.Show(m_objViewer, "删除成功！", "系统提示", MessageBoxButtons.OK,MessageBoxIcon.Error);
            // The form is cleared before the row is removed; btnSave.Tag is already null at this
            // point.
            m_mthClear(1);
            m_objViewer.dgvResult.Rows.Remove(m_objViewer.dgvResult.CurrentRow);
            //重设序号
            int rows = m_objViewer.dgvResult.Rows.Count;
            for (int i = 0; i < rows; i++)
            {
                m_objViewer.dgvResult.Rows[i].Cells[0].Value = i + 1;
                if (Math.IEEERemainder(Convert.ToDouble(i), 2) == 0)
                    m_objViewer.dgvResult.Rows[i].DefaultCellStyle.BackColor = System.Drawing.Color.FromArgb(235, 240, 235);
            }
        }
        #endregion
        
        #region 根据诊疗项目选择带出项目名称及单位
        /// <summary>
        /// Fills the form from a lookup row with columns name_chr, orderdicid_chr and unit; the
        /// item name also becomes the default field name.
        /// </summary>
        internal void m_mthChooseDic(System.Data.DataRow dr)
        {
            m_objViewer.txtOrderDic.Text = dr["name_chr"].ToString();
            m_objViewer.txtOrderDic.Tag = dr["orderdicid_chr"].ToString();
            m_objViewer.txtUnit.Text = dr["unit"].ToString();
            m_objViewer.txtName.Text = dr["name_chr"].ToString();
            // Dropping the lookup control's source clears the result list once an item is chosen.
            m_objViewer.m_objUcOrderDic.dtbSource = null;
            m_objViewer.txtName.Focus(); m_objViewer.txtName.SelectAll();
        }
        #endregion
        #region 查询诊疗项目
        /// <summary>
        /// dtResult starts as an empty table; if an exception is thrown, it is logged and the
        /// method returns 0.
        /// </summary>
        internal long m_lngGetOrderDic(string p_strHjalririaId, int p_intType, string p_strContent, out System.Data.DataTable dtResult)
        {
            long lngRes = 0;
            dtResult = new System.Data.DataTable();
            Inf_clsHISDoctorAdviceNoTransation_Svc svc = null;
            try
            {
                svc = clsServiceProxyFactory.Create<Inf_clsHISDoctorAdviceNoTransation_Svc>();
                lngRes = svc.m_lngGetOrderDic(objPrincipal, p_intType, p_strContent, out dtResult, p_strHjalririaId);
            }
            catch (Exception exc)
            {
                clsLogText LogMsg = new clsLogText();
                LogMsg.LogError("连接中间件iCare.Ipd.Nurse.Rpt.Svc.clsHISDoctorAdviceNoTransation_Svc)操作异常，" + exc.Message);
            }
            finally { if (svc != null) { svc = null; } }
            return lngRes;
        }
        /// <summary>
        /// Search type is the combo index and the text is trimmed. A negative code shows an error
        /// and returns null; otherwise the table is returned, possibly with no rows.
        /// </summary>
        internal System.Data.DataTable m_dtGetDic()
        {
            System.Data.DataTable dtResult = null;
            long lngRes = m_lngGetOrderDic(m_objViewer.LoginInfo.m_strHjalririaId, m_objViewer.cboSearchType.SelectedIndex, m_objViewer.txtContent.Text.Trim(), out dtResult);
            if (lngRes < 0)
            {
                MessageBox.Show(m_objViewer, "检索诊疗项目失败。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
            return dtResult;
        }
        #endregion
        /// <summary>
        /// 填充数据到界面
        /// </summary>
        /// <param name="objVO"></param>
        internal void m_mthFillData(clsRptNursingForCS_VO objVO)
        {
            // Putting the SEQID into btnSave.Tag switches m_mthSave to update and allows
            // m_mthDelete.
            m_objViewer.btnSave.Tag = objVO.m_strSEQID;
            m_objViewer.txtDisporder.Text = objVO.m_intDisporder.ToString();
            m_objViewer.txtName.Text = objVO.m_strNurseName;
            m_objViewer.txtOrderDic.Tag = objVO.m_strOrderdic;
            m_objViewer.txtOrderDic.Text = objVO.m_strOrderdicName;
            m_objViewer.txtSorce.Text = objVO.m_dclSorce.ToString();
            m_objViewer.txtUnit.Text = objVO.m_strNurseUnit;
            // Status goes back into the combo by index, the reverse of what m_mthSave reads.
            m_objViewer.cobStatus.SelectedIndex = objVO.m_intStatus;
        }
        
    }
}
