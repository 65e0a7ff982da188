/*
 * Keeps the anaesthesia record chart (m_ArdAnaesthesiaRecord) and five tabbed list views in step
 * when events, single drugs, continuous drugs, supply liquids and extracorporeal circulation
 * entries are added, modified or deleted. It also runs the completion step that ends collection,
 * and loads the equipment parameter table. Most edit paths change the chart first, then update the
 * matching list row, then call m_mthSortListView to re-sort and renumber that list. List rows are
 * found by comparing each row's Tag with the info object the chart holds, so the same object
 * instance must be stored in both places. The tab indices used are 0 events, 1 supply liquid, 2
 * continuous drug, 3 single drug and 4 circulation.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Ana.Base.CommonInfo;
using jalmeDor.Ana.Base.Gui;
using jalmeDor.Ana.Base.Utility;
using jalmeDor.Ana.Control;
using jalmeDor.Ana.Control.Trend;
using jalmeDor.Ana.Dict.Gui;
using jalmeDor.Ana.ValueObject;
using jalmeDor.Base.Control.Monitor;
using jalmeDor.Base.Global.Data;
using jalmeDor.Emr.ValueObject;
using jalmeDor.Pub.Utility;
using System.Data;
using System.Threading;

namespace jalmeDor.Ana.Opr.Doctor.Gui
{
    public partial class frmAnaesthesiaRecord : jalmeDor.Ana.Base.Gui.frmAneViewBase
    {
        #region mthModify
        /// <summary>
        /// 修改事件
        /// </summary>
        public void m_mthModifyAnaEvent(clsAnaEventInfo p_objOldInfo, System.Collections.ArrayList p_arlNewInfo)
        {

            // The chart is changed before the list, and the list update reads the new time from
            // element 0 and the clsImage from element 1 of the same ArrayList.
            this.m_ArdAnaesthesiaRecord.m_mthModifyAnaEvent(p_objOldInfo, p_arlNewInfo);
            this.m_mthModifyAnaEventItem(p_objOldInfo, p_arlNewInfo);
            // Each chart-changing method here sets the chart back to a fixed 962 by 568 size after
            // the change.
            this.m_ArdAnaesthesiaRecord.Size = new System.Drawing.Size(962, 568);
        }
        /// <summary>
        /// 修改药物
        /// </summary>
        public void m_mthModifyGoodsItem(clsGoodsArg p_objGoodsArg, List<object> p_arlGoodsItemsInfo)
        {
            // The chart gets the full argument list, while m_mthModifyDrugItem reads only some
            // elements of it; which elements depends on the drug kind in p_objGoodsArg.
            this.m_ArdAnaesthesiaRecord.m_mthModifyDrug(p_objGoodsArg, p_arlGoodsItemsInfo);
            this.m_mthModifyDrugItem(p_objGoodsArg, p_arlGoodsItemsInfo);
            this.m_ArdAnaesthesiaRecord.Size = new System.Drawing.Size(962, 568);
        }
        /// <summary>
        /// 修改体外循环
        /// </summary>
        public void m_mthModifyRecycleOutBody(clsRecycleOutBodyInfo p_objRecycle, DateTime p_dtmChangedTime)
        {
            // Unlike the event and drug paths, this path re-sorts the circulation list afterwards,
            // so its rows are renumbered and the start and end labels are reassigned by their new
            // positions.
            this.m_ArdAnaesthesiaRecord.m_mthModifyRecycleEvent(p_objRecycle, p_dtmChangedTime);
            this.m_mthModifyRecycleItem(p_objRecycle, p_dtmChangedTime);
            this.m_ArdAnaesthesiaRecord.Size = new System.Drawing.Size(962, 568);
            this.m_mthSortListView(enmOperationAnaItem.mne_Recycle);
        }

        #endregion
        #region Modify
        /// <summary>
        /// 修改事件，列表中也修改
        /// </summary>
        /// <param name="p_objOldEventInfo"></param>
        /// <param name="p_arlNewEventInfo"></param>
        public void m_mthModifyAnaEventItem(clsAnaEventInfo p_objOldEventInfo, ArrayList p_arlNewEventInfo)
        {
            // Linear search over the event rows; only the first row whose Tag matches is updated,
            // and nothing happens if no row matches.
            for (int i = 0; i < this.m_lsvEvent.Items.Count; i++)
            {
                if ((clsAnaEventInfo)this.m_lsvEvent.Items[i].Tag == p_objOldEventInfo)
                {
                    // Element 0 may be anything Convert.ToDateTime accepts, and only the time of
                    // day is shown; for example, 2020-01-01 09:05:30 shows as 09:05:30.
                    this.m_lsvEvent.Items[i].SubItems[1].Text = Convert.ToDateTime(p_arlNewEventInfo[0]).ToString("HH:mm:ss");
                    this.m_lsvEvent.Items[i].SubItems[2].Text = ((clsImage)p_arlNewEventInfo[1]).strImageDesc;
                    break;
                }
            }
        }
        /// <summary>
        ///  修改体外循环，列表中也修改
        /// </summary>
        /// <param name="p_objRecycleInfo"></param>
        /// <param name="p_dtmModifyTime"></param>
        public void m_mthModifyRecycleItem(clsRecycleOutBodyInfo p_objRecycleInfo, DateTime p_dtmModifyTime)
        {
            // Only the time column changes here; the start or end label is left to
            // m_mthSortListView, which the caller runs next.
            for (int i = 0; i < this.m_lsvRecycle.Items.Count; i++)
            {
                if ((clsRecycleOutBodyInfo)this.m_lsvRecycle.Items[i].Tag == p_objRecycleInfo)
                {
                    this.m_lsvRecycle.Items[i].SubItems[1].Text = p_dtmModifyTime.ToString("HH:mm:ss");
                    // Switches to the circulation tab so the edited row is visible.
                    this.m_tbcAnaItem.SelectedIndex = 4;
                    break;
                }
            }
        }
        /// <summary>
        /// 列表排序并重新编号
        /// </summary>
        public void m_mthSortListView(enmOperationAnaItem p_enmItem)
        {
            // Any exception raised while sorting or renumbering is swallowed, and the list is left
            // as far as it got.
            try
            {
                // A new sorter instance is created on every call; assigning it to
                // ListViewItemSorter makes the WinForms ListView sort its items at once, so the
                // renumbering below follows the sorted order.
                ListViewColumnSorter _objColumnSorter = new ListViewColumnSorter();
                switch (p_enmItem)
                {
                    case enmOperationAnaItem.mne_SingleDrug:
                        m_lsvSingleDrug.ListViewItemSorter = _objColumnSorter;

                        // Column 0 holds the 1-based display number, so three rows become 1, 2 and
                        // 3 whatever their numbers were before the sort.
                        for (int i = 0; i < m_lsvSingleDrug.Items.Count; i++)
                        {
                            m_lsvSingleDrug.Items[i].SubItems[0].Text = (i + 1).ToString();
                        }
                        break;
                    case enmOperationAnaItem.mne_Event:
                        m_lsvEvent.ListViewItemSorter = _objColumnSorter;
                        for (int i = 0; i < m_lsvEvent.Items.Count; i++)
                        {
                            m_lsvEvent.Items[i].SubItems[0].Text = (i + 1).ToString();
                        }
                        break;
                    case enmOperationAnaItem.mne_ContinueDrug:
                        m_lsvContinueDrug.ListViewItemSorter = _objColumnSorter;

                        for (int i = 0; i < m_lsvContinueDrug.Items.Count; i++)
                        {
                            m_lsvContinueDrug.Items[i].SubItems[0].Text = (i + 1).ToString();
                        }
                        break;
                    case enmOperationAnaItem.mne_Recycle:
                        m_lsvRecycle.ListViewItemSorter = _objColumnSorter;
                        // Circulation rows are treated as start and end pairs by position: even
                        // positions are labelled start and odd ones end. Four rows become start,
                        // end, start, end.
                        for (int i = 0; i < m_lsvRecycle.Items.Count; i++)
                        {
                            m_lsvRecycle.Items[i].SubItems[0].Text = (i + 1).ToString();
                            // Column 3 may not exist yet on rows created without it, so it is
                            // added on first use and overwritten on later calls.
                            if (m_lsvRecycle.Items[i].SubItems.Count < 4)
                                m_lsvRecycle.Items[i].SubItems.Add(i % 2 == 0 ? "开始" : "结束");
                            else
                                m_lsvRecycle.Items[i].SubItems[3].Text = i % 2 == 0 ? "开始" : "结束";
                        }
                        break;
                    case enmOperationAnaItem.mne_SupplyLiquid:
                        m_lsvSupplyLiquid.ListViewItemSorter = _objColumnSorter;
                        for (int i = 0; i < m_lsvSupplyLiquid.Items.Count; i++)
                        {
                            m_lsvSupplyLiquid.Items[i].SubItems[0].Text = (i + 1).ToString();
                        }
                        break;
                    // Any other item kind leaves every list unchanged.
                    default:
                        break;
                }
            }
            catch (Exception)
            {
                return;
            }
        }
        /// <summary>
        /// 修改药物
        /// </summary>
        /// <param name="p_objGoodsArg"></param>
        /// <param name="p_arlGoodsItemsInfo"></param>
        public void m_mthModifyDrugItem(clsGoodsArg p_objGoodsArg, List<object> p_arlGoodsItemsInfo)
        {

            // The branch is picked by the kind of goods; each branch looks for the row whose Tag
            // is the matching info object held by the argument, and any other kind does nothing.
            if (p_objGoodsArg.m_enmUseThing == enmOperateUseThing.SingleDrug)
            {
                for (int i = 0; i < m_lsvSingleDrug.Items.Count; i++)
                {
                    if ((clsAnaSingleDrugInfo)m_lsvSingleDrug.Items[i].Tag == p_objGoodsArg.m_objAnaSingleDrugInfo)
                    {
                        // Single drugs take their display data from element 5 as a
                        // clsAnaDrugsItemXML; with fewer than six elements or a null there, the
                        // method returns without touching the row.
                        if (p_arlGoodsItemsInfo.Count < 6 || p_arlGoodsItemsInfo[5] == null)
                            return;
                        clsAnaDrugsItemXML p_objItem = (clsAnaDrugsItemXML)p_arlGoodsItemsInfo[5];
                        this.m_lsvSingleDrug.Items[i].SubItems[1].Text = Convert.ToDateTime(p_objItem.strDateTime).ToString("HH:mm:ss");
                        // An item with a null or empty ID is shown with the placeholder text for
                        // an undetermined drug instead of its name.
                        if (p_objItem.strItemID == null || p_objItem.strItemID == "")
                            this.m_lsvSingleDrug.Items[i].SubItems[2].Text = "待定用药";
                        else
                            this.m_lsvSingleDrug.Items[i].SubItems[2].Text = p_objItem.strItemName;

                        // A dosage of 0 shows an empty dosage cell; otherwise the amount and unit
                        // are joined with no space, for example 2.5 and "mg" give "2.5mg".
                        if (p_objItem.dmlDosage != 0)
                            this.m_lsvSingleDrug.Items[i].SubItems[3].Text = p_objItem.dmlDosage.ToString() + p_objItem.strDosageUnitName;
                        else
                            m_lsvSingleDrug.Items[i].SubItems[3].Text = "";
                        this.m_lsvSingleDrug.Items[i].SubItems[4].Text = p_objItem.strRoute;
                        // Only the single drug branch re-sorts its list after the edit; the
                        // continuous drug and supply liquid branches leave row order and numbers
                        // as they were.
                        this.m_tbcAnaItem.SelectedIndex = 3;
                        this.m_mthSortListView(enmOperationAnaItem.mne_SingleDrug);
                        break;
                    }
                }
            }
            else if (p_objGoodsArg.m_enmUseThing == enmOperateUseThing.ContinueDrug)
            {
                for (int i = 0; i < m_lsvContinueDrug.Items.Count; i++)
                {
                    if ((clsAnaContinueDrugInfo)m_lsvContinueDrug.Items[i].Tag == p_objGoodsArg.m_objAnaContinueDrugInfo)
                    {
                        // Element 0 must be a boxed DateTime here, because a direct cast is used
                        // and not Convert, while elements 1 and 2 are shown through ToString.
                        this.m_lsvContinueDrug.Items[i].SubItems[1].Text = ((DateTime)p_arlGoodsItemsInfo[0]).ToString("HH:mm:ss");
                        this.m_lsvContinueDrug.Items[i].SubItems[2].Text = p_arlGoodsItemsInfo[1].ToString();
                        // Column 3 is added when the row has fewer than four columns, and
                        // overwritten otherwise.
                        if (m_lsvContinueDrug.Items[i].SubItems.Count < 4)
                            m_lsvContinueDrug.Items[i].SubItems.Add(p_arlGoodsItemsInfo[2].ToString());
                        else
                            m_lsvContinueDrug.Items[i].SubItems[3].Text = p_arlGoodsItemsInfo[2].ToString();
                        this.m_tbcAnaItem.SelectedIndex = 2;
                        break;
                    }
                }
            }
            else if (p_objGoodsArg.m_enmUseThing == enmOperateUseThing.SupplyLiquid)
            {
                for (int i = 0; i < m_lsvSupplyLiquid.Items.Count; i++)
                {
                    if ((clsAnaSupplyLiquidInfo)m_lsvSupplyLiquid.Items[i].Tag == p_objGoodsArg.m_objAnaSupplyLiquidInfo)
                    {
                        // Same element layout as the continuous drug branch: a DateTime at 0 and
                        // values shown through ToString at 1 and 2.
                        this.m_lsvSupplyLiquid.Items[i].SubItems[1].Text = ((DateTime)p_arlGoodsItemsInfo[0]).ToString("HH:mm:ss");
                        this.m_lsvSupplyLiquid.Items[i].SubItems[2].Text = p_arlGoodsItemsInfo[1].ToString();
                        if (m_lsvSupplyLiquid.Items[i].SubItems.Count < 4)
                            m_lsvSupplyLiquid.Items[i].SubItems.Add(p_arlGoodsItemsInfo[2].ToString());
                        else
                            m_lsvSupplyLiquid.Items[i].SubItems[3].Text = p_arlGoodsItemsInfo[2].ToString();
                        this.m_tbcAnaItem.SelectedIndex = 1;
                        break;
                    }
                }
            }
        }
        #endregion
        #region RmvDrugOrEvent
        /// <summary>
        /// 删除药物
        /// </summary>
        /// <param name="p_objGoods"></param>
        public void m_mthDeleteDrugItem(clsGoodsArg p_objGoods)
        {

            // Only the chart is changed here; no list row is removed by this method.
            this.m_ArdAnaesthesiaRecord.m_mthDelDrug(p_objGoods);
            this.m_ArdAnaesthesiaRecord.Size = new System.Drawing.Size(962, 568);
        }
        /// <summary>
        /// 删除事件
        /// </summary>
        /// <param name="p_objEvent"></param>
        public void m_mthDeleteEvent(clsAnaEventInfo p_objEvent)
        {

            // As with drugs, only the chart is told to delete the event, and the event list is not
            // touched here.
            this.m_ArdAnaesthesiaRecord.m_mthDelEveng(p_objEvent);
            this.m_ArdAnaesthesiaRecord.Size = new System.Drawing.Size(962, 568);
        }
        /// <summary>
        /// 删除体外循环
        /// </summary>
        public void m_mthDeleteRecycle(clsRecycleOutBodyInfo p_objStartRecycle, clsRecycleOutBodyInfo p_objEndRecycle)
        {
            // The end entry is optional; when it is given, both entries are removed from the chart
            // before the list is cleaned.
            this.m_ArdAnaesthesiaRecord.m_mthDelRecycle(p_objStartRecycle);
            if (p_objEndRecycle != null)
                this.m_ArdAnaesthesiaRecord.m_mthDelRecycle(p_objEndRecycle);
            // Rows matching either entry are removed from the circulation list.
            for (int i = 0; i < this.m_lsvRecycle.Items.Count; i++)
            {
                if ((clsRecycleOutBodyInfo)this.m_lsvRecycle.Items[i].Tag == p_objStartRecycle || (clsRecycleOutBodyInfo)this.m_lsvRecycle.Items[i].Tag == p_objEndRecycle)
                {
                    this.m_lsvRecycle.Items[i].Remove();
                    // Removing a row shifts the next one into index i, so i is stepped back to
                    // check that slot again. If rows 2 and 3 both match, row 3 moves to index 2
                    // and is still removed.
                    i--;
                }
            }
            // Re-sorting renumbers the rows that remain and reassigns the start and end labels by
            // position.
            this.m_mthSortListView(enmOperationAnaItem.mne_Recycle);
        }

        #endregion
        #region AddAnaItem
        /// <summary>
        /// 增加在列表中的项
        /// </summary>
        /// <param name="p_objInfo"></param>
        /// <param name="p_enmItem"></param>
        private void m_mthAddAnaItem(clsAnaPublicInfo p_objInfo, enmOperationAnaItem p_enmItem)
        {
            // The operate time of the info object becomes the time column of the new row.
            DateTime dtmCurTime = p_objInfo.m_DtmOperateTime;

            ListViewItem _objItem;
            switch (p_enmItem)
            {
                case enmOperationAnaItem.mne_Event:
                    this.m_tbcAnaItem.SelectedIndex = 0;
                    // The provisional number is the current count plus one; the sort call after
                    // the insert renumbers every row anyway.
                    _objItem = new ListViewItem(Convert.ToInt32(m_lsvEvent.Items.Count + 1).ToString());
                    _objItem.SubItems.Add(dtmCurTime.ToString("HH:mm:ss"));
                    if (p_objInfo.m_strID == null || p_objInfo.m_strID == "")
                        _objItem.SubItems.Add("待定事件");
                    else
                        _objItem.SubItems.Add(p_objInfo.m_strName);
                    this.m_lsvEvent.Items.Add(_objItem);
                    // The Tag is set to the same object that is later passed to the chart, which
                    // is what lets the modify and delete methods find this row again.
                    _objItem.Tag = (clsAnaEventInfo)p_objInfo;
                    this.m_mthSortListView(p_enmItem);

                    break;
                case enmOperationAnaItem.mne_SupplyLiquid:
                    clsAnaSupplyLiquidInfo p_objLiquid = (clsAnaSupplyLiquidInfo)p_objInfo;
                    // Supply liquid, continuous drug and single drug entries carry their display
                    // data in m_objTag as a clsAnaDrugsItemXML, and the cast expects that type
                    // there.
                    clsAnaDrugsItemXML p_ObjItemDsgSplLiquit = (clsAnaDrugsItemXML)p_objLiquid.m_objTag;
                    this.m_tbcAnaItem.SelectedIndex = 1;
                    _objItem = new ListViewItem(Convert.ToInt32(m_lsvSupplyLiquid.Items.Count + 1).ToString());
                    _objItem.SubItems.Add(dtmCurTime.ToString("HH:mm:ss"));

                    if (p_ObjItemDsgSplLiquit.strItemID == null || p_ObjItemDsgSplLiquit.strItemID == "")
                        _objItem.SubItems.Add("待定补液");
                    else
                        _objItem.SubItems.Add(p_ObjItemDsgSplLiquit.strItemName);

                    if (p_ObjItemDsgSplLiquit.dmlDosage != 0)
                        _objItem.SubItems.Add(p_ObjItemDsgSplLiquit.dmlDosage.ToString() + p_ObjItemDsgSplLiquit.strDosageUnitName);
                    else
                        _objItem.SubItems.Add("");

                    this.m_lsvSupplyLiquid.Items.Add(_objItem);

                    _objItem.Tag = p_objInfo;

                    this.m_mthSortListView(p_enmItem);
                    break;
                case enmOperationAnaItem.mne_ContinueDrug:
                    clsAnaContinueDrugInfo p_objContinueDrug = (clsAnaContinueDrugInfo)p_objInfo;
                    clsAnaDrugsItemXML p_ObjItemCtnDrug = (clsAnaDrugsItemXML)p_objContinueDrug.m_objTag;
                    this.m_tbcAnaItem.SelectedIndex = 2;
                    _objItem = new ListViewItem(Convert.ToInt32(m_lsvContinueDrug.Items.Count + 1).ToString());
                    _objItem.SubItems.Add(dtmCurTime.ToString("HH:mm:ss"));
                    // Continuous drug rows show name, dosage and unit in separate columns with no
                    // placeholder for a missing ID; a zero dosage is shown as "0".
                    _objItem.SubItems.Add(p_ObjItemCtnDrug.strItemName);

                    _objItem.SubItems.Add(p_ObjItemCtnDrug.dmlDosage.ToString());
                    _objItem.SubItems.Add(p_ObjItemCtnDrug.strDosageUnitName);
                    this.m_lsvContinueDrug.Items.Add(_objItem);

                    _objItem.Tag = p_objInfo;

                    this.m_mthSortListView(p_enmItem);
                    break;
                case enmOperationAnaItem.mne_SingleDrug:
                    clsAnaSingleDrugInfo p_objSingleDrug = (clsAnaSingleDrugInfo)p_objInfo;
                    clsAnaDrugsItemXML p_ObjItemDsgSglDrug = (clsAnaDrugsItemXML)p_objSingleDrug.m_objTag;
                    this.m_tbcAnaItem.SelectedIndex = 3;
                    _objItem = new ListViewItem(Convert.ToInt32(m_lsvSingleDrug.Items.Count + 1).ToString());
                    _objItem.SubItems.Add(dtmCurTime.ToString("HH:mm:ss"));
                    if (p_ObjItemDsgSglDrug.strItemID == null || p_ObjItemDsgSglDrug.strItemID == "")
                        _objItem.SubItems.Add("待定用药");
                    else
                        _objItem.SubItems.Add(p_ObjItemDsgSglDrug.strItemName);
                    if (p_ObjItemDsgSglDrug.dmlDosage != 0)
                        _objItem.SubItems.Add(p_ObjItemDsgSglDrug.dmlDosage.ToString() + p_ObjItemDsgSglDrug.strDosageUnitName);
                    else
                        _objItem.SubItems.Add("");
                    _objItem.SubItems.Add(p_ObjItemDsgSglDrug.strRoute);
                    this.m_lsvSingleDrug.Items.Add(_objItem);

                    _objItem.Tag = p_objInfo;

                    this.m_mthSortListView(p_enmItem);
                    break;
                case enmOperationAnaItem.mne_Recycle:
                    // A circulation entry whose name is blank or whitespace is given the default
                    // circulation name before the row is built.
                    if (p_objInfo != null && p_objInfo.m_strName.Trim() == "")
                        p_objInfo.m_strName = "体外循环";
                    this.m_tbcAnaItem.SelectedIndex = 4;
                    _objItem = new ListViewItem(Convert.ToInt32(m_lsvRecycle.Items.Count + 1).ToString());
                    _objItem.SubItems.Add(dtmCurTime.ToString("HH:mm:ss"));
                    _objItem.SubItems.Add(p_objInfo.m_strName);
                    this.m_lsvRecycle.Items.Add(_objItem);
                    _objItem.Tag = (clsRecycleOutBodyInfo)p_objInfo;

                    this.m_mthSortListView(p_enmItem);
                    break;
                // An unknown item kind returns here, so neither a list row nor a chart entry is
                // added.
                default:
                    return;
            }

            // Chart insertion is attempted after the list row exists; if it throws, the error is
            // logged and the list row stays in place.
            try
            {
                this.m_ArdAnaesthesiaRecord.m_mthAddAnaItem(p_objInfo);
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogDetailError(objEx, false);
            }
        }
        /// <summary>
        /// 增加一体外循环
        /// </summary>
        /// <param name="p_objInfo"></param>
        /// <param name="p_objEvent"></param>
        public long m_mthAddRecycleItem(clsRecycleOutBodyInfo p_objInfo, clsAnaEventInfo p_objEvent)
        {
            // The entry takes all its times, its ID and its name from the event, and is marked
            // with event flag "1", before the chart sees it.
            System.DateTime dtmCurTime = jalmeDor.Ana.Base.CommonInfo.clsSystemTime.m_dtmNow;
            p_objInfo.m_DtmOperateTime = p_objEvent.m_dtmEventDate;
            p_objInfo.m_dtmSystemTime = p_objEvent.m_dtmEventDate;
            ((clsAnaEventInfo)p_objInfo).m_dtmEventDate = p_objEvent.m_dtmEventDate;
            ((clsAnaEventInfo)p_objInfo).m_strEventFlag = "1";
            ((clsAnaPublicInfo)p_objInfo).m_strID = ((clsAnaPublicInfo)p_objEvent).m_strID;
            ((clsAnaPublicInfo)p_objInfo).m_strName = ((clsAnaPublicInfo)p_objEvent).m_strName;

            // 传入 Ard 进行最后数据检验
            this.m_ArdAnaesthesiaRecord.m_mthSetDisplayProperty(p_objInfo, enmOperationAnaItem.mne_Recycle);
            // The chart validates the circulation time; only a result of 1 adds a list row, and
            // the same result is returned so callers can act on a failed check.
            long m_lngTimeChecked = this.m_ArdAnaesthesiaRecord.m_mthDeterminRecycleTime(p_objInfo);
            if (m_lngTimeChecked == 1)
            {
                string strMTime = p_objEvent.m_dtmEventDate.ToString("HH:mm:ss");
                this.m_tbcAnaItem.SelectedIndex = 4;
                ListViewItem _objItem = new ListViewItem(Convert.ToInt32(m_lsvRecycle.Items.Count + 1).ToString());
                _objItem.SubItems.Add(strMTime);
                // The new row's third column shows start or end from m_blnIsStartTime, while the
                // later sort writes a positional start or end label into column 3.
                if (p_objInfo.m_blnIsStartTime)
                    _objItem.SubItems.Add("开始");
                else
                    _objItem.SubItems.Add("结束");
                _objItem.Tag = p_objInfo;
                this.m_lsvRecycle.Items.Add(_objItem);
                this.m_tbcAnaItem.SelectedIndex = 4;
            }
            // The chart size reset and the re-sort run whether or not the time check passed.
            this.m_ArdAnaesthesiaRecord.Size = new System.Drawing.Size(962, 568);
            this.m_mthSortListView(enmOperationAnaItem.mne_Recycle);
            return m_lngTimeChecked;
        }
        #endregion
        #region Determine Time Logic
        public long m_lngDeterminStartTime(DateTime p_dtmCreateDate)
        {
            // Both times are formatted to whole minutes and parsed back, so seconds are dropped
            // before subtracting. Start 08:30:50 and create 08:30:10 both become 08:30, giving 0
            // minutes, which passes.
            TimeSpan objTime = (Convert.ToDateTime(p_dtmCreateDate.ToString("yyyy-MM-dd HH:mm")) - DateTime.Parse(this.m_ArdAnaesthesiaRecord.m_DtmStart.ToString("yyyy-MM-dd HH:mm")));
            int intMinute = (int)objTime.TotalMinutes;
            // A negative difference, for example create 08:29:59 against start 08:30:00, gives -1
            // minute: the user is shown the start time, any drag state is cleared, and 0 is
            // returned.
            if (intMinute < 0)
            {
                MessageBox.Show(string.Format("时间不能小于开始时间({0})！", this.m_ArdAnaesthesiaRecord.m_DtmStart.ToString("yyyy-MM-dd HH:mm")));
                this.m_mthClearDragMoveOverBasePoint();
                return 0;
            }
            else
                return 1;
        }
        //依次检验时间，返回检验是否合格
        public long m_lngDeterminRecycleTime(clsRecycleOutBodyInfo p_objRecycle)
        {
            // Passes the result of the chart's circulation time check straight through;
            // m_mthAddRecycleItem treats 1 as passing.
            return this.m_ArdAnaesthesiaRecord.m_mthDeterminRecycleTime(p_objRecycle);
        }
        #endregion
        #region ModuleViewControl
        private void m_cmdShowGoods_Click(object sender, EventArgs e)
        {
            // Toggles the record tab control and updates the button caption to name the next
            // action.
            if (this.m_tbcAnaItem.Visible)
            {
                this.m_tbcAnaItem.Visible = false;
                this.m_cmdShowGoods.Text = "显示记录";
            }
            else
            {
                // The tab control is brought to the front before it is shown, so it draws above
                // sibling controls that overlap it.
                this.m_tbcAnaItem.BringToFront();
                this.m_tbcAnaItem.Visible = true;
                this.m_cmdShowGoods.Text = "隐藏记录";
            }
        }

        #endregion
        #region MedicalAdvice
        private void m_txtAnaEvent_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyValue)
            {
                case 13:
                    {
                        break;
                    }
                case 38:
                    {
                        break;
                    }
                case 40:
                    {
                        break;
                    }
            }
        }
        /// <summary>
        /// 点击完成事件按钮
        /// </summary>
        private void m_cmdComplete_Click(object sender, EventArgs e)
        {
            // Both the button and other internal callers go through m_mthComplete, which checks
            // the button's Enabled state itself.
            m_mthComplete();
        }

        /// <summary>
        /// 完成输入
        /// </summary>
        internal void m_mthComplete()
        {
            // Once completion has run the button is disabled, so later calls from any caller
            // return here at once.
            if (!this.m_cmdComplete.Enabled)
                return;

            DialogResult _result = clsPublic.ShowQuestionMessageBox("是否确定完成手术记录和总结的填写，并中止采集？");
            // Only Yes runs the completion; No and any other dialog result leave everything as it
            // was.
            switch (_result)
            {
                case DialogResult.Yes:
                    try
                    {
                        // 停止采集
                        long m_lngSaved = this.m_lngEndCollection();
                        this.m_blnIsRecording = false;

                        clsMessageBox.Show("保存成功！");
                        // Completing locks further completion, and enables renew, commit, patient
                        // selection and the record date tree.
                        this.m_cmdComplete.Enabled = false;
                        this.m_cmdRenew.Enabled = true;
                        this.m_cmdCommit.Enabled = true;
                        this.m_ctlAreaPatientSelection.Enabled = true;
                        this.m_trvRecordDate.Enabled = true;
                        //手术完成后，还能创建新手术记录
                        this.m_blnCreateNew = true;
                        // The data source is stopped only when a monitor ID is set and the data
                        // object exists.
                        if (!string.IsNullOrEmpty(this.m_strCurrentMonitorID))
                        {
                            if (m_objData != null)
                            {
                                m_objData.m_mthStop();
                            }
                        }

                        this.m_mthStopMonitor();

                        //stop the watchdog thread
                        this.m_mthStopWatchDog();

                        // Waits, polling every 200 ms, until m_blnIsStoring is false, so the store
                        // is finished only after any storing in progress has ended.
                        while (m_blnIsStoring)
                        {
                            Thread.Sleep(200);
                        }

                        //finish this ane
                        jalmeDor.Ana.Base.IsolatedStore.clsStoreProvider objStoreProvider = new jalmeDor.Ana.Base.IsolatedStore.clsStoreProvider();
                        // The store is finished for the current patient and open date;
                        // m_blnIsNeedRecover is passed along to it.
                        objStoreProvider.m_mthFinish(this.m_objCurrentPatient.m_strInPatientID, m_dtmOpenDate, this.m_blnIsNeedRecover);

                        //set the label text
                        this.m_lblDeviceStatus.Text = "已经终止采集";
                        this.m_lblDeviceStatus.ForeColor = Color.Black;
                        this.m_cmdDeviceStatus.Image = this.m_imgStatus.Images[0];
                        //turn on the print button
                        this.m_cmdPrintPriview.Enabled = true;
                    }
                    catch (Exception objEx)
                    {
                        clsLogText objLogger = new clsLogText();
                        objLogger.LogDetailError(objEx, false);
                    }
                    break;
                case DialogResult.No:
                    break;
            }
        }
        #endregion

        /// <summary>
        /// 获得记录内容
        /// </summary>
        /// <returns>字符串集合对象</returns>
        public System.Collections.ArrayList m_arlGetRecordContent()
        {
            // Delegates to the chart; the list views play no part in the print content.
            return this.m_ArdAnaesthesiaRecord.m_mthGetPrintContent();
        }
        /// <summary>
        /// 采集频率改变
        /// </summary>
        private void m_cboCollectionPeriod_SelectedIndexChanged(object sender, EventArgs e)
        {
            //根据选择的频率设置采集时间

            System.Collections.ArrayList arlCollectionInterval =
                (System.Collections.ArrayList)this.m_cboCollectionPeriod.Tag;

            //手术过程中改变采集时间
            m_fltSelectedTime = Convert.ToSingle(arlCollectionInterval[this.m_cboCollectionPeriod.SelectedIndex]);

            // The ArrayList in the combo's Tag must hold one interval per combo item at the same
            // index. The chosen value is multiplied by 1000 before being passed to the data
            // source, so 5 becomes 5000.
            if (m_objData != null)
            {
                m_objData.m_mthSetInterval(Convert.ToInt32(this.m_fltSelectedTime * 1000), false);
            }

            //获取需要采集的参数（准备发往监护仪）
            m_mthGetCollectedParam();

            // Focus is moved to the add-parameter button after the change.
            this.m_cmdAddParam.Focus();
        }
        /// <summary>
        /// 显示间隔修改
        /// </summary>
        private void m_cboShowPeriod_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Indices 0 to 5 map to 1, 3, 5, 10, 15 and 30 minutes per chart cell; any other
            // index, such as -1 when nothing is selected, leaves the interval unchanged.
            int intSelectedIndex = this.m_cboShowPeriod.SelectedIndex;
            if (intSelectedIndex == 0)
                this.m_ArdAnaesthesiaRecord.m_EnmInterval =
                      ctlAnaesthesiaRecord.enmRecordInterval.enm1MinPerCell;
            else if (intSelectedIndex == 1)
                this.m_ArdAnaesthesiaRecord.m_EnmInterval =
               ctlAnaesthesiaRecord.enmRecordInterval.enm3MinPerCell;
            else if (intSelectedIndex == 2)
                this.m_ArdAnaesthesiaRecord.m_EnmInterval =
                ctlAnaesthesiaRecord.enmRecordInterval.enm5MinPerCell;
            else if (intSelectedIndex == 3)
                this.m_ArdAnaesthesiaRecord.m_EnmInterval =
                    ctlAnaesthesiaRecord.enmRecordInterval.enm10MinPerCell;
            else if (intSelectedIndex == 4)
                this.m_ArdAnaesthesiaRecord.m_EnmInterval =
                  ctlAnaesthesiaRecord.enmRecordInterval.enm15MinPerCell;
            else if (intSelectedIndex == 5)
                this.m_ArdAnaesthesiaRecord.m_EnmInterval =
                 ctlAnaesthesiaRecord.enmRecordInterval.enm30MinPerCell;

            this.m_cmdAddParam.Focus();
        }

        /// <summary>
        /// 参数按钮点击，清除拖动状态
        /// </summary>
        private void m_cmdParam_Click(object sender, EventArgs e)
        {
            // The wait cursor is shown while drag state is cleared; if clearing throws, the
            // message is shown and clearing is tried once more.
            try
            {
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

                this.m_mthClearDragMoveOverBasePoint();

                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
            catch (Exception objEx)
            {
                clsMessageBox.Show(objEx.Message);
                this.m_mthClearDragMoveOverBasePoint();
            }
        }

        /// <summary>
        /// 初始化所有设备参数（仅实例化对象，不包含设备参数值）
        /// </summary>
        private void m_mthInitAllEquipmentParam()
        {
            // The table receives seven text columns whose names are reused as keys by
            // m_objGetEquipmentParam; the min and max scale columns keep their m_int names but
            // hold float values.
            if (m_dtbEquipmentParam != null)
            {
                m_dtbEquipmentParam = new System.Data.DataTable();
            }
            m_dtbEquipmentParam.Columns.Add("m_strParam_ID");
            m_dtbEquipmentParam.Columns.Add("m_strParamChineseDesc");
            m_dtbEquipmentParam.Columns.Add("m_strParamEnglishDesc");
            m_dtbEquipmentParam.Columns.Add("m_strShortDesc");
            m_dtbEquipmentParam.Columns.Add("m_strParamColor");
            m_dtbEquipmentParam.Columns.Add("m_intMaxScale");
            m_dtbEquipmentParam.Columns.Add("m_intMinScale");

            // When the database is available, parameters are copied from the query result with
            // each value trimmed; otherwise they come from the "MonitorParam" cache, which must
            // hold an array of clsEquipmentParameterValue.
            if (clsDBConnectionManager.IsDBAvailable)
            {
                System.Data.DataTable m_dtbEquipmentParamDataTable = null;
                //获得数据库中设备参数表
                m_objController.m_lngQueryAnaParm(out m_dtbEquipmentParamDataTable);

                // A null or empty query result leaves the table with columns but no rows.
                if (m_dtbEquipmentParamDataTable != null && m_dtbEquipmentParamDataTable.Rows.Count > 0)
                {

                    foreach (DataRow dtrParamRow in m_dtbEquipmentParamDataTable.Rows)
                    {
                        DataRow dtrNewRow = m_dtbEquipmentParam.NewRow();
                        dtrNewRow["m_strParam_ID"] = dtrParamRow["param_id"].ToString().Trim();
                        dtrNewRow["m_strParamChineseDesc"] = dtrParamRow["paramchinesedesc"].ToString().Trim();
                        dtrNewRow["m_strParamEnglishDesc"] = dtrParamRow["paramenglishdesc"].ToString().Trim();
                        dtrNewRow["m_strShortDesc"] = dtrParamRow["shortdesc"].ToString().Trim();
                        dtrNewRow["m_strParamColor"] = dtrParamRow["paramcolor"].ToString().Trim();
                        dtrNewRow["m_intMaxScale"] = dtrParamRow["maxscale"].ToString().Trim();
                        dtrNewRow["m_intMinScale"] = dtrParamRow["minscale"].ToString().Trim();
                        dtrNewRow.EndEdit();

                        m_dtbEquipmentParam.Rows.Add(dtrNewRow);
                    }
                }
            }
            else
            {
                //get equipment param cache
                jalmeDor.Ana.Base.Utility.CacheManager objCacheManager =
                    jalmeDor.Ana.Base.Utility.CacheFactory.GetCacheManager("MonitorParam");
                if (objCacheManager != null && objCacheManager.DataSource != null)
                {
                    jalmeDor.Base.ValueObject.clsEquipmentParameterValue[] objEquipmentParamArray =
                        (jalmeDor.Base.ValueObject.clsEquipmentParameterValue[])objCacheManager.DataSource;
                    foreach (jalmeDor.Base.ValueObject.clsEquipmentParameterValue objEquipmentParam in objEquipmentParamArray)
                    {
                        DataRow dtrNewRow = m_dtbEquipmentParam.NewRow();
                        dtrNewRow["m_strParam_ID"] = objEquipmentParam.m_strParam_ID;
                        dtrNewRow["m_strParamChineseDesc"] = objEquipmentParam.m_strParamChineseDesc;
                        dtrNewRow["m_strParamEnglishDesc"] = objEquipmentParam.m_strParamEnglishDesc;
                        dtrNewRow["m_strShortDesc"] = objEquipmentParam.m_strShortDesc;
                        dtrNewRow["m_strParamColor"] = objEquipmentParam.m_strParamColor;
                        dtrNewRow["m_intMaxScale"] = objEquipmentParam.m_fltMaxScale;
                        dtrNewRow["m_intMinScale"] = objEquipmentParam.m_fltMinScale;
                        dtrNewRow.EndEdit();

                        m_dtbEquipmentParam.Rows.Add(dtrNewRow);
                    }
                }
            }
        }
        /// <summary>
        /// 获取设备参数值
        /// </summary>
        /// <param name="p_strParamID">设备参数ID</param> 
        private jalmeDor.Base.ValueObject.clsEquipmentParameterValue m_objGetEquipmentParam(string p_strParamID)
        {
            // Returns a new value object built from the first row whose ID matches exactly, or
            // null when there is no table or no match.
            jalmeDor.Base.ValueObject.clsEquipmentParameterValue m_objEquipmentParam = null;

            if (m_dtbEquipmentParam != null)
            {
                foreach (System.Data.DataRow dtrEquipmentParamRow in m_dtbEquipmentParam.Rows)
                {
                    if (dtrEquipmentParamRow["m_strParam_ID"].ToString() == p_strParamID)
                    {
                        //设备参数赋值
                        m_objEquipmentParam = new jalmeDor.Base.ValueObject.clsEquipmentParameterValue();
                        m_objEquipmentParam.m_strParam_ID = dtrEquipmentParamRow["m_strParam_ID"].ToString();
                        m_objEquipmentParam.m_strParamChineseDesc = dtrEquipmentParamRow["m_strParamChineseDesc"].ToString();
                        m_objEquipmentParam.m_strParamEnglishDesc = dtrEquipmentParamRow["m_strParamEnglishDesc"].ToString();
                        m_objEquipmentParam.m_strShortDesc = dtrEquipmentParamRow["m_strShortDesc"].ToString();
                        m_objEquipmentParam.m_strParamColor = dtrEquipmentParamRow["m_strParamColor"].ToString();
                        // float.TryParse leaves a scale at 0 when the stored text cannot be
                        // parsed.
                        float.TryParse(dtrEquipmentParamRow["m_intMaxScale"].ToString(), out m_objEquipmentParam.m_fltMaxScale);
                        float.TryParse(dtrEquipmentParamRow["m_intMinScale"].ToString(), out m_objEquipmentParam.m_fltMinScale);
                        break;
                    }
                }
            }
            return m_objEquipmentParam;
        }

        /// <summary>
        /// 清空所有参数（在左侧控件中）
        /// </summary>
        private void m_mthClearAllParams()
        {
            // Both parameter hashtables and the chart's parameters are cleared together, so none
            // keeps entries the others have dropped.
            m_hasAddParams.Clear();
            m_hasAddParamsValue.Clear();
            this.m_ArdAnaesthesiaRecord.m_mthClearAllParams();
        }

        /// <summary>
        /// 取得要采集的参数
        /// </summary>
        /// <returns>参数ID数组</returns>
        private string[] m_strGetParamIDArr()
        {
            string[] strArr = null;
            // A null or empty configured list falls back to a fixed set of five parameter IDs.
            if (m_strCollectParamIDArr == null || m_strCollectParamIDArr.Length == 0)
            {
                strArr = new String[] { "0000001", "0000004", "0000005", "0000006", "0000009" };
            }
            else
            {
                strArr = this.m_strCollectParamIDArr;
            }

            //传入Ard，这里传入是为了在中途添加监护仪参数的时候，参数标签的顺序不变。
            this.m_ArdAnaesthesiaRecord.DisplayedParamID = new List<string>(strArr);

            // The same array that was set through m_mthSetParamIDArr is returned, not a copy,
            // while the chart gets its own list built from it.
            return strArr;
        }

        /// <summary>
        /// 指定要采集的参数数组
        /// </summary>
        /// <param name="p_strParamIDArr"></param>
        public void m_mthSetParamIDArr(string[] p_strParamIDArr)
        {
            // Only the reference is stored; it takes effect the next time m_strGetParamIDArr runs,
            // and null or an empty array there means the default IDs.
            m_strCollectParamIDArr = p_strParamIDArr;
        }
    }
}
