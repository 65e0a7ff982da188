/*
 * Runs the form that links outpatient departments to consulting rooms. The department comes from
 * tlvDept and the room name and remark from the text boxes. Adds, updates and deletes go through a
 * service proxy created for each call, and each success is mirrored in m_lsvRooms, whose columns
 * are department name, room name, remark and department id. The m_blnUpdate flag is shared:
 * m_mthFullInfo sets it when it loads a row into the editors, m_mthAddDeptClinic then updates
 * instead of adding, and m_mthClear resets it. Service exceptions are logged and leave the result
 * at 0, which the callers treat as failure.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Opd.Register.Dict.Gui
{
    class clsCtl_DeptVSClinic : clsController_Base
    {
        //定义窗体变量
        frmDeptVSClinic m_objViewer;

        /// <summary>
        /// True once m_mthFullInfo has loaded a list row into the editors; it makes the save update
        /// that row instead of adding one. Only m_mthClear sets it back to false, so it stays true
        /// after a successful update.
        /// </summary>
        private bool m_blnUpdate = false;

        public clsCtl_DeptVSClinic()
        { 
        }

        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            // Every other method reads m_objViewer, so this must run before them. The cast throws
            // if the form is not a frmDeptVSClinic.
            m_objViewer = (frmDeptVSClinic)frmMDI_Child_Base_in;
        }
        /// <summary>
        /// 得到所有的科室
        /// </summary>
        /// <param name="dtbResult"></param>
        public void m_mthGetDeptMZ(out DataTable dtbResult)
        {
            // Starts as null so the caller gets null if creating the proxy or the query throws.
            // The numeric result is dropped, so the table is all the caller sees.
            dtbResult = null;
            long lngRes = 0;
            Inf_clsSvc_DeptVSClinic_Query objSvc = null;
            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsSvc_DeptVSClinic_Query>();
                lngRes = objSvc.m_lngGetDeptMZ(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtbResult);
            }
            catch (Exception exp)
            {
                clsLogText objLogText = new clsLogText();
                // The exception is logged and swallowed; the user gets no message from this
                // method.
                objLogText.LogError("连接中间件Inf_clsSvc_DeptVSClinic_Query)操作异常，" + exp.Message);
            }
            finally
            {
                if (objSvc != null)
                {
                    // Only the local reference is dropped; nothing is disposed here.
                    objSvc = null;
                }
            }
        }
        /// <summary>
        /// 清空各控件值
        /// </summary>
        public void m_mthClear()
        {
            m_objViewer.tlvDept.Clear();
            m_objViewer.m_txtRoomName.Clear();
            m_objViewer.m_txtSummary.Clear();
            // Turning the flag off puts the next save back into add mode.
            m_blnUpdate = false;
        }

        /// <summary>
        /// 增加诊室信息
        /// </summary>
        public void m_mthAddDeptClinic()
        {
            //数据验证
            if (m_objViewer.tlvDept.SelectedText == string.Empty || m_objViewer.tlvDept.SelectedValue == null)
            {
                // Both a displayed department text and a selected value are required, so typed
                // text with no matching selection is rejected.
                MessageBox.Show("科室为空！");
                return;
            }
            if (m_objViewer.m_txtRoomName.Text.Trim() == string.Empty)
            {
                MessageBox.Show("诊室为空！");
                return;
            }
            // The department id travels with the saved record and is stored in list column 3,
            // which is where delete and edit read it from.
            string strDeptID = m_objViewer.tlvDept.SelectedValue;//科室代码
            string strDeptName = m_objViewer.tlvDept.Text.Trim();//科室名称
            string strClinicName = m_objViewer.m_txtRoomName.Text.Trim();//诊室名称
            string strSummary = m_objViewer.m_txtSummary.Text.Trim();//诊室备注
            //防止重复添加
            int count = m_objViewer.m_lsvRooms.Items.Count;
            // Compares against the names shown in the list, by exact text. A match returns without
            // a message. In update mode the selected row itself is not compared.
            for (int i = 0; i < count; i++)
            {
                if (m_blnUpdate && m_objViewer.m_lsvRooms.Items[i].Selected)
                    continue;
                if (strDeptName == m_objViewer.m_lsvRooms.Items[i].SubItems[0].Text.ToString() && strClinicName == m_objViewer.m_lsvRooms.Items[i].SubItems[1].Text.ToString())
                {
                    return;
                }
            }
            // Stays 0 if the proxy call throws, so the code below reports "保存失败" instead of
            // success.
            long lngRes = 0;
            Inf_clsSvc_DeptVSClinic_Update objSvc = null;
            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsSvc_DeptVSClinic_Update>();
                if (m_blnUpdate == false)
                {
                    // In add mode the global m_strHJALRIRIAID_CHR value is sent with the new
                    // record, as it is on every service call in this class.
                    lngRes = objSvc.m_lngAddDeptClinic(strDeptID, strDeptName, strClinicName, strSummary, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                }
                else
                {
                    // The room name is read from the selected row before that row is rewritten, so
                    // the service gets the name as it stood before the edit. This relies on a row
                    // still being selected in update mode.
                    string strOldClinicName = m_objViewer.m_lsvRooms.SelectedItems[0].SubItems[1].Text.ToString();
                    lngRes = objSvc.m_lngUpdateDeptClinic(strDeptID, strDeptName, strClinicName, strSummary, strOldClinicName, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                }
            }
            catch (Exception exp)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsSvc_DeptVSClinic_Update)操作异常，" + exp.Message);
            }
            finally
            {
                if (objSvc != null)
                {
                    objSvc = null;
                }
            }
            // The two success paths differ. Add appends a row and clears the editors. Update
            // rewrites the selected row in place and leaves the editors filled and update mode on.
            if (lngRes > 0 && m_blnUpdate == false)
            {
                MessageBox.Show("保存成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                //列表展示数据
                ListViewItem strDept = new ListViewItem(strDeptName);
                // Columns go in the order department name, room name, remark, department id, the
                // same order m_mthShowAllDeptClinic uses and the indexes read elsewhere expect.
                strDept.SubItems.Add(strClinicName);
                strDept.SubItems.Add(strSummary);
                strDept.SubItems.Add(strDeptID);
                m_objViewer.m_lsvRooms.Items.Add(strDept);
                m_mthClear();
            }
            else if (lngRes > 0 && m_blnUpdate == true)
            {
                MessageBox.Show("保存成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                //列表展示数据
                ListViewItem lv = m_objViewer.m_lsvRooms.SelectedItems[0];
                // The row is refreshed from the controls' current text as shown, while the service
                // received the trimmed values.
                lv.SubItems[0].Text = m_objViewer.tlvDept.Text;
                lv.SubItems[1].Text = m_objViewer.m_txtRoomName.Text;
                lv.SubItems[2].Text = m_objViewer.m_txtSummary.Text;
                lv.SubItems[3].Text = m_objViewer.tlvDept.SelectedValue;
            }
            else
            {
                MessageBox.Show("保存失败！");
                return;
            }
        }


        /// <summary>
        /// 删除诊室信息
        /// </summary>
        public void m_mthDelDeptClinic()
        {
            //参数赋值
            string strDeptID = string.Empty;
            string strClinicName = string.Empty;
            // With no selected row nothing happens and no message is shown.
            if (m_objViewer.m_lsvRooms.SelectedItems.Count > 0)
            {
                // Department id from column 3 and room name from column 1 together name the record
                // to delete.
                strDeptID = m_objViewer.m_lsvRooms.SelectedItems[0].SubItems[3].Text.ToString().Trim();
                strClinicName = m_objViewer.m_lsvRooms.SelectedItems[0].SubItems[1].Text.ToString().Trim();
                //调用中间件进行数据操作
                long lngRes = 0;
                Inf_clsSvc_DeptVSClinic_Update objSvc = null;
                try
                {
                    objSvc = clsServiceProxyFactory.Create<Inf_clsSvc_DeptVSClinic_Update>();
                    lngRes = objSvc.m_lngDelDeptClinic(strDeptID, strClinicName, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                }
                catch (Exception exp)
                {
                    clsLogText objLogText = new clsLogText();
                    objLogText.LogError("连接中间件Inf_clsSvc_DeptVSClinic_Update)操作异常，" + exp.Message);
                }
                finally
                {
                    if (objSvc != null)
                    {
                        objSvc = null;
                    }
                }
                if (lngRes > 0)
                {
                    MessageBox.Show("删除成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    //页面业务
                    if (m_objViewer.m_lsvRooms.FocusedItem == null)
                        return;
                    // Removes the focused row, while the delete keys were taken from
                    // SelectedItems[0].
                    m_objViewer.m_lsvRooms.FocusedItem.Remove();
                }
                else
                {
                    MessageBox.Show("删除失败！");
                }
            }
        }


        /// <summary>
        /// 显示所有的科室诊室信息
        /// </summary>
        public void m_mthShowAllDeptClinic()
        {
            // Rows are appended to m_lsvRooms without clearing it first, so a second call lists
            // every row again.
            DataTable dtbResult = null;
            long lngRes = 0;
            Inf_clsSvc_DeptVSClinic_Query objSvc = null;
            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsSvc_DeptVSClinic_Query>();
                lngRes = objSvc.m_lngGetDeptClinic(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,out dtbResult);
            }
            catch (Exception exp)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsSvc_DeptVSClinic_Query)操作异常，" + exp.Message);
            }
            finally
            {
                if (objSvc != null)
                {
                    objSvc = null;
                }
            }
            // Zero when the table is null, so the loop below reads nothing in that case.
            int intRowCount = dtbResult == null ? 0 : dtbResult.Rows.Count;//取得总行数
            //页面赋值
            if (lngRes > 0 && dtbResult.Rows.Count > 0)
            {
                for (int i = 0; i < intRowCount; i++)
                {
                    DataRow dr = dtbResult.Rows[i];
                    // Maps the stored columns into the same four list columns that
                    // m_mthAddDeptClinic fills.
                    ListViewItem str = new ListViewItem(dr["deptname_vchr"].ToString());
                    str.SubItems.Add(dr["clinicname_vchr"].ToString());
                    str.SubItems.Add(dr["summary_vhcr"].ToString());
                    str.SubItems.Add(dr["deptid_chr"].ToString());
                    m_objViewer.m_lsvRooms.Items.Add(str);
                }
            }
        }
        /// <summary>
        /// 将选中的诊室信息填入编辑控件
        /// </summary>
        public void m_mthFullInfo()
        {
            if (m_objViewer.m_lsvRooms.SelectedItems.Count > 0)
            {
                ListViewItem dr = m_objViewer.m_lsvRooms.SelectedItems[0];
                m_objViewer.tlvDept.Text = dr.SubItems[0].Text;
                m_objViewer.m_txtRoomName.Text = dr.SubItems[1].Text;
                m_objViewer.m_txtSummary.Text = dr.SubItems[2].Text;
                // Restoring the department id from column 3 means a later save sends the same id
                // the row already had.
                m_objViewer.tlvDept.SelectedValue = dr.SubItems[3].Text;
                // From here on, m_mthAddDeptClinic updates the selected row until m_mthClear runs.
                m_blnUpdate = true;
            }
        }
    }
}
