/*
 * Drives a view for finding inactive records of EMR forms and then reusing or previewing one of
 * them. Set_GUI_Apperance must run first, because it binds the viewer, the domain object and the
 * form-instance cache that every other method uses. m_mthInitForm fills the form tree, either with
 * the single form the viewer was opened for or with every form the domain returns. Selecting a
 * node runs m_mthTreeSelect, which builds a query from the selected bed's patient and lists what
 * that form's infInactiveRecord implementation returns. Selecting a listed record enables the
 * reuse and preview commands, which call back into the same implementation.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Collections.Generic;
using jalmeDor;
using jalmeDor.Emr.ValueObject;
using jalmeDor.Base.Gui;


namespace jalmeDor.Emr.AssistantTool.Gui
{
    /// <summary>
    /// 作废查阅窗体控制器
    /// </summary>
    public class clsCtl_InactiveView : clsController_Base
    {
        /// <summary>
        /// Maps each form's m_StrFormType string to its infInactiveRecord instance, so a form is
        /// created once per controller and reused on later tree selections. A key stays in the
        /// cache even when its value is null.
        /// </summary>
        private Hashtable m_hasFormCache;
        private clsDcl_InactiveView m_objDomain;
        private frmInactiveView m_objViewer = null;

        /// <summary>
        /// The cast makes any other child form type throw InvalidCastException. The cache starts
        /// with room for 3 entries and grows as needed.
        /// </summary>
        public override void Set_GUI_Apperance(jalmeDor.Base.Gui.frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            m_objViewer = (frmInactiveView)frmMDI_Child_Base_in;
            m_objDomain = new clsDcl_InactiveView();
            m_hasFormCache = new Hashtable(3);
        }

        /// <summary>
        /// 窗体加载进行数据加载
        /// </summary>
        internal void m_mthInitForm()
        {
            // The patient selector and form tree are enabled only in multi-form mode, so
            // single-form mode stays locked to the form it was given.
            m_mthSetSelectedEnable(!m_objViewer.m_blnIsSingleForm);
            if (m_objViewer.m_blnIsSingleForm)
            {
                if (m_objViewer.m_infSelectedForm == null)
                {
                    m_objViewer.m_lblMessage.Text = "未能获取需要作废查询的窗体!";
                    m_objViewer.Close();
                }
                else
                {
                    // The type's namespace and short name are the key that m_lngGetOneView uses to
                    // find the form's inactive-view entry.
                    Type frmType = m_objViewer.m_infSelectedForm.m_typForm;
                    string strFormAssemblyName = frmType.Namespace;
                    string strFormTypeName = frmType.Name;
                    frmType = null;

                    clsInactiveFormInfo_VO objTempInfo = null;
                    long lngRes = m_objDomain.m_lngGetOneView(strFormAssemblyName, strFormTypeName, out objTempInfo);
                    // Success requires a result above zero and a non-null info object. A zero or
                    // negative result, or a missing info object, closes the viewer.
                    if (lngRes > 0 && objTempInfo != null)
                    {
                        // The single node is marked red and selected, and m_mthTreeSelect is
                        // called directly so the record list fills without a click.
                        TreeNode trnTemp = m_objViewer.m_trvForm.Nodes.Add(objTempInfo.m_StrFormName);
                        trnTemp.ForeColor = System.Drawing.Color.Red;
                        trnTemp.Tag = objTempInfo;
                        m_objViewer.m_trvForm.SelectedNode = trnTemp;
                        m_mthTreeSelect(trnTemp);
                    }
                    else
                    {
                        m_objViewer.Close();
                    }
                }
                return;
            }
            clsInactiveFormInfo_VO[] objTemps = null;
            long lngResult = m_objDomain.m_lngGetAllView(out objTemps);
            if (lngResult > 0 && objTemps != null)
            {
                clsInactiveFormInfo_VO objView = null;
                for (int i = 0; i < objTemps.Length; i++)
                {
                    objView = objTemps[i];
                    TreeNode trnTemp = m_objViewer.m_trvForm.Nodes.Add(objView.m_StrFormName);
                    trnTemp.Tag = objView;
                }
                // Keeps a snapshot of every top-level node in the tree's Tag. m_mthSeachForm
                // filters from this list, so nodes removed by a filter can be restored later.
                List<TreeNode> listTemp = new List<TreeNode>(m_objViewer.m_trvForm.Nodes.Count);
                TreeNode[] trnTemps = new TreeNode[m_objViewer.m_trvForm.Nodes.Count];
                m_objViewer.m_trvForm.Nodes.CopyTo(trnTemps, 0);
                listTemp.AddRange(trnTemps);
                m_objViewer.m_trvForm.Tag = listTemp;
            }
            else
            {
                m_objViewer.Close();
            }
        }

        private void m_mthSetSelectedEnable(bool p_blnEnable)
        {
            m_objViewer.m_ctlAreaPatientSelected.Enabled =  p_blnEnable;
            m_objViewer.m_spcFormAndRecord.Panel1.Enabled =  p_blnEnable;
        }

        /// <summary>
        /// Reuse and preview both need a selected record and m_infSelectedForm, so they are
        /// switched together.
        /// </summary>
        private void m_mthSetCommandEnable(bool p_blnEnable)
        {
            m_objViewer.m_cmdReuse.Enabled = p_blnEnable;
            m_objViewer.m_cmdPreview.Enabled = p_blnEnable;
        }

        /// <summary>
        /// 选中树节点查询相应已经作废的记录列表
        /// </summary>
        /// <param name="p_trnSelected"></param>
        internal void m_mthTreeSelect(TreeNode p_trnSelected)
        {
            try
            {
                m_objViewer.Cursor = Cursors.WaitCursor;
                m_objViewer.m_lblMessage.Text = "正在查找已作废记录，请稍候。";
                clsInactiveRecordInfo_VO[] objTemps = null;
                // Single-form mode ignores the node and queries m_infSelectedForm. With no bed
                // selected, objTemps stays null and the method reports that there are no inactive
                // records.
                if (m_objViewer.m_blnIsSingleForm)
                {
                    if (m_objViewer.m_infSelectedForm != null && m_objViewer.m_ctlAreaPatientSelected.IsSelectedBed)
                    {
                        clsInactiveRecordInfo_VO objRecord = new clsInactiveRecordInfo_VO();
                        // The query object carries only the patient's EMR admission date,
                        // inpatient id and register id, taken from the current bed.
                        objRecord.m_DtmInpatientDate = m_objViewer.m_ctlAreaPatientSelected.CurrentBed.m_objInbedPatient.m_dtmEMRInDate;
                        objRecord.m_StrInpatientId = m_objViewer.m_ctlAreaPatientSelected.CurrentBed.m_objInbedPatient.m_strEMRInPatientID;
                        objRecord.m_StrRegisterId = m_objViewer.m_ctlAreaPatientSelected.CurrentBed.m_objInbedPatient.m_strREGISTERID_CHR;
                        objTemps = m_objViewer.m_infSelectedForm.m_objGetAllInactiveInfo(objRecord);
                    }
                }
                else
                {
                    if (p_trnSelected == null)
                    {
                        m_objViewer.m_lblMessage.Text = "请选择要查询作废记录的表单！";
                        return;
                    }
                    if (p_trnSelected.Tag is clsInactiveFormInfo_VO && m_objViewer.m_ctlAreaPatientSelected.IsSelectedBed)
                    {
                        clsInactiveFormInfo_VO objView = (clsInactiveFormInfo_VO)p_trnSelected.Tag;
                        infInactiveRecord infRecord = null;
                        // On a cache miss the instance comes from m_objGetFormInstance, which uses
                        // the node's form info.
                        if (m_hasFormCache.Contains(objView.m_StrFormType))
                        {
                            infRecord = (infInactiveRecord)m_hasFormCache[objView.m_StrFormType];
                        }
                        else
                        {
                            infRecord = clsPublicFunction.m_objGetFormInstance(objView);
                        }

                        // infRecord is passed by ref, so the value cached and used afterwards is
                        // whatever this call leaves, possibly null. The register id comes from the
                        // session info, not from the bed.
                        clsPublicFunction.m_mthCheckFormAndPatientExists(ref infRecord
                            , m_objViewer.m_ctlAreaPatientSelected.CurrentSessionInfo.m_strRegisterId);

                        // The key is updated or added separately because Hashtable.Add throws
                        // ArgumentException on a duplicate key.
                        if (m_hasFormCache.Contains(objView.m_StrFormType))
                        {
                            m_hasFormCache[objView.m_StrFormType] = infRecord;
                        }
                        else
                        {
                            m_hasFormCache.Add(objView.m_StrFormType, infRecord);
                        }

                        // m_infSelectedForm is set before the null check, so later reuse and
                        // preview calls target this form. A null instance clears the list and
                        // disables the commands.
                        m_objViewer.m_infSelectedForm = infRecord;
                        if (infRecord == null)
                        {
                            m_objViewer.m_lsvRecord.Items.Clear();
                            m_mthSetCommandEnable(false);
                            MessageBox.Show("创建窗体失败！");
                            return;
                        }
                        //初始化查询条件(主要是指病例编号唯一性查询的实现)
                        infRecord.m_mthInitForm(m_objViewer.m_ctlAreaPatientSelected.CurrentBed.m_objInbedPatient);
                        // This runs after the form's m_mthInitForm, so the form has been
                        // initialised for this patient before it is queried.
                        clsInactiveRecordInfo_VO objRecord = new clsInactiveRecordInfo_VO();
                        objRecord.m_DtmInpatientDate = m_objViewer.m_ctlAreaPatientSelected.CurrentBed.m_objInbedPatient.m_dtmEMRInDate;
                        objRecord.m_StrInpatientId = m_objViewer.m_ctlAreaPatientSelected.CurrentBed.m_objInbedPatient.m_strEMRInPatientID;
                        objRecord.m_StrRegisterId = m_objViewer.m_ctlAreaPatientSelected.CurrentBed.m_objInbedPatient.m_strREGISTERID_CHR;
                        objTemps = infRecord.m_objGetAllInactiveInfo(objRecord);
                    }
                    else
                    {
                        m_objViewer.m_lblMessage.Text = "没有选择要查询作废记录的表单或患者！";
                        return;
                    }
                }
                // The list is refilled when records are found. When nothing is found, the
                // previous items are cleared and the commands are turned off.
                if (objTemps != null && objTemps.Length > 0)
                {
                    m_objViewer.m_lsvRecord.Items.Clear();
                    clsInactiveRecordInfo_VO objTemp = null;
                    for (int i = 0; i < objTemps.Length; i++)
                    {
                        objTemp = objTemps[i];
                        // Four columns are filled: creation time, creator, inactivation time and
                        // inactivating user. Times are shown to the minute on a 24-hour clock. The
                        // commands are not enabled here; they are enabled only when an item is
                        // selected.
                        ListViewItem lsvItem = m_objViewer.m_lsvRecord.Items.Add(objTemp.m_DtmCreatedDate.ToString("yyyy-MM-dd HH:mm"));
                        lsvItem.SubItems.Add(objTemp.m_StrCreatedUser);
                        lsvItem.SubItems.Add(objTemp.m_DtmDeactiveDate.ToString("yyyy-MM-dd HH:mm"));
                        lsvItem.SubItems.Add(objTemp.m_StrDeactiveUser);
                        // The record object rides in the item's Tag, and m_mthReuse and
                        // m_mthPreviewInactiveRecord cast it back.
                        lsvItem.Tag = objTemp;
                    }
                    m_objViewer.m_lblMessage.Text = "查找完毕，有" + objTemps.Length.ToString() + "条匹配记录。";
                    objTemps = null;
                }
                else
                {
                    m_objViewer.m_lblMessage.Text = "没有已作废的记录！";
                    m_objViewer.m_lsvRecord.Items.Clear();
                    m_mthSetCommandEnable(false);
                }
            }
            finally
            {
                // The cursor is restored on every exit, including the early returns and any
                // exception.
                m_objViewer.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// 作废查询的查询列表项选择
        /// </summary>
        /// <param name="p_lsvItem"></param>
        internal void m_mthInactiveRecordSelected(ListViewItem p_lsvItem)
        {
            // A null item, meaning nothing is selected, disables reuse and preview.
            m_mthSetCommandEnable(!(p_lsvItem == null));
        }

        internal void m_mthReuse(ListViewItem p_lsvItem)
        {
            // The call expects a non-null item and a selected form. That holds when the commands
            // are enabled only through record selection. On success the viewer closes; on failure
            // a message is shown and the viewer stays open.
            if (!m_objViewer.m_infSelectedForm.m_blnReused((clsInactiveRecordInfo_VO)p_lsvItem.Tag))
            {
                MessageBox.Show("记录复用有误！");
                return;
            }
            m_objViewer.Close();
        }

        internal void m_mthPreviewInactiveRecord(ListViewItem p_lsvItem)
        {
            // The viewer is passed as the owner window of the preview.
            m_objViewer.m_infSelectedForm.m_mthPreviewInactiveRecord(m_objViewer, (clsInactiveRecordInfo_VO)p_lsvItem.Tag);
        }

        internal void m_mthClear()
        {
            // Only the list, the search box, the commands and the message are reset. The tree
            // keeps whatever filter it currently shows.
            m_objViewer.m_lsvRecord.Items.Clear();
            m_objViewer.m_txtSearch.Text = string.Empty;
            m_mthSetCommandEnable(false);
            m_objViewer.m_lblMessage.Text = string.Empty;
        }

        internal void m_mthSeachForm(string p_strSeachText)
        {
            // The snapshot is stored only by m_mthInitForm's multi-form branch.
            List<TreeNode> listTemp = (List<TreeNode>)m_objViewer.m_trvForm.Tag;
            // An empty or null search text restores every node from the snapshot.
            if (string.IsNullOrEmpty(p_strSeachText))
            {
                m_objViewer.m_trvForm.Nodes.Clear();
                m_objViewer.m_trvForm.Nodes.AddRange(listTemp.ToArray());
                return;
            }
            List<TreeNode> listView = new List<TreeNode>(5);
            TreeNode trnTemp = null;
            for (int i = 0; i < listTemp.Count; i++)
            {
                trnTemp = listTemp[i];
                // String.Contains is an ordinal, case-sensitive substring test. For example,
                // searching "AB" keeps a node named "xABy" but not one named "xaby".
                if (trnTemp.Text.Contains(p_strSeachText))
                {
                    listView.Add(trnTemp);
                }
            }
            // When nothing matches, the tree keeps its current nodes rather than becoming empty.
            if (listView.Count > 0)
            {
                m_objViewer.m_trvForm.Nodes.Clear();
                m_objViewer.m_trvForm.Nodes.AddRange(listView.ToArray());
            }
        }
    }

    /// <summary>
    /// interface of inactive record view interface
    /// </summary>
    public interface infInactiveRecord
    {
        /// <summary>
        /// 获取已作废的所有记录
        /// </summary>
        /// <param name="p_objSelectedValue"></param>
        /// <returns></returns>
        clsInactiveRecordInfo_VO[] m_objGetAllInactiveInfo(clsInactiveRecordInfo_VO p_objSelectedValue);

        /// <summary>
        /// 复用记录
        /// </summary>
        /// <param name="p_objSelectedValue">复用记录</param>
        /// <returns></returns>
        bool m_blnReused(clsInactiveRecordInfo_VO p_objSelectedValue);
        
        /// <summary>
        /// 预览选中的记录
        /// </summary>
        /// <param name="p_objSelectedValue"></param>
        void  m_mthPreviewInactiveRecord(IWin32Window p_infOwner , clsInactiveRecordInfo_VO p_objSelectedValue);

        /// <summary>
        /// In multi-form mode the controller calls this with the current bed's patient before each
        /// m_objGetAllInactiveInfo query.
        /// </summary>
        void m_mthInitForm(clsEmrInBedPatient_VO p_objPatient);

        /// <summary>
        /// 最初加载窗体对象
        /// </summary>
        Type m_typForm { get;}

        /// <summary>
        /// 患者基本信息
        /// </summary>
        clsEmrPatientSessionInfo_VO m_objGetSessionInfo { get;}
    }
}
