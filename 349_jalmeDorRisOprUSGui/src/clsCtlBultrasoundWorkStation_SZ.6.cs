/*
 * Controller methods for the workstation form held in m_objViewer, covering images, BI_RADS
 * levels, report templates, lookup lists and an ID card reader. Image methods save waiting image
 * records to the database, and delete images from the server, from local disk and from the
 * in-memory lists m_lstImage, m_lstImageTemp and m_lstPath together. BI_RADS methods fill the left
 * and right combo boxes and decide from the checked parts whether they are shown. They also load
 * or save the chosen levels per report through m_objDomain. Lookup and tree methods fetch tables
 * from m_objDomain and pass them to Invoke helpers, which re-post themselves with BeginInvoke when
 * called off the UI thread. The card reader runs an external program and copies its pipe-separated
 * output into the form's fields.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.IO;
using jalmeDor;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Control;
using jalmeDor.Pacs.Control.Dicom.Gui;
using jalmeDor.Ris.Base.Utility.Gui;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Ris.ValueObject;

namespace jalmeDor.Ris.Opr.US.Gui
{
    public partial class clsCtlBultrasoundWorkStation_SZ:clsController_Base
    {
        /// <summary>
        /// Data-access object behind every database call here. m_mthInitDept, m_mthInitMechine and
        /// m_mthInitCheckRoom create it when it is null. The other methods use it as they find it,
        /// so it must already be set before they run.
        /// </summary>
        private clsDomain_BultrasoundWorkStation m_objDomain;

        /// <summary>
        /// File paths of listed images. Both delete methods remove the file name of each image they
        /// drop, which keeps this list in step with m_lstImage and m_lstImageTemp.
        /// </summary>
        internal List<string> m_lstPath;
        /// <summary>
        /// Identifier that the group delete sends to the file service together with the group ID.
        /// </summary>
        internal string m_strHjalririaID;
        /// <summary>
        /// Images whose files are deleted from disk when they are removed.
        /// </summary>
        /// <summary>
        /// Images that are only dropped from the list when removed; their files are left on disk.
        /// </summary>
        public List<clsRISImageInfo> m_lstImageTemp;

        #region 保存缩略图信息
        /// <summary>
        /// 保存图片信息到数据库
        /// </summary>
        public void m_mthSaveRptImageInfoToDB()
        {
            // Progress is written through LogError, so each step of the save appears in the error
            // log as well as in the progress window.
            clsLogText _objLogText = new clsLogText();
            frmQueryProgressBar frmProgressBar = null;
            try
            {
                //显示进度框
                frmProgressBar = new frmQueryProgressBar();
                // The window is shown before the query so the user sees activity while the thread
                // pool is searched. The same call is repeated later to update its text.
                frmProgressBar.m_mthShowWindow("保存图片记录", "正在检索待上传的图片记录...");

                _objLogText.LogError("正在检索当前未上传的图片记录");
                //读取图片缓存中没有上传的图片信息，然后保存到数据库中
                List<clsRISImageInfo> lstWaitUploadImageInfo = this.m_objViewer.m_objThreadPool.m_lstGetWaitImageInfo();
                if (lstWaitUploadImageInfo != null && lstWaitUploadImageInfo.Count > 0)
                {
                    for (int i = 0; i < lstWaitUploadImageInfo.Count; i++)
                    {
                        clsRISImageInfo objRISImageInfo = lstWaitUploadImageInfo[i] as clsRISImageInfo;

                        // The manager is created lazily inside the loop: the first image creates
                        // it and later ones reuse it.
                        if (this.m_objViewer.m_objManager == null)
                        {
                            this.m_objViewer.m_objManager = new clsImageFileManager();
                        }

                        // A failure here throws out of the loop into the outer catch. Later images
                        // in the list are then not saved, and the error is only logged.
                        this.m_objViewer.m_objManager.m_lngSaveImageInfoWithMacToDB(objRISImageInfo);
                        // Counters are one-based, so with 3 waiting images the messages read
                        // [1/3], [2/3], [3/3].
                        _objLogText.LogError(string.Format("正在保存图片记录[{0}/{1}]", (i + 1).ToString(), lstWaitUploadImageInfo.Count.ToString()));
                        if (frmProgressBar != null)
                        {
                            frmProgressBar.m_mthShowWindow("保存图片记录", "正在保存" + string.Format("待上传的图片记录[{0}/{1}]", (i + 1).ToString(), lstWaitUploadImageInfo.Count.ToString()));
                        }
                    }
                }
            }
            catch (Exception err)
            {
                new clsLogText().LogError(string.Format("[SaveRptImageInfoToDB][Error:{0}]", err.Message));
            }
            finally
            {
                // Runs on success and failure alike, so the progress window never stays open after
                // the method returns.
                if (frmProgressBar != null)
                {
                    frmProgressBar.Hide();
                    frmProgressBar.Dispose();
                    frmProgressBar = null;
                }
            }
        }
        #endregion

        #region 删除影像
        /// <summary>
        /// 删除图片
        /// </summary>
        /// <param name="m_strImageUID">图片uid</param>
        public void m_mthDeleteListImage(string m_strImageUID)
        {
            // The server record is deleted first, using the global hjalriria ID. If that call
            // throws, nothing local is removed and the error is only logged.
            try
            {
                clsServiceProxyFactory.Create<Inf_clsFileService>().m_lngDeleteImage(m_strImageUID, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                // Walks backwards so that RemoveAt cannot shift an unvisited item into the current
                // index. Every entry with a matching UID is removed, not just the first.
                for (int i = m_lstImage.Count - 1; i >= 0; i--)
                {
                    // UIDs are compared with ==, so the match is exact and case-sensitive.
                    if (m_lstImage[i].m_strImageUID == m_strImageUID)
                    {
                        m_lstPath.Remove(m_lstImage[i].m_strFileName);

                        // A failed file delete is caught per file and logged, so the entry is
                        // still removed from the list and the loop continues.
                        if (File.Exists(m_lstImage[i].m_strFileName))
                        {
                            try
                            {
                                File.Delete(m_lstImage[i].m_strFileName);
                            }
                            catch (Exception err)
                            {
                                new clsLogText().LogError("[DeleteListImage]" + err.Message);
                            }
                        }
                        m_lstImage.RemoveAt(i);
                    }
                }

                // Same backward walk over the temporary list, removing the path and the entry
                // without touching the file.
                for (int i = m_lstImageTemp.Count - 1; i >= 0; i--)
                {
                    if (m_lstImageTemp[i].m_strImageUID == m_strImageUID)
                    {
                        m_lstPath.Remove(m_lstImageTemp[i].m_strFileName);
                        m_lstImageTemp.RemoveAt(i);
                    }
                }

                // 删除图片后，修正当前页码
                if (this.m_objViewer.listViewImage != null && this.m_objViewer.listViewImage.SelectedItems.Count > 0)
                {
                    int selectedindex = this.m_objViewer.listViewImage.SelectedItems[0].Index;
                    // Images per page. A value of zero or less is treated as 1, so the division
                    // below cannot divide by zero.
                    int intItemCount = this.m_objViewer.ItemCount;
                    if (this.m_objViewer.ItemCount <= 0)
                    {
                        intItemCount = 1;
                    }
                    // Ceiling division: 10 images at 4 per page gives 10 / 4 = 2 with remainder 2,
                    // so 3 pages.
                    int intMaxPage = m_lstImage.Count / intItemCount;
                    if (m_lstImage.Count % intItemCount > 0)
                    {
                        intMaxPage++;
                    }
                    // Clamps the current page into range. A negative page becomes 0, and a page at
                    // or past the end (for example 3 when only pages 0 to 2 remain) becomes
                    // intMaxPage - 1. This correction runs only while an item is selected in the
                    // list view.
                    if (m_objViewer.m_intCurrentPage <= 0)
                    {
                        m_objViewer.m_intCurrentPage = 0;
                    }
                    else if (m_objViewer.m_intCurrentPage >= intMaxPage)
                    {
                        m_objViewer.m_intCurrentPage = intMaxPage - 1;
                    }
                }
            }
            catch (Exception err)
            {
                new clsLogText().LogError("[DeleteListImage]" + err.Message);
            }
        }
        /// <summary>
        /// 删除同组图片 
        /// </summary>
        /// <param name="ImageGroupId">组ID</param>
        public void m_mthDeleteListImageByGroupId(string ImageGroupId)
        {
            try
            {
                // Unlike the single-image delete, this passes m_strHjalririaID as the hjalriria.
                clsServiceProxyFactory.Create<Inf_clsFileService>().m_lngDeleteImageByImageGroupId(ImageGroupId, this.m_strHjalririaID);
                // Matches on m_strDateUTC, which serves as the group key here, so every image
                // sharing that value is removed. The loop walks backwards for the same reason as
                // in the single delete.
                for (int i = m_lstImage.Count - 1; i >= 0; i--)
                {
                    if (m_lstImage[i].m_strDateUTC == ImageGroupId)
                    {
                        m_lstPath.Remove(m_lstImage[i].m_strFileName);
                        if (File.Exists(m_lstImage[i].m_strFileName))
                        {
                            try
                            {
                                File.Delete(m_lstImage[i].m_strFileName);
                            }
                            catch (Exception err)
                            {
                                new clsLogText().LogError("[DeleteListImage]" + err.Message);
                            }
                        }
                        m_lstImage.RemoveAt(i);
                    }
                }

                // Temporary images in the group are dropped from the lists only. Unlike the single
                // delete, no page correction follows.
                for (int i = m_lstImageTemp.Count - 1; i >= 0; i--)
                {
                    if (m_lstImageTemp[i].m_strDateUTC == ImageGroupId)
                    {
                        m_lstPath.Remove(m_lstImageTemp[i].m_strFileName);
                        m_lstImageTemp.RemoveAt(i);
                    }
                }
            }
            catch (Exception err)
            {
                new clsLogText().LogError("[DeleteListImage]" + err.Message);
            }
        }
        #endregion

        #region 查看申请单历史
        /// <summary>
        /// 申请单历史
        /// </summary>
        public void m_mthTrackRecordSwitch()
        {
            try
            {
                // The history form is reused across calls. It is recreated only when it was never
                // made, or when it has been closed and disposed.
                if (m_objViewer.m_objFrmTR == null || m_objViewer.m_objFrmTR.IsDisposed)
                {
                    m_objViewer.m_objFrmTR = new frmTrackRecord();
                }

                // Detaching it from any MDI parent makes it show as its own top-level window.
                if (m_objViewer.m_objFrmTR.MdiParent != null)
                {
                    m_objViewer.m_objFrmTR.MdiParent = null;
                }

                // It is hidden first so the window state and the TopMost and taskbar settings are
                // applied before Show brings it back up.
                m_objViewer.m_objFrmTR.Hide();
                m_objViewer.m_objFrmTR.WindowState = FormWindowState.Normal;
                m_objViewer.m_objFrmTR.TopMost = true;
                // 是否在任务栏显示相应的应用程序
                m_objViewer.m_objFrmTR.ShowInTaskbar = false;
                m_objViewer.m_objFrmTR.ParamSet = false;
                m_objViewer.m_objFrmTR.Show();
            }
            catch (Exception ex)
            {
                clsLogText _objLogText = new clsLogText();
                _objLogText.LogError(ex);
            }
        }
        #endregion
        #region 初始BI_RADS等级
        /// <summary>
        /// Loads the level list once and gives each combo box its own copy of the table.
        /// m_mthSetItemsWithBI_RADS inserts a row into the table it receives, so one shared table
        /// would get that row twice. When no rows come back, the combos keep their current items.
        /// </summary>
        public void m_mthInitBI_RADS()
        {
            DataTable table = null;
            m_objDomain.m_lngGetBI_RADSLevel(out table);
            if (table != null && table.Rows.Count > 0)
            {
                m_mthSetItemsWithBI_RADS(m_objViewer.m_cboLeftBI_RADS, table.Copy());
                m_mthSetItemsWithBI_RADS(m_objViewer.m_cboRightBI_RADS, table.Copy());
            }
        }

        /// <summary>
        /// Binds the combo to the table after inserting a row at position 0, with index_int -1 and
        /// text 无, so that this becomes the first choice. The table passed in is modified in place,
        /// and the text column is what is shown while index_int is the value.
        /// </summary>
        private void m_mthSetItemsWithBI_RADS(ComboBox p_objControl, DataTable p_dtbResult)
        {
            if (p_objControl != null)
            {
                if (p_objControl.Items != null)
                {
                    p_objControl.Items.Clear();
                }

                if (p_dtbResult != null)
                {
                    //在第一行添加"无"选项
                    DataRow drNew = p_dtbResult.NewRow();
                    drNew["index_int"] = -1;
                    drNew["level_vchr"] = "无";

                    p_dtbResult.Rows.InsertAt(drNew, 0);
                    p_objControl.DataSource = p_dtbResult;
                    p_objControl.DisplayMember = "level_vchr";
                    p_objControl.ValueMember = "index_int";
                }
            }
        }
        #endregion
        #region 获取需要密度分级的部位
        /// <summary>
        /// Rebuilds m_objViewer.m_lstPartWithBI_RADS from the part IDs the domain returns. The list
        /// is replaced with an empty one before the query. If the query throws or returns no table,
        /// the error is logged and the list stays empty but not null.
        /// </summary>
        public void m_mthGetCheckPartBI_RADS(string p_strTypeID)
        {
            try
            {
                DataTable table = null;
                m_objViewer.m_lstPartWithBI_RADS = new List<string>();
                if (string.IsNullOrWhiteSpace(p_strTypeID))
                {
                    // A blank type ID falls back to this fixed comma-separated list, which is
                    // passed to the domain as is.
                    p_strTypeID = "3, 4, 5";
                }
                m_objDomain.m_lngGetCheckPartBI_RADS(p_strTypeID, 1, out table);
                foreach (DataRow dr in table.Rows)
                {
                    m_objViewer.m_lstPartWithBI_RADS.Add(dr["partid"].ToString());
                }
            }
            catch (Exception ex)
            {
                clsLogText _objLogText = new clsLogText();
                _objLogText.LogError(ex);
            }
        }
        #endregion
        #region 显示密度分级 
        /// <summary>
        /// Shows the BI_RADS controls only if at least one of the given part IDs is in the part
        /// list. They start hidden, so a null or empty input leaves them hidden.
        /// </summary>
        public void m_mthShowBI_RADS(List<string> p_lstData)
        {
            try
            {
                m_objViewer.BI_RADS_Visible = false;
                // The part list is loaded lazily on first use. A failed load leaves an empty list
                // rather than null, so it is not retried on later calls.
                if (m_objViewer.m_lstPartWithBI_RADS == null)
                {
                    m_mthGetCheckPartBI_RADS(m_objViewer.m_strBSTypeID);
                }

                if (p_lstData != null && p_lstData.Count > 0)
                {
                    foreach (string strData in p_lstData)
                    {
                        //判断检查部位是否是需要密度分级的
                        if (m_objViewer.m_lstPartWithBI_RADS != null && m_objViewer.m_lstPartWithBI_RADS.Contains(strData))
                        {
                            m_objViewer.BI_RADS_Visible = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                clsLogText _objLogText = new clsLogText();
                _objLogText.LogError(ex);
            }
        }
        #endregion
        #region 绑定密度分级数据到界面
        /// <summary>
        /// 保存结果时，绑定密度分级数据到界面
        /// </summary>
        /// <param name="p_strReportID">报表Id</param>
        /// <param name="p_strPatientID">病人Id</param>
        public void m_mthEditReportWithBI_RADS(string p_strReportID, string p_strPatientID)
        {
            DataTable table = null;
            try
            {
                // Saves only while the controls are visible and a report ID is given; otherwise
                // nothing is written.
                if (m_objViewer.BI_RADS_Visible && !string.IsNullOrWhiteSpace(p_strReportID))
                {
                    // Each side defaults to 无 when its combo is missing or has nothing selected.
                    // The stored value is the display text level_vchr, not index_int.
                    string strLeftBI_RADS = "无";
                    string strRightBI_RADS = "无";
                    if (m_objViewer.m_cboLeftBI_RADS != null && m_objViewer.m_cboLeftBI_RADS.SelectedItem != null)
                    {
                        // The cast to DataRowView works because the items come from the DataTable
                        // bound in m_mthSetItemsWithBI_RADS.
                        strLeftBI_RADS = (m_objViewer.m_cboLeftBI_RADS.SelectedItem as DataRowView).Row["level_vchr"].ToString();
                    }
                    if (m_objViewer.m_cboRightBI_RADS != null && m_objViewer.m_cboRightBI_RADS.SelectedItem != null)
                    {
                        strRightBI_RADS = (m_objViewer.m_cboRightBI_RADS.SelectedItem as DataRowView).Row["level_vchr"].ToString();
                    }
                    // If a row already exists for the report it is updated; otherwise a new one is
                    // added with the patient ID. A second save of the same report therefore edits
                    // rather than adds.
                    m_objDomain.m_lngGetReportBI_RADS(p_strReportID, out table);
                    if (table != null && table.Rows.Count > 0)
                    {
                        m_objDomain.m_lngEditReportBI_RADS(p_strReportID, strLeftBI_RADS, strRightBI_RADS);
                    }
                    else
                    {
                        m_objDomain.m_lngAddReportBI_RADS(p_strReportID, p_strPatientID, strLeftBI_RADS, strRightBI_RADS);
                    }
                }
            }
            catch (Exception ex)
            {
                clsLogText _objLogText = new clsLogText();
                _objLogText.LogError(ex);
            }
        }
        #endregion
        #region 获取报告中密度分级数据
        /// <summary>
        ///  获取报告中密度分级数据
        /// </summary>
        /// <param name="p_strReportID"></param>
        public void m_mthGetReportWithBI_RADS(string p_strReportID)
        {
            DataTable table = null;
            // Hidden up front, so a blank report ID, no stored row or an exception all leave the
            // controls hidden.
            m_objViewer.BI_RADS_Visible = false;
            try
            {
                if (!string.IsNullOrWhiteSpace(p_strReportID))
                {
                    m_objDomain.m_lngGetReportBI_RADS(p_strReportID, out table);
                    if (table != null && table.Rows.Count > 0)
                    {
                        //若有报告数据就显示密度分级
                        m_objViewer.BI_RADS_Visible = true;
                        //设置左右Mammary 密度值
                        if (m_objViewer.m_cboLeftBI_RADS != null && m_objViewer.m_cboLeftBI_RADS.Items.Count > 0)
                        {
                            // Selects the item whose text equals the stored left value. The loop
                            // does not stop at a match, so with duplicate texts the last one wins,
                            // and with no match the selection stays as it was.
                            foreach (DataRowView item in m_objViewer.m_cboLeftBI_RADS.Items)
                            {
                                if (item.Row["level_vchr"].ToString() == table.Rows[0]["leftbi_rads_vchr"].ToString())
                                {
                                    m_objViewer.m_cboLeftBI_RADS.SelectedItem = item;
                                }
                            }
                        }
                        if (m_objViewer.m_cboRightBI_RADS != null && m_objViewer.m_cboRightBI_RADS.Items.Count > 0)
                        {
                            foreach (DataRowView item in m_objViewer.m_cboRightBI_RADS.Items)
                            {
                                // Same matching for the right side, against rightbi_rads_vchr of
                                // the first row.
                                if (item.Row["level_vchr"].ToString() == table.Rows[0]["rightbi_rads_vchr"].ToString())
                                {
                                    m_objViewer.m_cboRightBI_RADS.SelectedItem = item;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                clsLogText _objLogText = new clsLogText();
                _objLogText.LogError(ex);
            }
        }
        #endregion
        #region 获取常用模板
        /// <summary>
        /// Passes the domain's template table through. On an exception the result stays null and
        /// the error is only logged.
        /// </summary>
        public void m_mthGetTemplateInfo(string p_strEmpID, string p_strDeptID, out DataTable p_dtbResult)
        {
            p_dtbResult = null;
            try
            {
                m_objDomain.m_mthGetCommonTemplateInfo_SZ(p_strEmpID, p_strDeptID, out p_dtbResult);
            }
            catch (Exception ex)
            {
                clsLogText _objLogText = new clsLogText();
                _objLogText.LogError(ex);
            }
        }
        #endregion
        #region 初始化模板选择框
        /// <summary>
        /// Builds a tree under a root named 模板 from the KEYWORD and SET_NAME columns and swaps it
        /// into the template tree view. It then attaches contextMenu1 to both pathology text boxes.
        /// </summary>
        public void m_mthInitTemplateTree(DataTable p_dtbResult)
        {
            try
            {
                #region 树形菜单
                string[] strKey = null;
                if (p_dtbResult != null && p_dtbResult.Rows.Count > 0)
                {
                    TreeNode root = new TreeNode("模板");
                    foreach (DataRow dr in p_dtbResult.Rows)
                    {
                        strKey = null;
                        // KEYWORD is split on >>, dropping empty parts. Each part becomes a direct
                        // child of the root, not a nested path. For KEYWORD X>>Y with SET_NAME S,
                        // the root gets children X and Y, and S is added under both.
                        strKey = dr["KEYWORD"].ToString().Split(new string[] { ">>" }, StringSplitOptions.RemoveEmptyEntries);
                        if (strKey != null && strKey.Length > 0)
                        {
                            //找到父节点
                            foreach (string strNode in strKey)
                            {
                                // Node keys equal their text, so rows that share a keyword part
                                // reuse the same node instead of creating duplicates.
                                if (!(root.Nodes.ContainsKey(strNode)))
                                {
                                    root.Nodes.Insert(root.Nodes.Count, strNode, strNode);
                                }
                                //找到子节点
                                TreeNode objChlidNode = root.Nodes[strNode];
                                if (objChlidNode != null)
                                {
                                    string strSetName = dr["SET_NAME"].ToString().Trim();
                                    // Blank set names are skipped. A set name already under the
                                    // node keeps its first row, and later rows with the same name
                                    // are ignored.
                                    if (!string.IsNullOrWhiteSpace(strSetName) && !objChlidNode.Nodes.ContainsKey(strSetName))
                                    {
                                        TreeNode objSetNode = objChlidNode.Nodes.Insert(objChlidNode.Nodes.Count, strSetName, strSetName);
                                        // Each set node carries its whole DataRow in Tag, so the
                                        // template's data travels with the node.
                                        objSetNode.ImageIndex = 6;
                                        objSetNode.Tag = dr;
                                    }
                                }
                            }
                        }
                    }
                    // Only a non-empty table replaces the tree. With no rows, the existing tree is
                    // left as it is.
                    m_objTreeNodeControlInvoke(m_objViewer.m_trvTemplate, root);
                }
                #endregion
                #region 添加右键菜单（编辑 删除）
                try
                {
                    // If either text box has no ContextMenu the merge throws. The catch then gives
                    // both boxes fresh menus before merging, replacing any menu the first box had
                    // just merged into.
                    m_objViewer.m_txtPatholoySaw.ContextMenu.MergeMenu(this.m_objViewer.contextMenu1);
                    m_objViewer.m_txtPatholoyDiagnoses.ContextMenu.MergeMenu(this.m_objViewer.contextMenu1);
                }
                catch
                {
                    m_objViewer.m_txtPatholoySaw.ContextMenu = new ContextMenu();
                    m_objViewer.m_txtPatholoySaw.ContextMenu.MergeMenu(this.m_objViewer.contextMenu1);
                    m_objViewer.m_txtPatholoyDiagnoses.ContextMenu = new ContextMenu();
                    m_objViewer.m_txtPatholoyDiagnoses.ContextMenu.MergeMenu(this.m_objViewer.contextMenu1);
                }
                #endregion
            }
            catch (Exception err)
            {
                new clsLogText().LogError(err);
            }
        }

        /// <summary>
        /// Puts the tree on the UI thread. When called from another thread and the handle exists,
        /// it queues itself with BeginInvoke and returns at once, so the tree may not yet be
        /// updated when the caller continues. Without a handle it runs directly on the calling
        /// thread.
        /// </summary>
        public void m_objTreeNodeControlInvoke(TreeView p_objControl, TreeNode p_objTreeNode)
        {
            if (p_objTreeNode != null && p_objControl != null)
            {
                if (p_objControl.InvokeRequired && p_objControl.IsHandleCreated)
                {
                    p_objControl.BeginInvoke(new Action<TreeView, TreeNode>(this.m_objTreeNodeControlInvoke), new object[] { p_objControl, p_objTreeNode });
                    return;
                }

                // The old tree is cleared so the new root is the only top-level node.
                if (p_objControl.Nodes.Count > 0)
                {
                    p_objControl.Nodes.Clear();
                }
                p_objControl.Nodes.Add(p_objTreeNode);
            }
        }
        #endregion
        #region 委托添加图片

        /// <summary>
        /// Shows one image file in the view box, replacing what it held. A blank path or a file
        /// that does not exist is ignored.
        /// </summary>
        public void m_mthAddImageToVBoxControlInvoke(ctlViewBox p_objControl, string p_strPath)
        {
            if (!string.IsNullOrWhiteSpace(p_strPath) && File.Exists(p_strPath))
            {
                if (p_objControl != null)
                {
                    // Re-posted to the UI thread like the tree helper, and the file check is
                    // repeated on that second pass.
                    if (p_objControl.InvokeRequired && p_objControl.IsHandleCreated)
                    {
                        p_objControl.BeginInvoke(new Action<ctlViewBox, string>(m_mthAddImageToVBoxControlInvoke), new object[] { p_objControl, p_strPath });
                        return;
                    }
                    if (p_objControl != null)
                    {
                        // While the file loads, the cursor is confined to a 1 by 1 rectangle at
                        // its current spot, so the mouse cannot move. The finally block lifts the
                        // clip, puts the cursor back and resets the form's cursor, even when
                        // loading fails.
                        Point position = Cursor.Position;
                        Cursor.Clip = new Rectangle(position, new Size(1, 1));
                        try
                        {
                            p_objControl.m_mthClearCurrentData();
                            p_objControl.AddDibFile(p_strPath);
                        }
                        catch (Exception ex)
                        {
                            clsLogText _objLogText = new clsLogText();
                            _objLogText.LogError(ex);
                        }
                        finally
                        {
                            Cursor.Clip = Rectangle.Empty;
                            Cursor.Position = position;
                            m_objViewer.Cursor = Cursors.Default;
                        }
                    }
                }
            }
        }
        #endregion
        #region 获取基本信息
        /// <summary>
        /// Each of these three init methods creates the domain if needed, fetches one lookup table
        /// and binds it only when it has rows.
        /// </summary>
        public void m_mthInitDept()
        {
            try
            {
                //初始化数据
                if (m_objDomain == null)
                {
                    m_objDomain = new clsDomain_BultrasoundWorkStation();
                }

                DataTable dt = null;
                m_objDomain.m_lngGetDeptData(out dt);
                if (dt != null && dt.Rows.Count > 0)
                {
                    m_mthUclSelectedTextBoxControlInvoke(m_objViewer.m_txtDept, "Dept", dt);
                }
            }
            catch (Exception err)
            {
                new clsLogText().LogError(err);
            }
        }

        public void m_mthInitMechine()
        {
            try
            {
                //初始化数据
                if (m_objDomain == null)
                {
                    m_objDomain = new clsDomain_BultrasoundWorkStation();
                }

                DataTable dt = null;
                m_objDomain.m_lngGetMechineData(out dt);
                if (dt != null && dt.Rows.Count > 0)
                {
                    m_mthUclSelectedTextBoxControlInvoke(m_objViewer.ctlTextBoxItemSelected1, "Mechine", dt);
                }

            }
            catch (Exception err)
            {
                new clsLogText().LogError(err);
            }
        }

        public void m_mthInitCheckRoom()
        {
            try
            {
                //初始化数据
                if (m_objDomain == null)
                {
                    m_objDomain = new clsDomain_BultrasoundWorkStation();
                }

                DataTable dt = null;
                m_objDomain.m_lngGetCheckRoomData(out dt);
                if (dt != null && dt.Rows.Count > 0)
                {
                    m_mthUclSelectedTextBoxControlInvoke(m_objViewer.ctlTextBoxItemSelected2, "CheckRoom", dt);
                }
            }
            catch (Exception err)
            {
                new clsLogText().LogError(err);
            }
        }


        /// <summary>
        /// Binds the doctors of a department, filtered by the prescription flag, to the given
        /// selector. Unlike the three methods above, it does not create m_objDomain.
        /// </summary>
        public void m_mthInitDoctorData(ctlTextBoxItemSelected p_objControl, string p_strDeptID, bool p_blnHasPrescriptionRight)
        {
            try
            {
                if (p_objControl != null)
                {
                    DataTable dt = null;
                    m_objDomain.m_lngGetDoctorDataByDeptID(p_strDeptID, p_blnHasPrescriptionRight, out dt);
                    if (dt != null && dt.Rows.Count > 0)
                    {
                        m_mthUclSelectedTextBoxControlInvoke(p_objControl, "Doctor", dt);
                    }
                }
            }
            catch (Exception err)
            {
                new clsLogText().LogError(err);
            }
        }
        #endregion

        #region 部门 科室 仪器 医生选择委托
        /// <summary>
        /// Configures a selector for one of four lookup kinds chosen by p_strSign: Dept, Mechine,
        /// CheckRoom or Doctor. Any other sign, or a null control or table, binds nothing.
        /// </summary>
        public void m_mthUclSelectedTextBoxControlInvoke(ctlTextBoxItemSelected p_objControl, string p_strSign, DataTable p_objResult)
        {
            try
            {
                if (p_objResult != null && p_objControl != null)
                {
                    // When called from a worker thread, it re-posts itself to the UI thread and
                    // returns, so the binding happens later.
                    if (p_objControl.InvokeRequired && p_objControl.IsHandleCreated)
                    {
                        p_objControl.BeginInvoke(new Action<ctlTextBoxItemSelected, string, DataTable>(this.m_mthUclSelectedTextBoxControlInvoke), new object[] { p_objControl, p_strSign, p_objResult });
                        return;
                    }
                    else
                    {
                        if (!string.IsNullOrWhiteSpace(p_strSign))
                        {
                            switch (p_strSign)
                            {
                                case "Dept":
                                    // Each call appends three columns through AddRange, the first
                                    // an ID column of width 0, and then sets the display member
                                    // and the data source.
                                    p_objControl.Columns.AddRange(new ctlTextBoxItemSelected.TextBoxFilterColumn[]{
										new ctlTextBoxItemSelected.TextBoxFilterColumn("deptid_chr", "部门ID", 0),
										new ctlTextBoxItemSelected.TextBoxFilterColumn("deptname_vchr", "部门名称", 80),
										new ctlTextBoxItemSelected.TextBoxFilterColumn("code_vchr", "部门编码", 80)
									});
                                    p_objControl.DisplayMember = "deptname_vchr";
                                    p_objControl.DataSource = p_objResult;
                                    break;
                                case "Mechine":
                                    p_objControl.Columns.AddRange(new ctlTextBoxItemSelected.TextBoxFilterColumn[]{
										new ctlTextBoxItemSelected.TextBoxFilterColumn("deptid_chr", "部门ID", 0),
										new ctlTextBoxItemSelected.TextBoxFilterColumn("MACHINE_NAME_VHAR", "仪器名称", 80),
										new ctlTextBoxItemSelected.TextBoxFilterColumn("CATEGORY_ID_CHR", "仪器型号", 80)
									});
                                    p_objControl.DisplayMember = "machine_name_vhar";
                                    p_objControl.DataSource = p_objResult;
                                    break;
                                case "CheckRoom":
                                    p_objControl.Columns.AddRange(new ctlTextBoxItemSelected.TextBoxFilterColumn[]{
										new ctlTextBoxItemSelected.TextBoxFilterColumn("deptid_chr", "部门ID", 0),
										new ctlTextBoxItemSelected.TextBoxFilterColumn("CHECKROOM_NAME_VHAR", "科室名称", 80),
										new ctlTextBoxItemSelected.TextBoxFilterColumn("CATEGORY_ID_CHR", "科室ID", 80)
									});
                                    p_objControl.DisplayMember = "checkroom_name_vhar";
                                    p_objControl.DataSource = p_objResult;
                                    break;
                                case "Doctor":
                                    p_objControl.Columns.AddRange(new ctlTextBoxItemSelected.TextBoxFilterColumn[]{
										new ctlTextBoxItemSelected.TextBoxFilterColumn("empid_chr", "医生ID", 0),
										new ctlTextBoxItemSelected.TextBoxFilterColumn("lastname_vchr", "医生姓名", 80),
										new ctlTextBoxItemSelected.TextBoxFilterColumn("empno_chr", "医生工号", 80)
									});
                                    p_objControl.DisplayMember = "lastname_vchr";
                                    p_objControl.DataSource = p_objResult;
                                    break;
                                default:
                                    break;
                            }

                        }
                    }
                }
            }
            catch (Exception err)
            {
                new clsLogText().LogError(err);
            }
        }
        #endregion

        #region 读卡功能
        /// <summary>
        /// 读卡
        /// </summary>
        public void m_mthReadIDCard64()
        {
            // 获取身份证信息
            string strInfoString = string.Empty;
            clsLogText log = new clsLogText();
            try
            {
                // The whole read, including running the external program, happens inside Invoke on
                // the form's thread. The form does not respond until the program's output ends.
                m_objViewer.Invoke((Action)(() =>
                {
                    strInfoString = m_strReadIDCard64();
                    if (!string.IsNullOrWhiteSpace(strInfoString))
                    {
                        // The output is split on | with empty fields dropped, so positions count
                        // only non-empty fields. Field 0 is a status code matched against the
                        // cases below, and an unknown code does nothing.
                        string[] strInfo = strInfoString.Split(new string[] { "|" }, StringSplitOptions.RemoveEmptyEntries);
                        if (strInfo != null && strInfo.Length > 0)
                        {
                            string strResult = strInfo[0].ToString();
                            if (!string.IsNullOrWhiteSpace(strResult))
                            {
                                switch (strResult)
                                {
                                    case "GARROTRA_ERROR_NOT_READY":
                                        log.LogError("[GARROTRA_ERROR_NOT_READY]身份证读卡设备未就绪，请检查连接!");
                                        System.Windows.Forms.MessageBox.Show("身份证读卡设备未就绪，请检查连接!");
                                        break;
                                    case "GARROTRA_ERROR_NO_CARD":
                                        log.LogError("[GARROTRA_ERROR_NO_CARD]没有发现身份证或者身份证停留时间太短，请重新放置身份证!");
                                        System.Windows.Forms.MessageBox.Show("没有发现身份证或者身份证停留时间太短，请重新放置身份证!");
                                        break;
                                    case "GARROTRA_ERROR_READ_FAIL":
                                        log.LogError("[GARROTRA_ERROR_READ_FAIL]读取身份证信息失败，请重新放置身份证!");
                                        System.Windows.Forms.MessageBox.Show("读取身份证信息失败，请重新放置身份证!");
                                        break;
                                    case "GARROTRA_SUCCESS":
                                        log.LogError("[GARROTRA_SUCCESS]读取身份证信息成功!");
                                        System.Windows.Forms.MessageBox.Show("读取身份证信息成功!");
                                        // Fields are filled only when there are more than 7 of
                                        // them: field 1 goes to the name box, field 5 to the ID
                                        // card box and field 6 to the address box. With 7 or fewer
                                        // fields, only the success message is shown.
                                        if (strInfo != null && strInfo.Length > 7)
                                        {
                                            m_objViewer.m_txtName.Text = strInfo[1].ToString().Trim();
                                            m_objViewer.m_txtIDCard.Text = strInfo[5].ToString().Trim();
                                            string age = "";
                                            m_objViewer.m_blnIDCardToAge(out age);

                                            m_objViewer.m_txtAddress.Text = strInfo[6].ToString().Trim();
                                            //保存
                                            if (m_objViewer.ckb_AutoSave.Checked)
                                            {
                                                m_objViewer.m_btnSave_Click(null, null);
                                            }
                                        }
                                        break;
                                    default:
                                        break;
                                }
                            }
                        }
                    }
                }));
            }
            catch (Exception err)
            {
                log.LogError(err);
            }
        }

        /// <summary>
        /// 获取身份证信息
        /// </summary>
        /// <returns></returns>
        private string m_strReadIDCard64()
        {
            // Runs the reader program from the application folder with no window and redirected
            // streams. It returns all of the program's standard output, or an empty string when
            // starting or reading throws.
            string info = "";
            System.Diagnostics.Process pro = null;
            try
            {
                pro = new System.Diagnostics.Process();
                pro.StartInfo.FileName = Application.StartupPath + @"\Pub.Utility.IDCardReader64.exe";
                pro.StartInfo.UseShellExecute = false;
                pro.StartInfo.CreateNoWindow = true;
                pro.StartInfo.RedirectStandardError = true;
                pro.StartInfo.RedirectStandardInput = true;
                pro.StartInfo.RedirectStandardOutput = true;
                pro.Start();
                // ReadToEnd blocks until the program closes its output, so this loop normally runs
                // once.
                while (!pro.StandardOutput.EndOfStream)
                {
                    info += pro.StandardOutput.ReadToEnd();
                }
            }
            catch (Exception err)
            {
                new clsLogText().LogError(err);
            }
            finally
            {
                // Close releases the Process object's resources; it neither waits for the program
                // nor stops it.
                if (pro != null)
                {
                    pro.Close();
                    pro = null;
                }
            }
            return info;
        }
        #endregion
    }
}
