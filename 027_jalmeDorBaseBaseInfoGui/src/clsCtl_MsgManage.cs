/*
 * Runs a notice-maintenance screen: it loads all roles and all system notices from middleware
 * services into two list views on the bound form, and marks a notice's role ids as checked role
 * items. It saves or deletes the edited notice through a modify service, then updates the notice
 * list in place without reloading it. The form must be bound through Set_GUI_ApperanceEx before
 * the init, save or delete paths run, because they read m_objViewer. The title text box's Tag
 * carries the notice being edited (null means a new one), and for edits and deletes the list's
 * selected item must be the row for that notice. Each service call turns an exception into a log
 * entry, and any result code of zero or below is treated as failure.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using jalmeDor;
using jalmeDor.Base.Gui;
using jalmeDor.Base.ValueObject;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Global.Info;
using jalmeDor.Pub.Utility;

using System.Drawing;

namespace jalmeDor.Base.BaseInfo.Gui
{
    /// <summary>
    ///  系统公告信息维护
    /// </summary>
    internal class clsCtl_MsgManage : jalmeDor.Base.Gui.clsController_Base
    {
        /// <summary>
        /// Bound form; null until Set_GUI_ApperanceEx runs, so m_mthInitViewer, m_mthSave and
        /// m_mthDelMsg depend on that call coming first.
        /// </summary>
        private frmMsgManage m_objViewer = null; 
        #region 继承或虚方法

        /// <summary>
        /// 重载增加者设置的Viewer参数，这个主要是为了加必要的提示
        /// </summary>
        /// <param name="frmMDI_Child_Base_in"></param>
        public override void Set_GUI_ApperanceEx(jalmeDor.Base.Gui.frmMDI_Ixdelio_lorbeTo frmMDI_Child_Base_in)
        {
            base.Set_GUI_ApperanceEx(frmMDI_Child_Base_in);
            // The cast throws InvalidCastException if the passed form is not a frmMsgManage.
            this.m_objViewer = (frmMsgManage)frmMDI_Child_Base_in;
        }

        #endregion

        /// <summary>
        /// Caption used for every message box raised by this controller.
        /// </summary>
        internal string m_strMessageTitle = "系统公告信息维护";

        /// <summary>
        /// 构造函数
        /// </summary>
        public clsCtl_MsgManage()
        { }

        /// <summary>
        /// 初始化界面
        /// </summary>
        internal void m_mthInitViewer()
        {
            clsRole_VO[] objRoleArr = null;
            clsNoticeMessage_VO[] objMsgArr = null;
            // Starts at 0 so that an exception inside the service call leaves it at 0, and the
            // check below treats that as a failure.
            long lngRes = 0;

            #region 获取角色

            Inf_clsRoleManageSvc objService = null;
            try
            {
                // If the factory result is not this interface, 'as' yields null and the next call
                // throws; the catch logs it and lngRes stays 0.
                objService = clsServiceProxyFactory.Create<Inf_clsRoleManageSvc>() as Inf_clsRoleManageSvc;
                // Passes the global m_strHJALRIRIAID_CHR value as the filter; the roles come back
                // through the out array.
                lngRes = objService.m_lngGetAllRole(Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out objRoleArr);
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件clsRoleManageSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (objService != null)
                {
                    objService = null;
                }
            }

            #endregion

            // Any non-positive code stops initialization before either list is touched, so the
            // notice service is not called. A positive code with an empty role array still
            // continues.
            if (lngRes <= 0)
            {
                System.Windows.Forms.MessageBox.Show("获取角色失败！", this.m_strMessageTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                return;
            }
            // Reset so that the notice call's outcome is judged only by its own result and not by
            // the role call's positive code.
            lngRes = 0;

            #region 获取系统公告信息

            Inf_clsMsgManageSvc objMsgSvc = null;
            try
            {
                objMsgSvc = clsServiceProxyFactory.Create<Inf_clsMsgManageSvc>() as Inf_clsMsgManageSvc;
                lngRes = objMsgSvc.m_lngGetSysMsgArr(out objMsgArr);
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件clsMsgManageSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (objMsgSvc != null)
                {
                    objMsgSvc = null;
                }
            }

            #endregion

            // On failure the roles are not shown either, because both lists are filled only after
            // both calls succeed.
            if (lngRes <= 0)
            {
                System.Windows.Forms.MessageBox.Show("获取系统公告信息失败！", this.m_strMessageTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                return;
            }

            //显示角色信息
            this.m_mthShowRoles(this.m_objViewer.m_lviSysRole, objRoleArr);
            //显示系统消息信息
            this.m_mthShowMsg(this.m_objViewer.m_lviSysMsg, objMsgArr);
            // Selects the first notice only when the list is non-empty; indexing Items[0] on an
            // empty list would throw.
            if (this.m_objViewer.m_lviSysMsg.Items.Count > 0)
            {
                this.m_objViewer.m_lviSysMsg.Items[0].Selected = true;
            }
        }

        /// <summary>
        /// 显示角色信息
        /// </summary>
        /// <param name="p_lvi"></param>
        /// <param name="p_objRoleArr"></param>
        internal void m_mthShowRoles(ListView p_lvi, clsRole_VO[] p_objRoleArr)
        {
            if (p_lvi == null)
            { return; }
            try
            {
                // BeginUpdate is paired with EndUpdate in finally, so painting resumes even if
                // building an item throws.
                p_lvi.BeginUpdate();
                p_lvi.Items.Clear();
                if (p_objRoleArr != null && p_objRoleArr.Length > 0)
                {
                    ListViewItem lviRole = null;
                    clsRole_VO objRole = null;

                    for (int i = 0; i < p_objRoleArr.Length; i++)
                    {
                        objRole = p_objRoleArr[i];
                        lviRole = new ListViewItem(new string[] { objRole.m_strRoleName });
                        // The role id stored as Tag is what m_mthShowMsgRoles compares against to
                        // check a role.
                        lviRole.Tag = objRole.m_strRoleID;
                        lviRole.Checked = false;

                        //添加到界面显示
                        p_lvi.Items.Add(lviRole);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, this.m_strMessageTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            finally
            {
                p_lvi.EndUpdate();
            }
        }

        /// <summary>
        /// 显示系统消息的角色信息
        /// </summary>
        /// <param name="p_lvi"></param>
        /// <param name="p_strRoleIDArr"></param>
        internal void m_mthShowMsgRoles(ListView p_lvi, string[] p_strRoleIDArr)
        {
            if (p_lvi == null)
            { return; }

            // Clears every check first, so roles absent from the array end up unchecked; a null or
            // empty array leaves all roles unchecked.
            foreach (ListViewItem lviRole in p_lvi.Items)
            {
                lviRole.Checked = false;
            }

            if (p_strRoleIDArr != null && p_strRoleIDArr.Length > 0)
            {
                foreach (string strRoleID in p_strRoleIDArr)
                {
                    foreach (ListViewItem lviRole in p_lvi.Items)
                    {
                        if (lviRole.Tag != null)
                        {
                            // Only the Tag side is trimmed: a tag "R01 " matches the id "R01", but
                            // an id " R01" matches nothing. The break stops at the first matching
                            // row, so a duplicated role tag gets only its first row checked.
                            if (lviRole.Tag.ToString().Trim() == strRoleID)
                            {
                                lviRole.Checked = true;
                                break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 将所有的选择
        /// </summary>
        /// <param name="p_lvi"></param>
        internal void m_mthSelectMsgRoles(ListView p_lvi)
        {
            if (p_lvi == null)
            { return; }

            // Checks every role row; rows are not filtered by Tag.
            foreach (ListViewItem lviRole in p_lvi.Items)
            {
                lviRole.Checked = true;
            }
        }

        /// <summary>
        /// 显示系统消息
        /// </summary>
        /// <param name="p_lvi"></param>
        /// <param name="p_objMsgArr"></param>
        internal void m_mthShowMsg(ListView p_lvi, clsNoticeMessage_VO[] p_objMsgArr)
        {
            if (p_lvi == null)
            { return; }

            try
            {
                p_lvi.BeginUpdate();
                p_lvi.Items.Clear();
                if (p_objMsgArr != null && p_objMsgArr.Length > 0)
                {
                    ListViewItem lviMsg = null;
                    clsNoticeMessage_VO objMsg = null;

                    for (int i = 0; i < p_objMsgArr.Length; i++)
                    {
                        objMsg = p_objMsgArr[i];
                        lviMsg = new ListViewItem(new string[] { objMsg.m_strMESSAGETITLE_VCHR });
                        // The whole notice object is kept in Tag, so later edits can read and
                        // replace it from the list item.
                        lviMsg.Tag = objMsg;
                        // A flag of exactly "0" paints the row red; any other value, including
                        // null, keeps the default colour.
                        if (objMsg.m_strUSEDFLAG_CHR == "0")
                        {
                            lviMsg.ForeColor = Color.Red;
                        }

                        //添加到界面显示
                        p_lvi.Items.Add(lviMsg);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, this.m_strMessageTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            finally
            {
                p_lvi.EndUpdate();
            }
        }

        /// <summary>
        /// 显示新增的系统消息
        /// </summary>
        /// <param name="p_lvi"></param>
        /// <param name="p_objMsg"></param>
        internal void m_mthAddShowMsg(ListView p_lvi, clsNoticeMessage_VO p_objMsg)
        {
            if (p_lvi == null || p_objMsg == null)
            { return; }

            try
            {
                p_lvi.BeginUpdate();
                ListViewItem lviMsg = new ListViewItem(new string[] { p_objMsg.m_strMESSAGETITLE_VCHR });
                lviMsg.Tag = p_objMsg;
                if (p_objMsg.m_strUSEDFLAG_CHR == "0")
                {
                    lviMsg.ForeColor = Color.Red;
                }
                // Marks the new row selected, so a later save of the same notice goes through the
                // modify path using SelectedItems[0].
                lviMsg.Selected = true;
                //添加到界面显示
                p_lvi.Items.Add(lviMsg);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, this.m_strMessageTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            finally
            {
                p_lvi.EndUpdate();
            }
        }

        /// <summary>
        /// 修改系统消息项
        /// </summary>
        /// <param name="p_lvi"></param>
        /// <param name="p_objMsg"></param>
        internal void m_mthModifyShowMsg(ListViewItem p_lvi, clsNoticeMessage_VO p_objMsg)
        {
            if (p_lvi == null || p_objMsg == null)
            {
                return;
            }

            p_lvi.Text = p_objMsg.m_strMESSAGETITLE_VCHR;
            // Unlike the add path, this sets Black explicitly so that a notice whose flag changes
            // away from "0" loses its red colour.
            if (p_objMsg.m_strUSEDFLAG_CHR == "0")
            {
                p_lvi.ForeColor = Color.Red;
            }
            else
            {
                p_lvi.ForeColor = Color.Black;
            }
            p_lvi.Tag = p_objMsg;
        }

        /// <summary>
        /// 保存消息
        /// </summary>
        internal void m_mthSave()
        {
            //非空检查
            if (this.m_objViewer.m_mthCheckNotNull())
            {
                // A true result from m_mthCheckNotNull means the check failed, and the save is
                // abandoned.
                return;
            }

            //获取信息
            clsNoticeMessage_VO objMsg = this.m_objViewer.m_txtMsgTitel.Tag as clsNoticeMessage_VO;
            // A null Tag means no stored notice is being edited. The -1 sequence id marks it as
            // unsaved, which is how the refresh step below tells an insert from an update.
            if (objMsg == null)
            {
                objMsg = new clsNoticeMessage_VO();
                objMsg.m_lngSEQID = -1;
            }
            // The form copies its field values into the notice object.
            this.m_objViewer.m_mthGetMsg(ref objMsg);

            try
            {
                long lngRes = 0;
                long lngReuslt = 0;

                #region 保存
                Inf_clsMsgManageSvc_Modify objSvc = null;
                try
                {
                    objSvc = clsServiceProxyFactory.Create<Inf_clsMsgManageSvc_Modify>() as Inf_clsMsgManageSvc_Modify;
                    // The return value is the status code, and lngRes receives the sequence id
                    // that the service reports for the saved notice.
                    lngReuslt = objSvc.m_lngSaveSysMsg(objMsg, Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out lngRes);
                }
                catch (Exception ex)
                {
                    clsLogText objLogText = new clsLogText();
                    objLogText.LogError("连接中间件clsMsgManageSvc_Modify)操作异常，" + ex.Message);
                }
                finally
                {
                    if (objSvc != null)
                    {
                        objSvc = null;
                    }
                }
                #endregion

                // A failure leaves the Tag and the list unchanged, so the same notice can be saved
                // again.
                if (lngReuslt <= 0)
                {
                    System.Windows.Forms.MessageBox.Show("保存失败！", this.m_strMessageTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {

                    #region 刷新界面
                    // New notice: for example the id goes from -1 to the 57 returned in lngRes. It
                    // is stored back in the Tag so the next save updates instead of inserting
                    // again, and then it is appended to the list.
                    if (objMsg.m_lngSEQID <= 0)
                    {
                        objMsg.m_lngSEQID = lngRes;
                        this.m_objViewer.m_txtMsgTitel.Tag = objMsg;
                        this.m_mthAddShowMsg(this.m_objViewer.m_lviSysMsg, objMsg);
                    }
                    else
                    {
                        this.m_objViewer.m_txtMsgTitel.Tag = objMsg;
                        // Existing notice: needs a selected row; with none, SelectedItems[0]
                        // throws and the outer catch shows the exception text after the save has
                        // already succeeded.
                        this.m_mthModifyShowMsg(this.m_objViewer.m_lviSysMsg.SelectedItems[0], objMsg);
                    }
                    #endregion

                    System.Windows.Forms.MessageBox.Show("保存成功！", this.m_strMessageTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, this.m_strMessageTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }

        }

        /// <summary>
        /// 删除系统消息
        /// </summary>
        internal void m_mthDelMsg()
        {
            //检查当前编辑的是否是系统消息
            clsNoticeMessage_VO objMsg = this.m_objViewer.m_txtMsgTitel.Tag as clsNoticeMessage_VO;
            // A null Tag means nothing has been saved or loaded into the editor, so there is no
            // sequence id to delete by.
            if (objMsg == null)
            {
                Pub.Utility.clsMessageBox.Show(this.m_strMessageTitle + "\r\n请选择需要删除的消息", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                return;
            }

            #region 删除公告
            try
            {
                long lngRes = 0;

                Inf_clsMsgManageSvc_Modify objMsgSvc = null;
                try
                {
                    objMsgSvc = clsServiceProxyFactory.Create<Inf_clsMsgManageSvc_Modify>() as Inf_clsMsgManageSvc_Modify;
                    // Deletes by the sequence id that the notice object held in the Tag carries.
                    lngRes = objMsgSvc.m_lngDelSysMsg(objMsg.m_lngSEQID);
                }
                catch (Exception ex)
                {
                    clsLogText objLogText = new clsLogText();
                    objLogText.LogError("连接中间件clsMsgManageSvc_Modify)操作异常，" + ex.Message);
                }
                finally
                {
                    if (objMsgSvc != null)
                    {
                        objMsgSvc = null;
                    }
                }

                // A non-positive code, including the 0 left by a logged exception, reports failure
                // and leaves the list untouched.
                if (lngRes <= 0)
                {
                    System.Windows.Forms.MessageBox.Show("删除失败！", this.m_strMessageTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    #region 刷新界面
                    System.Windows.Forms.MessageBox.Show("删除成功！", this.m_strMessageTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    // Removes the selected row, on the assumption that it is the deleted notice;
                    // m_mthClearMsg then resets the editing fields on the form.
                    this.m_objViewer.m_lviSysMsg.Items.Remove(this.m_objViewer.m_lviSysMsg.SelectedItems[0]);
                    this.m_objViewer.m_mthClearMsg();
                    #endregion
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, this.m_strMessageTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
            }
            #endregion
        }
    }
}
