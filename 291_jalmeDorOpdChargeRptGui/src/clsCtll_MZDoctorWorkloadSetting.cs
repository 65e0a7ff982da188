/*
 * Edits per-group allocation ratios for the doctor workload report named by the form's
 * m_strReportID. m_mthInit loads groups and scores into the grid, and each row's Tag keeps its
 * value object. m_mthFillData copies one object into the edit boxes, and m_mthSave checks the
 * ratio and writes it back before updating the selected row. m_mthResetDoctorScore sends every row
 * object to the service and reloads the grid. Set_GUI_Apperance must run first, since every method
 * uses m_objViewer.
 */
using System;
using System.Collections.Generic;
using jalmeDor.Opd.ValueObject;
using jalmeDor.Base.Gui;
using jalmeDor.Base.ObjectGenerator;
using System.Windows.Forms;
using jalmeDor.Base.Global.Info;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Opd.Charge.Rpt.Gui
{
    public class clsCtll_MZDoctorWorkloadSetting : clsController_Base
    {
        private frmMZDoctorWorkloadSetting m_objViewer;//窗体类实例
        public clsCtll_MZDoctorWorkloadSetting()
        { }

        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            m_objViewer = (frmMZDoctorWorkloadSetting)frmMDI_Child_Base_in;
        }

        internal void m_mthInit()
        {
            clsVO_MZDoctorWorkloadSetting[] outVO = null;
            Int64 lngResult = 0;
            Inf_clsSvc_MZNurseWorkloadSettingQuery objInf_clsSvc_MZNurseWorkloadSettingQuery = null;
            try
            {
                objInf_clsSvc_MZNurseWorkloadSettingQuery = clsServiceProxyFactory.Create<Inf_clsSvc_MZNurseWorkloadSettingQuery>();
                lngResult = objInf_clsSvc_MZNurseWorkloadSettingQuery.m_lngGetDoctorRpt(m_objViewer.m_strReportID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out outVO);
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件clsSvc_MZNurseWorkloadSettingQuery)操作异常，" + ex.Message);
            }
            finally
            {
                if (objInf_clsSvc_MZNurseWorkloadSettingQuery != null) objInf_clsSvc_MZNurseWorkloadSettingQuery = null;
            }
            // A failed call or a null result leaves the grid as it is. This method only appends
            // rows, which is why m_mthResetDoctorScore clears the grid before calling it again.
            if (lngResult < 0 || outVO == null)
            {
                return;
            }
            // One array is reused for every row, since Rows.Add reads the values from it at the
            // moment of the call.
            string[] strValue = new string[3];
            for (int i = 0; i < outVO.Length; i++)
            {
                strValue[0] = outVO[i].m_strGroupID;
                strValue[1] = outVO[i].m_strGroupName;
                strValue[2] = outVO[i].m_dcmScore.ToString();
                int indexRow = m_objViewer.dgvResult.Rows.Add(strValue);
                // The Tag keeps the value object, so m_mthResetDoctorScore can send every row back
                // to the service.
                m_objViewer.dgvResult.Rows[indexRow].Tag = outVO[i];
                //// 设置行颜色
                if (Math.IEEERemainder(Convert.ToDouble(indexRow), 2.0) == 0.0)
                {
                    m_objViewer.dgvResult.Rows[indexRow].DefaultCellStyle.BackColor = System.Drawing.Color.FromArgb(235, 240, 235);
                }
            }
            m_objViewer.txtOrderDic.Focus();
        }
        /// <summary>
        /// 填充医嘱详细数据到界面
        /// </summary>
        /// <param name="objVO"></param>
        internal void m_mthFillData(clsVO_MZDoctorWorkloadSetting objVO)
        {
            // The Tag holds the group ID. m_mthSave treats a null or empty Tag as meaning no group
            // has been chosen.
            m_objViewer.txtOrderDic.Tag = objVO.m_strGroupID;
            m_objViewer.txtOrderDic.Text = objVO.m_strGroupName;
            m_objViewer.txtSorce.Text = objVO.m_dcmScore.ToString();
        }

        internal void m_mthSave()
        {
            // The Tag is null or empty when no row was loaded through m_mthFillData, or after
            // m_mthClear.
            if (m_objViewer.txtOrderDic.Tag == null || m_objViewer.txtOrderDic.Tag.ToString() == "")
            {
                MessageBox.Show(m_objViewer, "请选择有效的费用类别。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                m_objViewer.dgvResult.Focus();
                return;
            }
            if (m_objViewer.txtSorce.Text.Trim() == "")
            {
                MessageBox.Show(m_objViewer, "请输入分配比例。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                m_objViewer.txtSorce.Focus();
                return;
            }
            clsVO_MZDoctorWorkloadSetting objVO = new clsVO_MZDoctorWorkloadSetting();
            objVO.m_strGroupID = m_objViewer.txtOrderDic.Tag.ToString();
            objVO.m_strGroupName = m_objViewer.txtOrderDic.Text;
            try
            {
                // The value is rounded to two decimals, with ties going to even, before the range
                // check. So 1.004 becomes 1.00 and passes, 1.006 becomes 1.01 and is rejected, and
                // -0.004 becomes 0.00 and passes. Text that is not a number throws in
                // Convert.ToDecimal and reaches the catch, which shows the same message.
                objVO.m_dcmScore = Math.Round(Convert.ToDecimal(m_objViewer.txtSorce.Text.Trim()), 2);
                if (objVO.m_dcmScore > 1 || objVO.m_dcmScore < 0)
                {
                    MessageBox.Show("请正确输入分配比例。（分配比例范围必须为非负数且不能大于1）", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    m_objViewer.txtSorce.Focus();
                    return ;
                }
            }
            catch
            {
                MessageBox.Show("请正确输入分配比例。（分配比例范围必须为非负数且不能大于1）", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                m_objViewer.txtSorce.Focus();
                return;
            }
            // Starts at -1, so a service call that throws is reported as "update failed".
            Int64 lngResult = -1;
            Inf_clsSvc_MZNurseWorkloadSettingQuery objInf_clsSvc_MZNurseWorkloadSettingQuery = null;
            try
            {
                objInf_clsSvc_MZNurseWorkloadSettingQuery = clsServiceProxyFactory.Create<Inf_clsSvc_MZNurseWorkloadSettingQuery>();
                lngResult = objInf_clsSvc_MZNurseWorkloadSettingQuery.m_lngUpdateDoctorRpt(objVO, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件clsSvc_MZNurseWorkloadSettingQuery)操作异常，" + ex.Message);
            }
            finally
            {
                if (objInf_clsSvc_MZNurseWorkloadSettingQuery != null) objInf_clsSvc_MZNurseWorkloadSettingQuery = null;
            }
            if (lngResult < 0)
            {
                MessageBox.Show(m_objViewer, "更新失败", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            MessageBox.Show(m_objViewer, "更新成功。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            // On success, the first selected row gets the new score text and the new object as its
            // Tag. A later reset then sends the updated ratio.
            if (m_objViewer.dgvResult.CurrentRow != null)
            {
                m_objViewer.dgvResult.SelectedRows[0].Cells["colscore"].Value = objVO.m_dcmScore.ToString();
                m_objViewer.dgvResult.SelectedRows[0].Tag = objVO;
            }
            // The edit boxes are emptied, so the next save needs a fresh selection.
            m_mthClear();
        }

        /// <summary>
        /// 清除界面控件信息
        /// </summary>
        internal void m_mthClear()
        {
            m_objViewer.txtOrderDic.Text = "";
            m_objViewer.txtOrderDic.Tag = null;
            m_objViewer.txtSorce.Text = "";
        }

        /// <summary>
        /// 刷新页面
        /// </summary>
        internal void m_mthResetDoctorScore()
        {
            List<clsVO_MZDoctorWorkloadSetting> tempInlistVO = new List<clsVO_MZDoctorWorkloadSetting>();
            foreach (DataGridViewRow tempDataGridViewRow in m_objViewer.dgvResult.Rows)
            {
                // A row whose Tag is not a clsVO_MZDoctorWorkloadSetting adds null to the list.
                tempInlistVO.Add(tempDataGridViewRow.Tag as clsVO_MZDoctorWorkloadSetting);
            }
            Inf_clsSvc_MZNurseWorkloadSettingQuery objInf_clsSvc_MZNurseWorkloadSettingQuery = null;
    
            try
            {
                objInf_clsSvc_MZNurseWorkloadSettingQuery = clsServiceProxyFactory.Create<Inf_clsSvc_MZNurseWorkloadSettingQuery>();
                // The result code is not checked. The grid is cleared and reloaded from the
                // service whatever the call returned.
                objInf_clsSvc_MZNurseWorkloadSettingQuery.m_lngResetDoctorScore(m_objViewer.m_strReportID, tempInlistVO, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件clsSvc_MZNurseWorkloadSettingQuery)操作异常，" + ex.Message);
            }
            finally
            {
                if (objInf_clsSvc_MZNurseWorkloadSettingQuery != null) objInf_clsSvc_MZNurseWorkloadSettingQuery = null;
            }
            m_objViewer.dgvResult.Rows.Clear();
            m_mthInit();
        }
    }
}
