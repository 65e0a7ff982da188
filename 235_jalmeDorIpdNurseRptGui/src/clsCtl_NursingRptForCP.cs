/*
 * Drives a form for maintaining nursing report fields, each tying a treatment item to a name,
 * unit, score, sort order, status and Haocai flag, and keeps a grid and an edit panel in step with
 * a remote service. Set_GUI_Apperance must run first, since every other method reads and writes
 * controls through the viewer it stores. Each m_lng method creates a fresh service proxy, forwards
 * the inherited objPrincipal and the login's Hjalriria id, logs any exception and returns the
 * service's code; callers treat a negative code as failure. The m_mth methods validate the panel,
 * call those wrappers and then update the grid row by row instead of reloading it. btnSave.Tag
 * carries state between them: null means the panel holds a new field, and a SEQID means an
 * existing field is being edited or deleted.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using jalmeDor;

namespace jalmeDor.Ipd.Nurse.Rpt.Gui
{
    public class clsCtl_NursingRptForCP : jalmeDor.Base.Gui.clsController_Base
    {

        /// <summary>
        /// The form this controller works on; it is set only in Set_GUI_Apperance, and every other
        /// method dereferences it.
        /// </summary>
        private frmNursingRptForCP m_objViewer;
        public override void Set_GUI_Apperance(jalmeDor.Base.Gui.frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            // The base class is set up first, and then the same form is kept under its concrete
            // type so its controls (dgvResult, txtName, btnSave and others) can be reached
            // directly.
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);

            // A direct cast, so passing any form other than frmNursingRptForCP throws
            // InvalidCastException here.
            m_objViewer = (frmNursingRptForCP)frmMDI_Child_Base_in;
        }
        /// <summary>
        /// 获取护理报表字段
        /// </summary>
        /// <param name="p_strHjalririaId"></param>
        /// <param name="p_objVO"></param>
        /// <returns></returns>
        internal Int64 m_lngGetNursingRpt(string p_strHjalririaId, out jalmeDor.Ipd.ValueObject.clsRptNursingForCS_VO[] p_objVO)
        {
            // Loads all report fields for the given Hjalriria id. The out array stays null unless
            // the service call assigns it, which lets m_mthInit test for null.
            long l_lngRes = 0; p_objVO = null;
            jalmeDor.Ipd.Nurse.Rpt.Gui.WcfInterface.Inf_clsHISDoctorAdviceNoTransation_Svc m_objSvc = null;
            try
            {
                // A new proxy is built through the factory on every call; nothing is cached
                // between calls.
                m_objSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ipd.Nurse.Rpt.Gui.WcfInterface.Inf_clsHISDoctorAdviceNoTransation_Svc>();
                l_lngRes = m_objSvc.m_lngGetNursingRptCP(objPrincipal, out p_objVO, p_strHjalririaId);
            }
            catch (Exception objEx)
            {
                jalmeDor.Pub.Utility.clsLogText objLogger = new jalmeDor.Pub.Utility.clsLogText();
                // Only the exception message is written to the log; the stack trace is not kept.
                objLogger.LogError("连接中间件iCare.Ipd.Nurse.Rpt.Svc.clsHISDoctorAdviceNoTransation_Svc)操作异常，" + objEx.Message);
            }
            finally
            {
                if (m_objSvc != null)
                {
                    m_objSvc = null;
                }
            }
            return l_lngRes;
        }

        internal void m_mthInit()
        {
            jalmeDor.Ipd.ValueObject.clsRptNursingForCS_VO[] objResultVO = null;
            // Loads the grid once from the service using the login's Hjalriria id; a negative code
            // or a null array leaves the grid unchanged without any message.
            long l_lngRes = m_lngGetNursingRpt(m_objViewer.LoginInfo.m_strHjalririaId, out objResultVO);
            if (l_lngRes < 0 || objResultVO == null)
            {
                return;
            }
            // One buffer is reused for every row, because Rows.Add copies the values into the new
            // row's cells.
            string[] arrData = new string[8];
            for (int i = 0; i < objResultVO.Length; i++)
            {
                arrData[0] = Convert.ToString(i + 1);
                arrData[1] = objResultVO[i].m_strNurseName;
                arrData[2] = objResultVO[i].m_strOrderdicName;
                arrData[3] = objResultVO[i].m_strNurseUnit;
                arrData[4] = objResultVO[i].m_dclSorce.ToString();
                arrData[5] = objResultVO[i].m_intDisporder.ToString();
                // Status is stored as 0 or 1, matching the cobStatus index; 1 shows as "开启", and
                // any other value shows as "关闭".
                if (objResultVO[i].m_intStatus == 1)
                {
                    arrData[6] = "开启";
                }
                else
                {
                    arrData[6] = "关闭";
                }
                // The Haocai flag follows the same rule: 1 shows as "是", and any other value as
                // "否".
                if (objResultVO[i].m_intHaocai == 1)
                {
                    arrData[7] = "是";
                }
                else
                {
                    arrData[7] = "否";
                }
                int newlineindex = m_objViewer.dgvResult.Rows.Add(arrData);
                // The whole VO is kept on the row so that a selected row can later be handed back
                // to m_mthFillData.
                m_objViewer.dgvResult.Rows[newlineindex].Tag = objResultVO[i];
                // Stripes even row indexes. For example, IEEERemainder(2,2) is 0, so row 2 is
                // tinted, while IEEERemainder(3,2) is -1, so row 3 keeps the default colour.
                if (Math.IEEERemainder(Convert.ToDouble(newlineindex), 2) == 0)
                {
                    m_objViewer.dgvResult.Rows[newlineindex].DefaultCellStyle.BackColor = Color.FromArgb(235, 240, 235);
                }
            }
            m_objViewer.txtName.Focus();
        }
        /// <summary>
        /// 清除
        /// </summary>
        /// <param name="intType"> 1- 清除所有，0-仅清除编码</param>
        internal void m_mthClear(int intType)
        {
            // Only the value 1 also clears the search box; 0 or any other value keeps the search
            // text and clears just the editing fields.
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
            // Status goes back to index 1 (shown as "开启" in the grid), but Haocai goes back to -1,
            // so m_mthSave will ask for it again on the next save.
            m_objViewer.cobStatus.SelectedIndex = 1;
            // Clearing the tag returns the panel to add mode for m_mthSave and makes m_mthDelete
            // refuse to run.
            m_objViewer.btnSave.Tag = null;
            m_objViewer.txtName.Focus();
            m_objViewer.cboHaocai.SelectedIndex = -1;
        }

        /// <summary>
        /// 新增
        /// </summary>
        /// <param name="p_strHjalririaId"></param>
        /// <param name="p_objVO"></param>
        /// <returns></returns>
        internal Int64 m_lngAddNursingField(string p_strHjalririaId, jalmeDor.Ipd.ValueObject.clsRptNursingForCS_VO p_objVO, out jalmeDor.Ipd.ValueObject.clsRptNursingForCS_VO p_objVO_new)
        {
            // Creates a new field. The service returns the stored version through p_objVO_new,
            // which m_mthSave then shows in place of the VO it built.
            long l_lngRes = 0; p_objVO_new = null;
            jalmeDor.Ipd.Nurse.Rpt.Gui.WcfInterface.Inf_clsHISDoctorAdviceNoTransation_Svc m_objSvc = null;
            try
            {
                m_objSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ipd.Nurse.Rpt.Gui.WcfInterface.Inf_clsHISDoctorAdviceNoTransation_Svc>();
                l_lngRes = m_objSvc.m_lngAddNursingFieldCP(objPrincipal, p_objVO, out p_objVO_new,p_strHjalririaId);
            }
            catch (Exception objEx)
            {
                // An exception becomes -1 so the caller shows its failure message.
                l_lngRes = -1;
                jalmeDor.Pub.Utility.clsLogText objLogger = new jalmeDor.Pub.Utility.clsLogText();
                objLogger.LogError("连接中间件iCare.Ipd.Nurse.Rpt.Svc.clsHISDoctorAdviceNoTransation_Svc)操作异常，" + objEx.Message);
            }
            finally
            {
                if (m_objSvc != null)
                {
                    m_objSvc = null;
                }
            }
            return l_lngRes;
        }
        /// <summary>
        /// 修改
        /// </summary>
        /// <param name="p_strHjalririaId"></param>
        /// <param name="p_objVO"></param>
        /// <returns></returns>
        internal Int64 m_lngUpdateNursingRpt(string p_strHjalririaId, jalmeDor.Ipd.ValueObject.clsRptNursingForCS_VO p_objVO)
        {
            // Sends an edited VO, identified by its m_strSEQID, to the service; an exception
            // becomes -1.
            long l_lngRes = 0;
            jalmeDor.Ipd.Nurse.Rpt.Gui.WcfInterface.Inf_clsHISDoctorAdviceNoTransation_Svc m_objSvc = null;
            try
            {
                m_objSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ipd.Nurse.Rpt.Gui.WcfInterface.Inf_clsHISDoctorAdviceNoTransation_Svc>();
                l_lngRes = m_objSvc.m_lngUpdateNursingRptCP(objPrincipal, p_objVO, p_strHjalririaId);
            }
            catch (Exception objEx)
            {
                l_lngRes = -1;
                jalmeDor.Pub.Utility.clsLogText objLogger = new jalmeDor.Pub.Utility.clsLogText();
                objLogger.LogError("连接中间件iCare.Ipd.Nurse.Rpt.Svc.clsHISDoctorAdviceNoTransation_Svc)操作异常，" + objEx.Message);
            }
            finally
            {
                if (m_objSvc != null)
                {
                    m_objSvc = null;
                }
            }
            return l_lngRes;
        
        }

        /// <summary>
        /// 保存
        /// </summary>
        internal void m_mthSave()
        {
            // The checks run in panel order and stop at the first failure, focusing the control to
            // fix. The treatment item is checked through txtOrderDic.Tag, so text typed into the
            // box without picking an item from the list fails here.
            if (m_objViewer.txtOrderDic.Tag == null || m_objViewer.txtOrderDic.Tag.ToString() == "")
            {
                MessageBox.Show(m_objViewer, "请选择有效的诊疗项目。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                m_objViewer.txtContent.Focus();
                m_objViewer.txtContent.SelectAll();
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
            // -1 means nothing is selected; the drop-down is opened to prompt a choice.
            if (m_objViewer.cobStatus.SelectedIndex == -1)
            {
                MessageBox.Show(m_objViewer, "请选择状态。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                m_objViewer.cobStatus.Focus();
                m_objViewer.cobStatus.DroppedDown = true;
                return;
            }
            if (m_objViewer.cboHaocai.SelectedIndex == -1)
            {
                MessageBox.Show(m_objViewer, "请选择是否耗材。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                m_objViewer.cboHaocai.Focus();
                m_objViewer.cboHaocai.DroppedDown = true; 
                return;
            }
            jalmeDor.Ipd.ValueObject.clsRptNursingForCS_VO objVO = new jalmeDor.Ipd.ValueObject.clsRptNursingForCS_VO();
            objVO.m_strNurseName = m_objViewer.txtName.Text.Trim();//字段名称
            objVO.m_strNurseUnit = m_objViewer.txtUnit.Text.Trim();
            // The Tag holds the item id set by m_mthChooseDic or m_mthFillData, and the box text
            // holds its display name.
            objVO.m_strOrderdic = m_objViewer.txtOrderDic.Tag.ToString();
            int intDisporder;
            // Non-empty text can still fail to parse, such as "1a" or a value beyond int range,
            // and it gets the same prompt as an empty box.
            if (!int.TryParse(m_objViewer.txtDisporder.Text.Trim(), out intDisporder))
            {
                MessageBox.Show(m_objViewer, "请输入排序号。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                m_objViewer.txtDisporder.Focus();
                return;
            }
            objVO.m_intDisporder = intDisporder;
            // The combo index is stored as the flag itself, so the item order in cboHaocai must be
            // 0 for "否" and 1 for "是".
            objVO.m_intHaocai = m_objViewer.cboHaocai.SelectedIndex;
            try
            {
                // The score is kept to one decimal place. decimal Math.Round uses
                // round-half-to-even by default, so "2.45" becomes 2.4 and "2.55" becomes 2.6;
                // text such as "abc" throws and is caught below.
                objVO.m_dclSorce = Math.Round(Convert.ToDecimal(m_objViewer.txtSorce.Text.Trim()), 1);
            }
            catch
            {
                System.Windows.Forms.MessageBox.Show("请正确输入分值。", "提示框！", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return;
            }
            // As with Haocai, the cobStatus index is stored directly as the status code.
            objVO.m_intStatus = m_objViewer.cobStatus.SelectedIndex;
            objVO.m_strOrderdicName = m_objViewer.txtOrderDic.Text.Trim();

            Int64 l_lngRes = -1;
            // btnSave.Tag decides the branch: null adds a new field, and a SEQID set by
            // m_mthFillData updates that field.
            if (m_objViewer.btnSave.Tag == null)//如果标签为null，则为新增操作
            {
                // objVO is passed in and then replaced by the out result, so the row added below
                // shows the values the service returned.
                l_lngRes = m_lngAddNursingField(m_objViewer.LoginInfo.m_strHjalririaId, objVO, out objVO);
                if (l_lngRes < 0)
                {
                    MessageBox.Show(m_objViewer, "保存失败", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                MessageBox.Show(m_objViewer, "保存成功。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                string[] arr = new string[8];
                // The sequence number continues from the current row count, so a grid holding 3
                // rows labels the new row "4".
                arr[0] = Convert.ToString(m_objViewer.dgvResult.Rows.Count + 1);
                arr[1] = objVO.m_strNurseName;
                arr[2] = objVO.m_strOrderdicName;
                arr[3] = objVO.m_strNurseUnit;
                arr[4] = objVO.m_dclSorce.ToString();
                arr[5] = objVO.m_intDisporder.ToString();
                if(objVO.m_intStatus==1)
                {
                    arr[6]="开启";
                }
                else
                {
                    arr[6]="关闭";
                }
                if (objVO.m_intHaocai == 1)
                {
                    arr[7] = "是";
                }
                else
                {
                    arr[7] = "否";
                }
                int newlineindex = m_objViewer.dgvResult.Rows.Add(arr);
                m_objViewer.dgvResult.Rows[newlineindex].Tag = objVO;
                if (Math.IEEERemainder(Convert.ToDouble(newlineindex), 2) == 0)
                {
                    m_objViewer.dgvResult.Rows[newlineindex].DefaultCellStyle.BackColor = Color.FromArgb(235, 240, 235);
                }
                // Moves the current cell to the new row so it is visible and selected.
                m_objViewer.dgvResult.CurrentCell = m_objViewer.dgvResult.Rows[newlineindex].Cells[0];
            }
            else
            {
                // The SEQID left on btnSave by m_mthFillData identifies the record the service
                // should update.
                objVO.m_strSEQID = m_objViewer.btnSave.Tag.ToString();
                l_lngRes = m_lngUpdateNursingRpt(m_objViewer.LoginInfo.m_strHjalririaId, objVO);
                if (l_lngRes < 0)
                {
                    MessageBox.Show(m_objViewer, "更新失败", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                MessageBox.Show(m_objViewer, "更新成功。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // The grid row is updated in place through named columns rather than reloaded, and
                // its Tag gets the new VO so that selecting it again shows the edited values.
                if (m_objViewer.dgvResult.CurrentRow != null)
                {
                    m_objViewer.dgvResult.SelectedRows[0].Cells["colName"].Value = objVO.m_strNurseName;
                    m_objViewer.dgvResult.SelectedRows[0].Cells["coldic"].Value = objVO.m_strOrderdicName;
                    m_objViewer.dgvResult.SelectedRows[0].Cells["colunit"].Value = objVO.m_strNurseUnit;
                    m_objViewer.dgvResult.SelectedRows[0].Cells["colsorce"].Value = objVO.m_dclSorce.ToString();
                    m_objViewer.dgvResult.SelectedRows[0].Cells["coldisporder"].Value = objVO.m_intDisporder.ToString();
                    if(objVO.m_intStatus==1)
                    {
                        m_objViewer.dgvResult.SelectedRows[0].Cells["colStatus"].Value="开启";
                    }
                    else
                    {
                        m_objViewer.dgvResult.SelectedRows[0].Cells["colStatus"].Value="关闭";
                    }
                    if (objVO.m_intHaocai == 1)
                    {
                        m_objViewer.dgvResult.SelectedRows[0].Cells["colHaocai"].Value = "是";
                    }
                    else
                    {
                        m_objViewer.dgvResult.SelectedRows[0].Cells["colHaocai"].Value = "否";
                    }
                    m_objViewer.dgvResult.SelectedRows[0].Tag = objVO;
                }
            }
            // This runs only after a successful add or update, because every failure path returns
            // early; it resets the panel to add mode.
            m_mthClear(1);
        }

        #region 删除
        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="p_strHjalririaId"></param>
        /// <param name="p_strSEQID"></param>
        /// <returns></returns>
        internal Int64 m_lngDeleteNursingRpt(string p_strHjalririaId, string p_strSEQID)
        {
            // Deletes the record with the given SEQID; an exception becomes -1.
            long l_lngRes = 0;
            jalmeDor.Ipd.Nurse.Rpt.Gui.WcfInterface.Inf_clsHISDoctorAdviceNoTransation_Svc m_objSvc = null;
            try
            {
                m_objSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ipd.Nurse.Rpt.Gui.WcfInterface.Inf_clsHISDoctorAdviceNoTransation_Svc>();
                l_lngRes = m_objSvc.m_lngDeleteNursingRpt(objPrincipal, p_strSEQID,p_strHjalririaId);
            }
            catch (Exception objEx)
            {
                l_lngRes = -1;
                jalmeDor.Pub.Utility.clsLogText objLogger = new jalmeDor.Pub.Utility.clsLogText();
                objLogger.LogError("连接中间件iCare.Ipd.Nurse.Rpt.Svc.clsHISDoctorAdviceNoTransation_Svc)操作异常，" + objEx.Message);
            }
            finally
            {
                if (m_objSvc != null)
                {
                    m_objSvc = null;
                }
            }
            return l_lngRes;
        }

        internal void m_mthDelete()
        {
            // Deletion needs a loaded record, meaning a SEQID placed on btnSave by m_mthFillData.
            if (m_objViewer.btnSave.Tag == null || m_objViewer.btnSave.Tag.ToString() == "")
            {
                MessageBox.Show(m_objViewer, "请选择项目后再进行删除操作。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            Int64 l_lngRes = m_lngDeleteNursingRpt(m_objViewer.LoginInfo.m_strHjalririaId, m_objViewer.btnSave.Tag.ToString());
            if (l_lngRes < 0)
            {
                MessageBox.Show(m_objViewer, "删除失败！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            MessageBox.Show(m_objViewer, "删除成功！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            // The panel is cleared before the row is removed; the SEQID has already been sent, so
            // losing btnSave.Tag here does no harm.
            m_mthClear(1);
            m_objViewer.dgvResult.Rows.Remove(m_objViewer.dgvResult.CurrentRow);
            int int_count = m_objViewer.dgvResult.Rows.Count;
            // After removal, every row is renumbered and restriped, because rows below the removed
            // one move up and change parity. For example, deleting row 2 of 1,2,3,4 gives 1,2,3,
            // with indexes 0 and 2 tinted.
            for (int i = 0; i < int_count; i++)
            {
                m_objViewer.dgvResult.Rows[i].Cells[0].Value = i + 1;
                if (Math.IEEERemainder(Convert.ToDouble(i), 2) == 0)
                {
                    m_objViewer.dgvResult.Rows[i].DefaultCellStyle.BackColor = Color.FromArgb(235, 240, 235);
                }
                else
                {
                    m_objViewer.dgvResult.Rows[i].DefaultCellStyle.BackColor = Color.Empty;
                }
            }
        }

        #endregion

        /// <summary>
        /// 选择诊疗项目字典
        /// </summary>
        /// <param name="dr"></param>
        internal void m_mthChooseDic(DataRow dr)
        {
            // Copies a chosen row from the lookup table: name_chr becomes both the item text and
            // the default field name, orderdicid_chr becomes the item id on the Tag that m_mthSave
            // checks, and unit fills the unit box.
            m_objViewer.txtOrderDic.Text = dr["name_chr"].ToString();
            m_objViewer.txtOrderDic.Tag = dr["orderdicid_chr"].ToString();
            m_objViewer.txtUnit.Text = dr["unit"].ToString();
            m_objViewer.txtName.Text=dr["name_chr"].ToString();
            // Clears the lookup control's source table once a choice is made.
            m_objViewer.m_objUcOrderDic.dtbSource = null;
            m_objViewer.txtName.Focus();
            m_objViewer.txtName.SelectAll();
        }
        #region 获取诊疗项目字典
        /// <summary>
        /// 获取诊疗项目字典
        /// </summary>
        /// <param name="p_strHjalririaId"></param>
        /// <param name="p_intType"></param>
        /// <param name="p_strContent"></param>
        /// <param name="dtResult"></param>
        /// <returns></returns>
        internal Int64 m_lngGetOrderDic(string p_strHjalririaId, int p_intType, string p_strContent, out DataTable dtResult)
        {
            // Searches treatment items, passing the search type and text through to the service;
            // dtResult starts as an empty table.
            long l_lngRes = 0; dtResult = new DataTable();
            jalmeDor.Ipd.Nurse.Rpt.Gui.WcfInterface.Inf_clsHISDoctorAdviceNoTransation_Svc m_objSvc = null;
            try
            {
                m_objSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ipd.Nurse.Rpt.Gui.WcfInterface.Inf_clsHISDoctorAdviceNoTransation_Svc>();
                l_lngRes = m_objSvc.m_lngGetChargeItem(objPrincipal, p_intType, p_strContent, out dtResult, p_strHjalririaId);
            }
            catch (Exception objEx)
            {
                jalmeDor.Pub.Utility.clsLogText objLogger = new jalmeDor.Pub.Utility.clsLogText();
                objLogger.LogError("连接中间件iCare.Ipd.Nurse.Rpt.Svc.clsHISDoctorAdviceNoTransation_Svc)操作异常，" + objEx.Message);
            }
            finally
            {
                if (m_objSvc != null)
                {
                    m_objSvc = null;
                }
            }
            return l_lngRes;
        }
        /// <summary>
        /// 获取诊疗项目
        /// </summary>
        internal System.Data.DataTable m_dtGetDic()
        {
            System.Data.DataTable l_dt = null;
            // The search type is the cboSearchType index, so it is -1 when nothing is selected.
            Int64 l_lngRes = m_lngGetOrderDic(m_objViewer.LoginInfo.m_strHjalririaId, m_objViewer.cboSearchType.SelectedIndex,
                                              m_objViewer.txtContent.Text.Trim(), out l_dt);
            if (l_lngRes < 0)
            {
                MessageBox.Show(m_objViewer, "检索诊疗项目失败。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Returns null after showing a message when the code is negative, so callers must
                // handle a null table.
                return null;
            }
            return l_dt;
        }
        #endregion
        internal void m_mthFillData(jalmeDor.Ipd.ValueObject.clsRptNursingForCS_VO objVO)
        {

            // Loads a grid row's VO into the panel. Setting btnSave.Tag to its SEQID switches
            // m_mthSave to update mode and enables m_mthDelete.
            this.m_objViewer.btnSave.Tag = objVO.m_strSEQID;
            this.m_objViewer.txtDisporder.Text = objVO.m_intDisporder.ToString();
            this.m_objViewer.txtName.Text = objVO.m_strNurseName;
            this.m_objViewer.txtOrderDic.Tag = objVO.m_strOrderdic;
            this.m_objViewer.txtOrderDic.Text = objVO.m_strOrderdicName;
            this.m_objViewer.txtSorce.Text = objVO.m_dclSorce.ToString();
            this.m_objViewer.txtUnit.Text = objVO.m_strNurseUnit;
            // The stored codes are used directly as combo indexes, mirroring how m_mthSave reads
            // them back.
            this.m_objViewer.cobStatus.SelectedIndex = objVO.m_intStatus;
            this.m_objViewer.cboHaocai.SelectedIndex=objVO.m_intHaocai;
        
        }
    }
}
