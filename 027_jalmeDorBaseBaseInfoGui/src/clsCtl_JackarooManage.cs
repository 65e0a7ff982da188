/*
 * Controller for a form that lists records by area and edits one at a time through a remote
 * service. Set_GUI_ApperanceEx must run first to set m_objViewer. m_mthInitView fills the sex
 * combo from dictionary entries. m_mthLoadData fetches the records for an area and the global
 * Hjalriria ID, and m_mthShowData writes them into the list view with each record in its item's
 * Tag. m_mthSave checks the form and copies name, sex and password into the record held in
 * m_txtEmpNO.Tag. It then sends the record to the service and redraws the selected list row.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.ValueObject;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ObjectGenerator;

namespace jalmeDor.Base.BaseInfo.Gui
{
    /// <summary>
    /// Only code in the same assembly can see this controller.
    /// </summary>
    internal class clsCtl_JackarooManage : clsController_Base
    {
        #region ==========变量定义==========
        private frmJackarooManage m_objViewer;

        /// <summary>
        /// 消息框标题
        /// </summary>
        internal string m_strMessageTitle = "系统提示";

        #endregion

        #region ========== 构造函数==========

        public clsCtl_JackarooManage()
        {

        }

        #endregion

        #region ==========方法定义==========

        public override void Set_GUI_ApperanceEx(frmMDI_Ixdelio_lorbeTo frmMDI_Child_Base_in)
        {
            base.Set_GUI_ApperanceEx(frmMDI_Child_Base_in);
            // The cast throws InvalidCastException if the form is not a frmJackarooManage, after
            // base setup has already run.
            m_objViewer = (frmJackarooManage)frmMDI_Child_Base_in;
        }

        /// <summary>
        /// 初始化界面
        /// </summary>
        internal void m_mthInitView()
        {
            //初始化性别
            clsAIDDICT_VO[] m_OblDictArr = null;
            clsDictTool dictOp = new clsDictTool();
            // Only the trimmed names go into the combo. Items are appended without clearing first,
            // so each call adds the entries again. If no entries come back, the combo stays empty
            // and m_mthSave then rejects the save for empty sex text.
            dictOp.m_mthGetAID_DICT_InfoArr(10, out m_OblDictArr);
            if (m_OblDictArr != null && m_OblDictArr.Length != 0)
            {
                for (int i = 0; i < m_OblDictArr.Length; i++)
                {
                    m_objViewer.m_cboSex.Items.Add(m_OblDictArr[i].m_strDICTNAME_VCHR.Trim());
                }
                m_objViewer.m_cboSex.SelectedIndex = 0;
            }
        }

      

        /// <summary>
        /// 加载当前区域的实习生
        /// </summary>
        internal void m_mthLoadData(string p_strAreaID)
        {
            clsEmployee_VO[] p_objRecordArr = null;
            long lngRes = 0;
            Inf_clsJackarooManageSvc objRemoties = null;
            try
            {
                objRemoties = clsServiceProxyFactory.Create<Inf_clsJackarooManageSvc>();
                // objPrincipal comes from the base controller. The query is limited by both the
                // area ID passed in and the global Hjalriria ID.
                lngRes = objRemoties.m_lngFindJackarooByDeptID(objPrincipal, p_strAreaID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_objRecordArr);
            }
            catch (Exception e)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件clsJackarooManageSvc)操作异常，" + e.Message);
            }
            finally
            {
                if (objRemoties != null)
                {
                    objRemoties = null;
                }
            }
            // lngRes stays 0 when the service call throws, so a connection error is logged and
            // also shows this load-failure message.
            if (!(lngRes > 0))
            {
                MessageBox.Show("加载数据失败！", m_strMessageTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // A successful call that returns a null array leaves the list unchanged, because
            // m_mthShowData returns early.
            m_mthShowData(m_objViewer.m_lsvEmployee, p_objRecordArr); 
        }

        internal void m_mthShowData(ListView p_lstView, clsEmployee_VO[] p_objRecordArr)
        {
            // These guards return before Clear, so a null array keeps the rows already shown.
            if (p_lstView == null)
                return;
            if (p_objRecordArr == null)
                return;
            // BeginUpdate stops redrawing while items are added. EndUpdate sits in the finally
            // block so the list repaints even if adding throws.
            p_lstView.BeginUpdate();
            p_lstView.Items.Clear();
            try
            {
                ListViewItem item = null;
                foreach (clsEmployee_VO obItem in p_objRecordArr)
                {
                    // Columns are ID, number and last name, in that order. m_mthSave rebuilds a
                    // row with the same three values.
                    item = new ListViewItem(new string[] { obItem.m_strEMPID_CHR, obItem.m_strEMPNO_CHR, obItem.m_strLASTNAME_VCHR, });
                    // Each row keeps its full record in Tag, so later code can get the whole
                    // record back from a selected row.
                    item.Tag = obItem;
                    p_lstView.Items.Add(item);
                }
                
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, m_strMessageTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            finally
            {
                p_lstView.EndUpdate();
            }
        }

        /// <summary>
        /// 保存数据
        /// </summary>
        internal void m_mthSave()
        {
            // A save needs both a selected list row and a record in m_txtEmpNO.Tag. Either one
            // missing gives the same prompt.
            if (m_objViewer.m_lsvEmployee.SelectedItems.Count <= 0)
            {
                MessageBox.Show("请选择需要修改的实习生！", m_strMessageTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            clsEmployee_VO objEmpMod = m_objViewer.m_txtEmpNO.Tag as clsEmployee_VO;
            if (objEmpMod == null)
            {
                MessageBox.Show("请选择需要修改的实习生！", m_strMessageTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // The text is trimmed before the check, so input that is only spaces counts as empty.
            // Name, sex and password are checked in that order, and the first one missing stops
            // the save.
            if (string.IsNullOrEmpty(m_objViewer.m_txtEmpName.Text.Trim()))
            {
                MessageBox.Show("请选输入姓名！", m_strMessageTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (string.IsNullOrEmpty(m_objViewer.m_cboSex.Text.Trim()))
            {
                MessageBox.Show("请选选择性别！", m_strMessageTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (string.IsNullOrEmpty(m_objViewer.m_txtPWD.Text.Trim()))
            {
                MessageBox.Show("请选输入密码！", m_strMessageTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // The record is changed in place before the service call, so if the save fails it
            // still holds the edited values.
            objEmpMod.m_strLASTNAME_VCHR = m_objViewer.m_txtEmpName.Text.Trim();
            objEmpMod.m_strSEX_CHR = m_objViewer.m_cboSex.Text.Trim();
            string strPWD = m_objViewer.m_txtPWD.Text.Trim();
            objEmpMod.m_strPSW_CHR = strPWD;
            try
            {
                long lngRes = 0;
                Inf_clsJackarooManageSvc objRemoties = null;
                try
                {
                    objRemoties = clsServiceProxyFactory.Create<Inf_clsJackarooManageSvc>();
                    lngRes = objRemoties.m_lngModifyJackarooInfo(objPrincipal, m_objViewer.LoginInfo.m_strEmpID,
                        objEmpMod, objEmpMod.m_strEMPID_CHR, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                    
                }
                catch (Exception e)
                {
                    clsLogText objLogText = new clsLogText();
                    objLogText.LogError("连接中间件clsJackarooManageSvc)操作异常，" + e.Message);
                }
                finally
                {
                    if (objRemoties != null)
                    {
                        objRemoties = null;
                    }
                }
                // lngRes is still 0 if the inner call threw, so a logged connection error also
                // shows the failure message.
                if (lngRes > 0)
                {
                    m_objViewer.m_txtEmpNO.Tag = objEmpMod;
                    ListViewItem item = m_objViewer.m_lsvEmployee.SelectedItems[0];
                    // The row is rebuilt in the same column order as m_mthShowData: setting Text
                    // restores the ID column, then number and last name follow.
                    item.SubItems.Clear();
                    item.Text = objEmpMod.m_strEMPID_CHR;
                    item.SubItems.Add(objEmpMod.m_strEMPNO_CHR);
                    item.SubItems.Add(objEmpMod.m_strLASTNAME_VCHR);
                    item.Tag = objEmpMod;
                    MessageBox.Show("保存成功！", m_strMessageTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show("保存失败！", m_strMessageTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

            }
            catch (Exception ex)
            {
                // The outer catch handles exceptions outside the inner try, such as an error while
                // rebuilding the list row.
                MessageBox.Show(ex.Message, m_strMessageTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

        }

        #endregion
    }
}
