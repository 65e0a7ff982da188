/*
 * Drives the operation-group maintenance form. It fetches groups for the current hjalriria through
 * service proxies and fills the group list view with one row per group (name, user code, sort,
 * memo), keeping each group object in the row's Tag. It copies the selected row into the edit
 * boxes and saves or deletes through a second proxy. The private groupid field links these steps:
 * setCurrentID sets it from the selected row, AddNewItem clears it, and SetValues copies it into
 * the object Save sends, so an empty groupid means add and any other value means modify.
 * Set_GUI_ApperanceEx must run before the list and edit methods, since they all reach the form
 * through m_objViewer. Service exceptions are caught and logged, not rethrown.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Security.Principal;

using jalmeDor.Base.ValueObject; 
using jalmeDor.Base.Gui;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.Global.Info;

namespace jalmeDor.Base.BaseInfo.Gui
{
    /// <summary>
    /// Controller for frmOperationGroup; it extends the base Set_GUI_ApperanceEx to keep a typed
    /// reference to the form.
    /// </summary>
    public class clsCtl_OperationGroup : clsController_Base
    {
        /// <summary>
        /// Typed form reference, null until Set_GUI_ApperanceEx runs; every list and edit method
        /// dereferences it.
        /// </summary>
        private frmOperationGroup m_objViewer;  
        
        /// <summary>
        /// ID of the group being edited. Save takes the add path when it is empty. Only
        /// setCurrentID (from the selected row's Tag) and AddNewItem (reset to empty) change it.
        /// </summary>
        private String groupid = "";

        public clsCtl_OperationGroup()
        {
        }

        public override void Set_GUI_ApperanceEx(frmMDI_Ixdelio_lorbeTo frmMDI_Child_Base_in)
        {
            // The base setup runs first; the cast after it throws InvalidCastException when the
            // child form is not a frmOperationGroup.
            base.Set_GUI_ApperanceEx(frmMDI_Child_Base_in);

            m_objViewer = (frmOperationGroup)frmMDI_Child_Base_in;        
        }

        /// <summary>
        /// 增加组别
        /// </summary>
        public void AddGroupListItem()
        {
            // The list is cleared before the service call, so a failed or empty fetch leaves it
            // empty.
            m_objViewer.m_lsvGroup.Items.Clear();
            long iRevalue = 0;

            clsT_BSE_GROUPDESC[] tmpRoleInfos = null;
            Inf_clsOperationGroupSvc objOperationGroupSvc = null;
            try
            {
                // A new proxy is created on every call; the finally block only drops the local
                // reference.
                objOperationGroupSvc = clsServiceProxyFactory.Create<Inf_clsOperationGroupSvc>();
              
                // This overload takes no filter, so only the hjalriria ID restricts the result.
                // Rows are added only when the return code is positive and at least one group came
                // back.
                iRevalue = objOperationGroupSvc.m_lngGetOperationGroup(null, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out tmpRoleInfos);

                if (iRevalue > 0 && tmpRoleInfos.Length > 0)
                {
                    for (int i = 0; i < tmpRoleInfos.Length; i++)
                    {
                        // Column order is name, user code, sort, memo. Save's duplicate checks
                        // read SubItems[0] and SubItems[1] by this order, so a change here must be
                        // mirrored there.
                        ListViewItem l_objItem = new ListViewItem(tmpRoleInfos[i].m_strGROUPNAME_VCHR);
                        l_objItem.SubItems.Add(tmpRoleInfos[i].m_strUSERCODE_CHR);
                        l_objItem.SubItems.Add(tmpRoleInfos[i].m_intSORT_INT.ToString());
                        l_objItem.SubItems.Add(tmpRoleInfos[i].m_strMEMO_VCHR.ToString());
                        // The Tag holds the whole group object. setCurrentID and delete read the
                        // group ID from it, because the ID is not shown in any column.
                        l_objItem.Tag = tmpRoleInfos[i];
                        m_objViewer.m_lsvGroup.Items.Add(l_objItem);
                    }
                }
            }
            catch (Exception objEx)
            {
                clsLogText objLogText = new clsLogText();
                // The error only goes to the log. The user sees an emptied list and no message.
                objLogText.LogError("连接中间件clsOperationGroupSvc)操作异常，" + objEx.Message);
            }
            finally
            {
                if (objOperationGroupSvc != null)
                {
                    // Only the local reference is cleared; nothing is closed or disposed here.
                    objOperationGroupSvc = null;
                }
            }
                        
        }

        /// <summary>
        /// 根据查询条件查询组别
        /// </summary>
        public void QueryGroup()
        {
            m_objViewer.m_lsvGroup.Items.Clear();
            long iRevalue = 0;

            clsT_BSE_GROUPDESC[] tmpRoleInfos = null;
            Inf_clsOperationGroupSvc objOperationGroupSvc = null;
            try
            {
                objOperationGroupSvc = clsServiceProxyFactory.Create<Inf_clsOperationGroupSvc>();                
               
                // Filtered overload: the combo's SelectedIndex is passed as a plain int together
                // with the trimmed query text. For example, index 0 with text "A" is sent as (0,
                // "A"). How the two are matched is up to the service.
                iRevalue = objOperationGroupSvc.m_lngGetOperationGroup(null, m_objViewer.m_cboFind.SelectedIndex, m_objViewer.m_txtQuery.Text.Trim(), clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out tmpRoleInfos);

                if (iRevalue > 0 && tmpRoleInfos.Length > 0)
                {
                    for (int i = 0; i < tmpRoleInfos.Length; i++)
                    {
                        ListViewItem l_objItem = new ListViewItem(tmpRoleInfos[i].m_strGROUPNAME_VCHR);
                        l_objItem.SubItems.Add(tmpRoleInfos[i].m_strUSERCODE_CHR);
                        l_objItem.SubItems.Add(tmpRoleInfos[i].m_intSORT_INT.ToString());
                        l_objItem.SubItems.Add(tmpRoleInfos[i].m_strMEMO_VCHR.ToString());
                        l_objItem.Tag = tmpRoleInfos[i];
                        m_objViewer.m_lsvGroup.Items.Add(l_objItem);
                    }
                }
                // Clears the edit boxes and groupid after the fetch, so a following Save adds
                // rather than modifying a group that may no longer be listed. This is skipped when
                // the call throws.
                AddNewItem();
            }
            catch (Exception objEx)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件clsOperationGroupSvc)操作异常，" + objEx.Message);
            }
            finally
            {
                if (objOperationGroupSvc != null)
                {
                    objOperationGroupSvc = null;
                }
            }

        }

        /// <summary>
        /// 清空编辑框，用于增加数据
        /// </summary>
        public void AddNewItem()
        {
            // Resetting groupid is what switches Save to the add path.
            groupid = "";
            m_objViewer.m_txtGROUPNAME_VCHR.Text = "";
            m_objViewer.m_txtMEMO_VCHR.Text = "";
            m_objViewer.m_txtSORT_INT.Text = "";
            m_objViewer.m_txtUSERCODE_CHR.Text = "";
            m_objViewer.m_txtGROUPNAME_VCHR.Focus();          
        }


        /// <summary>
        /// 设置存储数据
        /// </summary>
        /// <returns></returns>
        private bool SetValues(out clsT_BSE_GROUPDESC objResult)
        {
            // objResult is assigned even when false is returned, to satisfy the out parameter.
            // Callers must check the return value before using it.
            objResult = new clsT_BSE_GROUPDESC();
            try
            {
                // Sort is optional: a blank field leaves m_intSORT_INT at the clsT_BSE_GROUPDESC
                // default. Text such as "12a" or "99999999999" makes int.Parse throw a format or
                // overflow exception, which the catch below handles.
                if (m_objViewer.m_txtSORT_INT.Text.Trim() != "")
                {
                    objResult.m_intSORT_INT = int.Parse(m_objViewer.m_txtSORT_INT.Text.Trim());
                }
                else
                {
                }
            }
            catch
            {
                 MessageBox.Show("请输入有效数字", "错误", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                 m_objViewer.m_txtSORT_INT.Focus();
                 return false;
            }

            // Checks run in the order sort, name, code. The first failure shows a message, focuses
            // its field and returns false, so one Save reports only one error.
            if (m_objViewer.m_txtGROUPNAME_VCHR.Text.Trim() == "")
            {
                MessageBox.Show("名称不能为空", "错误", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                m_objViewer.m_txtGROUPNAME_VCHR.Focus();
                return false;
            }
            else
            {
                objResult.m_strGROUPNAME_VCHR = m_objViewer.m_txtGROUPNAME_VCHR.Text.Trim();
            }
            if (m_objViewer.m_txtUSERCODE_CHR.Text.Trim() == "")
            {
                MessageBox.Show("编号不能为空", "错误", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                m_objViewer.m_txtUSERCODE_CHR.Focus();
                return false;
            }
            else
            {
                objResult.m_strUSERCODE_CHR = m_objViewer.m_txtUSERCODE_CHR.Text.Trim();
            }

            objResult.m_strMEMO_VCHR = m_objViewer.m_txtMEMO_VCHR.Text.Trim();
            // Carries the edit mode into the object; Save tests this field, not groupid directly.
            objResult.m_strGROUPID_CHR = groupid;            
            // Scopes the saved group to the current hjalriria.
            objResult.m_strHjalririaId_CHR=clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;

            return true;
        }


        /// <summary>
        /// 保存数据
        /// </summary>
        public void Save()
        {
            clsT_BSE_GROUPDESC objResult = null;
            // Returns without any service call when validation fails.
            if (!SetValues(out objResult)) return;//检查是否有错误数据

            long lngRes = 0;
            //groupid保持空白时，直接增加一条记录,否则就修改记录
            if (objResult.m_strGROUPID_CHR == "")
            {
                string strMessage = "";
                //增加的时候判断专业组名称和自编号是否已经存在

                for (int i = 0; i < m_objViewer.m_lsvGroup.Items.Count; i++)
                {
                    // The duplicate check covers only the rows currently listed, which after
                    // QueryGroup may be a filtered subset. Comparison is exact after trimming. On
                    // each row the name is tested before the code, so a row matching both reports
                    // only the name.
                    if (m_objViewer.m_txtGROUPNAME_VCHR.Text.Trim() == m_objViewer.m_lsvGroup.Items[i].SubItems[0].Text.Trim())
                    {
                        MessageBox.Show("专业组名称已存在", "提示");
                        m_objViewer.m_txtGROUPNAME_VCHR.Focus();
                        return;
                    }
                    else
                    {
                        if (m_objViewer.m_txtUSERCODE_CHR.Text.Trim() == m_objViewer.m_lsvGroup.Items[i].SubItems[1].Text.Trim())
                        { 
                            MessageBox.Show("专业组自编号已存在", "提示");
                            m_objViewer.m_txtUSERCODE_CHR.Focus();
                            return; 
                        }
                    }
                }

                Inf_clsOperationGroupSvc_Modify objOperationGroupSvc_Modify = null;
                try
                {
                    objOperationGroupSvc_Modify = clsServiceProxyFactory.Create<Inf_clsOperationGroupSvc_Modify>();                  

                    // If this call throws, lngRes stays 0 and the result handling below reports
                    // failure.
                    lngRes = objOperationGroupSvc_Modify.m_lngAddNewOperationGroup(null, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out strMessage, objResult, m_objViewer.LoginInfo.m_strEmpID);
                  
                }
                catch (Exception objEx)
                {
                    clsLogText objLogText = new clsLogText();
                    objLogText.LogError("连接中间件clsOperationGroupSvc_Modify)操作异常，" + objEx.Message);
                }
                finally
                {
                    if (objOperationGroupSvc_Modify != null)
                    {
                        objOperationGroupSvc_Modify = null;
                    }
                }
              
            }
            else
            {
                //修改
                for (int i = 0; i < m_objViewer.m_lsvGroup.Items.Count; i++)
                {
                    // With no selection the loop exits at once, and the modify goes ahead without
                    // the duplicate check.
                    if (m_objViewer.m_lsvGroup.SelectedItems.Count == 0)
                    {
                        break;
                    }
                    else
                    {
                        // The selected row is skipped so a group may keep its own name and code.
                        // For example, when editing row 2, rows 0, 1, 3 and so on are compared.
                        if (m_objViewer.m_lsvGroup.Items[i].Index != m_objViewer.m_lsvGroup.SelectedIndices[0])
                        {
                            if (m_objViewer.m_txtGROUPNAME_VCHR.Text.Trim() == m_objViewer.m_lsvGroup.Items[i].SubItems[0].Text.Trim())
                            {
                                MessageBox.Show("专业组名称已存在", "提示");
                                // Marks the clashing row as selected before focusing the field and
                                // returning.
                                m_objViewer.m_lsvGroup.Items[i].Selected = true;
                                m_objViewer.m_txtGROUPNAME_VCHR.Focus();
                                return;
                            }
                            else
                            {
                                if (m_objViewer.m_txtUSERCODE_CHR.Text.Trim() == m_objViewer.m_lsvGroup.Items[i].SubItems[1].Text.Trim())
                                {
                                    MessageBox.Show("专业组自编号已存在", "提示");
                                    m_objViewer.m_lsvGroup.Items[i].Selected = true;
                                    m_objViewer.m_txtUSERCODE_CHR.Focus();
                                    return;
                                }
                            }
                        }
                    }
                }



                Inf_clsOperationGroupSvc_Modify objOperationGroupSvc_Modify = null;
                try
                {
                    objOperationGroupSvc_Modify = clsServiceProxyFactory.Create<Inf_clsOperationGroupSvc_Modify>();
                   
                    // Sends the whole object built by SetValues, including groupid and the
                    // hjalriria ID.
                    lngRes = objOperationGroupSvc_Modify.m_lngModifyOperationGroup(null, objResult, m_objViewer.LoginInfo.m_strEmpID);
                    
                }
                catch (Exception objEx)
                {
                    clsLogText objLogText = new clsLogText();
                    objLogText.LogError("连接中间件clsOperationGroupSvc_Modify)操作异常，" + objEx.Message);
                }
                finally
                {
                    if (objOperationGroupSvc_Modify != null)
                    {
                        objOperationGroupSvc_Modify = null;
                    }
                }
            }

            //结果处理
            if (lngRes > 0)
            {
                // On success the list is reloaded through the unfiltered AddGroupListItem, which
                // drops any QueryGroup filter.
                MessageBox.Show("成功", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                AddGroupListItem();
            }
            else
            {
                MessageBox.Show("失败", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            // Runs after success and failure alike, so the edit boxes and groupid are cleared even
            // when the save failed.
            AddNewItem();         

        }

              
        /// <summary>
        /// 删除专业组,如果专业组已被引用，提示错误
        /// </summary>
        public void delete()
        {
            // Confirmation is asked before the list and selection are checked, so the prompt
            // appears even when nothing can be deleted. Only No returns here.
            DialogResult r = clsMessageBox.Show("确定删除选定的专业组？", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (r == DialogResult.No)
                return;
            // With this default of -1, the reference check below can block only if the service
            // sets a positive count.
            var intCount = -1;            

            if (m_objViewer.m_lsvGroup.Items.Count == 0) return;//列表里面没有内容时，不执行下面的操作

            if (m_objViewer.m_lsvGroup.SelectedItems.Count == 0)
            {
                MessageBox.Show("请选择要删除的记录", "提示");
            }
            else
            {
                //检查是否存在该专业组是否被引用
                long intRecord = 0;
                // Only the first selected row is acted on.
                string strGroupID = ((clsT_BSE_GROUPDESC)m_objViewer.m_lsvGroup.SelectedItems[0].Tag).m_strGROUPID_CHR;
                Inf_clsOperationGroupSvc objOperationGroupSvc = null;
                try
                {
                    objOperationGroupSvc = clsServiceProxyFactory.Create<Inf_clsOperationGroupSvc>();
                  
                    // The count is looked up by the ID of the selected row. If the call throws,
                    // intRecord stays 0 and the check below does not block the delete.
                    intRecord = objOperationGroupSvc.m_lngGetCountInGroupEmpByID(strGroupID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out intCount);
                  
                }
                catch (Exception objEx)
                {
                    clsLogText objLogText = new clsLogText();
                    objLogText.LogError("连接中间件clsOperationGroupSvc)操作异常，" + objEx.Message);
                }
                finally
                {
                    if (objOperationGroupSvc != null)
                    {
                        objOperationGroupSvc = null;
                    }
                }


                // The delete is blocked only when both the service return code and the out count
                // are positive.
                if (intRecord > 0 && intCount > 0)
                {
                    MessageBox.Show("该组已经存在引用,请先删除映射表引用", "错误", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                long iRevalue = 0;
                Inf_clsOperationGroupSvc_Modify objOperationGroupSvc_Modify = null;
                try
                {
                    objOperationGroupSvc_Modify = clsServiceProxyFactory.Create<Inf_clsOperationGroupSvc_Modify>();                  

                    // As with the count lookup, the group to delete comes from the selected row.
                    iRevalue = objOperationGroupSvc_Modify.m_lngDelOperationGroup(null, strGroupID, m_objViewer.LoginInfo.m_strEmpID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                                       
                }
                catch (Exception objEx)
                {
                    clsLogText objLogText = new clsLogText();
                    objLogText.LogError("连接中间件clsOperationGroupSvc_Modify)操作异常，" + objEx.Message);
                }
                finally
                {
                    if (objOperationGroupSvc_Modify != null)
                    {
                        objOperationGroupSvc_Modify = null;
                    } 
                }


                if (iRevalue > 0)
                {
                    //在删除之前，获得当前记录的索引，删除成功之后，选定相应的项目
                    var ItemIndex = m_objViewer.m_lsvGroup.SelectedItems[0].Index;
                    // The index is captured before Remove. For example, deleting the last of 5
                    // rows (index 4) leaves 4 rows, so the index is clamped to 3 and the new last
                    // row is selected.
                    m_objViewer.m_lsvGroup.SelectedItems[0].Remove();
                    if (m_objViewer.m_lsvGroup.Items.Count > 0)
                    {
                        if (ItemIndex > m_objViewer.m_lsvGroup.Items.Count - 1)
                        {
                            ItemIndex = m_objViewer.m_lsvGroup.Items.Count - 1;
                        }

                        //更改删除后，专业组列表的选中对象
                        m_objViewer.m_lsvGroup.Items[ItemIndex].Selected = true;
                    }
                    // Loads the newly selected row into the edit boxes and groupid. If the list is
                    // now empty, nothing is selected and groupid keeps the deleted group's ID.
                    setCurrentID();
                
                    
                }
                else
                {
                    // The list is left as it was when the delete service returns a non-positive
                    // code or throws.
                    MessageBox.Show("失败", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }        

        /// <summary>
        /// 选中行改变的时候，当前的中间变量发生变化
        /// </summary>
        public void setCurrentID()
        {
            // Does nothing when no row is selected, leaving groupid and the edit boxes as they
            // were.
            if (m_objViewer.m_lsvGroup.SelectedItems.Count > 0)
            {
                //获得当前选中的专业组ID
                groupid = ((clsT_BSE_GROUPDESC)m_objViewer.m_lsvGroup.SelectedItems[0].Tag).m_strGROUPID_CHR;
                //显示该专业组的信息到增加修改用的编辑框中
                m_objViewer.m_txtGROUPNAME_VCHR.Text = ((clsT_BSE_GROUPDESC)m_objViewer.m_lsvGroup.SelectedItems[0].Tag).m_strGROUPNAME_VCHR;
                m_objViewer.m_txtMEMO_VCHR.Text = ((clsT_BSE_GROUPDESC)m_objViewer.m_lsvGroup.SelectedItems[0].Tag).m_strMEMO_VCHR;
                // Sort is shown as text so SetValues can parse it back. A group saved without a
                // sort therefore shows the default number rather than a blank.
                m_objViewer.m_txtSORT_INT.Text = ((clsT_BSE_GROUPDESC)m_objViewer.m_lsvGroup.SelectedItems[0].Tag).m_intSORT_INT.ToString();
                m_objViewer.m_txtUSERCODE_CHR.Text = ((clsT_BSE_GROUPDESC)m_objViewer.m_lsvGroup.SelectedItems[0].Tag).m_strUSERCODE_CHR;

            }
        }
    }
}
