/*
 * Drives the order-editing form for one clinical path node, identified by the viewer's m_strCpId
 * and m_intNode. It fills the form's lookup text boxes from dictionary queries and loads the
 * node's orders, treatments, nursing entries, lab items and exam items through service proxies.
 * Each addition, change or deletion is sent back through those proxies or the domain object, and
 * the visible list or grid is updated next to it. Set_GUI_Apperance must run first, because every
 * other method reaches the form through m_objViewer. Several fields carry state between calls:
 * m_strFlage and blnChild/intChild are set by ClearControl, m_mthShowSelectedDgvRow and
 * m_mthSetChild and then read by SaveOrder, m_strOrdItemCode caches the order class whose items
 * were last queried, and dtLisDicItem holds the lab items that the text filter works on.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

using jalmeDor;
using jalmeDor.Base.Gui;
using jalmeDor.Cp.ValueObject;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Pub.Utility;
using Cp.Dict.Svc;

namespace jalmeDor.Cp.Dict.Gui
{
    /// <summary>
    /// Controller for frmCpEditOrder_Dalvaria. It edits the orders, treatments, nursing items, lab
    /// items and exam items of one path node (m_strCpId, m_intNode). m_strFlage chooses add or
    /// update in SaveOrder, and blnChild/intChild choose the group path.
    /// </summary>
    public class clsCtl_CpEditOrder_Dalvaria : clsController_Base
    {
        ///定义Domain类
        clsDcl_CPMainInfo objDomain;
        //Viewer
        frmCpEditOrder_Dalvaria m_objViewer;

        /// <summary>
        /// Only the domain object is created here. m_objViewer stays null until Set_GUI_Apperance
        /// runs, so calling any other method before that fails on its first access to the form.
        /// </summary>
        public clsCtl_CpEditOrder_Dalvaria()
        {
            objDomain = new clsDcl_CPMainInfo();
        }

        public override void Set_GUI_Apperance(jalmeDor.Base.Gui.frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            // The cast throws InvalidCastException if the base class hands in a form of any other
            // type. The stored reference is the only route by which the methods below read and
            // write controls.
            m_objViewer = (frmCpEditOrder_Dalvaria)frmMDI_Child_Base_in;
        }
        #region ***成员变量***

        clsCpOrderDict_VO objResltArr = new clsCpOrderDict_VO();                                //存储查询到的医嘱名数组结果
        /// <summary>
        /// Starts as "Update". ClearControl is the only place that sets "AddNew", and
        /// m_mthShowSelectedDgvRow sets it back to "Update". SaveOrder tests for the exact text
        /// "AddNew", so any other value takes the update branch.
        /// </summary>
        String m_strFlage = "Update";                                                           //标记按钮使用,为判断是添加(AddNew)还是修改(Update)
        public string m_strOrderSeq = string.Empty;
        /// <summary>
        /// Filled through an out parameter by m_mthGetLisDicItemByLisType or
        /// setLab_Test_Items_Group. m_lsvClinic_item_dictByFilter builds its DataView from it and
        /// returns at once while it is still null.
        /// </summary>
        DataTable dtLisDicItem = null;
        /// <summary>
        /// Holds the order class code whose item query is currently loaded into m_txtOrderName.
        /// m_mthFindDicineItem1 returns without querying when the class tag equals this value.
        /// m_mthShowSelectedDgvRow also writes it, so a later m_mthFindDicineItem1 call with the
        /// same tag does nothing.
        /// </summary>
        string m_strOrdItemCode = "";                                                           //保存上次医嘱类别tag
        /// <summary>
        /// Frequency rows loaded by m_lngAddPerformFreq. InitialNum looks up FREQ_DESC in this
        /// table to fill the count, interval and interval unit boxes.
        /// </summary>
        DataTable m_dtPerFreq = new DataTable();

        /// <summary>
        /// Order class rows whose class_name values were renamed by m_lngAddTypeName. SaveOrder
        /// searches this table to turn the class text shown in the form into a class_code.
        /// </summary>
        DataTable m_dtTypeName = new DataTable();                                               //医嘱类目

        DataTable dtOrder;
        DataTable dtFreq;
        DataTable dtSpec;

        /// <summary>
        /// Toggled by m_mthSetChild and reset to false by m_mthShowSelectedDgvRow. It is also reset
        /// by the child branch of SaveOrder when intChild is 1. When true, the update branch of
        /// SaveOrder saves the selected row through m_lngUpdateChildOrder instead of
        /// m_lngUpdateOrder.
        /// </summary>
        bool blnChild = false;
        /// <summary>
        /// Set to 1 by m_mthSetChild when the current row already has a sub-number above 1, and 0
        /// otherwise. SaveOrder passes it to m_lngUpdateChildOrder. With 1 the row is shown
        /// afterwards as a standalone order; with 0 it is shown as a sub-item of the row above.
        /// </summary>
        int intChild = 0;
        #endregion
        #region ***方法***
        /// <summary>
        /// 重新实例化控件显示
        /// </summary>
        public void ClearControl()
        {
            // These controls may have been disabled by m_mthSetChild or m_mthShowSelectedDgvRow
            // while a grouped row was shown, so they are enabled again before a fresh entry.
            // m_txtFreq is enabled a few lines below. m_txtNum, m_txtda and m_cboTimeUnit are left
            // as they are.
            m_objViewer.m_cboReapt_Indictator.Enabled = true;
            m_objViewer.m_txtOrderClass.Enabled = true;
            m_objViewer.m_txtUser.Enabled = true;

            // clear up
            m_objViewer.m_cboReapt_Indictator.Text = "";
            m_objViewer.m_txtOrderName.Text = "";
            m_objViewer.m_txtDosage.Text = "";
            m_objViewer.m_txtUnits.Text = "";
            m_objViewer.m_txtUser.Text = "";
            m_objViewer.m_txtFreq.Text = "";
            m_objViewer.m_txtNum.Text = "";
            m_objViewer.m_cboTimeUnit.Text = "";
            // 设置标记为"AddNew"
            m_strFlage = "AddNew";
            m_objViewer.m_cboReapt_Indictator.Focus();
            m_objViewer.m_txtFreq.Enabled = true;

            // 向dgvOrder增加一空行
            m_objViewer.dgvOrder.Rows.Add();

        }

        /// <summary>
        /// 初始化下拉框的内容
        /// </summary>
        public void m_mthInitData()
        {
            // The order class picker is loaded first because its first list item is read below as
            // the default class. Items[0] throws if the class query returned no rows. After that,
            // m_mthFindDicineItem1 builds the item query for that default class.
            jalmeDor.Cp.ValueObject.clsListViewColumns_VO[] Col;

            #region
            /////////////////////////////////////////////
            //cbobtype部分
            //初始化界面集合
            Col = new jalmeDor.Cp.ValueObject.clsListViewColumns_VO[] 
                { new jalmeDor.Cp.ValueObject.clsListViewColumns_VO("类别名称", "ORDER_CLASS_NAME", System.Windows.Forms.HorizontalAlignment.Left, 59)};
            // A single-column picker with its header hidden. Its data is fetched here with
            // m_mthGetData, before the default selection reads m_listView.Items[0].
            m_objViewer.m_txtOrderClass.m_mthInitListView(Col);
            m_objViewer.m_txtOrderClass.m_listView.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            m_objViewer.m_txtOrderClass.m_listView.HeaderStyle = ColumnHeaderStyle.None;
            //从数据库中获取数据
            m_objViewer.m_txtOrderClass.m_mthGetData();
            #endregion

            #region
            ////////////////////////////////////////////
            //itemName部分
            //初始化界面集合
            m_objViewer.m_txtOrderClass.Tag = "";
            // Item picker columns. ITEM_CLASS is given width 0, so it is kept in each list row but
            // not shown. No data is fetched at this step; the SQL and the fetch come from
            // m_mthFindDicineItem1 once the class tag is known.
            Col = new jalmeDor.Cp.ValueObject.clsListViewColumns_VO[] 
                { new jalmeDor.Cp.ValueObject.clsListViewColumns_VO("拼音码", "INPUT_CODE", System.Windows.Forms.HorizontalAlignment.Left, 70),
                  new jalmeDor.Cp.ValueObject.clsListViewColumns_VO("项目名称", "ITEM_NAME", System.Windows.Forms.HorizontalAlignment.Left, 176),
                  new jalmeDor.Cp.ValueObject.clsListViewColumns_VO("类别代码", "ITEM_CLASS", System.Windows.Forms.HorizontalAlignment.Left, 0),
                  new jalmeDor.Cp.ValueObject.clsListViewColumns_VO("类别", "class_name", System.Windows.Forms.HorizontalAlignment.Left, 50)
                };
            m_objViewer.m_txtOrderName.m_mthInitListView(Col);            
            m_objViewer.m_txtOrderName.m_listView.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            // The tag has to be set before m_mthFindDicineItem1 runs, because that method calls
            // Tag.ToString() and compares the result with m_strOrdItemCode, which is still "" at
            // this point. If the first class item carries an empty tag, the method shows its
            // message and loads no items.
            m_objViewer.m_txtOrderClass.Tag = m_objViewer.m_txtOrderClass.m_listView.Items[0].Tag;
            m_objViewer.m_txtOrderClass.Text = m_objViewer.m_txtOrderClass.m_listView.Items[0].SubItems[0].Text;

            m_mthFindDicineItem1();
            #endregion

            #region
            /////////////////////////////////////////////
            //useType部分
            //初始化界面集合
            m_objViewer.m_txtOrderName.Tag = "";
            // Route picker. m_txtOrderName.Tag is cleared just above, so SaveOrder's add branch
            // returns until an item is picked and its code is stored in that tag.
            Col = new jalmeDor.Cp.ValueObject.clsListViewColumns_VO[] 
                { new jalmeDor.Cp.ValueObject.clsListViewColumns_VO("拼音码", "INPUT_CODE", System.Windows.Forms.HorizontalAlignment.Left, 70),
                  new jalmeDor.Cp.ValueObject.clsListViewColumns_VO("用法名称", "ADMINISTRATION_NAME", System.Windows.Forms.HorizontalAlignment.Left, 100)  
                };
            m_objViewer.m_txtUser.m_mthInitListView(Col);
            m_objViewer.m_txtUser.m_listView.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            //从数据库中获取数据
            m_objViewer.m_txtUser.m_mthGetData();
            #endregion


            #region
            ////////////////////
            Col = new jalmeDor.Cp.ValueObject.clsListViewColumns_VO[] 
                { new jalmeDor.Cp.ValueObject.clsListViewColumns_VO("数量", "amount", System.Windows.Forms.HorizontalAlignment.Right, 60),
                  new jalmeDor.Cp.ValueObject.clsListViewColumns_VO("剂量", "dosage", System.Windows.Forms.HorizontalAlignment.Right, 100),
                  new jalmeDor.Cp.ValueObject.clsListViewColumns_VO("规格", "drug_spec", System.Windows.Forms.HorizontalAlignment.Left, 120),
                  new jalmeDor.Cp.ValueObject.clsListViewColumns_VO("包装", "pack", System.Windows.Forms.HorizontalAlignment.Left, 110),
                  new jalmeDor.Cp.ValueObject.clsListViewColumns_VO("单位", "dose_units", System.Windows.Forms.HorizontalAlignment.Left, 0)
                };
            // Dosage picker with right-aligned amount and dosage columns. No query is set here:
            // m_mthGetSpec sets one per selected drug and fetches it, and m_mthSetDosageUnit
            // copies a unit from the chosen row.
            m_objViewer.m_txtDosage.m_mthInitListView(Col);
            m_objViewer.m_txtDosage.m_listView.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            #endregion

            #region
            ////////////////////
            Col = new jalmeDor.Cp.ValueObject.clsListViewColumns_VO[] 
                { new jalmeDor.Cp.ValueObject.clsListViewColumns_VO("拼音码", "input_code", System.Windows.Forms.HorizontalAlignment.Left, 60),
                  new jalmeDor.Cp.ValueObject.clsListViewColumns_VO("名称", "dosage_units", System.Windows.Forms.HorizontalAlignment.Left, 50)
                };
            // Units picker. Its list is loaded here, and m_mthSetDosageUnit later searches it with
            // m_mthFindDate after putting a unit text in the box.
            m_objViewer.m_txtUnits.m_mthInitListView(Col);
            m_objViewer.m_txtUnits.m_listView.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            //从数据库中获取数据
            m_objViewer.m_txtUnits.m_mthGetData();
            #endregion


            #region
            /////////////////////////////////////////////
            //freq部分
            //初始化界面集合
            Col = new jalmeDor.Cp.ValueObject.clsListViewColumns_VO[] 
                { new jalmeDor.Cp.ValueObject.clsListViewColumns_VO("频率名称", "FREQ_DESC", System.Windows.Forms.HorizontalAlignment.Left, 90),
                  new jalmeDor.Cp.ValueObject.clsListViewColumns_VO("频率次数", "FREQ_COUNTER", System.Windows.Forms.HorizontalAlignment.Left,0),
                  new jalmeDor.Cp.ValueObject.clsListViewColumns_VO("频率间隔", "FREQ_INTERVAL", System.Windows.Forms.HorizontalAlignment.Left,0),
                  new jalmeDor.Cp.ValueObject.clsListViewColumns_VO("频率间隔单位", "FREQ_INTERVAL_UNITS", System.Windows.Forms.HorizontalAlignment.Left,0)
                };
            // Frequency picker with only FREQ_DESC shown. The count, interval and unit columns
            // have width 0. InitialNum reads those values from m_dtPerFreq, not from this list, so
            // the two must come from the same frequency data.
            m_objViewer.m_txtFreq.m_mthInitListView(Col);
            m_objViewer.m_txtFreq.m_listView.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            m_objViewer.m_txtFreq.m_listView.HeaderStyle = ColumnHeaderStyle.None;
            //从数据库中获取数据
            m_objViewer.m_txtFreq.m_mthGetData();
            #endregion
        }
        /// <summary>
        /// 频次
        /// </summary>
        public void m_lngAddPerformFreq()
        {
            long lngRes = -1;
            // The early return happens only when the call fails and the table also has no rows.
            // Any other outcome, including a failure that still leaves rows, stores the table on
            // m_txtFreq.Tag.
            lngRes = objDomain.m_lngGetPerformFreq(out m_dtPerFreq);
            if ((lngRes < 0) && (m_dtPerFreq.Rows.Count == 0))
            {
                return;
            }
            m_objViewer.m_txtFreq.Tag = m_dtPerFreq;
        }
        /// <summary>
        /// 间隔单位
        /// </summary>
        public void m_lngAddTimeUnit()
        {
            long lngRes = -1;
            DataTable dtTimeUnit = new DataTable();
            // On the same combined condition as m_lngAddPerformFreq, nothing is added. Otherwise
            // each time_units_name is trimmed and appended to the combo's existing items, and the
            // whole table is kept on the combo's Tag.
            lngRes = objDomain.m_lngGetTimeUnit(out dtTimeUnit);
            if ((lngRes < 0) && (dtTimeUnit.Rows.Count == 0))
            {
                return;
            }
            for (int i = 0; i < dtTimeUnit.Rows.Count; i++)
            {
                m_objViewer.m_cboTimeUnit.Items.Add(dtTimeUnit.Rows[i]["time_units_name"].ToString().Trim());
            }
            m_objViewer.m_cboTimeUnit.Tag = dtTimeUnit;

        }
        /// <summary>
        /// 初始化类目名称
        /// </summary>
        public void m_lngAddTypeName()
        {
            long lngRes = -1;
            lngRes = objDomain.m_lngGetTypeName(out m_dtTypeName);
            if ((lngRes < 0) && (m_dtTypeName.Rows.Count == 0))
            {
                return;
            }
            // Renames class names so they match the class text used in the form. "西药" and "中药"
            // both become "药疗", and "治疗" becomes "处置". For example, with rows 西药/A and 中药/B, both
            // end up as 药疗. SaveOrder stops at the first match, so the class text 药疗 saves with
            // code A.
            for (int i = 0; i < m_dtTypeName.Rows.Count; i++)
            {
                //判断类型
                if (m_dtTypeName.Rows[i]["class_name"].ToString().Trim() == "西药")
                {
                    m_dtTypeName.Rows[i]["class_name"] = "药疗";
                }
                else if (m_dtTypeName.Rows[i]["class_name"].ToString().Trim() == "中药")
                {
                    m_dtTypeName.Rows[i]["class_name"] = "药疗";
                }
                else if (m_dtTypeName.Rows[i]["class_name"].ToString().Trim() == "治疗")
                {
                    m_dtTypeName.Rows[i]["class_name"] = "处置";
                }
            }
        }
        /// <summary>
        /// 添加路径治疗
        /// </summary>
        public void m_mthCpTreatAddToListview()
        {
            // Blank or whitespace-only text adds nothing. Otherwise the trimmed text is sent as a
            // treatment for the viewer's path id and node.
            if (m_objViewer.txtTreatMent.Text.Trim() == "")
            {
                return;
            }
            clsCpTreatDic_VO Treat = new clsCpTreatDic_VO();
            Treat.strCpId = m_objViewer.m_strCpId;
            Treat.intCpTreatNodeNO = m_objViewer.m_intNode;
            Treat.strCpTreatMent = m_objViewer.txtTreatMent.Text.Trim();
            Inf_clsCpDictRequireSvc_Dalvaria objTreat = null;
            try
            {
                // A new proxy is created for each call. Any exception is only written to the text
                // log, and the method continues to the list update below.
                objTreat = clsServiceProxyFactory.Create<Inf_clsCpDictRequireSvc_Dalvaria>();
                objTreat.m_lngAddNewTreatment(m_objViewer.m_strCpId, m_objViewer.m_intNode, Treat, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件clsCpDictRequireSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (objTreat != null)
                {
                    objTreat = null;
                }
            }

            // The list item is added and the text box cleared whatever the service call did. The
            // list can therefore show an entry that was not stored.
            ListViewItem lvi = new ListViewItem(m_objViewer.txtTreatMent.Text.Trim());
            m_objViewer.lsvTreat.Items.Add(lvi);
            m_objViewer.txtTreatMent.Text = "";
        }

        /// <summary>
        /// 添加至路径护理       
        /// </summary>
        public void m_mthCpNurseAddToListview()
        {
            // Same flow as the treatment add: blank text is ignored, and the trimmed text goes to
            // m_lngAddNewNurse for the current path and node.
            if (m_objViewer.txtNurse.Text.Trim() == "")
            {
                return;
            }

            //存储到数据库中
            clsCpNurseDic_VO vo = new clsCpNurseDic_VO();
            vo.strCpId = m_objViewer.m_strCpId;
            vo.intCpNurseNodeNO = m_objViewer.m_intNode;
            vo.strCpNurse = m_objViewer.txtNurse.Text.Trim();
            Inf_clsCpDictRequireSvc_Dalvaria objNurse = null;
            try
            {
                // Exceptions from proxy creation or the call are logged and not rethrown, so the
                // list update below still runs.
                objNurse = clsServiceProxyFactory.Create<Inf_clsCpDictRequireSvc_Dalvaria>();
                objNurse.m_lngAddNewNurse(m_objViewer.m_strCpId, m_objViewer.m_intNode, vo, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件clsCpDictRequireSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (objNurse != null)
                {
                    objNurse = null;
                }
            }

            // The entry is shown and the box cleared regardless of the service outcome. ShowDetail
            // later rebuilds lstNurseVONode from this list.
            ListViewItem lvi = new ListViewItem(m_objViewer.txtNurse.Text.Trim());
            m_objViewer.lsvNurse.Items.Add(lvi);
            m_objViewer.txtNurse.Text = "";
        }


        /// <summary>
        /// 从路径治疗中删除该行
        /// </summary>
        public void m_mthTreatDelSingleRow()
        {
            if (m_objViewer.lsvTreat.SelectedItems.Count <= 0)
            {
                return;
            }
            Inf_clsCpDictRequireSvc_Dalvaria objTreat = null;
            try
            {
                objTreat = clsServiceProxyFactory.Create<Inf_clsCpDictRequireSvc_Dalvaria>();
                // The row to delete is identified by path id, node and the trimmed text of the
                // first selected item. Two treatments with the same text are therefore passed to
                // the service with the same key.
                objTreat.m_lngDelTreat(m_objViewer.m_strCpId, m_objViewer.m_intNode, m_objViewer.lsvTreat.SelectedItems[0].SubItems[0].Text.Trim(), clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件clsCpDictRequireSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (objTreat != null)
                {
                    objTreat = null;
                }
            }
            // The selected item leaves the list even when the service call threw and only logged
            // the error.
            m_objViewer.lsvTreat.Items.Remove(m_objViewer.lsvTreat.SelectedItems[0]);
        }

        /// <summary>
        /// 从路径护理中删除该行
        /// </summary>
        public void m_mthNurseDelSingleRow()
        {
            if (m_objViewer.lsvNurse.SelectedItems.Count <= 0)
            {
                return;
            }
            Inf_clsCpDictRequireSvc_Dalvaria objNurse = null;
            try
            {
                objNurse = clsServiceProxyFactory.Create<Inf_clsCpDictRequireSvc_Dalvaria>();
                // Deletion is keyed on path id, node and the selected nursing text, in the same
                // way as m_mthTreatDelSingleRow.
                objNurse.m_lngDelNurse(m_objViewer.m_strCpId, m_objViewer.m_intNode, m_objViewer.lsvNurse.SelectedItems[0].SubItems[0].Text.Trim(), clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件clsCpDictRequireSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (objNurse != null)
                {
                    objNurse = null;
                }
            }
            // The item is removed from the list whatever the result of the service call.
            m_objViewer.lsvNurse.Items.Remove(m_objViewer.lsvNurse.SelectedItems[0]);
        }

        /// <summary>
        /// 删除医嘱组套中医嘱明细
        /// </summary>
        internal void m_GroupDtailDel()
        {
            if (m_objViewer.dgvOrder.SelectedRows.Count <= 0)
            {
                return;
            }
            // The row Tag holds the order sequence: orderseq_vchr when loaded by
            // m_mthCpGetAllInfo, or the strTag returned when SaveOrder added the row. Rows without
            // a Tag, such as the empty row from ClearControl, are left alone.
            if (m_objViewer.dgvOrder.SelectedRows[0].Tag == null)
            {
                return;
            }
            // This deletion goes through the domain object, not a service proxy, and its result is
            // not checked before the grid row is removed.
            objDomain.m_lngDelOrder(m_objViewer.dgvOrder.SelectedRows[0].Tag.ToString());
            // The selected row is removed only while the grid has a current row. Otherwise the
            // stored order is deleted but the row stays visible.
            if (m_objViewer.dgvOrder.CurrentRow != null)
            {
                m_objViewer.dgvOrder.Rows.Remove(m_objViewer.dgvOrder.SelectedRows[0]);
            }
        }
        /// <summary>
        /// 保存医嘱
        /// </summary>
        public void SaveOrder()
        {
            String strOrderClassCode = string.Empty;
            // The lookup runs inside the loop over m_dtTypeName. If that table is empty, no check
            // runs and strOrderClassCode stays empty, even for "化验".
            for (int intTypeName = 0; intTypeName < m_dtTypeName.Rows.Count; intTypeName++)
            {
                //判断是否是化验
                if (m_objViewer.m_txtOrderClass.Text.Trim() == "化验")
                {
                    // The text "化验" maps to "C" without looking at the table, and the loop stops
                    // on its first pass.
                    strOrderClassCode = "C";
                    break;
                }
                // The first row whose renamed class_name equals the form text wins. Several source
                // classes can share one name after m_lngAddTypeName, so row order decides which
                // code is saved.
                if (m_objViewer.m_txtOrderClass.Text.Trim() == m_dtTypeName.Rows[intTypeName]["class_name"].ToString().Trim())
                {
                    strOrderClassCode = m_dtTypeName.Rows[intTypeName]["class_code"].ToString().Trim();
                    break;
                }
            }
            //添加一行
            Inf_clsCpDictRequireSvc_Dalvaria objOrder = null;
            if (m_strFlage == "AddNew")
            {
                // An add needs a picked item, whose code sits in m_txtOrderName.Tag. Free text
                // typed without picking leaves the tag null or "" and nothing is saved.
                if ((m_objViewer.m_txtOrderName.Tag == null) || (m_objViewer.m_txtOrderName.Tag.ToString() == ""))
                {
                    return;
                }

                clsCpOrderDict_VO objOrderDict = new clsCpOrderDict_VO();
                // Only the exact text "长期" gives 1. Any other text, including an empty combo,
                // gives 2. m_mthCpGetAllInfo maps 1 back to "长期" and every other value to "临时".
                if (m_objViewer.m_cboReapt_Indictator.Text.ToString() == "长期")
                {
                    objOrderDict.m_intEXECUTETYPE_INT = 1;
                }
                else
                {
                    objOrderDict.m_intEXECUTETYPE_INT = 2;
                }

                objOrderDict.m_strOrderClass = strOrderClassCode;
                objOrderDict.m_strOrderdicName = m_objViewer.m_txtOrderName.Text.Trim();
                objOrderDict.m_strORDERDICID_CHR = m_objViewer.m_txtOrderName.Tag.ToString();
                objOrderDict.m_strUSE_DEC = m_objViewer.m_txtDosage.Text.Trim();
                objOrderDict.m_strUSEUNIT_CHR = m_objViewer.m_txtUnits.Text.Trim();
                objOrderDict.m_strDOSETYPE_CHR = m_objViewer.m_txtUser.Text.Trim();
                objOrderDict.m_strFREQID_CHR = m_objViewer.m_txtFreq.Text.Trim();
                int intCount = 0;
                int intInterval = 0;
                // TryParse leaves 0 for empty or non-numeric text. For example, a blank count box
                // saves 0, and the grid below then shows empty count and interval cells.
                int.TryParse(m_objViewer.m_txtNum.Text.ToString(), out intCount);
                objOrderDict.m_intFreqCount = intCount;
                int.TryParse(m_objViewer.m_txtda.Text.ToString(), out intInterval);
                objOrderDict.m_intFreqInterval = intInterval;
                objOrderDict.m_strFreqInterval_Unit = m_objViewer.m_cboTimeUnit.Text.Trim();

                // The two check boxes become 1 or 0 flags on the saved order. The same states are
                // shown in the colImport and colKss cells below.
                if (m_objViewer.chkImport.Checked)
                {
                    objOrderDict.m_intISNEEDFEEL = 1;
                }
                else
                {
                    objOrderDict.m_intISNEEDFEEL = 0;
                }

                if (m_objViewer.chkKSS.Checked)
                {
                    objOrderDict.m_intISRICH_INT = 1;
                }
                else
                {
                    objOrderDict.m_intISRICH_INT = 0;
                }

                // A new order is saved with sub-number "1", as a standalone entry. The child path
                // instead computes the sub-number from the row above.
                objOrderDict.m_strRemark = "1";

                string strTag = string.Empty;
                int intOrderDH = 0;
                try
                {
                    objOrder = clsServiceProxyFactory.Create<Inf_clsCpDictRequireSvc_Dalvaria>();
                    // The service returns the recipe number and the sequence tag through out
                    // parameters. If it throws, the error is logged and both keep their defaults,
                    // 0 and "", which are then written into the grid row.
                    objOrder.m_lngAddOrder(m_objViewer.m_strCpId, m_objViewer.m_intNode, objOrderDict, out intOrderDH, out strTag, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                    
                }
                catch (Exception ex)
                {
                    clsLogText objLogText = new clsLogText();
                    objLogText.LogError("连接中间件clsCpDictRequireSvc)操作异常，" + ex.Message);
                }
                finally
                {
                    if (objOrder != null)
                    {
                        objOrder = null;
                    }
                }
                //添加医嘱信息至DataGridView1

                int dgvOrderRow = m_objViewer.dgvOrder.RowCount - 1;
                // Row RowCount - 1 is assumed to be the empty row that ClearControl appended. The
                // form's current values are copied into it.
                m_objViewer.dgvOrder["colOrderCL", dgvOrderRow].Value = m_objViewer.m_cboReapt_Indictator.Text.ToString();
                m_objViewer.dgvOrder["colOrderClass", dgvOrderRow].Value = m_objViewer.m_txtOrderClass.Text.Trim();
                m_objViewer.dgvOrder["colOrderText", dgvOrderRow].Value = m_objViewer.m_txtOrderName.Text.Trim();
                m_objViewer.dgvOrder["colDosage", dgvOrderRow].Value = m_objViewer.m_txtDosage.Text.Trim();
                m_objViewer.dgvOrder["colUnit", dgvOrderRow].Value = m_objViewer.m_txtUnits.Text.Trim();
                m_objViewer.dgvOrder["colUseType", dgvOrderRow].Value = m_objViewer.m_txtUser.Text.Trim();
                m_objViewer.dgvOrder["colFreq", dgvOrderRow].Value = m_objViewer.m_txtFreq.Text.Trim();
                // A count of 0 is shown as blank count and interval cells, not as zeros.
                if (intCount == 0)
                {
                    m_objViewer.dgvOrder["colFreqCount", dgvOrderRow].Value = "";
                    m_objViewer.dgvOrder["colSplit", dgvOrderRow].Value = "";
                }
                else
                {
                    m_objViewer.dgvOrder["colFreqCount", dgvOrderRow].Value = intCount;
                    m_objViewer.dgvOrder["colSplit", dgvOrderRow].Value = intInterval;
                }
                m_objViewer.dgvOrder["colInterValUnit", dgvOrderRow].Value = m_objViewer.m_cboTimeUnit.Text.Trim();
                m_objViewer.dgvOrder["colOrderCode", dgvOrderRow].Value = m_objViewer.m_txtOrderName.Tag.ToString();
                m_objViewer.dgvOrder["colClassSave", dgvOrderRow].Value = m_objViewer.m_txtOrderClass.Tag.ToString();
                // colOrderDH and the row Tag tie the row to the stored order. The update and child
                // paths read colOrderDH and the Tag, and m_GroupDtailDel deletes by the Tag.
                m_objViewer.dgvOrder["colOrderDH", dgvOrderRow].Value = intOrderDH.ToString();

                
                // New rows start as standalone orders, with sub-number "1" and "否".
                // m_mthShowSelectedDgvRow treats only sub-numbers above 1 as grouped.
                m_objViewer.dgvOrder["colChildOrderDH", dgvOrderRow].Value = "1";
                m_objViewer.dgvOrder["colIsChildOrder", dgvOrderRow].Value = "否";

                if (m_objViewer.chkImport.Checked)
                {
                    m_objViewer.dgvOrder["colImport", dgvOrderRow].Value = true;
                }
                else
                {
                    m_objViewer.dgvOrder["colImport", dgvOrderRow].Value = false;
                }

                if (m_objViewer.chkKSS.Checked)
                {
                    m_objViewer.dgvOrder["colKss", dgvOrderRow].Value = true;
                }
                else
                {
                    m_objViewer.dgvOrder["colKss", dgvOrderRow].Value = false;
                }
                m_objViewer.dgvOrder.Rows[dgvOrderRow].Tag = strTag;
                m_objViewer.dgvOrder.Update();
                m_objViewer.dgvOrder.EndEdit();
            }
                //修改一行
            else
            {
                // The plain update path, taken when m_mthSetChild has not marked the selected row
                // for grouping.
                if (!blnChild)
                {
                    if ((m_objViewer.dgvOrder.SelectedRows.Count <= 0) || (m_objViewer.m_txtOrderName.Text.Trim() == ""))
                    {
                        return;
                    }

                    // Tag.ToString() throws when the selected row has no Tag, for example an empty
                    // row that was never saved.
                    string strTag = m_objViewer.dgvOrder.SelectedRows[0].Tag.ToString();
                    //定义医嘱字典数据对象
                    clsCpOrderDict_VO objOrderDict = new clsCpOrderDict_VO();
                    //赋值
                    if (m_objViewer.m_cboReapt_Indictator.Text.ToString() == "长期")
                    {
                        objOrderDict.m_intEXECUTETYPE_INT = 1;
                    }
                    else
                    {
                        objOrderDict.m_intEXECUTETYPE_INT = 2;
                    }

                    objOrderDict.m_strOrderClass = strOrderClassCode;
                    objOrderDict.m_strOrderdicName = m_objViewer.m_txtOrderName.Text.Trim();
                    // If no item was picked during this edit, the tag may be null. The code then
                    // falls back to the order code already stored in the row's colOrderCode cell.
                    if (m_objViewer.m_txtOrderName.Tag == null)
                    {
                        objOrderDict.m_strORDERDICID_CHR = m_objViewer.dgvOrder.SelectedRows[0].Cells["colOrderCode"].Value.ToString();
                    }
                    else
                    {
                        objOrderDict.m_strORDERDICID_CHR = m_objViewer.m_txtOrderName.Tag.ToString().Trim();
                    }
                    objOrderDict.m_strUSE_DEC = m_objViewer.m_txtDosage.Text.Trim();
                    objOrderDict.m_strUSEUNIT_CHR = m_objViewer.m_txtUnits.Text.Trim();
                    objOrderDict.m_strDOSETYPE_CHR = m_objViewer.m_txtUser.Text.Trim();
                    objOrderDict.m_strFREQID_CHR = m_objViewer.m_txtFreq.Text.Trim();
                    int intCount = 0;
                    int intInterval = 0;
                    int.TryParse(m_objViewer.m_txtNum.Text.ToString(), out intCount);
                    objOrderDict.m_intFreqCount = intCount;
                    int.TryParse(m_objViewer.m_txtda.Text.ToString(), out intInterval);
                    objOrderDict.m_intFreqInterval = intInterval;
                    objOrderDict.m_strFreqInterval_Unit = m_objViewer.m_cboTimeUnit.Text.Trim();

                    if (m_objViewer.chkImport.Checked)
                    {
                        objOrderDict.m_intISNEEDFEEL = 1;
                    }
                    else
                    {
                        objOrderDict.m_intISNEEDFEEL = 0;
                    }

                    if (m_objViewer.chkKSS.Checked)
                    {
                        objOrderDict.m_intISRICH_INT = 1;
                    }
                    else
                    {
                        objOrderDict.m_intISRICH_INT = 0;
                    }

                    objOrderDict.m_strRemark = "1";

                    long lngRes = -1;

                    // colOrderDH must hold an integer text, or Convert.ToInt32 throws. A negative
                    // result leaves the grid unchanged and shows no message.
                    lngRes = objDomain.m_lngUpdateOrder(m_objViewer.m_strCpId, m_objViewer.m_intNode, Convert.ToInt32(m_objViewer.dgvOrder.SelectedRows[0].Cells["colOrderDH"].Value.ToString()), m_objViewer.dgvOrder.SelectedRows[0].Tag.ToString(), objOrderDict);

                    if (lngRes < 0)
                    {
                        return;
                    }
                    for (int i = 0; i < m_objViewer.dgvOrder.RowCount; i++)
                    {
                        if (m_objViewer.dgvOrder["colOrderDH", i].ToString().Trim() == m_objViewer.dgvOrder.SelectedRows[0].Cells["colOrderDH"].Value.ToString())
                        {
                            m_objViewer.dgvOrder["colOrderCL", i].Value = m_objViewer.m_cboReapt_Indictator.Text.Trim();
                            m_objViewer.dgvOrder["colOrderClass", i].Value = m_objViewer.m_txtOrderClass.Text.Trim();
                            m_objViewer.dgvOrder["colClassSave", i].Value = m_objViewer.m_txtOrderClass.Tag.ToString().Trim();
                            m_objViewer.dgvOrder["colUseType", i].Value = m_objViewer.m_txtUser.Text.Trim();
                            m_objViewer.dgvOrder["colFreq", i].Value = m_objViewer.m_txtFreq.Text.Trim();
                            m_objViewer.dgvOrder["colFreqCount", i].Value = m_objViewer.m_txtNum.Text.Trim();
                            m_objViewer.dgvOrder["colSplit", i].Value = m_objViewer.m_txtda.Text.Trim();
                            m_objViewer.dgvOrder["colInterValUnit", i].Value = m_objViewer.m_cboTimeUnit.Text.Trim();
                        }
                    }
                    //改变选中值内容
                    m_objViewer.dgvOrder.SelectedRows[0].Cells["colImport"].Value = m_objViewer.chkImport.Checked;
                    // The item-specific cells (flags, order text, dosage and unit) are written
                    // only to the selected row.
                    m_objViewer.dgvOrder.SelectedRows[0].Cells["colKss"].Value = m_objViewer.chkKSS.Checked;
                    m_objViewer.dgvOrder.SelectedRows[0].Cells["colOrderText"].Value = m_objViewer.m_txtOrderName.Text.Trim();
                    m_objViewer.dgvOrder.SelectedRows[0].Cells["colDosage"].Value = m_objViewer.m_txtDosage.Text.Trim();
                    m_objViewer.dgvOrder.SelectedRows[0].Cells["colUnit"].Value = m_objViewer.m_txtUnits.Text.Trim();
                MessageBox.Show("修改成功", "提示");
                }
                else
                {
                    // The grouping path. It is reached after m_mthSetChild has set blnChild, and
                    // it saves the selected row together with or apart from the row above.
                    if ((m_objViewer.dgvOrder.SelectedRows.Count <= 0) || (m_objViewer.m_txtOrderName.Text.Trim() == ""))
                    {
                        return;
                    }

                    string strTag = m_objViewer.dgvOrder.SelectedRows[0].Tag.ToString();

                    clsCpOrderDict_VO objOrderDict = new clsCpOrderDict_VO();
                    //赋值
                    if (m_objViewer.m_cboReapt_Indictator.Text.ToString() == "长期")
                    {
                        objOrderDict.m_intEXECUTETYPE_INT = 1;
                    }
                    else
                    {
                        objOrderDict.m_intEXECUTETYPE_INT = 2;
                    }

                    objOrderDict.m_strOrderClass = strOrderClassCode;
                    objOrderDict.m_strOrderdicName = m_objViewer.m_txtOrderName.Text.Trim();
                    if (m_objViewer.m_txtOrderName.Tag == null)
                    {
                        objOrderDict.m_strORDERDICID_CHR = m_objViewer.dgvOrder.SelectedRows[0].Cells["colOrderCode"].Value.ToString();
                    }
                    else
                    { 
                        objOrderDict.m_strORDERDICID_CHR = m_objViewer.m_txtOrderName.Tag.ToString();
                    }
                    objOrderDict.m_strUSE_DEC = m_objViewer.m_txtDosage.Text.Trim();
                    objOrderDict.m_strUSEUNIT_CHR = m_objViewer.m_txtUnits.Text.Trim();
                    objOrderDict.m_strDOSETYPE_CHR = m_objViewer.m_txtUser.Text.Trim();
                    objOrderDict.m_strFREQID_CHR = m_objViewer.m_txtFreq.Text.Trim();
                    int intCount = 0;
                    int intInterval = 0;
                    int.TryParse(m_objViewer.m_txtNum.Text.ToString(), out intCount);
                    objOrderDict.m_intFreqCount = intCount;
                    int.TryParse(m_objViewer.m_txtda.Text.ToString(), out intInterval);
                    objOrderDict.m_intFreqInterval = intInterval;
                    objOrderDict.m_strFreqInterval_Unit = m_objViewer.m_cboTimeUnit.Text.Trim();
                    // The recipe number and next sub-number come from the row above the current
                    // cell, so the current cell must be in the selected row and not in row 0. For
                    // example, if the row above has recipe 5 and sub-number 2, this row is saved
                    // as recipe 5 with remark "3".
                    objOrderDict.m_intRecipenNo = Convert.ToInt32(m_objViewer.dgvOrder["colOrderDH", m_objViewer.dgvOrder.CurrentCell.RowIndex - 1].Value.ToString());
                    objOrderDict.m_strRemark = (Convert.ToInt32(m_objViewer.dgvOrder["colChildOrderDH", m_objViewer.dgvOrder.CurrentCell.RowIndex - 1].Value.ToString()) + 1).ToString();

                    objOrderDict.m_strCPID_CHR = m_objViewer.m_strCpId;
                    objOrderDict.intCpOrderNodeNO = m_objViewer.m_intNode;

                    long lngRes = -1;

                    // The selected row's Tag names the stored order to change. intChild tells the
                    // service whether to group it (0) or to make it standalone again (1).
                    lngRes = objDomain.m_lngUpdateChildOrder(m_objViewer.dgvOrder.SelectedRows[0].Tag.ToString(), objOrderDict, intChild);

                    if (lngRes < 0)
                    {
                        return;
                    }
                    for (int i = 0; i < m_objViewer.dgvOrder.RowCount; i++)
                    {
                        if (m_objViewer.dgvOrder["colOrderDH", i].ToString().Trim() == m_objViewer.dgvOrder.SelectedRows[0].Cells["colOrderDH"].Value.ToString())
                        {
                            m_objViewer.dgvOrder["colOrderCL", i].Value = m_objViewer.m_cboReapt_Indictator.Text.Trim();
                            m_objViewer.dgvOrder["colOrderClass", i].Value = m_objViewer.m_txtOrderClass.Text.Trim();
                            m_objViewer.dgvOrder["colClassSave", i].Value = m_objViewer.m_txtOrderClass.Tag.ToString().Trim();
                            m_objViewer.dgvOrder["colUseType", i].Value = m_objViewer.m_txtUser.Text.Trim();
                            m_objViewer.dgvOrder["colFreq", i].Value = m_objViewer.m_txtFreq.Text.Trim();
                            m_objViewer.dgvOrder["colFreqCount", i].Value = m_objViewer.m_txtNum.Text.Trim();
                            m_objViewer.dgvOrder["colSplit", i].Value = m_objViewer.m_txtda.Text.Trim();
                            m_objViewer.dgvOrder["colInterValUnit", i].Value = m_objViewer.m_cboTimeUnit.Text.Trim();
                        }
                    }
                    //改变选中值内容
                    m_objViewer.dgvOrder.SelectedRows[0].Cells["colOrderText"].Value = m_objViewer.m_txtOrderName.Text.Trim();
                    m_objViewer.dgvOrder.SelectedRows[0].Cells["colDosage"].Value = m_objViewer.m_txtDosage.Text.Trim();
                    m_objViewer.dgvOrder.SelectedRows[0].Cells["colUnit"].Value = m_objViewer.m_txtUnits.Text.Trim();

                    // With intChild 1 the row goes back to being a standalone order and blnChild
                    // is cleared. Otherwise it takes the recipe number and sub-number computed
                    // above and is marked "是".
                    if (intChild == 1)
                    {
                        m_objViewer.dgvOrder.SelectedRows[0].Cells["colChildOrderDH"].Value = "1";
                        m_objViewer.dgvOrder.SelectedRows[0].Cells["colIsChildOrder"].Value = "否";
                        blnChild = false;
                    }
                    else
                    {
                        m_objViewer.dgvOrder.SelectedRows[0].Cells["colOrderDH"].Value = objOrderDict.m_intRecipenNo;
                        m_objViewer.dgvOrder.SelectedRows[0].Cells["colChildOrderDH"].Value = objOrderDict.m_strRemark;
                        m_objViewer.dgvOrder.SelectedRows[0].Cells["colIsChildOrder"].Value = "是";
                    }


                MessageBox.Show("修改成功", "提示");
                }
            }



        }
        /// <summary>
        /// 删除DataGridView中的null值为空的行
        /// </summary>
        public void m_mthDelDgvEmptyLine()
        {
            // RemoveAt(j) shifts the next row into slot j, and the inner loop then moves past it,
            // so one pass can miss a blank row that directly follows another. The outer loop
            // repeats the pass as many times as there were rows at the start, which is enough to
            // clear runs of blank rows.
            for (int i = 0, intRows = m_objViewer.dgvOrder.Rows.Count; i < intRows; i++)
            {
                for (int j = 0; j < m_objViewer.dgvOrder.Rows.Count; j++)
                {
                    if (m_objViewer.dgvOrder.Rows[j].Cells["colOrderText"].Value == null
                        || m_objViewer.dgvOrder.Rows[j].Cells["colOrderText"].Value.ToString() == "")
                    {
                        // A row counts as blank when colOrderText is null or "". Other cells are
                        // not checked.
                        m_objViewer.dgvOrder.Rows.RemoveAt(j);
                    }
                }
            }
        }

        /// <summary>
        /// 获取指定路径的指定节点的信息
        /// </summary>
        public void m_mthCpGetAllInfo()
        {
            DataTable dtTreat=null;
            DataTable dtOrder=null;
            DataTable dtNurse=null;
            Inf_clsCpDictSupportedSvc_Dalvaria objTreat = null;
            try
            {
                objTreat = clsServiceProxyFactory.Create<Inf_clsCpDictSupportedSvc_Dalvaria>();
                // One call returns the node's treatments, orders and nursing entries as three
                // tables. If it throws, the error is logged and all three stay null, so no list is
                // changed.
                objTreat.m_lngCpGetAllInfoByNode(m_objViewer.m_strCpId, m_objViewer.m_intNode, out dtTreat, out dtOrder, out dtNurse, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件clsCpDictQuerySvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (objTreat != null)
                {
                    objTreat = null;
                }
            }
            // A list is cleared and refilled only when its table has rows. An empty or failed
            // result leaves the earlier contents of lsvTreat, lsvNurse or dgvOrder in place. The
            // first column of each treatment and nursing row becomes the item text.
            if (dtTreat != null && dtTreat.Rows.Count > 0)
            {
                m_objViewer.lsvTreat.Items.Clear();
                int CountRows = dtTreat.Rows.Count;
                ListViewItem myListItem = null;
                DataRow dr = null;
                for (int intRowsCount = 0; intRowsCount < CountRows; intRowsCount++)
                {
                    dr = dtTreat.Rows[intRowsCount];
                    myListItem = new ListViewItem(dr[0].ToString());
                    m_objViewer.lsvTreat.Items.Add(myListItem);
                }
            }

            if (dtNurse != null && dtNurse.Rows.Count > 0)
            {
                m_objViewer.lsvNurse.Items.Clear();
                int CountRows = dtNurse.Rows.Count;
                ListViewItem myListItem = null;
                DataRow dr = null;
                for (int intRowsCount = 0; intRowsCount < CountRows; intRowsCount++)
                {
                    dr = dtNurse.Rows[intRowsCount];
                    myListItem = new ListViewItem(dr[0].ToString());
                    m_objViewer.lsvNurse.Items.Add(myListItem);
                }
            }

            if ((dtOrder != null && dtOrder.Rows.Count > 0))
            {
                // The grid is rebuilt from scratch, one row per order. Row intOrder is added first
                // and then filled, so grid row indexes match the table's row indexes.
                m_objViewer.dgvOrder.Rows.Clear();
                int CountRows = dtOrder.Rows.Count;
                DataRow dr = null;
                String strExecutetype = string.Empty;

                for (int intOrder = 0; intOrder < CountRows; intOrder++)
                {
                    m_objViewer.dgvOrder.Rows.Add();
                    dr = dtOrder.Rows[intOrder];
                    // executetype_int "1" is shown as "长期" and every other value as "临时".
                    // SaveOrder turns the text back into 1 or 2.
                    if (dr["executetype_int"].ToString() == "1")
                    {
                        strExecutetype = "长期";
                    }
                    else
                    {
                        strExecutetype = "临时";
                    }
                    m_objViewer.dgvOrder.Rows[intOrder].Cells["colOrderCL"].Value = strExecutetype;
                    // Order class letters become display names. A and B share "药疗", which is the
                    // class m_mthSetChild requires for grouping. Unknown letters fall into "其他".
                    // The raw letter is kept separately in colClassSave.
                    switch (dr["orderclass_vchr"].ToString())
                    {
                        case "A":
                        case "B":
                            strExecutetype = "药疗";
                            break;
                        case "C":
                            strExecutetype = "检验";
                            break;
                        case "D":
                            strExecutetype = "检查";
                            break;
                        case "E":
                            strExecutetype = "处置";
                            break;
                        case "F":
                            strExecutetype = "手术";
                            break;
                        case "G":
                            strExecutetype = "麻醉";
                            break;
                        case "H":
                            strExecutetype = "护理";
                            break;
                        case "I":
                            strExecutetype = "其他";
                            break;
                        default:
                            strExecutetype = "其他";
                            break;
                    }
                    m_objViewer.dgvOrder.Rows[intOrder].Cells["colClassSave"].Value = dr["orderclass_vchr"].ToString();
                    m_objViewer.dgvOrder.Rows[intOrder].Cells["colOrderClass"].Value = strExecutetype;
                    m_objViewer.dgvOrder.Rows[intOrder].Cells["colOrderText"].Value = dr["name_vchr"].ToString();
                    m_objViewer.dgvOrder.Rows[intOrder].Cells["colDosage"].Value = dr["dosage_dec"].ToString();
                    m_objViewer.dgvOrder.Rows[intOrder].Cells["colUnit"].Value = dr["dosageunit_chr"].ToString();
                    m_objViewer.dgvOrder.Rows[intOrder].Cells["colUseType"].Value = dr["dosetype_chr"].ToString();
                    m_objViewer.dgvOrder.Rows[intOrder].Cells["colFreq"].Value = dr["freqid_chr"].ToString();
                    m_objViewer.dgvOrder.Rows[intOrder].Cells["colFreqCount"].Value = dr["freq_counter"].ToString();
                    m_objViewer.dgvOrder.Rows[intOrder].Cells["colSplit"].Value = dr["freq_interval"].ToString();
                    m_objViewer.dgvOrder.Rows[intOrder].Cells["colInterValUnit"].Value = dr["freq_interval_unit"].ToString();
                    m_objViewer.dgvOrder.Rows[intOrder].Cells["colOrderCode"].Value = dr["orderdicid_chr"].ToString();
                    // The recipe number and sub-number loaded here are the values that SaveOrder's
                    // child path reads from the row above and that m_mthShowSelectedDgvRow uses to
                    // decide which controls to lock.
                    m_objViewer.dgvOrder.Rows[intOrder].Cells["colOrderDH"].Value = dr["recipeno_int"].ToString();

                    m_objViewer.dgvOrder.Rows[intOrder].Cells["colChildOrderDH"].Value = dr["item_sub_no"].ToString();

                    // An empty item_sub_no counts as standalone. Any other value must parse as an
                    // integer, or Convert.ToInt32 throws. Values above 1 mark a sub-item of a
                    // group.
                    if (dr["item_sub_no"].ToString()!="")
                    {
                        if (Convert.ToInt32(dr["item_sub_no"].ToString())>1)
                        {
                            m_objViewer.dgvOrder.Rows[intOrder].Cells["colIsChildOrder"].Value = "是";
                        }
                        else
                        {
                            m_objViewer.dgvOrder.Rows[intOrder].Cells["colIsChildOrder"].Value = "否";
                        }
                    }
                    else
                    {
                        m_objViewer.dgvOrder.Rows[intOrder].Cells["colIsChildOrder"].Value = "否";
                    }
                    
                    

                    // The exetimes_vchr and get_dec values are shown in colSpec and colShul. No
                    // other method of this class reads these two cells.
                    m_objViewer.dgvOrder.Rows[intOrder].Cells["colSpec"].Value = dr["exetimes_vchr"].ToString();
                    m_objViewer.dgvOrder.Rows[intOrder].Cells["colShul"].Value = dr["get_dec"].ToString();

                    if (dr["important_int"].ToString() == "1")
                    {
                        m_objViewer.dgvOrder.Rows[intOrder].Cells["colImport"].Value = true;
                    }
                    else
                    {
                        m_objViewer.dgvOrder.Rows[intOrder].Cells["colImport"].Value = false;
                    }
                    if (dr["kss_int"].ToString() == "1")
                    {
                        m_objViewer.dgvOrder.Rows[intOrder].Cells["colKss"].Value = true;
                    }
                    else
                    {
                        m_objViewer.dgvOrder.Rows[intOrder].Cells["colKss"].Value = false;
                    }
                    // The row Tag keeps orderseq_vchr. m_GroupDtailDel, m_mthSetChild's save path
                    // and SaveOrder's update branch all use it to address the stored order.
                    m_objViewer.dgvOrder.Rows[intOrder].Tag = dr["orderseq_vchr"].ToString();
                }
                m_objViewer.dgvOrder.Update();
            }
        }

        /// <summary>
        /// 设置子医嘱(复合医嘱)
        /// </summary>
        public void m_mthSetChild()
        {
            // intChild is reset on every call, so only the "already a sub-item" case below leaves
            // it at 1.
            intChild = 0;
            if (m_objViewer.dgvOrder.SelectedRows.Count <= 0)
            {
                return;
            }
            // blnChild is toggled before the checks that follow. An early return on a later check
            // still leaves the flag flipped, so the next SaveOrder can take the child path.
            blnChild = !blnChild;

            if (m_objViewer.dgvOrder.RowCount == 0)
            {
                return;
            }
            // Grouping needs a row above the current one. Row 0, or a grid with a single row, is
            // rejected without a message.
            if ((m_objViewer.dgvOrder.RowCount <= 1) || (m_objViewer.dgvOrder.CurrentCell.RowIndex == 0))
            {
                return;
            }

            // Cells here are read by position (columns 0, 1, 5 to 10 and 12), while other methods
            // use column names. Reordering the grid's columns changes what this method reads. An
            // empty column 12 on the current row ends the method.
            if ((m_objViewer.dgvOrder[12, m_objViewer.dgvOrder.CurrentCell.RowIndex].Value==null) || (m_objViewer.dgvOrder[12, m_objViewer.dgvOrder.CurrentCell.RowIndex].Value.ToString()==""))
            {
                return;
            }

            // Both rows must show the class "药疗" in column 1, which is what m_mthCpGetAllInfo
            // displays for classes A and B.
            if (((m_objViewer.dgvOrder[1, m_objViewer.dgvOrder.CurrentCell.RowIndex].Value.ToString().Trim() != "药疗") || (m_objViewer.dgvOrder[1, m_objViewer.dgvOrder.CurrentCell.RowIndex - 1].Value.ToString().Trim() != "药疗")))
            {
                MessageBox.Show("不是药疗医嘱,不能构成复合医嘱", "提示");
                return;
            }

            // The route in column 5 must match exactly after trimming, or the rows cannot be
            // grouped.
            if (m_objViewer.dgvOrder[5, m_objViewer.dgvOrder.CurrentCell.RowIndex].Value.ToString().Trim() != m_objViewer.dgvOrder[5, m_objViewer.dgvOrder.CurrentCell.RowIndex - 1].Value.ToString().Trim())
            {
                MessageBox.Show("途径不一致,不能构成复合医嘱", "提示");
                return;
            }
            // A current row whose column-12 value is above 1 is already a sub-item. Setting
            // intChild to 1 and unlocking the fields lets the next SaveOrder turn it back into a
            // standalone order.
            if (Convert.ToInt32(m_objViewer.dgvOrder[12, m_objViewer.dgvOrder.CurrentCell.RowIndex].Value.ToString().Trim()) > 1)
            {
                intChild = 1;
                blnChild = true;
                m_objViewer.m_cboReapt_Indictator.Enabled = true;
                m_objViewer.m_txtOrderClass.Enabled = true;
                m_objViewer.m_txtUser.Enabled = true;
                m_objViewer.m_txtFreq.Enabled = true;
                m_objViewer.m_txtNum.Enabled = true;
                m_objViewer.m_txtda.Enabled = true;
                m_objViewer.m_cboTimeUnit.Enabled = true;
                return;
            }            
            
            
            
            intChild = 0;
            // When grouping is switched on, the shared fields are copied from the row above and
            // locked, so the sub-item saves with the same type, class, route and frequency. When
            // it is switched off, the current row's own values come back and the fields are
            // unlocked.
            if (blnChild)
            {
                m_objViewer.m_cboReapt_Indictator.Text = m_objViewer.dgvOrder[0, m_objViewer.dgvOrder.CurrentCell.RowIndex - 1].Value.ToString();
                m_objViewer.m_txtOrderClass.Text = m_objViewer.dgvOrder[1, m_objViewer.dgvOrder.CurrentCell.RowIndex - 1].Value.ToString();
                m_objViewer.m_txtUser.Text = m_objViewer.dgvOrder[5, m_objViewer.dgvOrder.CurrentCell.RowIndex - 1].Value.ToString();
                m_objViewer.m_txtFreq.Text = m_objViewer.dgvOrder[6, m_objViewer.dgvOrder.CurrentCell.RowIndex - 1].Value.ToString();
                m_objViewer.m_txtNum.Text = m_objViewer.dgvOrder[7, m_objViewer.dgvOrder.CurrentCell.RowIndex - 1].Value.ToString();
                m_objViewer.m_txtda.Text = m_objViewer.dgvOrder[8, m_objViewer.dgvOrder.CurrentCell.RowIndex - 1].Value.ToString();
                m_objViewer.m_cboTimeUnit.Text = m_objViewer.dgvOrder[9, m_objViewer.dgvOrder.CurrentCell.RowIndex - 1].Value.ToString();
                m_objViewer.m_txtOrderClass.Tag = m_objViewer.dgvOrder[10, m_objViewer.dgvOrder.CurrentCell.RowIndex - 1].Value.ToString();
                m_objViewer.m_cboReapt_Indictator.Enabled = false;
                m_objViewer.m_txtOrderClass.Enabled = false;
                m_objViewer.m_txtUser.Enabled = false;
                m_objViewer.m_txtFreq.Enabled = false;
                m_objViewer.m_txtNum.Enabled = false;
                m_objViewer.m_txtda.Enabled = false;
                m_objViewer.m_cboTimeUnit.Enabled = false;
            }
            else if (!blnChild)
            {

                m_objViewer.m_cboReapt_Indictator.Text = m_objViewer.dgvOrder[0, m_objViewer.dgvOrder.CurrentCell.RowIndex].Value.ToString();
                m_objViewer.m_txtOrderClass.Text = m_objViewer.dgvOrder[1, m_objViewer.dgvOrder.CurrentCell.RowIndex].Value.ToString();
                m_objViewer.m_txtUser.Text = m_objViewer.dgvOrder[5, m_objViewer.dgvOrder.CurrentCell.RowIndex].Value.ToString();
                m_objViewer.m_txtFreq.Text = m_objViewer.dgvOrder[6, m_objViewer.dgvOrder.CurrentCell.RowIndex].Value.ToString();
                m_objViewer.m_txtNum.Text = m_objViewer.dgvOrder[7, m_objViewer.dgvOrder.CurrentCell.RowIndex].Value.ToString();
                m_objViewer.m_txtda.Text = m_objViewer.dgvOrder[8, m_objViewer.dgvOrder.CurrentCell.RowIndex].Value.ToString();
                m_objViewer.m_cboTimeUnit.Text = m_objViewer.dgvOrder[9, m_objViewer.dgvOrder.CurrentCell.RowIndex].Value.ToString();
                m_objViewer.m_txtOrderClass.Tag = m_objViewer.dgvOrder[10, m_objViewer.dgvOrder.CurrentCell.RowIndex].Value.ToString();
                m_objViewer.m_cboReapt_Indictator.Enabled = true;
                m_objViewer.m_txtOrderClass.Enabled = true;
                m_objViewer.m_txtUser.Enabled = true;
                m_objViewer.m_txtFreq.Enabled = true;
                m_objViewer.m_txtNum.Enabled = true;
                m_objViewer.m_txtda.Enabled = true;
                m_objViewer.m_cboTimeUnit.Enabled = true;

            }
        }

        public void m_mthShowSelectedDgvRow()
        {
            //保存选中行的内容至当前医嘱框中显示
            if (m_objViewer.dgvOrder.SelectedRows.Count <= 0)
            {
                return;
            }
            // A row without a colOrderCL value, such as the empty row from ClearControl, is not
            // loaded into the form. The later cells are read with Value.ToString(), so a saved row
            // must have every one of these cells set.
            if (m_objViewer.dgvOrder.SelectedRows[0].Cells["colOrderCL"].Value == null)
            {
                return;
            }
            m_objViewer.m_cboReapt_Indictator.Text = m_objViewer.dgvOrder.SelectedRows[0].Cells["colOrderCL"].Value.ToString();
            m_objViewer.m_txtOrderClass.Text = m_objViewer.dgvOrder.SelectedRows[0].Cells["colOrderClass"].Value.ToString();
            m_objViewer.m_txtOrderName.Text = m_objViewer.dgvOrder.SelectedRows[0].Cells["colOrderText"].Value.ToString();
            m_objViewer.m_txtDosage.Text = m_objViewer.dgvOrder.SelectedRows[0].Cells["colDosage"].Value.ToString();
            m_objViewer.m_txtUnits.Text = m_objViewer.dgvOrder.SelectedRows[0].Cells["colUnit"].Value.ToString();
            m_objViewer.m_txtUser.Text = m_objViewer.dgvOrder.SelectedRows[0].Cells["colUseType"].Value.ToString();
            m_objViewer.m_txtFreq.Text = m_objViewer.dgvOrder.SelectedRows[0].Cells["colFreq"].Value.ToString();
            m_objViewer.m_txtNum.Text = m_objViewer.dgvOrder.SelectedRows[0].Cells["colFreqCount"].Value.ToString();
            m_objViewer.m_txtda.Text = m_objViewer.dgvOrder.SelectedRows[0].Cells["colSplit"].Value.ToString();
            m_objViewer.m_cboTimeUnit.Text = m_objViewer.dgvOrder.SelectedRows[0].Cells["colInterValUnit"].Value.ToString();
            // Storing the row's order code and class code in the tags lets SaveOrder keep them if
            // the user changes nothing. Writing m_strOrdItemCode stops m_mthFindDicineItem1 from
            // querying again for the same class.
            m_objViewer.m_txtOrderName.Tag = m_objViewer.dgvOrder.SelectedRows[0].Cells["colOrderCode"].Value.ToString();
            m_strOrdItemCode = m_objViewer.dgvOrder.SelectedRows[0].Cells["colClassSave"].Value.ToString();
            m_objViewer.m_txtOrderClass.Tag = m_objViewer.dgvOrder.SelectedRows[0].Cells["colClassSave"].Value.ToString();
            // The grid cell holds a bool, and its text is compared case-insensitively with "true".
            // For colKss a null value is also accepted and counts as unchecked.
            if (m_objViewer.dgvOrder.SelectedRows[0].Cells["colImport"].Value.ToString().ToLower() == "true")
            {
                m_objViewer.chkImport.Checked = true;
            }
            else
            {
                m_objViewer.chkImport.Checked = false;
            }
            if ((m_objViewer.dgvOrder.SelectedRows[0].Cells["colKss"].Value != null) && (m_objViewer.dgvOrder.SelectedRows[0].Cells["colKss"].Value.ToString().ToLower() == "true"))
            {
                m_objViewer.chkKSS.Checked = true;
            }
            else
            {
                m_objViewer.chkKSS.Checked = false;
            }

            //查询长期医嘱按钮是否可用
            int intChildOrderDH = 0;

            // TryParse gives 0 for an empty sub-number. A sub-number above 1 marks a sub-item, and
            // its shared fields are locked because they must match the row above.
            int.TryParse(m_objViewer.dgvOrder.SelectedRows[0].Cells["colChildOrderDH"].Value.ToString().Trim(), out intChildOrderDH);

            if (intChildOrderDH > 1)
            {
                m_objViewer.m_cboReapt_Indictator.Enabled = false;
                m_objViewer.m_txtOrderClass.Enabled = false;
                m_objViewer.m_txtUser.Enabled = false;
                m_objViewer.m_txtFreq.Enabled = false;
                m_objViewer.m_txtNum.Enabled = false;
                m_objViewer.m_txtda.Enabled = false;
                m_objViewer.m_cboTimeUnit.Enabled = false;
            }
            else
            {
                m_objViewer.m_cboReapt_Indictator.Enabled = true;
                m_objViewer.m_txtOrderClass.Enabled = true;
                m_objViewer.m_txtUser.Enabled = true;
                m_objViewer.m_txtFreq.Enabled = true;
                blnChild = false;
            }

            // Rows of type "临时" get the frequency box disabled, whatever was decided above.
            if (m_objViewer.dgvOrder.SelectedRows[0].Cells["colOrderCL"].Value.ToString() == "临时")
            {
                m_objViewer.m_txtFreq.Enabled = false;
            }
            
            // The count, interval and time-unit boxes are always locked after selecting a row.
            // They are filled from the frequency through InitialNum or from the grid, not typed
            // in.
            m_objViewer.m_txtNum.Enabled = false;
            m_objViewer.m_txtda.Enabled = false;
            m_objViewer.m_cboTimeUnit.Enabled = false;

            blnChild = false;


            // Selecting a row switches any following SaveOrder to the update branch and clears
            // blnChild. The user must call m_mthSetChild again after this to group the row.
            m_strFlage = "Update";
            m_objViewer.dgvOrder.Refresh();
        }

        /// <summary>
        ///  路径内容加载窗体获取数据
        /// </summary>
        public void ShowDetail()
        {
            #region 删除Listview中的空行
            // Blank grid rows are dropped first. The order loop below reads colOrderCL and
            // colOrderText with Value.ToString(), which would throw on a row whose cells are null.
            m_mthDelDgvEmptyLine();
            #endregion

            #region 将控件中的内容重新赋值

            #region 护理内容
            // The three arrays are rebuilt from what the lists show, not from the store. Each
            // entry carries only its text and the node number, not the path id.
            clsCpNurseDic_VO[] vo = new clsCpNurseDic_VO[m_objViewer.lsvNurse.Items.Count];
            for (int i = 0; i < m_objViewer.lsvNurse.Items.Count; i++)
            {
                clsCpNurseDic_VO vo1 = new clsCpNurseDic_VO();
                vo1.strCpNurse = m_objViewer.lsvNurse.Items[i].SubItems[0].Text.ToString();
                vo1.intCpNurseNodeNO = m_objViewer.m_intNode;
                vo[i] = vo1;
            }
            m_objViewer.lstNurseVONode = vo;
            #endregion

            #region 治疗内容
            clsCpTreatDic_VO[] Treatvo = new clsCpTreatDic_VO[m_objViewer.lsvTreat.Items.Count];
            for (int i = 0; i < m_objViewer.lsvTreat.Items.Count; i++)
            {
                clsCpTreatDic_VO Treatvo1 = new clsCpTreatDic_VO();
                Treatvo1.strCpTreatMent = m_objViewer.lsvTreat.Items[i].SubItems[0].Text.ToString();
                Treatvo1.intCpTreatNodeNO = m_objViewer.m_intNode;
                Treatvo[i] = Treatvo1;
            }
            m_objViewer.lstTreatVONode = Treatvo;
            #endregion

            #region 医嘱内容
            // Order entries carry just the execution type (1 for "长期", 2 otherwise), the order
            // text and the node. Dosage, frequency and the other columns are not copied.
            clsCpOrderDict_VO[] Orderdvo = new clsCpOrderDict_VO[m_objViewer.dgvOrder.RowCount];
            for (int i = 0; i < m_objViewer.dgvOrder.RowCount; i++)
            {
                clsCpOrderDict_VO Orderdvo1 = new clsCpOrderDict_VO();
                if (m_objViewer.dgvOrder["colOrderCL", i].Value.ToString() == "长期")
                {
                    Orderdvo1.m_intEXECUTETYPE_INT = 1;
                }
                else
                {
                    Orderdvo1.m_intEXECUTETYPE_INT = 2;
                }

                Orderdvo1.m_strOrderdicName = m_objViewer.dgvOrder["colOrderText", i].Value.ToString();
                Orderdvo1.intCpOrderNodeNO = m_objViewer.m_intNode;
                Orderdvo[i] = Orderdvo1;
            }
            m_objViewer.lstOrderVONode = Orderdvo;
            #endregion

            #endregion
        }

        /// <summary>
        /// 设置项目检索条件
        /// </summary>
        public void m_mthSetFindSQL()
        {
            // The message is shown but the method does not return, so the paging filter is still
            // set when no class is chosen.
            if (m_objViewer.m_txtOrderClass.Tag.ToString() == "")
            {
                MessageBox.Show("请选择医嘱类别！", "查询医嘱内容"
                    , MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            // Quotes are doubled and "%" removed before the prefix match, and only the input-code
            // part is upper-cased. For example, the text "ab'c%" gives: input_code like 'AB''C%'
            // or item_name like 'ab''c%'.
            m_objViewer.m_txtOrderName.m_strSQLPage = "input_code like '"
                    + m_objViewer.m_txtOrderName.Text.Trim().Replace("'", "''").Replace("%", "").ToUpper()
                    + "%' or item_name like '"
                     + m_objViewer.m_txtOrderName.Text.Trim().Replace("'", "''").Replace("%", "")
                    + "%'";
        }
       

        /// <summary>
        /// 根据医嘱类型检索项目字典内容
        /// </summary>
        public void m_mthFindDicineItem1()
        {
            if (m_objViewer.m_txtOrderClass.Tag.ToString() == "")
            {
                MessageBox.Show("请选择医嘱类别！", "查询医嘱内容"
                    , MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // The item query is rebuilt only when the class changes. Picking the same class again
            // keeps the list that is already loaded.
            if (m_objViewer.m_txtOrderClass.Tag.ToString() == m_strOrdItemCode)
            {
                return;
            }
            m_objViewer.Cursor = Cursors.WaitCursor;
            m_strOrdItemCode = m_objViewer.m_txtOrderClass.Tag.ToString();
            // Items are limited to the clinic item classes that order_clinic_classmap links to the
            // chosen order class. Each item is joined to its class name and the list is sorted by
            // input code.
            m_objViewer.m_txtOrderName.m_strSQL = "select   t1.*, t4.class_name\r\n"
                    + "    from clinic_item_name_dict t1,\r\n"
                    + "         clinic_item_class_dict t4\r\n"
                    + "   where t1.item_class = t4.class_code\r\n"
                    + "     and t1.item_class in (select t3.item_class_code\r\n"
                    + "                             from order_clinic_classmap t3\r\n"
                    + "                            where t3.order_class_code = '" + m_strOrdItemCode.Replace("'", "''") + "')\r\n"
                    + "order by t1.input_code";
            // Unlike m_mthSetFindSQL, this paging filter doubles quotes but keeps any "%" the user
            // typed.
            m_objViewer.m_txtOrderName.m_strSQLPage = "input_code like '"
                    + m_objViewer.m_txtOrderName.Text.Trim().Replace("'", "''").ToUpper()
                    + "%' or item_name like '"
                     + m_objViewer.m_txtOrderName.Text.Trim().Replace("'", "''")
                    + "%'";
            m_objViewer.m_txtOrderName.m_mthGetData();
            m_objViewer.Cursor = Cursors.Default;
        }

        /// <summary>
        /// 查询获取药品的规格
        /// </summary>
        public void m_mthGetSpec()
        {
            // A dosage query is built only when the class tag is "1" and an item code is present.
            // In every other case the dosage list is set not to open on focus.
            if ((m_objViewer.m_txtOrderClass.Tag.ToString() == "1") && (m_objViewer.m_txtOrderName.Tag.ToString() != ""))
            {
                m_objViewer.m_txtDosage.m_blnFocuseShow = true;
                // Only price-list rows without a stop date are used. The package text joins
                // min_spec and min_units with "/", and dosage is dose_per_unit times
                // amount_per_package. For example, 0.25 per unit with 10 per package gives 2.5.
                m_objViewer.m_txtDosage.m_strSQL = "select '' as amount, p.drug_spec drug_spec,\r\n"
                            + "       p.min_spec || '/' || p.min_units as pack, d.dose_units,\r\n"
                            + "       d.dose_per_unit * p.amount_per_package dosage\r\n"
                            + "  from drug_dict d, drug_price_list p\r\n"
                            + " where d.drug_code = '" + m_objViewer.m_txtOrderName.Tag.ToString().Trim().Replace("'", "''") + "'\r\n"
                            + "   and d.drug_code = p.drug_code\r\n" 
                            + "   and d.drug_spec = p.min_spec\r\n"
                            + "   and p.stop_date is null";
                m_objViewer.m_txtDosage.m_mthGetData();
            }
            else
            {
                m_objViewer.m_txtDosage.m_blnFocuseShow = false;
            }

        }


        /// <summary>
        /// 获取药品单位
        /// </summary>
        public void m_mthSetDosageUnit()
        {
            // Runs only for class tag "1" and a selected dosage row. The unit text comes from
            // subitem 5 of that row, and then the units list is searched with m_mthFindDate.
            if (m_objViewer.m_txtOrderClass.Tag.ToString() == "1")
            {
                if (m_objViewer.m_txtDosage.m_listView.SelectedItems.Count > 0)
                {
                    m_objViewer.m_txtUnits.Text = m_objViewer.m_txtDosage.m_listView.SelectedItems[0].SubItems[5].Text.Trim();
                    if (m_objViewer.m_txtUnits.m_listView.Items.Count > 0)
                    {
                        m_objViewer.m_txtUnits.m_listView.Items[0].BackColor = m_objViewer.m_txtUnits.m_colBackColor;
                        m_objViewer.m_txtUnits.m_listView.Items[0].ForeColor = m_objViewer.m_txtUnits.m_colFormColor;
                    }
                    m_objViewer.m_txtUnits.m_mthFindDate();
                }
            }
        }

        /// <summary>
        /// 初始化频次
        /// </summary>
        public void InitialNum()
        {
            // The whole table is scanned without stopping, so when several rows share a FREQ_DESC,
            // the last one sets the count, interval and unit. If no row matches, the three boxes
            // are left unchanged.
            for (int i = 0; i < m_dtPerFreq.Rows.Count; i++)
            {
                if (m_objViewer.m_txtFreq.Text.Trim() == m_dtPerFreq.Rows[i]["FREQ_DESC"].ToString().Trim())
                {
                    m_objViewer.m_txtNum.Text = m_dtPerFreq.Rows[i]["FREQ_COUNTER"].ToString().Trim();
                    m_objViewer.m_txtda.Text = m_dtPerFreq.Rows[i]["FREQ_INTERVAL"].ToString().Trim();
                    m_objViewer.m_cboTimeUnit.Text = m_dtPerFreq.Rows[i]["FREQ_INTERVAL_UNITS"].ToString().Trim();
                }
            }
        }

        #region 辅助检验项目

        /// <summary>
        /// 初始化数据
        /// </summary>
        public void m_mthLisInitData()
        {
            // The department picker is filled right away. The type, specimen and group pickers are
            // only configured here and are filled later by the selection handlers. The group
            // picker starts hidden and disabled.
            jalmeDor.Cp.ValueObject.clsListViewColumns_VO[] Col=null;

            #region exec_dept初始化数据

            Col = new jalmeDor.Cp.ValueObject.clsListViewColumns_VO[] 
                { new jalmeDor.Cp.ValueObject.clsListViewColumns_VO("输入码", "INPUT_CODE", System.Windows.Forms.HorizontalAlignment.Left, 50),
                  new jalmeDor.Cp.ValueObject.clsListViewColumns_VO("科室名称", "dept_name", System.Windows.Forms.HorizontalAlignment.Left, 125) 
                };
            m_objViewer.tlvLisExcDept.m_mthInitListView(Col);
            m_objViewer.tlvLisExcDept.Tag = "";
            m_mthGetLisExcDeptList();

            Col = new jalmeDor.Cp.ValueObject.clsListViewColumns_VO[] 
                { new jalmeDor.Cp.ValueObject.clsListViewColumns_VO("输入码", "class_code", System.Windows.Forms.HorizontalAlignment.Left, 80),
                  new jalmeDor.Cp.ValueObject.clsListViewColumns_VO("检验类别名称", "class_name", System.Windows.Forms.HorizontalAlignment.Left, 125) 
                };
            m_objViewer.tlvLisType.m_mthInitListView(Col);
            m_objViewer.tlvLisType.Tag = "";

            Col = new jalmeDor.Cp.ValueObject.clsListViewColumns_VO[] 
                { new jalmeDor.Cp.ValueObject.clsListViewColumns_VO("标本名称", "speciman_name", System.Windows.Forms.HorizontalAlignment.Left, 200) 
                };
            m_objViewer.tlvLisSamp.m_mthInitListView(Col);
            m_objViewer.tlvLisSamp.Tag = "";

            Col = new jalmeDor.Cp.ValueObject.clsListViewColumns_VO[] 
                { new jalmeDor.Cp.ValueObject.clsListViewColumns_VO("组套码", "item_code", System.Windows.Forms.HorizontalAlignment.Left, 80),
                  new jalmeDor.Cp.ValueObject.clsListViewColumns_VO("组套名称", "item_name", System.Windows.Forms.HorizontalAlignment.Left, 125) 
                };
            m_objViewer.tlvLisGroup.m_mthInitListView(Col);
            m_objViewer.tlvLisGroup.Tag = "";
            m_objViewer.tlvLisGroup.Visible = false;
            m_objViewer.tlvLisGroup.Enabled = false;

            #endregion

            // The node's stored lab items are loaded last, once all pickers are set up.
            m_mthLoadCpLisFromDB();
        }

        /// <summary>
        /// 获取科室信息
        /// </summary>
        public void m_mthGetLisExcDeptList()
        {
            DataTable dtTmp = new DataTable();
            long lngRes = -1;

            Inf_clsCpDictSupportedSvc_Dalvaria objLisExcSet = null;
            try
            {
                objLisExcSet = clsServiceProxyFactory.Create<Inf_clsCpDictSupportedSvc_Dalvaria>();
                // This is the only lookup here whose exception is rethrown to the caller. The
                // other lab and exam lookups swallow or display the error and go on.
                lngRes = objLisExcSet.m_lngGetLisExcDeptList(out dtTmp, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception)
            {
                throw;
            }
            // Data is shown only for a positive result. Zero or a negative value shows an error
            // box.
            if (lngRes > 0)
            {
                m_objViewer.tlvLisExcDept.m_dtvDataSouse = new DataView(dtTmp);
                m_objViewer.tlvLisExcDept.m_mthFillData();
            }
            else
            {
                MessageBox.Show("获取科室基本信息出错！", "出错信息"
                        , MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 检验主类信息
        /// </summary>
        public void m_mthGetLisTypeList()
        {
            string strDept = "";
            // The type list depends on the chosen department, whose code is taken from the
            // department picker's Tag. A null Tag ends the method, but an empty one is still sent
            // to the service.
            if (m_objViewer.tlvLisExcDept.Tag == null)
            {
                return;
            }
            strDept = m_objViewer.tlvLisExcDept.Tag.ToString().Trim();
            
            DataTable dtTmp = new DataTable();
            long lngRes = -1;
            Inf_clsCpDictSupportedSvc_Dalvaria objLisType = null;
            try
            {
                objLisType = clsServiceProxyFactory.Create<Inf_clsCpDictSupportedSvc_Dalvaria>();
                // Exceptions are swallowed, which leaves lngRes at -1, so a failed call ends in
                // the error message below.
                lngRes = objLisType.m_lngGetLisTypeList(strDept, out dtTmp, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception)
            {

            }
            finally
            {
                objLisType = null;
            }
            if (lngRes > 0)
            {
                m_objViewer.tlvLisType.m_dtvDataSouse = new DataView(dtTmp);
                m_objViewer.tlvLisType.m_mthFillData();
            }
            else
            {
                MessageBox.Show("获取科室基本信息出错！", "出错信息"
                        , MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


        /// <summary>
        /// 获取检验项目
        /// </summary>
        public void m_mthGetLisDicItemByLisType()
        {
            int i = 1;
            if (m_objViewer.tlvLisType.Tag == null)
            {
                return;
            }
            if (m_objViewer.tlvLisType.Tag.ToString().Trim().Equals(""))
            {
                return;
            }
            // The item list is cleared only after both Tag checks pass, so an empty type selection
            // keeps the previous list.
            m_objViewer.lsvLisDicItem.Items.Clear();
            string strTypeCode = m_objViewer.tlvLisType.Tag.ToString().Trim();
            string strExcDeptCode = m_objViewer.tlvLisExcDept.Tag.ToString().Trim();
            clsClinic_Item_dict_VO[] vo = null;
            long lngRes = -1;
            Inf_clsCpDictSupportedSvc_Dalvaria objItemDict = null;
            try
            {
                objItemDict = clsServiceProxyFactory.Create<Inf_clsCpDictSupportedSvc_Dalvaria>();
                // Besides the VO array for display, the service fills dtLisDicItem.
                // m_lsvClinic_item_dictByFilter later filters that table, so the filter works on
                // the last type or group fetched.
                lngRes = objItemDict.m_lngGetLisDicItemByLisType(strTypeCode, out vo, out dtLisDicItem, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception)
            {

            }
            finally
            {
                objItemDict = null;
            }
            
            if (lngRes > 0)
            {
                if (vo != null && vo.Length > 0)
                {
                    for (int intRsCout = 0; intRsCout < vo.Length; intRsCout++)
                    {
                        
                        // Items are numbered in display order from 1. The first subitems hold
                        // code, name and input code, and the VO stays on the Tag.
                        int Tmp = i++;
                        ListViewItem myListItem = new ListViewItem(Tmp.ToString().Trim());

                        myListItem.SubItems.Add(vo[intRsCout].m_strITEM_CODE.ToString().Trim());
                        myListItem.SubItems.Add(vo[intRsCout].m_strITEM_NAME.ToString().Trim());
                        myListItem.SubItems.Add(vo[intRsCout].m_strINPUT_CODE.ToString().Trim());
                        myListItem.Tag = vo[intRsCout];
                        m_objViewer.lsvLisDicItem.Items.Add(myListItem);
                    }
                }
            }
            // Zero or negative results, including a swallowed exception, show the error after any
            // list filling.
            if (lngRes<=0)
            {
                MessageBox.Show("获取获取相关检验项目出错！", "出错信息"
                    , MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 获取标本
        /// </summary>
        public void m_mthGetLisSamp()
        {
            DataTable dtTmp = new DataTable();
            // The specimen list is fetched for the chosen department. Tag.ToString() throws if no
            // department Tag has been set.
            string strExcDeptCode = m_objViewer.tlvLisExcDept.Tag.ToString().Trim();
            long lngRes = -1;
            Inf_clsCpDictSupportedSvc_Dalvaria objLisSamp = null;
            try
            {
                objLisSamp = clsServiceProxyFactory.Create<Inf_clsCpDictSupportedSvc_Dalvaria>();
                lngRes = objLisSamp.m_lngGetLisSamp(strExcDeptCode, out dtTmp, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception)
            {

            }
            finally
            {
                objLisSamp = null;
            }
            if (lngRes > 0)
            {
                m_objViewer.tlvLisSamp.m_dtvDataSouse = new DataView(dtTmp);
                m_objViewer.tlvLisSamp.m_mthFillData();
            }
            else
            {
                MessageBox.Show("获取标本出错！", "出错信息"
                        , MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 获取检验组套
        /// </summary>
        public void m_mthGetGroupItemDList()
        {
            if (m_objViewer.tlvLisType.Tag == null)
            {
                return;
            }
            if (m_objViewer.tlvLisType.Tag.ToString().Trim().Equals(""))
            {
                return;
            }

            string strTypeCode = m_objViewer.tlvLisType.Tag.ToString().Trim();
            string strExcDeptCode = m_objViewer.tlvLisExcDept.Tag.ToString().Trim();

            DataTable dtTmp = new DataTable();
            
            long lngRes = -1;
            Inf_clsCpDictSupportedSvc_Dalvaria objLisGroupItemD = null;
            try
            {
                objLisGroupItemD = clsServiceProxyFactory.Create<Inf_clsCpDictSupportedSvc_Dalvaria>();
                // Groups are fetched for the chosen department and lab type. An empty type Tag
                // ends the method before the call.
                lngRes = objLisGroupItemD.m_lngGetGroupItemDList(strExcDeptCode, strTypeCode, out dtTmp, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception)
            {

            }
            finally
            {
                objLisGroupItemD = null;
            }
            if (lngRes > 0)
            {
                m_objViewer.tlvLisGroup.m_dtvDataSouse = new DataView(dtTmp);
                m_objViewer.tlvLisGroup.m_mthFillData();
            }
            else
            {
                MessageBox.Show("获取组套基本信息出错！", "出错信息"
                        , MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        public void setLab_Test_Items_Group()
        {
            int i = 1;
            m_objViewer.lsvLisDicItem.Items.Clear();
            clsClinic_Item_dict_VO[] vo = null;
            // The direct cast assumes the group picker's Tag holds a string. No Tag check is made
            // before the service call.
            string strGroupCode = (string)m_objViewer.tlvLisGroup.Tag;

            long lngRes = -1;
            Inf_clsCpDictSupportedSvc_Dalvaria objLisGroupItemD = null;
            try
            {
                objLisGroupItemD = clsServiceProxyFactory.Create<Inf_clsCpDictSupportedSvc_Dalvaria>();
                // Like m_mthGetLisDicItemByLisType, this refills dtLisDicItem, so the text filter
                // then works on the group's items. A failed call leaves the item list empty
                // without a message.
                lngRes = objLisGroupItemD.m_lngGetGroupItemDictByID(strGroupCode, out vo, out dtLisDicItem, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception)
            {

            }
            finally
            {
                objLisGroupItemD = null;
            }
            if (lngRes>0)
            {
                if (vo != null && vo.Length > 0)
                {
                    for (int intCount = 0; intCount < vo.Length; intCount++)
                    {
                        i++;
                        int Tmp = i++;
                        ListViewItem myListItem = new ListViewItem(Tmp.ToString().Trim());

                        myListItem.SubItems.Add(vo[intCount].m_strITEM_CODE.ToString().Trim());
                        myListItem.SubItems.Add(vo[intCount].m_strITEM_NAME.ToString().Trim());
                        myListItem.SubItems.Add(vo[intCount].m_strINPUT_CODE.ToString().Trim());
                        myListItem.Tag = vo[intCount];
                        m_objViewer.lsvLisDicItem.Items.Add(myListItem);
                    }
                }
            }
        }

        /// <summary>
        /// 根据输入条件过滤项目列表
        /// </summary>
        public void m_lsvClinic_item_dictByFilter()
        {
            int i = 1;
            if (dtLisDicItem == null)
            {
                return;
            }
            // The filter is a prefix match on item code, name or input code, applied to the cached
            // table. For example, the text "AB" gives: item_code like 'AB%' or item_name like
            // 'AB%' or input_code like 'AB%'.
            DataView dvClinic_item_dict = new DataView(dtLisDicItem);

            string strSQL = m_objViewer.m_txtItemFilter.Text;
            dvClinic_item_dict.RowFilter = "item_code  like '" + strSQL.Trim() + "%' or item_name like '" + strSQL.Trim() + "%' or input_code like '" + strSQL.Trim() + "%'";
            m_objViewer.lsvLisDicItem.Items.Clear();
            if (dvClinic_item_dict.Count > 0)
            {
                clsClinic_Item_dict_VO[] vo = new clsClinic_Item_dict_VO[dvClinic_item_dict.Count];

                for (int intCount = 0; intCount < dvClinic_item_dict.Count; intCount++)
                {
                    vo[intCount] = new clsClinic_Item_dict_VO();

                    // DBNull values become "" for code, input code and class, so the display lines
                    // below can trim them.
                    if (dvClinic_item_dict[intCount]["item_code"] != DBNull.Value)
                    {
                        vo[intCount].m_strITEM_CODE = dvClinic_item_dict[intCount]["item_code"].ToString().Trim();
                    }
                    else
                    {
                        vo[intCount].m_strITEM_CODE = "";
                    }

                    if (dvClinic_item_dict[intCount]["item_name"] != DBNull.Value)
                    {
                        vo[intCount].m_strITEM_NAME = dvClinic_item_dict[intCount]["item_name"].ToString().Trim();
                    }
                    if (dvClinic_item_dict[intCount]["input_code"] != DBNull.Value)
                    {
                        vo[intCount].m_strINPUT_CODE = dvClinic_item_dict[intCount]["input_code"].ToString().Trim();
                    }
                    else
                    {
                        vo[intCount].m_strINPUT_CODE = "";
                    }
                    if (dvClinic_item_dict[intCount]["item_class"] != DBNull.Value)
                    {
                        vo[intCount].m_strITEM_CLASS = dvClinic_item_dict[intCount]["item_class"].ToString().Trim();
                    }
                    else
                    {
                        vo[intCount].m_strITEM_CLASS = "";
                    }


                    int Tmp = i++;
                    ListViewItem myListItem = new ListViewItem(Tmp.ToString().Trim());

                    myListItem.SubItems.Add(vo[intCount].m_strITEM_CODE.ToString().Trim());
                    myListItem.SubItems.Add(vo[intCount].m_strITEM_NAME.ToString().Trim());
                    myListItem.SubItems.Add(vo[intCount].m_strINPUT_CODE.ToString().Trim());
                    myListItem.Tag = vo[intCount];
                    m_objViewer.lsvLisDicItem.Items.Add(myListItem);
                }
            }
        }

        /// <summary>
        /// 全选检验项目
        /// </summary>
        internal void m_mthCheckAllLisDicItem()
        {
            // Only the check state of the listed items changes. m_mthAddLisItemToCp later picks up
            // the checked items.
            if (m_objViewer.lsvLisDicItem.Items.Count <= 0)
            {
                return;
            }
            for (int i = 0; i < m_objViewer.lsvLisDicItem.Items.Count; i++)
            {
                m_objViewer.lsvLisDicItem.Items[i].Checked = true;
            }
        }

        /// <summary>
        /// 取消全选检验项目
        /// </summary>
        internal void m_mthUnCheckAllLisDicItem()
        {
            if (m_objViewer.lsvLisDicItem.Items.Count <= 0)
            {
                return;
            }
            for (int i = 0; i < m_objViewer.lsvLisDicItem.Items.Count; i++)
            {
                m_objViewer.lsvLisDicItem.Items[i].Checked = false;
            }
        }

        /// <summary>
        /// 获取路径节点检验项目信息
        /// </summary>
        public void m_mthLoadCpLisFromDB()
        {
            DataTable dtTmp = null;
            long lngRes = -1;
            Inf_clsCpDictSupportedSvc_Dalvaria objCpLis = null;
            try
            {
                objCpLis = clsServiceProxyFactory.Create<Inf_clsCpDictSupportedSvc_Dalvaria>();
                // A thrown exception is shown in a message box and leaves lngRes at -1, so no rows
                // are added.
                lngRes = objCpLis.m_lngGetLisItemByCpNode(m_objViewer.m_strCpId, m_objViewer.m_intNode, out dtTmp, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                objCpLis = null;
            }

            if (lngRes > 0)
            {
                if (dtTmp != null && dtTmp.Rows.Count > 0)
                {
                    ListViewItem myListItem = null;

                    int CountRows = dtTmp.Rows.Count;
                    DataRow dr = null;

                    for (int intCount = 0; intCount < CountRows; intCount++)
                    {
                        dr = dtTmp.Rows[intCount];
                        // Each stored row is appended to lsvLisCp without clearing it first. The
                        // column layout (number, code, name, specimen, group flag, group name,
                        // emergency, important) matches the rows that m_mthAddLisItemToCp builds.
                        myListItem = new ListViewItem(dr["lisitemno_int"].ToString());
                        
                        myListItem.SubItems.Add(dr["itemcode_vchr"].ToString());
                        myListItem.SubItems.Add(dr["itemname_vchr"].ToString());
                        myListItem.SubItems.Add(dr["sample_vchr"].ToString());
                        // Group entries are marked "是" and coloured green, the same marking that
                        // m_mthAddLisItemToCp uses for the group radio choice.
                        if (dr["isgroup"].ToString() == "1")
                        {
                            myListItem.SubItems.Add("是");
                            myListItem.BackColor = System.Drawing.Color.Green;
                        }
                        else
                        {
                            myListItem.SubItems.Add("否");
                        }
                        myListItem.SubItems.Add(dr["groupname_vchr"].ToString());

                        if (dr["isemergency"].ToString() == "1")
                        {
                            myListItem.SubItems.Add("是");
                        }
                        else
                        {
                            myListItem.SubItems.Add("否");
                        }
                        if ((dr["important_int"]!=null)&&(dr["important_int"].ToString()=="1"))
                        {
                            myListItem.SubItems.Add("是");
                        }
                        else
                        {
                            myListItem.SubItems.Add("否");
                        }
                        m_objViewer.lsvLisCp.Items.Add(myListItem);
                    }
                }
            }
        }

        /// <summary>
        /// 选中检验项目添加至列表
        /// </summary>
        public void m_mthAddLisItemToCp()
        {
            // Nothing happens while the dictionary list is empty, and a specimen must be chosen.
            // If no items are checked, an empty array is still sent to the save call.
            if (m_objViewer.lsvLisDicItem.Items.Count <= 0)
            {
                return;
            }
            if (m_objViewer.tlvLisSamp.Text.Trim() == "")
            {
                MessageBox.Show("请选择样本！", "系统提示"
                        , MessageBoxButtons.OK, MessageBoxIcon.Question);
                m_objViewer.tlvLisSamp.Focus();
                return;
            }

            clsClinic_Item_dict_VO[] vo = null;
            clsClinic_Item_dict_VO tmpVO = null;
            ListViewItem myListItem = null;

            int CountRows = m_objViewer.lsvLisCp.Items.Count;

            // One VO per checked item. All of them share the department, type, specimen, sampling
            // time, group and flag settings chosen on the form at that moment.
            vo = new clsClinic_Item_dict_VO[m_objViewer.lsvLisDicItem.CheckedItems.Count];
            for (int intCount = 0; intCount < m_objViewer.lsvLisDicItem.CheckedItems.Count; intCount++)
            {
                tmpVO = new clsClinic_Item_dict_VO();

                tmpVO.m_strExcDept = m_objViewer.tlvLisExcDept.Text.Trim();                 //科室
                tmpVO.m_strExcDeptCode = m_objViewer.tlvLisExcDept.Tag.ToString();          //科室

                tmpVO.m_strType = m_objViewer.tlvLisType.Text.Trim();                      //主类
                tmpVO.m_strTypeCode = m_objViewer.tlvLisType.Tag.ToString();               //主类

                tmpVO.m_strSamp = m_objViewer.tlvLisSamp.Text.Trim();
                tmpVO.m_strSampDec = m_objViewer.m_txtLisSamp.Text.Trim();                 //样本文字说明
                tmpVO.m_datSampDate = m_objViewer.m_dtmSampDate.Value;                     //样本采集时间

                // radioButton1 decides whether the items are saved as a group ("1") or singly
                // ("0"). The same choice sets the "是"/"否" cell and the green colour below.
                if (m_objViewer.radioButton1.Checked)
                {
                    tmpVO.m_strIsGroup = "1";
                }
                else
                {
                    tmpVO.m_strIsGroup = "0";
                }

                tmpVO.m_strGroup = m_objViewer.tlvLisGroup.Text.Trim();

                tmpVO.m_strITEM_CODE = m_objViewer.lsvLisDicItem.CheckedItems[intCount].SubItems[1].Text.ToString();
                tmpVO.m_strITEM_NAME = m_objViewer.lsvLisDicItem.CheckedItems[intCount].SubItems[2].Text.ToString();

                if (m_objViewer.chkEmergency.Checked)
                {
                    tmpVO.m_strEmergency = "1";
                }
                else
                {
                    tmpVO.m_strEmergency = "0";
                }

                if (m_objViewer.chkImportant.Checked)
                {
                    tmpVO.m_intImportant = 1;
                }
                else
                {
                    tmpVO.m_intImportant = 0;
                }


                vo[intCount] = tmpVO;

                // Numbers continue from the list's count before this call. For example, with 3
                // listed rows and 2 checked items, the new rows get 4 and 5. m_mthDelLisItemFromCp
                // later sends this number with the item code to the service.
                int Tmp = CountRows = CountRows + 1;
                myListItem = new ListViewItem(Tmp.ToString());

                myListItem.SubItems.Add(m_objViewer.lsvLisDicItem.CheckedItems[intCount].SubItems[1].Text.ToString());
                myListItem.SubItems.Add(m_objViewer.lsvLisDicItem.CheckedItems[intCount].SubItems[2].Text.ToString());
                myListItem.SubItems.Add(m_objViewer.tlvLisSamp.Text.Trim());
                if (m_objViewer.radioButton1.Checked)
                {
                    myListItem.SubItems.Add("是");
                    myListItem.BackColor = System.Drawing.Color.Green;
                }
                else
                {
                    myListItem.SubItems.Add("否");
                }

                myListItem.SubItems.Add(m_objViewer.tlvLisGroup.Text.Trim());

                if (m_objViewer.chkEmergency.Checked)
                {
                    myListItem.SubItems.Add("是");
                }
                else
                {
                    myListItem.SubItems.Add("否");
                }
                if (m_objViewer.chkImportant.Checked)
                {
                    myListItem.SubItems.Add("是");
                }
                else
                {
                    myListItem.SubItems.Add("否");
                }

                m_objViewer.lsvLisCp.Items.Add(myListItem);

            }

            Inf_clsCpDictRequireSvc_Dalvaria objCpLis = null;
            try
            {
                objCpLis = clsServiceProxyFactory.Create<Inf_clsCpDictRequireSvc_Dalvaria>();
                // The rows are shown before the save, and a failed save only shows the exception
                // text. The list can then hold rows that were not stored.
                objCpLis.m_lngSaveLisItem(m_objViewer.m_strCpId, m_objViewer.m_intNode, vo, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                objCpLis = null;
            }
        }

        /// <summary>
        /// 从列表删除选中的小项
        /// </summary>
        public void m_mthDelLisItemFromCp()
        {
            if (m_objViewer.lsvLisCp.Items.Count <= 0)
            {
                return;
            }
            if (m_objViewer.lsvLisCp.SelectedItems.Count <= 0)
            {
                return;
            }
            Inf_clsCpDictRequireSvc_Dalvaria objCpLis = null;
            try
            {
                objCpLis = clsServiceProxyFactory.Create<Inf_clsCpDictRequireSvc_Dalvaria>();
                // The shown number must parse as an integer, or Convert.ToInt32 throws before the
                // service is called. Together with the item code it identifies the entry to delete
                // on this node.
                objCpLis.m_lngDelCpNodeLis(m_objViewer.m_strCpId, m_objViewer.m_intNode, Convert.ToInt32(m_objViewer.lsvLisCp.SelectedItems[0].SubItems[0].Text), m_objViewer.lsvLisCp.SelectedItems[0].SubItems[1].Text, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                objCpLis = null;
            }
            // The selected entry is removed from the list even if the delete call failed and only
            // showed its message.
            m_objViewer.lsvLisCp.Items.Remove(m_objViewer.lsvLisCp.SelectedItems[0]);
        }

        #endregion


        /// <summary>
        /// 辅助检查相关操作
        /// </summary>
        public void m_mthCheckInitData()
        {
            jalmeDor.Cp.ValueObject.clsListViewColumns_VO[] Col = null;

            #region exec_dept 科室初始化数据

            // The exam class picker is configured and filled at once. The subclass picker is only
            // configured and gets its data from m_mthGetCheckTypeSub.
            Col = new jalmeDor.Cp.ValueObject.clsListViewColumns_VO[] 
                { new jalmeDor.Cp.ValueObject.clsListViewColumns_VO("检查类别代码", "EXAM_CLASS_CODE", System.Windows.Forms.HorizontalAlignment.Left, 100),
                  new jalmeDor.Cp.ValueObject.clsListViewColumns_VO("检查类别名称", "EXAM_CLASS_NAME", System.Windows.Forms.HorizontalAlignment.Left, 100),
                  new jalmeDor.Cp.ValueObject.clsListViewColumns_VO("输入码", "INPUT_CODE", System.Windows.Forms.HorizontalAlignment.Left, 80)
                };
            m_objViewer.tlvCheckType.m_mthInitListView(Col);
            m_objViewer.tlvCheckType.Tag = "";
            m_mthGetCheckType();

            Col = new jalmeDor.Cp.ValueObject.clsListViewColumns_VO[] 
                { new jalmeDor.Cp.ValueObject.clsListViewColumns_VO("检查子类名称", "EXAM_SUBCLASS_NAME", System.Windows.Forms.HorizontalAlignment.Left, 100),
                  new jalmeDor.Cp.ValueObject.clsListViewColumns_VO("输入码", "INPUT_CODE", System.Windows.Forms.HorizontalAlignment.Left, 80)
                };
            m_objViewer.tlvCheckTypeSub.m_mthInitListView(Col);
            m_objViewer.tlvCheckTypeSub.Tag = "";

            Col = new jalmeDor.Cp.ValueObject.clsListViewColumns_VO[] 
                { new jalmeDor.Cp.ValueObject.clsListViewColumns_VO("输入码", "INPUT_CODE", System.Windows.Forms.HorizontalAlignment.Left, 80),
                  new jalmeDor.Cp.ValueObject.clsListViewColumns_VO("科室名称", "dept_name", System.Windows.Forms.HorizontalAlignment.Left, 125) 
                };
            m_objViewer.tlvCheckDept.m_mthInitListView(Col);
            m_objViewer.tlvCheckDept.Tag = "";
            m_mthGetCheckDept();

            #endregion

            // Department data is fetched before the node's stored exam items are loaded into
            // lsvCheckCp.
            m_mthLoadCpCheckFromDB();
        }

        /// <summary>
        /// 获取检查类别信息
        /// </summary>
        public void m_mthGetCheckType()
        {
            DataTable dtTmp = new DataTable();
            long lngRes = -1;
            Inf_clsCpDictSupportedSvc_Dalvaria objLisExcSet = null;
            try
            {
                objLisExcSet = clsServiceProxyFactory.Create<Inf_clsCpDictSupportedSvc_Dalvaria>();
                lngRes = objLisExcSet.m_lngGetCheckType(out dtTmp, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                // On an exception the message is shown, lngRes stays -1, and the error box below
                // follows as well.
                MessageBox.Show(ex.Message);
            }
            finally
            {
                objLisExcSet = null;
            }
            if (lngRes>0)
            {
                m_objViewer.tlvCheckType.m_dtvDataSouse = new DataView(dtTmp);
                m_objViewer.tlvCheckType.m_mthFillData();
            }
            else
            {
                MessageBox.Show("获取主类基本信息出错！", "出错信息"
                        , MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 获取检查科室
        /// </summary>
        public void m_mthGetCheckDept()
        {
            DataTable dtTmp = new DataTable();
            long lngRes = -1;
            Inf_clsCpDictSupportedSvc_Dalvaria objLisExcSet = null;
            try
            {
                objLisExcSet = clsServiceProxyFactory.Create<Inf_clsCpDictSupportedSvc_Dalvaria>();
                // Exam departments come from their own service call, separate from the lab
                // department list used by the lab section.
                lngRes = objLisExcSet.m_lngGetCheckDept(out dtTmp, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                objLisExcSet = null;
            }
            if (lngRes>0)
            {
                m_objViewer.tlvCheckDept.m_dtvDataSouse = new DataView(dtTmp);
                m_objViewer.tlvCheckDept.m_mthFillData();
            }
            else
            {
                MessageBox.Show("获取科室基本信息出错！", "出错信息"
                        , MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 检查类别选中时加载附属信息
        /// </summary>
        internal void m_mthSelectEXAM_CLASS()
        {
            // Picking a new class clears the subclass and the item list because both depend on the
            // class. The class code goes to the picker's Tag and the shown text is taken from
            // subitem 2 of the chosen row.
            if (m_objViewer.tlvCheckType.m_listView.SelectedItems.Count <= 0)
            {
                return;
            }
            m_objViewer.tlvCheckTypeSub.Text = string.Empty;
            m_objViewer.tlvCheckTypeSub.Tag = null;
            m_objViewer.lsvCheckDicItem.Items.Clear();
            m_objViewer.tlvCheckType.Text = m_objViewer.tlvCheckType.m_listView.SelectedItems[0].SubItems[2].Text;
            m_objViewer.tlvCheckType.Tag = m_objViewer.tlvCheckType.m_listView.SelectedItems[0].Tag;
        }
        /// <summary>
        /// 获取检查类别子类
        /// </summary>
        public void m_mthGetCheckTypeSub()
        {
            string strType = "";
            if (m_objViewer.tlvCheckType.Tag == null)
            {
                return;
            }

            // A null class Tag ends the method. m_mthSelectEXAM_CLASS sets the Tag, so it must run
            // before this method.
            strType = m_objViewer.tlvCheckType.Tag.ToString().Trim();
            DataTable dtTmp = new DataTable();
            long lngRes = -1;
            Inf_clsCpDictSupportedSvc_Dalvaria objLisExcSet = null;
            try
            {
                objLisExcSet = clsServiceProxyFactory.Create<Inf_clsCpDictSupportedSvc_Dalvaria>();
                lngRes = objLisExcSet.m_lngGetCheckTypeSub(strType, out dtTmp, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                objLisExcSet = null;
            }
            if (lngRes>0)
            {
                m_objViewer.tlvCheckTypeSub.m_dtvDataSouse = new DataView(dtTmp);
                m_objViewer.tlvCheckTypeSub.m_mthFillData();
            }
            else
            {
                MessageBox.Show("获取子类别基本信息出错！", "出错信息"
                        , MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// 设置检查项目
        /// </summary>
        public void m_lsvSetExamineItem()
        {
            // Both the class and the subclass must carry non-empty Tags. The item list is cleared
            // only after all four checks pass.
            if (m_objViewer.tlvCheckType.Tag == null)
            {
                return;
            }
            if (m_objViewer.tlvCheckType.Tag.ToString().Trim().Equals(""))
            {
                return;
            }
            if (m_objViewer.tlvCheckTypeSub.Tag == null)
            {
                return;
            }
            if (m_objViewer.tlvCheckTypeSub.Tag.ToString().Trim().Equals(""))
            {
                return;
            }

            m_objViewer.lsvCheckDicItem.Items.Clear();
            string strType = m_objViewer.tlvCheckType.Tag.ToString().Trim();
            string strSubType = m_objViewer.tlvCheckTypeSub.Tag.ToString().Trim();
            clsClinic_Item_dict_VO[] vo = null;
            long lngRes = -1;
            Inf_clsCpDictSupportedSvc_Dalvaria objItemDict = null;
            try
            {
                objItemDict = clsServiceProxyFactory.Create<Inf_clsCpDictSupportedSvc_Dalvaria>();
                // Items are fetched for the class and subclass codes. Any exception is shown and
                // leaves lngRes at -1.
                lngRes = objItemDict.m_lngGetCheckItemDict(strType, strSubType, out vo, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                objItemDict = null;
            }
            
            if (lngRes > 0)
            {
                if (vo.Length > 0)
                {
                    for (int intRsCout = 0; intRsCout < vo.Length; intRsCout++)
                    {
                        // Items are numbered from 1 in the order the service returned them, and
                        // the VO stays on the Tag.
                        ListViewItem myListItem = new ListViewItem((intRsCout + 1).ToString().Trim());
                        myListItem.SubItems.Add(vo[intRsCout].m_strITEM_CODE.ToString().Trim());
                        myListItem.SubItems.Add(vo[intRsCout].m_strITEM_NAME.ToString().Trim());
                        myListItem.SubItems.Add(vo[intRsCout].m_strINPUT_CODE.ToString().Trim());
                        myListItem.Tag = vo[intRsCout];
                        m_objViewer.lsvCheckDicItem.Items.Add(myListItem);
                    }
                }
            }
            if (lngRes<=0)
            {
                MessageBox.Show("获取相关检查项目出错！", "出错信息"
                    , MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 路径中获取检查项目
        /// </summary>
        public void m_mthLoadCpCheckFromDB()
        {
            DataTable dtTmp = null;
            long lngRes = -1;
            Inf_clsCpDictSupportedSvc_Dalvaria objCpLis = null;
            try
            {
                objCpLis = clsServiceProxyFactory.Create<Inf_clsCpDictSupportedSvc_Dalvaria>();
                lngRes = objCpLis.m_lngGetCheckItemByCpNode(m_objViewer.m_strCpId, m_objViewer.m_intNode, out dtTmp, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                objCpLis = null;
            }
            if (lngRes>0)
            {
                if (dtTmp != null && dtTmp.Rows.Count > 0)
                {
                    ListViewItem myListItem = null;

                    int CountRows = dtTmp.Rows.Count;
                    DataRow dr = null;

                    for (int intCount = 0; intCount < CountRows; intCount++)
                    {
                        dr = dtTmp.Rows[intCount];
                        // Stored exam entries are appended to lsvCheckCp as number, code, name,
                        // class, subclass and important flag, the same layout that
                        // m_mthAddCheckItemToCp uses.
                        myListItem = new ListViewItem(dr["checkitemno_int"].ToString());

                        myListItem.SubItems.Add(dr["itemcode_vchr"].ToString());
                        myListItem.SubItems.Add(dr["itemname_vchr"].ToString());
                        myListItem.SubItems.Add(dr["type_vchr"].ToString());
                        myListItem.SubItems.Add(dr["typesub_vchr"].ToString());
                        if ((dr["important_int"] != null) && (dr["important_int"].ToString() == "1"))
                        {
                            myListItem.SubItems.Add("是");
                        }
                        else
                        {
                            myListItem.SubItems.Add("否");
                        }

                        m_objViewer.lsvCheckCp.Items.Add(myListItem);
                    }
                }
            }
        }

        /// <summary>
        /// 将选中检查项目加入列表
        /// </summary>
        public void m_mthAddCheckItemToCp()
        {
            if (m_objViewer.lsvCheckDicItem.Items.Count <= 0)
            {
                return;
            }
            // A destination department is required. The check uses the picker's text, while the VO
            // below also reads its Tag.
            if (m_objViewer.tlvCheckDept.Text.Trim() == "")
            {
                MessageBox.Show("请选择发往科室！", "系统提示"
                        , MessageBoxButtons.OK, MessageBoxIcon.Question);
                m_objViewer.tlvCheckDept.Focus();
                return;
            }

            clsClinic_Item_dict_VO[] vo = null;
            clsClinic_Item_dict_VO tmpVO = null;
            ListViewItem myListItem = null;

            int CountRows = m_objViewer.lsvCheckCp.Items.Count;

            // One VO per checked item, each sharing the department, class, subclass and important
            // flag chosen on the form.
            vo = new clsClinic_Item_dict_VO[m_objViewer.lsvCheckDicItem.CheckedItems.Count];
            for (int intCount = 0; intCount < m_objViewer.lsvCheckDicItem.CheckedItems.Count; intCount++)
            {
                tmpVO = new clsClinic_Item_dict_VO();

                tmpVO.m_strExcDept = m_objViewer.tlvCheckDept.Text.Trim();                 //科室
                tmpVO.m_strExcDeptCode = m_objViewer.tlvCheckDept.Tag.ToString();          //科室

                tmpVO.m_strType = m_objViewer.tlvCheckType.Text.Trim();                    //主类
                tmpVO.m_strTypeCode = m_objViewer.tlvCheckType.Tag.ToString();             //主类

                tmpVO.m_strTypeSub = m_objViewer.tlvCheckTypeSub.Text.Trim();
                tmpVO.m_strTypeSubCode = m_objViewer.tlvCheckTypeSub.Text.Trim();

                tmpVO.m_strITEM_CODE = m_objViewer.lsvCheckDicItem.CheckedItems[intCount].SubItems[1].Text.ToString();
                tmpVO.m_strITEM_NAME = m_objViewer.lsvCheckDicItem.CheckedItems[intCount].SubItems[2].Text.ToString();

                if (m_objViewer.chkCheckImportant.Checked)
                {
                    tmpVO.m_intImportant = 1;
                }
                else
                {
                    tmpVO.m_intImportant = 0;
                }


                vo[intCount] = tmpVO;

                // Numbering continues from the list's earlier count, as in the lab add.
                // m_mthDelCheckItemFromCp sends this number with the item code when deleting.
                int Tmp = CountRows = CountRows + 1;
                myListItem = new ListViewItem(Tmp.ToString());

                myListItem.SubItems.Add(m_objViewer.lsvCheckDicItem.CheckedItems[intCount].SubItems[1].Text.ToString());
                myListItem.SubItems.Add(m_objViewer.lsvCheckDicItem.CheckedItems[intCount].SubItems[2].Text.ToString());
                myListItem.SubItems.Add(m_objViewer.tlvCheckType.Text.Trim());
                myListItem.SubItems.Add(m_objViewer.tlvCheckTypeSub.Text.Trim());

                if (m_objViewer.chkCheckImportant.Checked)
                {
                    myListItem.SubItems.Add("是");
                }
                else
                {
                    myListItem.SubItems.Add("否");
                }

                m_objViewer.lsvCheckCp.Items.Add(myListItem);

            }

            Inf_clsCpDictRequireSvc_Dalvaria objCpLis = null;
            try
            {
                objCpLis = clsServiceProxyFactory.Create<Inf_clsCpDictRequireSvc_Dalvaria>();
                // The rows are already shown when the save runs. A failure is only displayed, so
                // the list can hold entries that were not stored.
                objCpLis.m_lngSaveCheckItem(m_objViewer.m_strCpId, m_objViewer.m_intNode, vo, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                objCpLis = null;
            }
        }

        /// <summary>
        /// 删除选中的辅助检查项目
        /// </summary>
        public void m_mthDelCheckItemFromCp()
        {
            if (m_objViewer.lsvCheckCp.Items.Count <= 0)
            {
                return;
            }
            if (m_objViewer.lsvCheckCp.SelectedItems.Count <= 0)
            {
                return;
            }

            Inf_clsCpDictRequireSvc_Dalvaria objCpLis = null;
            try
            {
                objCpLis = clsServiceProxyFactory.Create<Inf_clsCpDictRequireSvc_Dalvaria>();
                // The number column must parse as an integer for Convert.ToInt32. Number and item
                // code together identify the exam entry on this node.
                objCpLis.m_lngDelCpNodeCheck(m_objViewer.m_strCpId, m_objViewer.m_intNode, Convert.ToInt32(m_objViewer.lsvCheckCp.SelectedItems[0].SubItems[0].Text), m_objViewer.lsvCheckCp.SelectedItems[0].SubItems[1].Text, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                objCpLis = null;
            }
            // The list entry is removed whatever the delete call did.
            m_objViewer.lsvCheckCp.Items.Remove(m_objViewer.lsvCheckCp.SelectedItems[0]);
        }

        #endregion
    }
}
