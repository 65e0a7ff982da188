/*
 * Fetches registered, finished and returned items through the form's controller and loads them
 * into lsvRegisterList and lsvFinishList, with finished and returned items sharing lsvFinishList.
 * The lists load either in a background worker, or synchronously with card, name, inpatient-ID and
 * day-range filters. Right-clicking a row in any of the three lists fills one shared context menu,
 * whose entries depend on the list and group of that row. The MouseDown handlers store the clicked
 * subitem and the row's third-column ID in form fields; the menu click handlers read those fields
 * and then clear the ID. Cancelling a registration removes the matching rows from both lists and
 * resets the application info through the controller. The file also loads the camera-source combo,
 * sets the capture-card size, and enables save, commit and audit from the current report's status.
 */
using System;
using System.Windows.Forms;
using System.ServiceModel;
using jalmeDor.Base.Control;
using jalmeDor.Base.Gui;
using UtilityLibrary.WinControls;
using System.ServiceModel.Description;
using jalmeDor.Pub.Utility;
using jalmeDor.Ris.ValueObject;
using System.Collections.Generic;
using jalmeDor.Ris.Base.Utility.Gui;
using System.Data;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Global.Data;
using System.Linq;
using System.Text;
using System.Drawing;
namespace jalmeDor.Ris.Opr.US.Gui
{
    public partial class frmBultrasoundWorkStation_SZ : frmMDI_Child_Base
    {
        #region 加载业务和报告列表的相关方法

        #region 线程处理的相关方法

        /// <summary>
        /// Runs on the worker thread. It asks the controller for three lists by status code (0, 1
        /// and 3) and returns them through e.Result as a dictionary keyed RegisterList, FinishList
        /// and RetrialList, which the completed handler below unpacks. If objController is null,
        /// e.Result stays null, and the completed handler only re-enables the lists.
        /// </summary>
        private void m_bgwRegAndFinishList_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            //置业务列表为不可用
            m_mthSetListViewEnable(false);
            // Exceptions are logged and swallowed here, so the completed handler never sees them
            // in e.Error; it just finds no usable result.
            try
            {
                // The three key strings are also read by the completed handler, and RetrialList
                // also names the group that the finish list's right-click handler looks up.
                Dictionary<string, ListViewItem[]> WorkItemListResult = new Dictionary<string, ListViewItem[]>();
                if (objController != null)
                {
                    #region 登记列表
                    // Status code 0 fills the RegisterList key.
                    ListViewItem[] objRegisterCollection = null;
                    ((clsCtlBultrasoundWorkStation_SZ)objController).m_mthGetListByStatus(0, out objRegisterCollection);
                    //生成界面记录列表
                    if (objRegisterCollection != null)
                    {
                        WorkItemListResult.Add("RegisterList", objRegisterCollection);
                    }
                    else
                    {
                        // A null array is stored as an empty one so the key is always present, and
                        // the completed handler still passes this list on instead of skipping it.
                        WorkItemListResult.Add("RegisterList", new ListViewItem[0]);
                    }
                    #endregion

                    #region 完成列表
                    // Status code 1 fills the FinishList key.
                    ListViewItem[] objFinishCollection = null;
                    ((clsCtlBultrasoundWorkStation_SZ)objController).m_mthGetListByStatus(1, out objFinishCollection);
                    //生成界面记录列表
                    if (objFinishCollection != null)
                    {
                        WorkItemListResult.Add("FinishList", objFinishCollection);
                    }
                    else
                    {
                        // Kept as an empty array for the same reason: the key must reach the
                        // completed handler.
                        WorkItemListResult.Add("FinishList", new ListViewItem[0]);    
                    }
                    #endregion

                    #region 退审列表
                    // Status code 3 fills the RetrialList key.
                    ListViewItem[] objRetrialCollection = null;
                    ((clsCtlBultrasoundWorkStation_SZ)objController).m_mthGetListByStatus(3, out objRetrialCollection);
                    //生成界面记录列表
                    if (objRetrialCollection != null)
                    {
                        WorkItemListResult.Add("RetrialList", objRetrialCollection);
                    }
                    else
                    {
                        // An empty retrial array later makes the completed handler hide
                        // m_lblRetrialTips.
                        WorkItemListResult.Add("RetrialList", new ListViewItem[0]);    
                    }
                    #endregion

                    // Set only after all three keys are added. If any of the three calls throws,
                    // the result stays unset and no list is updated on this run.
                    e.Result = WorkItemListResult;
                }
            }
            catch (System.Exception ex)
            {
                // Logging only; the lists are not touched when the fetch fails.
                new clsLogText().LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Runs after the worker ends. RegisterList goes straight to lsvRegisterList, while
        /// FinishList and RetrialList are repacked into one dictionary so lsvFinishList is filled
        /// with both in one controller call. m_lblRetrialTips is shown only when the retrial array
        /// holds at least one item.
        /// </summary>
        private void m_bgwRegAndFinishList_RunWorkerCompleted(Object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            try
            {
                // The finally below re-enables the lists on every path, including when e is null
                // or holds no result.
                if (e != null)
                {
                    // The type check covers an unset result (no controller, or the worker threw)
                    // and any other object; in either case nothing is loaded.
                    if (e.Result != null && e.Result is Dictionary<string, ListViewItem[]>)
                    {
                        Dictionary<string, ListViewItem[]> objWorkItemList = e.Result as Dictionary<string, ListViewItem[]>;
                        // objController is checked again because the casts below need it.
                        if (objWorkItemList != null && objController != null)
                        {
                            #region 处理登记列表
                            // The register array is handed over whole, including an empty array,
                            // so an empty result still reaches the list.
                            if (objWorkItemList.ContainsKey("RegisterList"))
                            {
                                ((clsCtlBultrasoundWorkStation_SZ)objController).m_mthListControlInvoke(lsvRegisterList, objWorkItemList["RegisterList"]);
                            }
                            #endregion

                            #region 处理完成列表
                            // New on each run, so the ContainsKey checks below find it empty and
                            // each key is added at most once.
                            Dictionary<string, ListViewItem[]> objFinishItemList = new Dictionary<string, ListViewItem[]>();
                            // Only the key and its array are copied across; the finish list items
                            // themselves are built by the controller.
                            if (objWorkItemList.ContainsKey("FinishList"))
                            {
                                    ListViewItem[] objWorkItemArrayResult = objWorkItemList["FinishList"];  
                                    if (!objFinishItemList.ContainsKey("FinishList"))
                                    {
                                        objFinishItemList.Add("FinishList", objWorkItemArrayResult);    
                                    }
                            }

                            #endregion

                            #region 处理退审列表信息

                            // The retrial array joins the same dictionary as the finish array, and
                            // it also decides whether the tips label shows.
                            if (objWorkItemList.ContainsKey("RetrialList"))
                            {
                                ListViewItem[] objWorkItemArrayResult = objWorkItemList["RetrialList"];
                                if (!objFinishItemList.ContainsKey("RetrialList"))
                                {
                                    // The array is added even when empty, so the finish list's
                                    // retrial part is refreshed with no rows instead of being
                                    // skipped.
                                    objFinishItemList.Add("RetrialList", objWorkItemArrayResult);
                                }
                                //退审 查询退审原因的标签的处理放到下面
                                if (objWorkItemArrayResult != null && objWorkItemArrayResult.Length > 0)
                                {
                                    ((clsCtlBultrasoundWorkStation_SZ)objController).m_mthControlVisibleInvoke(m_lblRetrialTips, true);
                                }
                                else
                                {
                                    ((clsCtlBultrasoundWorkStation_SZ)objController).m_mthControlVisibleInvoke(m_lblRetrialTips, false);
                                }
                            }

                            #endregion

                            // Skipped when neither key arrived, and in that case lsvFinishList
                            // keeps its current rows.
                            if (objFinishItemList.Keys.Count > 0)
                            {
                                ((clsCtlBultrasoundWorkStation_SZ)objController).m_mthListControlInvoke(lsvFinishList, objFinishItemList);    
                            }
                        }
                    }
                }
                // This return, and the one in the catch, still run the finally, so the lists are
                // re-enabled on every path.
                return;
            }
            catch (Exception ex)
            {
                // The error is logged and the finally still restores the lists.
                new clsLogText().LogError(ex.ToString());
                return;
            }
            finally
            {
                //放开业务列表为可用
                m_mthSetListViewEnable(true);
            }
        }
        #endregion

        /// <summary>
        /// 根据登记日期查询预约的列表
        /// </summary>
        /// <param name="p_strPatientCard">患者的卡号</param>
        /// <param name="p_strPatientName">患者的姓名</param>
        /// <param name="p_datBegin">预约的开始时间</param>
        /// <param name="p_datEnd">预约的结束时间</param>
        /// <param name="type">业务类型</param>
        public void m_mthRefreshRegAndFinishListByDate(string p_strPatientCard, string p_strPatientName, string p_strInPatientID, DateTime p_datBegin, DateTime p_datEnd, int type)
        {
            //置业务列表为不可用
            m_mthSetListViewEnable(false);
            // The begin date moves to the start of its day and the end date to the last second of
            // its day, by formatting and parsing again. For example, a begin at 14:30 and an end
            // at 09:10 on one day become 00:00:00 and 23:59:59 of that day, so the whole day is
            // searched.
            string strBegin = p_datBegin.ToString("yyyy/MM/dd 00:00:00");
            string strEnd = p_datEnd.ToString("yyyy/MM/dd 23:59:59");
            p_datBegin = DateTime.Parse(strBegin);
            p_datEnd = DateTime.Parse(strEnd);
            // Unlike the worker path, the queries and list updates run on the calling thread, so
            // the caller waits until every controller call returns.
            try
            {
                // Uses the same key names as the worker path, so both paths fill the lists the
                // same way.
                Dictionary<string, ListViewItem[]> objResultDic = new Dictionary<string, ListViewItem[]>();
                if (objController != null)
                {
                    #region 查询登记列表
                    // type picks what is searched. 0 searches the register list only, 1 the finish
                    // and retrial lists, and 3 all of them. Any other value queries nothing,
                    // leaves objResultDic empty and updates no list.
                    if (type == 0 || type == 3)
                    {
                        // This overload passes the card, name, inpatient-ID and day-range filters
                        // to the controller.
                        ListViewItem[] objRegisterCollection = null;
                        ((clsCtlBultrasoundWorkStation_SZ)objController).m_mthGetListByStatus(0, p_strPatientCard, p_strPatientName, p_strInPatientID, p_datBegin, p_datEnd, out objRegisterCollection);
                        if (objRegisterCollection != null)
                        {
                            objResultDic.Add("RegisterList", objRegisterCollection);
                        }
                        else
                        {
                            // A null array becomes an empty one, so the register list is still
                            // refreshed and shows no rows.
                            objRegisterCollection = new ListViewItem[0];
                            objResultDic.Add("RegisterList", objRegisterCollection);
                        }
                    }
                    #endregion

                    #region 查询完成列表
                    // The retrial query sits inside this branch, so returned items are fetched
                    // only together with finished ones.
                    if (type == 1 || type == 3)
                    {
                        ListViewItem[] objFinishCollection = null;
                        ((clsCtlBultrasoundWorkStation_SZ)objController).m_mthGetListByStatus(1, p_strPatientCard, p_strPatientName, p_strInPatientID, p_datBegin, p_datEnd, out objFinishCollection);
                        if (objFinishCollection != null)
                        {
                            objResultDic.Add("FinishList", objFinishCollection);
                        }
                        else
                        {
                            // An empty array keeps the FinishList key present for the repacking
                            // below.
                            objFinishCollection = new ListViewItem[0];
                            objResultDic.Add("FinishList", objFinishCollection);    
                        }

                        #region 查询退审列表
                        // The retrial list uses the overload without card, name, inpatient-ID or
                        // date arguments, so it is fetched exactly as in the background worker
                        // whatever the filters are.
                        ListViewItem[] objRetrialCollection = null;
                        ((clsCtlBultrasoundWorkStation_SZ)objController).m_mthGetListByStatus(3, out objRetrialCollection);
                        //生成界面记录列表
                        if (objRetrialCollection != null)
                        {
                            objResultDic.Add("RetrialList", objRetrialCollection);
                        }
                        else
                        {
                            objResultDic.Add("RetrialList", new ListViewItem[0]);  
                        }
                        #endregion
                    }
                    #endregion

                    // objResultDic is created above and is never null here; the count check skips
                    // all list work when type matched nothing.
                    if (objResultDic != null && objResultDic.Count > 0)
                    {
                        if (objResultDic.ContainsKey("RegisterList"))
                        {
                            ((clsCtlBultrasoundWorkStation_SZ)objController).m_mthListControlInvoke(lsvRegisterList, objResultDic["RegisterList"]);
                            // Switches the outlook bar to band 1 after registrations load. When
                            // type is 3, the finish step below runs afterwards and leaves band 2
                            // showing.
                            outlookBar.CurrentBand = 1;
                        }
                        //列表数据
                        Dictionary<string, ListViewItem[]> dicFinish = new Dictionary<string, ListViewItem[]>();
                        // Same repacking as in the completed handler: the finish and retrial
                        // arrays go into one dictionary for lsvFinishList.
                        if (objResultDic.ContainsKey("FinishList"))
                        {
                            ListViewItem[] objWorkItemArrayResult = objResultDic["FinishList"];
                            if (!dicFinish.ContainsKey("FinishList"))
                            {
                                dicFinish.Add("FinishList", objWorkItemArrayResult);
                            }
                        }
                        // Present only when type is 1 or 3, because the retrial fetch sits inside
                        // the finish branch.
                        if (objResultDic.ContainsKey("RetrialList"))
                        {
                            ListViewItem[] objWorkItemArrayResult = objResultDic["RetrialList"];
                            if (!dicFinish.ContainsKey("RetrialList"))
                            {
                                // Added even when empty, so lsvFinishList's retrial part is
                                // refreshed to no rows.
                                dicFinish.Add("RetrialList", objWorkItemArrayResult);
                            }
                            //退审 查询退审原因的标签的处理放到下面
                            if (objWorkItemArrayResult != null && objWorkItemArrayResult.Length > 0)
                            {
                                ((clsCtlBultrasoundWorkStation_SZ)objController).m_mthControlVisibleInvoke(m_lblRetrialTips, true);
                            }
                            else
                            {
                                ((clsCtlBultrasoundWorkStation_SZ)objController).m_mthControlVisibleInvoke(m_lblRetrialTips, false);    
                            }
                        }

                        // With type 0 this stays empty, and lsvFinishList and the current band are
                        // left as they were.
                        if (dicFinish.Keys.Count > 0)
                        {
                            ((clsCtlBultrasoundWorkStation_SZ)objController).m_mthListControlInvoke(lsvFinishList, dicFinish);
                            // Set after the register step, so with type 3 this band wins.
                            outlookBar.CurrentBand = 2;    
                        }
                    }
                }
                return;
            }
            catch (Exception ex)
            {
                // Logged only; lists updated before the exception keep their new rows, and the
                // finally re-enables them.
                new clsLogText().LogError(ex.ToString());
                return;
            }
            finally
            {
                //放开业务列表为可用
                m_mthSetListViewEnable(true);
            }
        }
        #endregion

        #region 初始化相关方法
        /// <summary>
        /// 对部分控件进行事件绑定
        /// </summary>
        internal void m_mthWireEvent()
        {
            // Builds the context menu shared by all three lists and hooks their mouse handlers.
            // The MouseDown handlers find the entries again by their Name values, so those names
            // must match the strings checked there.
            try
            {
                //右键菜单
                p_ctlContextMenuStrip = new ContextMenu();
                // This entry's text is rewritten on each right-click to show the value about to be
                // copied.
                MenuItem paste = new MenuItem("复制");
                paste.Name = "Paste";
                paste.Click += new System.EventHandler(MuPaste_Click);
                p_ctlContextMenuStrip.MenuItems.Add(paste);
                // Hidden until a right-click on a row of the RetrialList group in lsvFinishList
                // shows it.
                MenuItem muRetrial = new MenuItem("查询退审原因");
                muRetrial.Name = "Retrial";
                muRetrial.Click += new System.EventHandler(MuRetrial_Click);
                muRetrial.Visible = false;
                p_ctlContextMenuStrip.MenuItems.Add(muRetrial);
                // Starts hidden; the register and finish list handlers show it only for rows with
                // at least seven subitems.
                MenuItem muCancelCurrentRegister = new MenuItem("取消客户当前申请单登记");
                muCancelCurrentRegister.Name = "CanelRegister";
                muCancelCurrentRegister.Click += new System.EventHandler(MuCancelRegister_Click);
                muCancelCurrentRegister.Visible = false;
                p_ctlContextMenuStrip.MenuItems.Add(muCancelCurrentRegister);
                // Starts hidden; shown only for rows with at least four subitems, outside the
                // retrial group.
                MenuItem muCancelAllCurrentRegister = new MenuItem("取消客户当天所有申请单登记");
                muCancelAllCurrentRegister.Name = "CanelAllRegister";
                muCancelAllCurrentRegister.Click += new System.EventHandler(MuCancelAllRegister_Click);
                muCancelAllCurrentRegister.Visible = false;
                p_ctlContextMenuStrip.MenuItems.Add(muCancelAllCurrentRegister);

                //拷贝
                // Selecting a request makes it the current item, which the click's load reads.
                this.lsvApplyList.SelectedIndexChanged += new System.EventHandler(this.lsvApplyList_SelectedIndexChanged);
                // All three lists share p_ctlContextMenuStrip, so each MouseDown handler sets
                // every entry's text and visibility before showing the menu.
                this.lsvApplyList.MouseDown += new System.Windows.Forms.MouseEventHandler(this.LsvApplyList_MouseDown);
                this.lsvRegisterList.MouseDown += new System.Windows.Forms.MouseEventHandler(LsvRegisterList_MouseDown);
                this.lsvFinishList.MouseDown += new System.Windows.Forms.MouseEventHandler(LsvFinishList_MouseDown);
            }
            catch (Exception ex)
            {
                new clsLogText().LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Handles mouse-down on lsvFinishList. A right-click on a row selects it alone and records
        /// the clicked subitem and the row's third subitem. It then shows the retrial-reason entry
        /// for RetrialList rows, or the cancel entries for other rows. A left-click selects the row
        /// and runs the list's click handler directly.
        /// </summary>
        private void LsvFinishList_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Right)
                {
                    // Clicks on empty space give a null Item, and nothing happens for them.
                    ListViewHitTestInfo info = lsvFinishList.HitTest(e.X, e.Y);
                    if (info.Item != null)
                    {
                        Point p = e.Location;
                        // Kept in a field because MuPaste_Click runs later and copies this
                        // subitem's text.
                        sub_LSVContent = info.SubItem;
                        // Clears other selections so a later action applies to exactly this row.
                        this.lsvFinishList.SelectedItems.Clear();
                        info.Item.Selected = true;
                        #region 退审查询原因菜单，根据退审原因确定是否能取消当前申请单登记或取消全部登记
                        // The row is found again from the current cursor position, converted to
                        // list coordinates, and this row decides the entries and the stored ID.
                        Point pm = lsvFinishList.PointToClient(System.Windows.Forms.Control.MousePosition);
                        ListViewItem currentItem = lsvFinishList.GetItemAt(pm.X, pm.Y);
                        // Null when lsvFinishList has no group keyed RetrialList, and then the
                        // group checks below are skipped.
                        ListViewGroup retrialGroup = lsvFinishList.Groups["RetrialList"];
                        #endregion
                        if (p_ctlContextMenuStrip != null && p_ctlContextMenuStrip.MenuItems.Count > 0)
                        {
                            foreach (MenuItem item in p_ctlContextMenuStrip.MenuItems)
                            {
                                if (item.Name == "Paste")
                                {
                                    // For example, a clicked cell showing 12 makes the entry read
                                    // 将"12"复制.
                                    item.Text = "将\"" + info.SubItem.Text + "\"复制";
                                }
                                else if (item.Name == "Retrial")
                                {
                                    if (retrialGroup != null)
                                    {
                                        //如果点击的是退审列表，开申请单号
                                        if (retrialGroup.Items.Contains(currentItem) && currentItem != null && currentItem.SubItems.Count > 3)
                                        {
                                            // Subitem 2 holds the ID that MuRetrial_Click passes
                                            // to the controller. Both cancel branches read the
                                            // same index, so the field ends with the same value
                                            // whichever branch runs last.
                                            strRecordOtherID = currentItem.SubItems[2].Text.Trim();
                                            item.Visible = true;
                                        }
                                        else
                                        {
                                            item.Visible = false;
                                        }
                                    }
                                }
                                else if (item.Name == "CanelRegister")
                                {
                                    // Reset to the plain text first, so a row without subitem 6
                                    // does not keep the bracketed text from an earlier
                                    // right-click.
                                    item.Text = "取消客户当前申请单登记";
                                    // At least seven subitems are needed because subitem 6 goes
                                    // inside the square brackets of the entry text.
                                    if (currentItem != null && currentItem.SubItems.Count > 6)
                                    {

                                        item.Text = string.Format("取消客户当前申请单[{0}]登记", currentItem.SubItems[6].Text.Trim());
                                        // The same ID is later used by MuCancelRegister_Click to
                                        // cancel just this registration.
                                        strRecordOtherID = currentItem.SubItems[2].Text.Trim();
                                        item.Visible = true;
                                    }
                                    else
                                    {
                                        item.Visible = false;
                                    }
                                    // Rows in the returned group never offer cancelling; this
                                    // overrides the visibility set just above.
                                    if (retrialGroup != null && retrialGroup.Items.Contains(currentItem))
                                    {
                                        item.Visible = false;
                                    }
                                }
                                else if (item.Name == "CanelAllRegister")
                                {
                                    // Four subitems are enough here because only subitem 2 is
                                    // read.
                                    if (currentItem != null && currentItem.SubItems.Count > 3)
                                    {
                                        strRecordOtherID = currentItem.SubItems[2].Text.Trim();
                                        item.Visible = true;
                                    }
                                    else
                                    {
                                        item.Visible = false;
                                    }
                                    // As with the single cancel, returned rows hide the cancel-all
                                    // entry whatever their subitem count.
                                    if (retrialGroup != null && retrialGroup.Items.Contains(currentItem))
                                    {
                                        item.Visible = false;
                                    }
                                }
                            }
                            // Shown at the mouse-down point, in coordinates relative to
                            // lsvFinishList.
                            p_ctlContextMenuStrip.Show(lsvFinishList, p);
                        }
                    }
                }
                    //解决某些情况下点击列表的右下角项不能触发ListView项失去焦点时触发LostFocus事件
                else if (e.Button == MouseButtons.Left)
                {
                    // A left-click selects the row itself and calls the click handler directly, so
                    // the row becomes current even where the list's own click would not fire. The
                    // handler receives null event args.
                    Point pm = lsvFinishList.PointToClient(System.Windows.Forms.Control.MousePosition);
                    ListViewItem currentItem = lsvFinishList.GetItemAt(pm.X, pm.Y);
                    if (currentItem != null)
                    {
                        lsvFinishList.SelectedItems.Clear();
                        currentItem.Selected = true;
                        lsvFinishList_Click(sender, null);
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors from hit-testing or the click handler are logged, and the menu is not
                // shown.
                new clsLogText().LogError(ex.ToString());
            }
        }

        /// <summary>
        /// 右键单击中间申请列表时弹出方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LsvRegisterList_MouseDown(object sender, MouseEventArgs e)
        {
            // Works like the finish list handler, except that the retrial entry is always hidden
            // and no group is checked. Both cancel entries depend only on the subitem counts of
            // the row under the cursor.
            try
            {
                if (e.Button == MouseButtons.Right)
                {
                    ListViewHitTestInfo info = lsvRegisterList.HitTest(e.X, e.Y);
                    if (info.Item != null)
                    {
                        Point p = e.Location;
                        sub_LSVContent = info.SubItem;
                        this.lsvRegisterList.SelectedItems.Clear();
                        info.Item.Selected = true;
                        if (p_ctlContextMenuStrip != null && p_ctlContextMenuStrip.MenuItems.Count > 0)
                        {
                            foreach (MenuItem item in p_ctlContextMenuStrip.MenuItems)
                            {
                                if (item.Name == "Paste")
                                {
                                    item.Text = "将\"" + info.SubItem.Text + "\"复制";
                                }
                                else if (item.Name == "Retrial")
                                {
                                    item.Visible = false;
                                }
                                else if (item.Name == "CanelRegister")
                                {
                                    // Each cancel branch resolves the row from the cursor position
                                    // on its own; both find the same row because the cursor has
                                    // not moved in between.
                                    Point pm = lsvRegisterList.PointToClient(System.Windows.Forms.Control.MousePosition);
                                    ListViewItem currentItem = lsvRegisterList.GetItemAt(pm.X, pm.Y);
                                    item.Text = "取消客户当前申请单登记";
                                    // Seven or more subitems are needed to show subitem 6 in the
                                    // entry text; shorter rows hide the entry.
                                    if (currentItem != null && currentItem.SubItems.Count > 6)
                                    {
                                        item.Text = string.Format("取消客户当前申请单[{0}]登记", currentItem.SubItems[6].Text.Trim());
                                        strRecordOtherID = currentItem.SubItems[2].Text.Trim();
                                        item.Visible = true;
                                    }
                                    else
                                    {
                                        item.Visible = false;
                                    }
                                }
                                else if (item.Name == "CanelAllRegister")
                                {
                                    Point pm = lsvRegisterList.PointToClient(System.Windows.Forms.Control.MousePosition);
                                    ListViewItem currentItem = lsvRegisterList.GetItemAt(pm.X, pm.Y);
                                    // Four subitems are needed to read the ID from subitem 2.
                                    if (currentItem != null && currentItem.SubItems.Count > 3)
                                    {
                                        strRecordOtherID = currentItem.SubItems[2].Text.Trim();
                                        item.Visible = true;
                                    }
                                    else
                                    {
                                        item.Visible = false;
                                    }
                                }
                            }
                            p_ctlContextMenuStrip.Show(lsvRegisterList, p);
                        }
                    }
                }
                    //解决某些情况下点击列表的右下角项不能触发ListView项失去焦点时触发LostFocus事件
                else if (e.Button == MouseButtons.Left)
                {
                    // As in the finish list, selecting here and calling lsvRegisterList_Click
                    // directly makes the row current even when the list's own click does not fire.
                    Point pm = lsvRegisterList.PointToClient(System.Windows.Forms.Control.MousePosition);
                    ListViewItem currentItem = lsvRegisterList.GetItemAt(pm.X, pm.Y);
                    if (currentItem != null)
                    {
                        lsvRegisterList.SelectedItems.Clear();
                        currentItem.Selected = true;
                        lsvRegisterList_Click(sender, null);
                    }
                }
            }
            catch (Exception ex)
            {
                new clsLogText().LogError(ex.ToString());
            }
        }

        /// <summary>
        /// 右键单击申请列表时弹出复制方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LsvApplyList_MouseDown(object sender, MouseEventArgs e)
        {
            // lsvApplyList offers only copying: every other entry is hidden before the menu is
            // shown.
            try
            {
                if (e.Button == MouseButtons.Right)
                {
                    ListViewHitTestInfo info = lsvApplyList.HitTest(e.X, e.Y);
                    if (info.Item != null)
                    {
                        Point p = e.Location;
                        sub_LSVContent = info.SubItem;
                        this.lsvApplyList.SelectedItems.Clear();
                        info.Item.Selected = true;
                        if (p_ctlContextMenuStrip != null && p_ctlContextMenuStrip.MenuItems.Count > 0)
                        {
                            p_ctlContextMenuStrip.MenuItems[0].Text = "将\"" + info.SubItem.Text + "\"复制";
                            foreach (MenuItem item in p_ctlContextMenuStrip.MenuItems)
                            {
                                if (item.Name == "Paste")
                                {
                                    item.Text = "将\"" + info.SubItem.Text + "\"复制";
                                }
                                else if (item.Name == "Retrial")
                                {
                                    // Hidden so an entry made visible by an earlier finish list
                                    // right-click does not carry over to this list.
                                    item.Visible = false;
                                }
                                else if (item.Name == "CanelRegister")
                                {
                                    item.Visible = false;
                                }
                                else if (item.Name == "CanelAllRegister")
                                {
                                    item.Visible = false;
                                }
                            }
                            p_ctlContextMenuStrip.Show(lsvApplyList, p);
                        }
                    }
                }
                    //解决某些情况下点击列表的右下角项不能触发ListView项失去焦点时触发LostFocus事件
                else if (e.Button == MouseButtons.Left)
                {
                    Point pm = lsvApplyList.PointToClient(System.Windows.Forms.Control.MousePosition);
                    // The left-click path selects the row and calls lsvApplyList_Click with null
                    // event args.
                    ListViewItem currentItem = lsvApplyList.GetItemAt(pm.X, pm.Y);
                    if (currentItem != null)
                    {
                        lsvApplyList.SelectedItems.Clear();
                        currentItem.Selected = true;
                        lsvApplyList_Click(sender, null);
                    }
                }
            }
            catch (Exception ex)
            {
                new clsLogText().LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Copies the subitem recorded at the last right-click. The empty check matters because
        /// Clipboard.SetText throws on a null or empty string.
        /// </summary>
        private void MuPaste_Click(object sender, EventArgs e)
        {
            if (this.sub_LSVContent != null && !string.IsNullOrEmpty(this.sub_LSVContent.Text))
            {
                System.Windows.Forms.Clipboard.SetText(this.sub_LSVContent.Text);
            }
        }

        /// <summary>
        /// 退审 查询退审说明
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MuRetrial_Click(Object sender, EventArgs e)
        {
            try
            {
                // A blank ID means no retrial row was right-clicked since the last menu action,
                // and nothing is queried.
                if (!string.IsNullOrWhiteSpace(strRecordOtherID))
                {
                    // The reason is shown only when non-blank, so a blank reply produces no
                    // message box.
                    string strMsg = ((clsCtlBultrasoundWorkStation_SZ)this.objController).m_mthGetRetrialReason(strRecordOtherID);
                    if (!string.IsNullOrWhiteSpace(strMsg))
                    {
                        MessageBox.Show(this, strMsg, "退审原因", MessageBoxButtons.OK);
                    }
                }
            }
            catch (System.Exception ex)
            {
                new clsLogText().LogError(ex.ToString());
            }
            finally
            {
                // Cleared on every path, so a later menu click cannot act on an ID from an earlier
                // right-click.
                strRecordOtherID = "";
            }
        }


        /// <summary>
        ///  取消当前申请单登记
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MuCancelRegister_Click(Object sender, EventArgs e)
        {
            // Cancels the registration of the stored ID, with false passed as the second argument.
            // Success needs a positive return and a non-empty table. For each row, otherid_chr is
            // matched against ListViewItem.Name in lsvRegisterList and lsvFinishList, and the
            // first match in each list is removed.
            try
            {
                if (!string.IsNullOrWhiteSpace(strRecordOtherID))
                {
                    string m_strResultMsg;
                    DataTable objTable = null;
                    // Both conditions must hold. A positive return with a null or empty table
                    // falls to the failure branch.
                    if (((clsCtlBultrasoundWorkStation_SZ)this.objController).m_mthCancelRegister(strRecordOtherID, false, out m_strResultMsg, out objTable) > 0 && objTable != null && objTable.Rows.Count > 0)
                    {
                        bool blnRemove = false;
                        string strOtherID = "", strApplyID = "";
                        ListViewItem objListItem = null;
                        foreach (DataRow obj in objTable.Rows)
                        {
                            // DBNull and missing values become empty strings, and rows without an
                            // other-ID remove nothing.
                            strOtherID = obj["otherid_chr"] == DBNull.Value ? "" : obj["otherid_chr"].ToString();
                            strApplyID = obj["applyid_chr"] == DBNull.Value ? "" : obj["applyid_chr"].ToString();
                            if (!string.IsNullOrWhiteSpace(strOtherID))
                            {
                                objListItem = null;
                                if (this.lsvRegisterList.Items.Count > 0)
                                {
                                    // Matching uses the item's Name, not its shown text, so rows
                                    // must have been added with the record ID as their key.
                                    objListItem = (from ListViewItem x in this.lsvRegisterList.Items
                                                   where x.Name == strOtherID
                                                   select x).FirstOrDefault();
                                    if (objListItem != null)
                                    {
                                        blnRemove = true;
                                        // BeginUpdate and EndUpdate stop the list redrawing during
                                        // the removal.
                                        this.lsvRegisterList.BeginUpdate();
                                        this.lsvRegisterList.Items.Remove(objListItem);
                                        this.lsvRegisterList.EndUpdate();
                                    }
                                }

                                objListItem = null;
                                // The finish list is searched too, because the same ID can appear
                                // in either list.
                                if (this.lsvFinishList.Items.Count > 0)
                                {
                                    objListItem = (from ListViewItem x in this.lsvFinishList.Items
                                                   where x.Name == strOtherID
                                                   select x).FirstOrDefault();
                                    if (objListItem != null)
                                    {
                                        blnRemove = true;
                                        this.lsvFinishList.BeginUpdate();
                                        this.lsvFinishList.Items.Remove(objListItem);
                                        this.lsvFinishList.EndUpdate();
                                    }
                                }
                            }
                        }
                        // blnRemove is true only if at least one row left either list; returned
                        // table rows alone do not count.
                        if (blnRemove)
                        {
                            // strApplyID holds the applyid_chr of the last row the loop read, and
                            // only that one is reset.
                            if (!string.IsNullOrWhiteSpace(strApplyID))
                            {
                                ((clsCtlBultrasoundWorkStation_SZ)this.objController).m_mthResetUnregisterApplyInfoByApplyID(strApplyID, true);
                            }
                            MessageBox.Show(this, "取消登记成功!", "取消登记", MessageBoxButtons.OK);
                        }
                        else
                        {
                            // Reached when the controller reported success but no row with a
                            // returned ID was found in either list.
                            MessageBox.Show(this, "取消登记后移除项目失败", "取消登记", MessageBoxButtons.OK);
                        }
                    }
                    else
                    {
                        // m_strResultMsg comes from the controller, and its text is preferred over
                        // the default failure message.
                        if (string.IsNullOrWhiteSpace(m_strResultMsg))
                        {
                            MessageBox.Show(this, "取消登记失败!", "取消登记", MessageBoxButtons.OK);
                        }
                        else
                        {
                            MessageBox.Show(this, m_strResultMsg, "取消登记", MessageBoxButtons.OK);
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Errors are logged only; any rows already removed stay removed.
                new clsLogText().LogError(ex.ToString());
            }
            finally
            {
                // Cleared on every path, as in the other menu handlers.
                strRecordOtherID = "";
            }
        }


        /// <summary>
        /// 取消当天所有申请单登记
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MuCancelAllRegister_Click(Object sender, EventArgs e)
        {
            // Same flow as the single cancel, with true passed as the second argument. Every
            // returned row can remove list rows, and each distinct non-blank applyid_chr is
            // gathered for the reset.
            try
            {
                if (!string.IsNullOrWhiteSpace(strRecordOtherID))
                {
                    string m_strResultMsg;
                    DataTable objTable = null;
                    if (((clsCtlBultrasoundWorkStation_SZ)this.objController).m_mthCancelRegister(strRecordOtherID, true, out m_strResultMsg, out objTable) > 0 && objTable != null && objTable.Rows.Count > 0)
                    {
                        bool blnRemove = false;
                        string strOtherID = "", strApplyID = "";
                        List<string> lstApplyID = new List<string>();
                        ListViewItem objListItem = null;
                        foreach (DataRow obj in objTable.Rows)
                        {
                            strOtherID = obj["otherid_chr"] == DBNull.Value ? "" : obj["otherid_chr"].ToString();
                            strApplyID = obj["applyid_chr"] == DBNull.Value ? "" : obj["applyid_chr"].ToString();
                            // For example, three rows sharing one apply ID give a single list
                            // entry, so that ID is reset once.
                            if (!string.IsNullOrWhiteSpace(strApplyID) && !lstApplyID.Contains(strApplyID))
                            {
                                lstApplyID.Add(strApplyID);
                            }
                            if (!string.IsNullOrWhiteSpace(strOtherID))
                            {
                                objListItem = null;
                                if (this.lsvRegisterList.Items.Count > 0)
                                {
                                    objListItem = (from ListViewItem x in this.lsvRegisterList.Items
                                                   where x.Name == strOtherID
                                                   select x).FirstOrDefault();
                                    if (objListItem != null)
                                    {
                                        blnRemove = true;
                                        this.lsvRegisterList.BeginUpdate();
                                        this.lsvRegisterList.Items.Remove(objListItem);
                                        this.lsvRegisterList.EndUpdate();
                                    }
                                }

                                objListItem = null;
                                if (this.lsvFinishList.Items.Count > 0)
                                {
                                    objListItem = (from ListViewItem x in this.lsvFinishList.Items
                                                   where x.Name == strOtherID
                                                   select x).FirstOrDefault();
                                    if (objListItem != null)
                                    {
                                        blnRemove = true;
                                        this.lsvFinishList.BeginUpdate();
                                        this.lsvFinishList.Items.Remove(objListItem);
                                        this.lsvFinishList.EndUpdate();
                                    }
                                }
                            }
                        }
                        // The resets run only when some list row was removed. If none matched, no
                        // apply ID is reset, even though the controller reported success.
                        if (blnRemove)
                        {
                            // Every distinct apply ID of the returned rows is reset.
                            foreach (string strCancelApplyID in lstApplyID)
                            {
                                ((clsCtlBultrasoundWorkStation_SZ)this.objController).m_mthResetUnregisterApplyInfoByApplyID(strCancelApplyID, true);
                            }
                            MessageBox.Show(this, "取消登记成功!", "取消登记", MessageBoxButtons.OK);
                        }
                        else
                        {
                            // The same message as the single cancel when no list row matched a
                            // returned ID.
                            MessageBox.Show(this, "取消登记后移除项目失败", "取消登记", MessageBoxButtons.OK);
                        }
                    }
                    else
                    {
                        if (string.IsNullOrWhiteSpace(m_strResultMsg))
                        {
                            MessageBox.Show(this, "取消登记失败!", "取消登记", MessageBoxButtons.OK);
                        }
                        else
                        {
                            MessageBox.Show(this, m_strResultMsg, "取消登记", MessageBoxButtons.OK);
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                new clsLogText().LogError(ex.ToString());
            }
            finally
            {
                // Cleared whether the cancel succeeded, failed or threw.
                strRecordOtherID = "";
            }
        }
        #endregion
        #region 摄像头摄像调用方法
        /// <summary>
        /// 使用暗匣图像采集卡的业务
        /// </summary>
        public void m_mthShowByDXCaptureCard()
        {
            // The flag is set before Show, so it is already in place when the form is displayed.
            m_blnUseDXCaptureCard = true;
            Show();
        }

        /// <summary>
        /// 使用暗匣图像采集卡的业务
        /// </summary>
        public void m_mthShowByDXCaptureCardWithSize(string p_strWidth, string p_strHeight)
        {
            // Only a positive whole number replaces the stored size. For example, "800" sets 800,
            // while "0", "-5", "abc" or a blank string leave m_intDX_Width or m_intDX_Height
            // unchanged.
            m_blnUseDXCaptureCard = true;
            int intWidth = 0;
            if (!string.IsNullOrWhiteSpace(p_strWidth) && int.TryParse(p_strWidth, out intWidth) && intWidth > 0)
            {
                m_intDX_Width = intWidth;
            }
            int intHeight = 0;
            if (!string.IsNullOrWhiteSpace(p_strHeight) && int.TryParse(p_strHeight, out intHeight) && intHeight > 0)
            {
                m_intDX_Height = intHeight;
            }
            Show();
        }

        /// <summary>
        /// 获取摄像头并选择第一个
        /// </summary>
        public void m_mthSetCameraList()
        {
            // Asks the capture SDK for the devices as one string and splits it on '|' into
            // entries. Each entry is split on '*' into a description and an integer value, so
            // "CamA*0|CamB*1" gives rows (CamA, 0) and (CamB, 1). The combo is bound only when at
            // least one row was built; otherwise its current items stay.
            DataTable dtblSource = null;
            DataRow drowDevice = null;
            StringBuilder sbDV = null;
            string[] cameraArr = null;
            string[] everyCamera = null;
            clsLogText objLogText = new clsLogText();
            try
            {
                sbDV = new StringBuilder();
                Ris.Base.Utility.Gui.CaptureCardSDK.GetCameraDevice(ref sbDV);

                if (sbDV != null && !string.IsNullOrWhiteSpace(sbDV.ToString()))
                {
                    // RemoveEmptyEntries drops empty pieces, such as the one after a trailing '|'.
                    cameraArr = sbDV.ToString().Split(new string[] { "|" }, StringSplitOptions.RemoveEmptyEntries);
                    if (cameraArr != null && cameraArr.Length > 0)
                    {
                        dtblSource = new DataTable();
                        dtblSource.Columns.Add("Description", typeof(string));
                        dtblSource.Columns.Add("value", typeof(int));
                        foreach (string str1 in cameraArr)
                        {
                            if (!string.IsNullOrWhiteSpace(str1))
                            {
                                everyCamera = null;
                                everyCamera = str1.Split(new string[] { "*" }, StringSplitOptions.RemoveEmptyEntries);
                                // Entries with fewer than two parts are skipped, and parts after
                                // the second are ignored.
                                if (everyCamera != null && everyCamera.Length > 1)
                                {
                                    // A value that is not an integer is logged and only that entry
                                    // is dropped; for example, "CamC*x" adds no row and the loop
                                    // goes on.
                                    try
                                    {
                                        drowDevice = dtblSource.NewRow();
                                        drowDevice["Description"] = everyCamera[0].ToString();
                                        drowDevice["value"] = Convert.ToInt32(everyCamera[1].ToString());
                                        dtblSource.Rows.Add(drowDevice);
                                    }
                                    catch (Exception transInt32Exp)
                                    {
                                        objLogText.LogError(transInt32Exp);
                                    }
                                }
                            }
                        }
                    }
                }
                if (dtblSource != null && dtblSource.Rows.Count > 0)
                {
                     // The description column is displayed, and the value column becomes
                     // SelectedValue, which CameraPort reads.
                     this.m_cboVideoSource.DataSource = dtblSource;
                     this.m_cboVideoSource.DisplayMember = "Description";
                     this.m_cboVideoSource.ValueMember = "value";
                }
            }
            catch (Exception ex)
            {
                // A failure in the SDK call or the binding is logged, and the combo is left
                // unchanged.
                objLogText.LogError(ex);
            }
        }
        #endregion

        #region 属性区
        /// <summary>
        /// Reads the selected device's value, not its index, and returns -1 when the combo is empty
        /// or nothing is selected. The setter writes SelectedIndex, so setting 1 on rows (CamA, 0)
        /// and (CamB, 5) reads back 5.
        /// </summary>
        private int CameraPort
        {
            get
            {
                if(this.m_cboVideoSource != null && m_cboVideoSource.Items.Count > 0)
                {
                    if (this.m_cboVideoSource.SelectedValue != null)
                    {
                        // Convert.ToInt32 throws when SelectedValue's text is not a whole number.
                        return Convert.ToInt32(this.m_cboVideoSource.SelectedValue.ToString().Trim());
                    }
                    else
                    {
                        return -1;
                    }
                }
                else
                {
                    return -1;
                }
            }
            set
            {
                // WinForms throws ArgumentOutOfRangeException for an index below -1 or not less
                // than the item count, and -1 clears the selection.
                this.m_cboVideoSource.SelectedIndex = value;
            }
        }

        /// <summary>
        /// 乳腺癌BI_RADS
        /// </summary>
        public bool BI_RADS_Visible
        {
            get
            {
                return m_blnBI_RADS;
            }
            set
            {
                // Every set, hiding included, shows or hides the panel and puts both BI-RADS
                // combos back to their first entry when they have items.
                this.m_pnlBI_RADS.Visible = value;
                m_blnBI_RADS = value;
                //初始化combox
                if (m_cboLeftBI_RADS != null && m_cboLeftBI_RADS.Items.Count > 0)
                {
                    m_cboLeftBI_RADS.SelectedIndex = 0;
                }
                if (m_cboRightBI_RADS != null && m_cboRightBI_RADS.Items.Count > 0)
                {
                    m_cboRightBI_RADS.SelectedIndex = 0;
                }
            }
        }
        /// <summary>
        /// 影像是否须要是否检测采集卡
        /// </summary>
        public bool VideoCardDetection
        {
            // A plain flag; this file only stores it and reads nothing from it.
            get { return m_blnVideoCardDetection; }
            set { m_blnVideoCardDetection = value; }
        }
        #endregion

        #region 其他方法
        /// <summary>
        /// Gives every column a sixth of the list width by integer division, so a width of 605
        /// gives columns of 100. With more than six columns, their total is wider than the list.
        /// </summary>
        private void m_mthInitList(ListView lstValue)
        {
            lstValue.BeginUpdate();
            for (int i = 0; i < lstValue.Columns.Count; i++)
            {
                lstValue.Columns[i].Width = lstValue.Width / 6;
            }
            lstValue.EndUpdate();
            lstValue.Refresh();
        }

        /// <summary>
        /// Enables the three buttons first; the status check then turns some of them off again for
        /// the current report.
        /// </summary>
        private void lsvRegisterList_GotFocus(object sender, EventArgs e)
        {
            this.m_btnCommit.Enabled = (true);
            this.m_btnSave.Enabled = (true);
            this.m_btnDel.Enabled = (true);
            m_mthSetButtonStatusByCurrentItem();
        }
        /// <summary>
        /// Same starting state as the register list.
        /// </summary>
        private void lsvApplyList_GotFocus(object sender, EventArgs e)
        {
            this.m_btnCommit.Enabled = (true);
            this.m_btnSave.Enabled = (true);
            this.m_btnDel.Enabled = (true);
            m_mthSetButtonStatusByCurrentItem();
        }
        /// <summary>
        /// Commit starts disabled for the finish list, and the status check below never turns it
        /// on.
        /// </summary>
        private void lsvFinishList_GotFocus(object sender, EventArgs e)
        {
            this.m_btnCommit.Enabled = (false);
            this.m_btnSave.Enabled = (true);
            this.m_btnDel.Enabled = (true);
            m_mthSetButtonStatusByCurrentItem();
        }

        //根据报告的状态 设置按钮的状态
        internal void m_mthSetButtonStatusByCurrentItem()
        {
            // Status 1 and 3 allow saving, and allow auditing only for users with the audit role;
            // status 2 disables save, commit and audit. Any other status, no current item, or a
            // Tag that is not clsUltraSoundReport leaves the buttons as the caller set them.
            try
            {
                if (m_objCurrentItem != null && m_objCurrentItem.Tag != null)
                {
                    clsUltraSoundReport objUltraSoundReport = m_objCurrentItem.Tag as clsUltraSoundReport;
                    if (objUltraSoundReport != null)
                    {
                        if (objUltraSoundReport.m_intStatus == 1)
                        {
                            this.m_btnSave.Enabled = true;
                            // Commit is off for both status 1 and status 3.
                            this.m_btnCommit.Enabled = false;
                            if (m_blnHasAuditReportRole)
                            {
                                this.m_btnAudit.Enabled = true;
                            }
                            else
                            {
                                this.m_btnAudit.Enabled = false;
                            }
                        }
                        else if (objUltraSoundReport.m_intStatus == 2)
                        {
                            this.m_btnSave.Enabled = false;
                            this.m_btnCommit.Enabled = false;
                            this.m_btnAudit.Enabled = false;
                        }
                        else if (objUltraSoundReport.m_intStatus == 3)
                        {
                            this.m_btnSave.Enabled = true;
                            this.m_btnCommit.Enabled = false;
                            if (m_blnHasAuditReportRole)
                            {
                                this.m_btnAudit.Enabled = true;
                            }
                            else
                            {
                                this.m_btnAudit.Enabled = false;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                new clsLogText().LogError(ex.ToString());
            }
        }

        /// <summary>
        /// 排序
        /// </summary>
        /// <param name="p_lsvList">相应的listview</param>
        /// <param name="p_intColumn">列号</param>
        internal void m_mthSort(ListView p_lsvList, int p_intColumn)
        {
            // No rows are reordered: the first column of each row is renumbered 1, 2, 3 in the
            // current row order.
            ColumnClickEventArgs eventX = new ColumnClickEventArgs(p_intColumn);
            int intOrder = 1;
            foreach (ListViewItem obj in p_lsvList.Items)
            {
                // SubItems[0] is the item's own text, so whatever the first column showed is
                // overwritten by the running number.
                obj.SubItems[0].Text = intOrder.ToString();
                intOrder++;
            }
        }
        #endregion
    }
}
