/*
 * Controller behind a clinical-pathway node order form. It fills the form's pick-lists and
 * dropdowns, edits a grid of order rows (dgvOrder) and can join neighbouring drug rows into
 * compound orders. It builds lab and exam requests from item lists and sends them to remote
 * services, and it lists, submits, stops, cancels and deletes the patient's existing doctor
 * orders. Every method works through the form set by Set_GUI_Apperance, so that call must come
 * first. Shared state includes m_strFlage (add or update), blnChild and intChild (compound mode),
 * m_dtTypeName (class names and codes), dtLisDicItem (last lab item table, filtered locally),
 * dtPatientOrder (last fetched orders, queried by the stop, cancel and delete helpers), and
 * m_objOrederStatus with m_hstClinicClass, which m_mthGetOrderStatus loads before orders are
 * listed. Most service failures are reported with a message box rather than thrown.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Cp.ValueObject;
using jalmeDor.Base.Gui;
using System.Reflection;
using jalmeDor.Cp.Gui.Control;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Info;
using Cp.Dict.Svc;
using Cp.Opr.Svc;

namespace jalmeDor.Cp.Opr.Gui
{
    /// <summary>
    /// A controller that keeps no view of its own: every method reads and writes controls on the
    /// frmNodeOrderGenerate_Dalvaria held in m_objViewer, so any call made before Set_GUI_Apperance
    /// has run fails on a null form reference.
    /// </summary>
    public  class clsCtl_NodeOrderGenerate_Dalvaria : clsController_Base
    {

        #region 页面是需要的参数
        /// <summary>
        /// 医嘱明细列表
        /// </summary>
        private System.Data.DataTable dtPatientOrder = null;
        /// <summary>
        /// 页面窗口
        /// </summary>
        private frmNodeOrderGenerate_Dalvaria m_objViewer;
        /// <summary>
        /// 业务类，调用service层的函数
        /// </summary>
        private clsDcl_CpDomainControl m_objManage;
        /// <summary>
        /// 检验医嘱字典列表 跟生成弹出项目存的一样，因为列表只取了前三列数据，存在这里接口方便取值
        /// </summary>
        private DataTable dtLisDicItem;

        /// <summary>
        /// The base class gets the form first, then the same form is kept here as the concrete
        /// frmNodeOrderGenerate_Dalvaria; passing any other form type throws InvalidCastException
        /// at the cast below.
        /// </summary>
        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            this.m_objViewer = (frmNodeOrderGenerate_Dalvaria)frmMDI_Child_Base_in;
        }

        /// <summary>
        /// 标记医嘱类型
        /// </summary>
        private string m_strOrdItemCode = "";
        /// <summary>
        /// 频率列表
        /// </summary>
        private DataTable m_dtPerFreq = new DataTable();
        /// <summary>
        /// 医嘱类型
        /// </summary>
        private DataTable m_dtTypeName = new DataTable();
        /// <summary>
        /// 判断下一步操作是修改还是添加  AddNew 表示添加，Update表示修改
        /// </summary>
        private string m_strFlage = "Update";
        public string m_strOrderSeq = string.Empty;
        /// <summary>
        /// 医嘱状态
        /// </summary>
        private jalmeDor.Cp.ValueObject.clsOrderStatus_VO m_objOrederStatus;
        /// <summary>
        /// Maps an item_class_code to a clsOrderClass_VO holding the order class code and name.
        /// m_mthGetOrderStatus clears and refills it, and m_objDocOrderArr looks up each order's
        /// ORDER_CLASS here to set the class name shown in the order list; an order whose class is
        /// not a key gets no class name.
        /// </summary>
        private Hashtable m_hstClinicClass = new Hashtable();
        #endregion
        /// <summary>
        /// True while the selected grid row is edited as a child of the row above it, forming a
        /// compound drug order. m_mthSetChild flips it, SaveOrder picks its update branch from it,
        /// and m_mthShowSelectedDgvRow and a SaveOrder that detaches a row set it back to false.
        /// </summary>
        private bool blnChild = false;
        /// <summary>
        /// Set to 1 by m_mthSetChild only when the current row already carries a compound sequence
        /// above 1; SaveOrder then turns that row back into a standalone order instead of attaching
        /// it. Every m_mthSetChild call first resets it to 0.
        /// </summary>
        private int intChild = 0;
        public clsCtl_NodeOrderGenerate_Dalvaria()
        {
            // Only the domain-control object is created here; the form arrives later through
            // Set_GUI_Apperance.
            m_objManage = new clsDcl_CpDomainControl();
        }
        /// <summary>
        /// 页面初始化调用，初始化医嘱类型等列表数据
        /// </summary>
        public void m_mthInitData()
        {
            //医嘱类型 
            clsListViewColumns_VO[] lvwListStruct = new clsListViewColumns_VO[]{		   
              new clsListViewColumns_VO("类别名称","ORDER_CLASS_NAME",HorizontalAlignment.Left,59)} ;
            //医嘱类型列表
            m_objViewer.m_txtOrderClass.m_mthInitListView(lvwListStruct);
            // Each pick-list text box takes its columns as header, field name, alignment and
            // width; columns given width 0, such as ITEM_CLASS and the frequency count, interval
            // and unit, take no visible space.
            m_objViewer.m_txtOrderClass.m_listView.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            m_objViewer.m_txtOrderClass.m_listView.HeaderStyle = ColumnHeaderStyle.None;
            m_objViewer.m_txtOrderClass.m_mthGetData();

            // An empty Tag is the marker for "no order class chosen"; m_mthFindDicineItem1 and
            // m_mthSetFindSQL test for exactly this empty string.
            m_objViewer.m_txtOrderClass.Tag = "";
            //医嘱内容
            lvwListStruct = new clsListViewColumns_VO[]{		
              new clsListViewColumns_VO("拼音码","INPUT_CODE",HorizontalAlignment.Left,70),
              new clsListViewColumns_VO("项目名称","ITEM_NAME",HorizontalAlignment.Left,176),
              new clsListViewColumns_VO("类别代码","ITEM_CLASS",HorizontalAlignment.Left,0),
              new clsListViewColumns_VO("类别","class_name",HorizontalAlignment.Left,50)} ;
            m_objViewer.m_txtOrderName.m_mthInitListView(lvwListStruct);
            m_objViewer.m_txtOrderName.m_listView.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            //医嘱内容列表赋值

            m_objViewer.m_txtOrderClass.Tag = m_objViewer.m_txtOrderClass.m_listView.Items[0].Tag;
            // The first order class in the list just loaded is preselected, its Tag first and its
            // text here, so the order-name query can be built at once. The class list must hold at
            // least one row, or Items[0] throws ArgumentOutOfRangeException.
            m_objViewer.m_txtOrderClass.Text = m_objViewer.m_txtOrderClass.m_listView.Items[0].SubItems[0].Text;
            // Builds and runs the order-name query for the class Tag just set; it has to follow
            // the preselection because it reads that Tag.
            m_mthFindDicineItem1();

            // Cleared so m_mthGetSpec and SaveOrder see no order item until the user picks one.
            m_objViewer.m_txtOrderName.Tag = "";
            //用法列表           
            lvwListStruct = new clsListViewColumns_VO[]{		
              new clsListViewColumns_VO("拼音码","INPUT_CODE",HorizontalAlignment.Left,70),             
              new clsListViewColumns_VO("用法名称","ADMINISTRATION_NAME",HorizontalAlignment.Left,100)} ;
            m_objViewer.m_txtUser.m_mthInitListView(lvwListStruct);
            m_objViewer.m_txtUser.m_listView.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            m_objViewer.m_txtUser.m_mthGetData();

            //药物剂量列表                         
            lvwListStruct = new clsListViewColumns_VO[]{		
              new clsListViewColumns_VO("数量","amount",HorizontalAlignment.Right,60),
               new clsListViewColumns_VO("剂量","dosage",HorizontalAlignment.Right,100),
              new clsListViewColumns_VO("规格","drug_spec",HorizontalAlignment.Left,120),
              new clsListViewColumns_VO("包装","pack",HorizontalAlignment.Left,110),
             
              new clsListViewColumns_VO("单位","dose_units",HorizontalAlignment.Left,0)} ;
            // The dosage list gets columns but no data here: its SQL depends on the chosen drug
            // code and is set later by m_mthGetSpec.
            m_objViewer.m_txtDosage.m_mthInitListView(lvwListStruct);
            m_objViewer.m_txtDosage.m_listView.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;

            //药物剂量单位                        
            lvwListStruct = new clsListViewColumns_VO[]{		
              new clsListViewColumns_VO("拼音码","input_code",HorizontalAlignment.Left,60),
              new clsListViewColumns_VO("名称","dosage_units",HorizontalAlignment.Left,50)} ;
            m_objViewer.m_txtUnits.m_mthInitListView(lvwListStruct);
            m_objViewer.m_txtUnits.m_listView.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            m_objViewer.m_txtUnits.m_mthGetData();
            //频率列表
            lvwListStruct = new clsListViewColumns_VO[]{					  
			      new clsListViewColumns_VO("频率名称","FREQ_DESC",HorizontalAlignment.Left,90),
                new clsListViewColumns_VO("频率次数","FREQ_COUNTER",HorizontalAlignment.Left,0),
                new clsListViewColumns_VO("频率间隔","FREQ_INTERVAL",HorizontalAlignment.Left,0),
                new clsListViewColumns_VO("频率间隔单位","FREQ_INTERVAL_UNITS",HorizontalAlignment.Left,0)} ;

            // Only FREQ_DESC is visible; count, interval and interval unit ride along in
            // zero-width columns.
            m_objViewer.m_txtFreq.m_mthInitListView(lvwListStruct);
            m_objViewer.m_txtFreq.m_listView.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;

            m_objViewer.m_txtFreq.m_listView.HeaderStyle = ColumnHeaderStyle.None;
            m_objViewer.m_txtFreq.m_mthGetData();
        }

        /// <summary>
        /// 设置医嘱内容的查询
        /// </summary>
        public void m_mthSetFindSQL()
        {
            if (m_objViewer.m_txtOrderClass.Tag.ToString() == "")
            {
                MessageBox.Show("请选择医嘱类别！", "查询医嘱内容", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            // Builds the paging filter from the typed text: single quotes are doubled, percent
            // signs are stripped so the user cannot add wildcards, and a trailing % makes both
            // tests prefix matches. The input code test uses upper case while the name test keeps
            // the typed case; for the text ab'c the filter is input_code like 'AB''C%' or
            // item_name like 'ab''c%'.
            m_objViewer.m_txtOrderName.m_strSQLPage = "input_code like '" + m_objViewer.m_txtOrderName.Text.Trim().Replace("'", "''").Replace("%", "").ToUpper()
                 + "%' or item_name like '" + m_objViewer.m_txtOrderName.Text.Trim().Replace("'", "''").Replace("%", "") + "%'";
        }



        /// <summary>
        /// 根据医嘱名称的汉字拼音来查询医嘱名称
        /// </summary>
        public void m_mthFindDicineItem1()
        {
            if (m_objViewer.m_txtOrderClass.Tag.ToString() == "")
            {
                MessageBox.Show("请选择医嘱别！", "查询医嘱内容", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // Skips reloading when the class code equals the last one loaded. Classes "A" and "B"
            // are stored as "1", so picking A twice still reloads, and m_FillOrderCont also writes
            // an item code into m_strOrdItemCode, which makes the next check fail and forces a
            // reload.
            if (m_objViewer.m_txtOrderClass.Tag.ToString() == m_strOrdItemCode)
            {
                return;
            }
            m_objViewer.Cursor = Cursors.WaitCursor;
            // Both "A" and "B" query the item classes mapped to order class "1"; any other class
            // code is used as it is.
            if (m_objViewer.m_txtOrderClass.Tag.ToString() == "A" || m_objViewer.m_txtOrderClass.Tag.ToString() == "B")
            {
                m_strOrdItemCode = "1";
            }
            else
            {
                m_strOrdItemCode = m_objViewer.m_txtOrderClass.Tag.ToString();
            }
            // Lists every clinic item whose class is mapped to the chosen order class through
            // order_clinic_classmap, joined with the class dictionary for the class name and
            // sorted by input code. The class code goes into the text with its quotes doubled.
            m_objViewer.m_txtOrderName.m_strSQL = "select   t1.*, t4.class_name\r\n"
                + "    from clinic_item_name_dict t1,\r\n"
                + "         clinic_item_class_dict t4\r\n"
                + "   where t1.item_class = t4.class_code\r\n"
                + "     and t1.item_class in (select t3.item_class_code\r\n"
                + "                             from order_clinic_classmap t3\r\n"
                + "                            where t3.order_class_code = '" + m_strOrdItemCode.Replace("'", "''") + "')\r\n"
                + "order by t1.input_code";


            // The same prefix filter as m_mthSetFindSQL, except that percent signs in the typed
            // text are kept and so act as wildcards.
            m_objViewer.m_txtOrderName.m_strSQLPage = "input_code like '" + m_objViewer.m_txtOrderName.Text.Trim().Replace("'", "''").ToUpper()
                 + "%' or item_name like '" + m_objViewer.m_txtOrderName.Text.Trim().Replace("'", "''") + "%'";
            m_objViewer.m_txtOrderName.m_mthGetData();


            m_objViewer.Cursor = Cursors.Default;
        }

        /// <summary>
        /// 获取医嘱类型所包含的医嘱项目
        /// </summary>
        public void m_txtOrderContent_m_evtFindItem(string strFindCode, ListView lvwList)
        {
            // The list is emptied before the query, so a failed call or an empty result leaves it
            // blank rather than showing the previous rows.
            lvwList.Items.Clear();
            long lngRes = 0;
            DataTable dtbResult = new DataTable();


            lngRes = m_objManage.m_lngGetOrderContent(strFindCode, out dtbResult);

            // Rows are added only when the service reports success and returns at least one row;
            // columns 0 to 2 of each result row become the item text and two sub-items.
            if (lngRes > 0 && dtbResult.Rows.Count > 0)
            {
                ListViewItem objListItem = null;
                for (int i = 0; i < dtbResult.Rows.Count; i++)
                {
                    objListItem = new ListViewItem(dtbResult.Rows[i][0].ToString().Trim(), 1);
                    objListItem.SubItems.Add(dtbResult.Rows[i][1].ToString().Trim());
                    objListItem.SubItems.Add(dtbResult.Rows[i][2].ToString().Trim());
                    // Every item gets the whole result table as its Tag, not its own row.
                    objListItem.Tag = dtbResult;
                    lvwList.Items.Add(objListItem);
                }
            }
        }
        /// <summary>
        /// 医嘱内容控件的医嘱表的列赋值，主要是因为没找到设置列标题的属性
        /// </summary>
        public void m_txtOrderContent_m_evtInitListView(ListView lvwList)
        {
            // Fixes the popup size and adds three columns whose order matches
            // m_txtOrderContent_m_evtFindItem: content, code, input code. m_FillOrderCont depends
            // on the name being sub-item 0 and the code sub-item 1.
            lvwList.Width = 310;
            lvwList.Height = 150;
            lvwList.HeaderStyle = ColumnHeaderStyle.Clickable;
            lvwList.Columns.Add("医嘱内容", 150, HorizontalAlignment.Left);
            lvwList.Columns.Add("医嘱代码", 80, HorizontalAlignment.Left);
            lvwList.Columns.Add("拼音码", 80, HorizontalAlignment.Left);
        }

        /// <summary>
        /// 医嘱内容的双击事件
        /// </summary>
        public void m_FillOrderCont(ListViewItem lviSelected)
        {
            // The picked item's code goes both into m_strOrdItemCode and into the order-name Tag;
            // SaveOrder and m_mthGetSpec read the Tag as the item code.
            m_objViewer.m_txtOrderName.Text = lviSelected.SubItems[0].Text;
            m_strOrdItemCode = lviSelected.SubItems[1].Text;
            m_objViewer.m_txtOrderName.Tag = m_strOrdItemCode;
        }


        public void m_mthGetSpec()
        {
            // Dosage choices are offered only when the order class Tag is "1" and an item is
            // chosen; for any other case the dosage list flag is switched off and no query runs.
            if (m_objViewer.m_txtOrderClass.Tag.ToString() == "1"
                && m_objViewer.m_txtOrderName.Tag.ToString() != "")
            {
                m_objViewer.m_txtDosage.m_blnFocuseShow = true;
                // For the chosen drug code this lists each current price row whose minimum spec
                // equals the drug's spec and whose stop_date is empty. amount is left blank, pack
                // reads as min_spec/min_units, and dosage is dose_per_unit times
                // amount_per_package, so 0.25 per unit with 24 per package shows 6.
                m_objViewer.m_txtDosage.m_strSQL =
                    @"select '' as amount, p.drug_spec drug_spec,
       p.min_spec || '/' || p.min_units as pack, d.dose_units,
       d.dose_per_unit * p.amount_per_package dosage
  from drug_dict d, drug_price_list p
 where d.drug_code = '" + m_objViewer.m_txtOrderName.Tag.ToString().Trim().Replace("'", "''") + @"'
   and d.drug_code = p.drug_code
   and d.drug_spec = p.min_spec
   and p.stop_date is null";
                m_objViewer.m_txtDosage.m_mthGetData();
            }
            else
            {
                m_objViewer.m_txtDosage.m_blnFocuseShow = false;
            }
        }

        public void m_mthSetDosageUnit()
        {
            // Copies the unit of the selected dosage row into the units box, only for order class
            // "1" and only when a dosage row is selected; the first unit item's colors are reset
            // to the box's normal colors before the box is asked to find the matching entry.
            if (m_objViewer.m_txtOrderClass.Tag.ToString() == "1"
                && m_objViewer.m_txtDosage.m_listView.SelectedItems.Count > 0)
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

        public void InitialNum()
        {
            // Scans the frequency table loaded by m_lngAddPerformFreq for rows whose FREQ_DESC
            // equals the typed frequency and copies count, interval and interval unit into their
            // boxes. There is no break, so with duplicates the last matching row wins; with no
            // match, or before the table is loaded, the boxes keep their values.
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
        /// <summary>
        /// 添加服药方式
        /// </summary>
        public void m_lngAddPerformFreq()
        {
            long lngRes = -1;
            // The out parameter replaces m_dtPerFreq, which InitialNum scans later.
            lngRes = m_objManage.m_lngGetPerformFreq(out m_dtPerFreq);
            // Returns only when the call failed and also produced no rows; in every other case the
            // table is kept as the frequency box's Tag.
            if (lngRes < 0 && m_dtPerFreq.Rows.Count <= 0)
            {
                return;
            }
            m_objViewer.m_txtFreq.Tag = m_dtPerFreq;
        }

        /// <summary>
        /// 添加频率单位
        /// </summary>
        public void m_lngAddTimeUnit()
        {
            long lngRes = -1;
            DataTable dtbResult = new DataTable();
            // Same pattern as m_lngAddPerformFreq: return only when the call failed and the table
            // is empty.
            lngRes = m_objManage.m_lngGetTimeUnit(out dtbResult);
            if (lngRes < 0 && dtbResult.Rows.Count <= 0)
            {
                return;
            }
            // Names are appended to the existing combo items, so calling this twice lists each
            // unit twice.
            for (int i = 0; i < dtbResult.Rows.Count; i++)
            {
                m_objViewer.m_cboTimeUnit.Items.Add(dtbResult.Rows[i]["time_units_name"].ToString().Trim());
            }
            m_objViewer.m_cboTimeUnit.Tag = dtbResult;
        }

        /// <summary>
        /// 添加医嘱类型
        /// </summary>
        public void m_lngAddTypeName()
        {
            long lngRes = -1;
            // The out parameter replaces m_dtTypeName, the class-name-to-code table that SaveOrder
            // searches.
            lngRes = m_objManage.m_lngGetTypeName(out m_dtTypeName);
            if (lngRes < 0 && m_dtTypeName.Rows.Count <= 0)
            {
                return;
            }

            for (int i = 0; i < m_dtTypeName.Rows.Count; i++)
            {
                // Renames classes in place so the table matches the names used in the grid: "西药"
                // and "中药" both become "药疗", and "治疗" becomes "处置". After this two rows can share
                // the name "药疗"; SaveOrder stops at the first, so the drug row that comes first
                // supplies the class code.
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
        /// 增加一条医嘱明细
        /// </summary>
        public void AddNewRecord()
        {
            // Clears the editors, appends a blank grid row and switches to AddNew mode; the next
            // SaveOrder writes into that last row.
            ClearControl();
            m_objViewer.dgvOrder.Rows.Add();
            m_strFlage = "AddNew";
        }

        /// <summary>
        /// 清除页面数据
        /// </summary>
        public void ClearControl()
        {
            // Re-enables only the repeat indicator, order class and usage boxes that compound mode
            // locks; the frequency, count, interval and time-unit boxes keep their Enabled state,
            // and m_txtda and the Tags keep their contents.
            m_objViewer.m_cboReapt_Indictator.Enabled = true;
            m_objViewer.m_txtOrderClass.Enabled = true;
            m_objViewer.m_txtUser.Enabled = true;
            m_objViewer.m_cboReapt_Indictator.Text = "";
            m_objViewer.m_txtOrderClass.Text = "";
            m_objViewer.m_txtOrderName.Text = "";
            m_objViewer.m_txtDosage.Text = "";
            m_objViewer.m_txtUnits.Text = "";
            m_objViewer.m_txtUser.Text = "";
            m_objViewer.m_txtFreq.Text = "";
            m_objViewer.m_txtNum.Text = "";
            m_objViewer.m_cboTimeUnit.Text = "";
        }

        public void m_mthSetChild()
        {
            // Toggles compound mode for the current row. Each call flips blnChild, so a first call
            // on a valid row links it to the row above and a second call unlinks it. The flip
            // happens once a row is selected, before the checks below, so a call that stops at a
            // later check still leaves blnChild flipped.
            intChild = 0;
            if (m_objViewer.dgvOrder.SelectedRows.Count == 0)
            {
                return;
            }
            blnChild = !blnChild;
            if (m_objViewer.dgvOrder.RowCount == 0)
            {
                return ;
            }
            // The first row has no row above to join, so it can never be a child.
            if(m_objViewer.dgvOrder.RowCount == 1 || m_objViewer.dgvOrder.CurrentCell.RowIndex==0)
            {
                return;
            }

            // A row whose column 12 is null or empty is not linked.
            if (m_objViewer.dgvOrder[12, m_objViewer.dgvOrder.CurrentCell.RowIndex].Value == null || m_objViewer.dgvOrder[12,m_objViewer.dgvOrder.CurrentCell.RowIndex].Value.ToString() == "")
            {
                return;
            }
            // Both the current row and the row above must have the class "药疗" in column 2;
            // otherwise a message is shown and nothing is copied.
            if (m_objViewer.dgvOrder[2, m_objViewer.dgvOrder.CurrentCell.RowIndex].Value.ToString().Trim() != "药疗"
                || m_objViewer.dgvOrder[2, m_objViewer.dgvOrder.CurrentCell.RowIndex - 1].Value.ToString().Trim() != "药疗")
            {
                MessageBox.Show("不是药疗医嘱,不能构成复合医嘱", "提示");
                return;
            }
            // The two rows must share the same usage in column 6, since a child takes the parent's
            // usage.
            if (m_objViewer.dgvOrder[6, m_objViewer.dgvOrder.CurrentCell.RowIndex].Value.ToString().Trim()
                != m_objViewer.dgvOrder[6, m_objViewer.dgvOrder.CurrentCell.RowIndex - 1].Value.ToString().Trim())
            {
                MessageBox.Show("途径不一致,不能构成复合医嘱","提示");
                return;
            }
            // Column 13 must hold an integer, or Convert.ToInt32 throws FormatException. A value
            // above 1 means the row is already a child: blnChild is forced true, intChild becomes
            // 1 so SaveOrder will detach it, and the editors are unlocked for its own values.
            if (Convert.ToInt32(m_objViewer.dgvOrder[13, m_objViewer.dgvOrder.CurrentCell.RowIndex].Value.ToString().Trim()) > 1)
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
            // Linking: the row above supplies repeat indicator, class, usage, frequency, count,
            // interval and time unit (columns 1, 2, 6, 7, 8, 9 and 10) plus the class code from
            // column 15, and these editors are locked so the child cannot differ from its parent.
            if (blnChild)
            {

                m_objViewer.m_cboReapt_Indictator.Text = m_objViewer.dgvOrder[1, m_objViewer.dgvOrder.CurrentCell.RowIndex - 1].Value.ToString();
                m_objViewer.m_txtOrderClass.Text = m_objViewer.dgvOrder[2, m_objViewer.dgvOrder.CurrentCell.RowIndex - 1].Value.ToString();
                m_objViewer.m_txtUser.Text = m_objViewer.dgvOrder[6, m_objViewer.dgvOrder.CurrentCell.RowIndex - 1].Value.ToString();
                m_objViewer.m_txtFreq.Text = m_objViewer.dgvOrder[7, m_objViewer.dgvOrder.CurrentCell.RowIndex - 1].Value.ToString();
                m_objViewer.m_txtNum.Text = m_objViewer.dgvOrder[8, m_objViewer.dgvOrder.CurrentCell.RowIndex - 1].Value.ToString();
                m_objViewer.m_txtda.Text = m_objViewer.dgvOrder[9, m_objViewer.dgvOrder.CurrentCell.RowIndex - 1].Value.ToString();
                m_objViewer.m_cboTimeUnit.Text = m_objViewer.dgvOrder[10, m_objViewer.dgvOrder.CurrentCell.RowIndex - 1].Value.ToString();
                m_objViewer.m_txtOrderClass.Tag = m_objViewer.dgvOrder[15, m_objViewer.dgvOrder.CurrentCell.RowIndex - 1].Value.ToString();

                m_objViewer.m_cboReapt_Indictator.Enabled = false;
                m_objViewer.m_txtOrderClass.Enabled = false;
                m_objViewer.m_txtUser.Enabled = false;
                m_objViewer.m_txtFreq.Enabled = false;
                m_objViewer.m_txtNum.Enabled = false;
                m_objViewer.m_txtda.Enabled = false;
                m_objViewer.m_cboTimeUnit.Enabled = false;
            }
            // Unlinking: the same editors reload from the current row's own cells and are
            // unlocked.
            if (!blnChild)
            {

                m_objViewer.m_cboReapt_Indictator.Text = m_objViewer.dgvOrder[1, m_objViewer.dgvOrder.CurrentCell.RowIndex].Value.ToString();
                m_objViewer.m_txtOrderClass.Text = m_objViewer.dgvOrder[2, m_objViewer.dgvOrder.CurrentCell.RowIndex].Value.ToString();
                m_objViewer.m_txtUser.Text = m_objViewer.dgvOrder[6, m_objViewer.dgvOrder.CurrentCell.RowIndex].Value.ToString();
                m_objViewer.m_txtFreq.Text = m_objViewer.dgvOrder[7, m_objViewer.dgvOrder.CurrentCell.RowIndex].Value.ToString();
                m_objViewer.m_txtNum.Text = m_objViewer.dgvOrder[8, m_objViewer.dgvOrder.CurrentCell.RowIndex].Value.ToString();
                m_objViewer.m_txtda.Text = m_objViewer.dgvOrder[9, m_objViewer.dgvOrder.CurrentCell.RowIndex].Value.ToString();
                m_objViewer.m_cboTimeUnit.Text = m_objViewer.dgvOrder[10, m_objViewer.dgvOrder.CurrentCell.RowIndex].Value.ToString();
                m_objViewer.m_txtOrderClass.Tag = m_objViewer.dgvOrder[15, m_objViewer.dgvOrder.CurrentCell.RowIndex].Value.ToString();

                m_objViewer.m_cboReapt_Indictator.Enabled = true;
                m_objViewer.m_txtOrderClass.Enabled = true;
                m_objViewer.m_txtUser.Enabled = true;
                m_objViewer.m_txtFreq.Enabled = true;
                m_objViewer.m_txtNum.Enabled = true;
                m_objViewer.m_txtda.Enabled = true;
                m_objViewer.m_cboTimeUnit.Enabled = true;
            }
        }

        /// <summary>
        /// 储存医嘱明细到列表
        /// </summary>
        public void SaveOrder()
        {
            // Resolves the class code to store: the class text "化验" gives "C", otherwise the code
            // comes from the first m_dtTypeName row with the same class name. Both tests sit
            // inside the loop, so with an empty m_dtTypeName even "化验" leaves strType empty; a
            // name with no match also leaves it empty.
            string strType = string.Empty;
            for (int i = 0; i < m_dtTypeName.Rows.Count; i++)
            {
                if(m_objViewer.m_txtOrderClass.Text.Trim() == "化验")
                {
                    strType = "C";
                    break;
                }
                if (m_objViewer.m_txtOrderClass.Text.Trim()  == m_dtTypeName.Rows[i]["class_name"].ToString().Trim())
                {
                    strType = m_dtTypeName.Rows[i]["class_code"].ToString().Trim();
                    break;
                }
            }
            if (m_strFlage == "AddNew")
            {
                // An added row needs both a non-null order-name Tag and non-empty name text;
                // otherwise nothing is written and the blank row stays.
                if (m_objViewer.m_txtOrderName.Tag == null || m_objViewer.m_txtOrderName.Text.Trim() == "")
                {
                    return;
                }

                clsCpOrderDict_VO objOrderDic = new clsCpOrderDict_VO();
                if (m_objViewer.m_cboReapt_Indictator.Text.ToString() == "长期")
                {
                    objOrderDic.m_intEXECUTETYPE_INT = 1;
                }
                else
                {
                    objOrderDic.m_intEXECUTETYPE_INT = 2;
                }

                objOrderDic.m_strOrderClass = strType;
                objOrderDic.m_strOrderdicName = m_objViewer.m_txtOrderName.Text.Trim();
                objOrderDic.m_strORDERDICID_CHR = m_objViewer.m_txtOrderName.Tag.ToString();
                objOrderDic.m_strUSE_DEC = m_objViewer.m_txtDosage.Text.Trim();
                objOrderDic.m_strUSEUNIT_CHR = m_objViewer.m_txtUnits.Text.Trim();
                objOrderDic.m_strDOSETYPE_CHR = m_objViewer.m_txtUser.Text.Trim();
                objOrderDic.m_strFREQID_CHR = m_objViewer.m_txtFreq.Text.Trim();
                int intTemp = 0;
                int intTemp2 = 0;
                // TryParse leaves 0 when the count or interval text is not a whole number, so "2x"
                // is saved as 0.
                Int32.TryParse(m_objViewer.m_txtNum.Text.ToString(), out intTemp);
                objOrderDic.m_intFreqCount = intTemp;
                Int32.TryParse(m_objViewer.m_txtda.Text.ToString(), out intTemp2);
                objOrderDic.m_intFreqInterval = intTemp2;

                objOrderDic.m_strFreqInterval_Unit = m_objViewer.m_cboTimeUnit.Text.Trim();
                objOrderDic.m_strRemark = "1";
                string tag = string.Empty;
                int intOrder = 0;
                // The target is the last grid row, the one AddNewRecord appended.
                int intCurrLength = m_objViewer.dgvOrder.RowCount - 1;

                m_objViewer.dgvOrder["colChkOrder", intCurrLength].Value = true; //选择序号
                m_objViewer.dgvOrder["colOrderCL", intCurrLength].Value = m_objViewer.m_cboReapt_Indictator.Text.ToString();//医嘱类型
                m_objViewer.dgvOrder["colOrderClass", intCurrLength].Value = m_objViewer.m_txtOrderClass.Text.Trim(); //医嘱类别
                m_objViewer.dgvOrder["colOrderText", intCurrLength].Value = m_objViewer.m_txtOrderName.Text.Trim();              //医嘱名称
                m_objViewer.dgvOrder["colDosage", intCurrLength].Value = m_objViewer.m_txtDosage.Text.Trim();                            //剂量

                m_objViewer.dgvOrder["colUnit", intCurrLength].Value = m_objViewer.m_txtUnits.Text.Trim();   //单位
                m_objViewer.dgvOrder["colUseType", intCurrLength].Value = m_objViewer.m_txtUser.Text.Trim();       //用法
                m_objViewer.dgvOrder["colFreq", intCurrLength].Value = m_objViewer.m_txtFreq.Text.Trim();         //频率
                m_objViewer.dgvOrder["colFreqCount", intCurrLength].Value = intTemp;   //频率次数
                m_objViewer.dgvOrder["colSplit", intCurrLength].Value = intTemp2;                                                   //间隔
                m_objViewer.dgvOrder["colInterValUnit", intCurrLength].Value = m_objViewer.m_cboTimeUnit.Text.Trim();//间隔单位

                m_objViewer.dgvOrder["colOrderCode", intCurrLength].Value = m_objViewer.m_txtOrderName.Tag.ToString();
                m_objViewer.dgvOrder["colClassSave", intCurrLength].Value = strType;             //医嘱类别代码
                // Every added row starts as its own group head: group number "0", compound
                // sequence "1", not a child and not a pathway order. Rows are grouped by
                // colOrderDH, so the update branches below treat all rows sharing a group number
                // as one compound order; rows added here all carry "0".
                m_objViewer.dgvOrder["colOrderDH", intCurrLength].Value = intOrder.ToString();                   //流水号
                m_objViewer.dgvOrder["colChildOrderDH", intCurrLength].Value = "1";//复合医嘱序号
                m_objViewer.dgvOrder["colIsChildOrder", intCurrLength].Value = "否";//是否是复合医嘱   
                m_objViewer.dgvOrder["colIsCpOrder", intCurrLength].Value = "0";//是否是路径医嘱
                // The row Tag is set to an empty string because the update branches call ToString
                // on the selected row's Tag, which would throw on null.
                m_objViewer.dgvOrder.Rows[intCurrLength].Tag = tag;
                
                // m_strFlage stays "AddNew" after this, so another save without selecting a row
                // writes into the last row again; m_mthShowSelectedDgvRow switches back to
                // "Update".
                m_objViewer.dgvOrder.Update();
                m_objViewer.dgvOrder.EndEdit();
                return;
            }

            
            if ((!blnChild))
            {
                if (m_objViewer.dgvOrder.SelectedRows.Count > 0)
                {
                    // Updating needs a selected row and a non-empty order name; otherwise the call
                    // does nothing.
                    if (m_objViewer.m_txtOrderName.Text.Trim() == "")
                    {
                        return;
                    }
                    string strOrderTag = m_objViewer.dgvOrder.SelectedRows[0].Tag.ToString();



                    clsCpOrderDict_VO objOrderDic = new clsCpOrderDict_VO();
                    if (m_objViewer.m_cboReapt_Indictator.Text.ToString() == "长期")
                    {
                        objOrderDic.m_intEXECUTETYPE_INT = 1;
                    }
                    else
                    {
                        objOrderDic.m_intEXECUTETYPE_INT = 2;
                    }

                    objOrderDic.m_strOrderClass = strType;
                    objOrderDic.m_strOrderdicName = m_objViewer.m_txtOrderName.Text.Trim();
                    if (m_objViewer.m_txtOrderName.Tag != null)
                    {
                        objOrderDic.m_strORDERDICID_CHR = m_objViewer.m_txtOrderName.Tag.ToString().Trim();
                    }
                    else
                    {
                        objOrderDic.m_strORDERDICID_CHR = m_objViewer.dgvOrder.SelectedRows[0].Cells["colOrderCode"].Value.ToString();
                    }
                    objOrderDic.m_strUSE_DEC = m_objViewer.m_txtDosage.Text.Trim();
                    objOrderDic.m_strUSEUNIT_CHR = m_objViewer.m_txtUnits.Text.Trim();
                    objOrderDic.m_strDOSETYPE_CHR = m_objViewer.m_txtUser.Text.Trim();
                    objOrderDic.m_strFREQID_CHR = m_objViewer.m_txtFreq.Text.Trim();
                    int intTemp = 0;
                    int intTemp2 = 0;
                    Int32.TryParse(m_objViewer.m_txtNum.Text.ToString(), out intTemp);
                    objOrderDic.m_intFreqCount = intTemp;
                    Int32.TryParse(m_objViewer.m_txtda.Text.ToString(), out intTemp2);
                    objOrderDic.m_intFreqInterval = intTemp2;
                    objOrderDic.m_strFreqInterval_Unit = m_objViewer.m_cboTimeUnit.Text.Trim();
                    objOrderDic.m_strRemark = "1";

                    // Fields shared by a compound order (repeat indicator, class, class code,
                    // usage, frequency, count, interval and interval unit) are written to every
                    // row whose group number equals the selected row's, which keeps parent and
                    // children consistent. Each colOrderDH cell read here must be non-null, or
                    // ToString throws.
                    for (int l = 0; l < m_objViewer.dgvOrder.RowCount;  l++)
                    {
                        if (m_objViewer.dgvOrder["colOrderDH", l].Value.ToString().Trim() == m_objViewer.dgvOrder.SelectedRows[0].Cells["colOrderDH"].Value.ToString())
                        {
                            m_objViewer.dgvOrder["colOrderCL", l].Value = m_objViewer.m_cboReapt_Indictator.Text.Trim();
                            m_objViewer.dgvOrder["colOrderClass", l].Value = m_objViewer.m_txtOrderClass.Text.Trim();
                            // The class code comes from the class box's Tag, not from strType, so
                            // it is whatever m_mthShowSelectedDgvRow or m_mthSetChild last put
                            // there.
                            m_objViewer.dgvOrder["colClassSave", l].Value = m_objViewer.m_txtOrderClass.Tag.ToString().Trim();
                            m_objViewer.dgvOrder["colUseType", l].Value = m_objViewer.m_txtUser.Text.Trim();
                            m_objViewer.dgvOrder["colFreq", l].Value = m_objViewer.m_txtFreq.Text.Trim();
                            // Here count and interval are stored as the typed text, while the add
                            // branch stores the parsed integers.
                            m_objViewer.dgvOrder["colFreqCount", l].Value = m_objViewer.m_txtNum.Text.Trim();
                            m_objViewer.dgvOrder["colSplit", l].Value = m_objViewer.m_txtda.Text.Trim();
                            m_objViewer.dgvOrder["colInterValUnit", l].Value = m_objViewer.m_cboTimeUnit.Text.Trim();


                        }


                    }
                    // Per-item fields (name, code, dosage, unit) go only to the selected row.
                    m_objViewer.dgvOrder.SelectedRows[0].Cells["colOrderText"].Value = m_objViewer.m_txtOrderName.Text.Trim();         //医嘱名称
                    m_objViewer.dgvOrder.SelectedRows[0].Cells["colOrderCode"].Value = m_objViewer.m_txtOrderName.Tag.ToString().Trim();  //医嘱代码
                    m_objViewer.dgvOrder.SelectedRows[0].Cells["colDosage"].Value = m_objViewer.m_txtDosage.Text.Trim();                 //剂量
                    m_objViewer.dgvOrder.SelectedRows[0].Cells["colUnit"].Value = m_objViewer.m_txtUnits.Text.Trim();                    //单位
                    MessageBox.Show("修改成功", "提示");
                }
            }
            else
            {
                // Child branch, taken while blnChild is true: the row is either attached to the
                // group of the row above or, when intChild is 1, detached.
                if (m_objViewer.dgvOrder.SelectedRows.Count > 0)
                {
                    if (m_objViewer.m_txtOrderName.Text.Trim() == "")
                    {
                        return;
                    }
                    string strOrderTag = m_objViewer.dgvOrder.SelectedRows[0].Tag.ToString();

                    clsCpOrderDict_VO objOrderDic = new clsCpOrderDict_VO();
                    if (m_objViewer.m_cboReapt_Indictator.Text.ToString() == "长期")
                    {
                        objOrderDic.m_intEXECUTETYPE_INT = 1;
                    }
                    else
                    {
                        objOrderDic.m_intEXECUTETYPE_INT = 2;
                    }

                    objOrderDic.m_strOrderClass = strType;
                    objOrderDic.m_strOrderdicName = m_objViewer.m_txtOrderName.Text.Trim();
                    if (m_objViewer.m_txtOrderName.Tag != null)
                    {
                        objOrderDic.m_strORDERDICID_CHR = m_objViewer.m_txtOrderName.Tag.ToString().Trim();
                    }
                    else
                    {
                        objOrderDic.m_strORDERDICID_CHR = m_objViewer.dgvOrder.SelectedRows[0].Cells["colOrderCode"].Value.ToString();
                    }
                    objOrderDic.m_strUSE_DEC = m_objViewer.m_txtDosage.Text.Trim();
                    objOrderDic.m_strUSEUNIT_CHR = m_objViewer.m_txtUnits.Text.Trim();
                    objOrderDic.m_strDOSETYPE_CHR = m_objViewer.m_txtUser.Text.Trim();
                    objOrderDic.m_strFREQID_CHR = m_objViewer.m_txtFreq.Text.Trim();
                    int intTemp = 0;
                    int intTemp2 = 0;
                    Int32.TryParse(m_objViewer.m_txtNum.Text.ToString(), out intTemp);
                    objOrderDic.m_intFreqCount = intTemp;
                    Int32.TryParse(m_objViewer.m_txtda.Text.ToString(), out intTemp2);
                    objOrderDic.m_intFreqInterval = intTemp2;
                    objOrderDic.m_strFreqInterval_Unit = m_objViewer.m_cboTimeUnit.Text.Trim();

                    // The group number is taken from the row above the current cell and the
                    // compound sequence is that row's sequence plus one. If the row above has
                    // group 0 and sequence 1, this row becomes group 0, sequence 2. CurrentCell
                    // and the selected row are expected to be the same row.
                    objOrderDic.m_intRecipenNo = Convert.ToInt32(m_objViewer.dgvOrder["colOrderDH", m_objViewer.dgvOrder.CurrentCell.RowIndex - 1].Value.ToString());
                    objOrderDic.m_strRemark = (Convert.ToInt32(m_objViewer.dgvOrder["colChildOrderDH", m_objViewer.dgvOrder.CurrentCell.RowIndex - 1].Value.ToString())+1).ToString();
                    // The shared fields go to rows matching the selected row's group number as it
                    // stands before it is reassigned below.
                    for (int l = 0; l < m_objViewer.dgvOrder.RowCount; l++)
                    {
                        if (m_objViewer.dgvOrder["colOrderDH", l].Value.ToString().Trim() == m_objViewer.dgvOrder.SelectedRows[0].Cells["colOrderDH"].Value.ToString())
                        {
                            m_objViewer.dgvOrder["colOrderCL", l].Value = m_objViewer.m_cboReapt_Indictator.Text.Trim();
                            m_objViewer.dgvOrder["colOrderClass", l].Value = m_objViewer.m_txtOrderClass.Text.Trim();
                            m_objViewer.dgvOrder["colClassSave", l].Value = m_objViewer.m_txtOrderClass.Tag.ToString().Trim();
                            m_objViewer.dgvOrder["colUseType", l].Value = m_objViewer.m_txtUser.Text.Trim();
                            m_objViewer.dgvOrder["colFreq", l].Value = m_objViewer.m_txtFreq.Text.Trim();
                            m_objViewer.dgvOrder["colFreqCount", l].Value = m_objViewer.m_txtNum.Text.Trim();
                            m_objViewer.dgvOrder["colSplit", l].Value = m_objViewer.m_txtda.Text.Trim();
                            m_objViewer.dgvOrder["colInterValUnit", l].Value = m_objViewer.m_cboTimeUnit.Text.Trim();


                        }


                    }
                    m_objViewer.dgvOrder.SelectedRows[0].Cells["colOrderText"].Value = m_objViewer.m_txtOrderName.Text.Trim();         //医嘱名称
                    m_objViewer.dgvOrder.SelectedRows[0].Cells["colOrderCode"].Value = m_objViewer.m_txtOrderName.Tag.ToString().Trim();  //医嘱代码
                    m_objViewer.dgvOrder.SelectedRows[0].Cells["colDosage"].Value = m_objViewer.m_txtDosage.Text.Trim();                 //剂量
                    m_objViewer.dgvOrder.SelectedRows[0].Cells["colUnit"].Value = m_objViewer.m_txtUnits.Text.Trim();                    //单位                   
                    // Detaching resets the row to sequence "1" and "否" and leaves compound mode;
                    // its group number is not changed.
                    if (intChild == 1)
                    {
                        m_objViewer.dgvOrder.SelectedRows[0].Cells["colChildOrderDH"].Value = "1";//复合医嘱序号
                        m_objViewer.dgvOrder.SelectedRows[0].Cells["colIsChildOrder"].Value = "否";//是否是复合医嘱

                        blnChild = false;
                    }
                    else
                    {
                        // Attaching writes the parent's group number, the next sequence and "是",
                        // so later saves of the parent also update this row through the group
                        // loop.
                        m_objViewer.dgvOrder.SelectedRows[0].Cells["colOrderDH"].Value = objOrderDic.m_intRecipenNo;
                        m_objViewer.dgvOrder.SelectedRows[0].Cells["colChildOrderDH"].Value = objOrderDic.m_strRemark;
                        m_objViewer.dgvOrder.SelectedRows[0].Cells["colIsChildOrder"].Value = "是";
                    }
                    MessageBox.Show("修改成功", "提示");
                }
            }
        }

        /// <summary>
        /// 实现列表的行选择事件
        /// </summary>
        public void m_mthShowSelectedDgvRow()
        {
            // Loads the selected grid row into the editors. A row with no colOrderCL value, such
            // as the blank one AddNewRecord appends, is skipped; every other cell read below must
            // be non-null.
            if (m_objViewer.dgvOrder.SelectedRows.Count <= 0)
            {
                return;
            }
            
            if (m_objViewer.dgvOrder.SelectedRows[0].Cells["colOrderCL"].Value == null)
            {
                return;
            }
            m_objViewer.m_cboReapt_Indictator.Text = m_objViewer.dgvOrder.SelectedRows[0].Cells["colOrderCL"].Value.ToString();                              //医嘱类型
            m_objViewer.m_txtOrderClass.Text = m_objViewer.dgvOrder.SelectedRows[0].Cells["colOrderClass"].Value.ToString();                                      //医嘱类别
            m_objViewer.m_txtOrderName.Text = m_objViewer.dgvOrder.SelectedRows[0].Cells["colOrderText"].Value.ToString();                                        //医嘱名称
            m_objViewer.m_txtDosage.Text = m_objViewer.dgvOrder.SelectedRows[0].Cells["colDosage"].Value.ToString();                                              //剂量
            m_objViewer.m_txtUnits.Text = m_objViewer.dgvOrder.SelectedRows[0].Cells["colUnit"].Value.ToString();                                                 //单位
            m_objViewer.m_txtUser.Text = m_objViewer.dgvOrder.SelectedRows[0].Cells["colUseType"].Value.ToString();                                                //用法
            m_objViewer.m_txtFreq.Text = m_objViewer.dgvOrder.SelectedRows[0].Cells["colFreq"].Value.ToString();                                                  //频率
            m_objViewer.m_txtNum.Text = m_objViewer.dgvOrder.SelectedRows[0].Cells["colFreqCount"].Value.ToString();                                              //频率次数 
            m_objViewer.m_txtda.Text = m_objViewer.dgvOrder.SelectedRows[0].Cells["colSplit"].Value.ToString();                                                   //间隔
            m_objViewer.m_cboTimeUnit.Text = m_objViewer.dgvOrder.SelectedRows[0].Cells["colInterValUnit"].Value.ToString();                                    //间隔单位

            // The Tags are restored from the code columns so SaveOrder can write the item code and
            // class code back unchanged.
            m_objViewer.m_txtOrderName.Tag = m_objViewer.dgvOrder.SelectedRows[0].Cells["colOrderCode"].Value.ToString();
            m_objViewer.m_txtOrderClass.Tag = m_objViewer.dgvOrder.SelectedRows[0].Cells["colClassSave"].Value.ToString();

            int intChildNo = 0;
            // A compound sequence above 1 marks a child, whose shared fields belong to its parent,
            // so those editors are locked. A head row unlocks four of them and leaves compound
            // mode; text that does not parse counts as 0 and so as a head.
            int.TryParse(m_objViewer.dgvOrder.SelectedRows[0].Cells["colChildOrderDH"].Value.ToString().Trim(), out intChildNo);
            if (intChildNo > 1)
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
            // For the temporary-order label "临时" frequency editing is locked whatever the
            // sequence.
            if (m_objViewer.dgvOrder.SelectedRows[0].Cells["colOrderCL"].Value.ToString() == "临时")
            {
                m_objViewer.m_txtFreq.Enabled = false;
            }
            // Count, interval, time unit and the save and sub-order buttons end up disabled after
            // any row selection, whichever branch ran above.
            m_objViewer.m_txtNum.Enabled = false;
            m_objViewer.m_txtda.Enabled = false;
            m_objViewer.m_cboTimeUnit.Enabled = false;
            m_objViewer.m_cmdSave.Enabled = false;
            m_objViewer.m_cmdSubOrder.Enabled = false;
            blnChild = false;



            // Selecting a row always returns to Update mode, ending any pending AddNew.
            m_strFlage = "Update";
            m_objViewer.dgvOrder.Refresh();
        }


        #region 检验
        public void m_mthLisInitData()
        {
            clsListViewColumns_VO[] lvwHdStru = null;

            //检验申请单科室表
            lvwHdStru = new clsListViewColumns_VO[]{					  
					  new clsListViewColumns_VO("输入码","INPUT_CODE",HorizontalAlignment.Left,50),
					  new clsListViewColumns_VO("科室名称","dept_name",HorizontalAlignment.Left,125)} ;
            // Of the four lab pick-lists only the executing department is filled now; the type,
            // sample and group lists are filled later from the chosen department and type through
            // their own loaders.
            m_objViewer.tlvLisExcDept.m_mthInitListView(lvwHdStru);
            m_objViewer.tlvLisExcDept.Tag = "";
            m_mthGetLisExcDeptList();
            //检验类型表

            lvwHdStru = new clsListViewColumns_VO[]{					  
					  new clsListViewColumns_VO("输入码","class_code",HorizontalAlignment.Left,80),
					  new clsListViewColumns_VO("检验类别名称","class_name",HorizontalAlignment.Left,125)} ;
            m_objViewer.tlvLisType.m_mthInitListView(lvwHdStru);
            m_objViewer.tlvLisType.Tag = "";
            //样本表
            lvwHdStru = new clsListViewColumns_VO[]{					  
					  new clsListViewColumns_VO("标本名称","speciman_name",HorizontalAlignment.Left,140)} ;
            m_objViewer.tlvLisSamp.m_mthInitListView(lvwHdStru);
            m_objViewer.tlvLisSamp.Tag = "";

            //组套表
            lvwHdStru = new clsListViewColumns_VO[]{					  
					  new clsListViewColumns_VO("组套码","item_code",HorizontalAlignment.Left,80),
					  new clsListViewColumns_VO("组套名称","item_name",HorizontalAlignment.Left,125)} ;
            m_objViewer.tlvLisGroup.m_mthInitListView(lvwHdStru);
            m_objViewer.tlvLisGroup.Tag = "";
            // The group list starts hidden and disabled.
            m_objViewer.tlvLisGroup.Visible = false;
            m_objViewer.tlvLisGroup.Enabled = false;

            //界面加载时，加载写入到路径中的检验明细
            m_mthLoadCpLisFromDB();

        }

        /// <summary>
        /// 获取检验执行科室列表
        /// </summary>
        public void m_mthGetLisExcDeptList()
        {
            DataTable dtLisExtDeptList = new DataTable();
            long lngRes = -1;

            Inf_clsCpDictSupportedSvc_Dalvaria obj = null;
            try
            {
                // A new service proxy is created for each call. The hospital key from the global
                // value tool is passed to every dictionary call in this class.
                obj = clsServiceProxyFactory.Create<Inf_clsCpDictSupportedSvc_Dalvaria>();
                lngRes = obj.m_lngGetLisExcDeptList(out dtLisExtDeptList, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            }
            catch (Exception)
            {
                // Unlike the other loaders, which swallow or show the error, this one rethrows, so
                // a failed proxy or call reaches the caller.
                throw;
            }

            // Success fills the list through a new DataView over the result; a non-positive result
            // only shows an error box.
            if (lngRes > 0)
            {
                m_objViewer.tlvLisExcDept.m_dtvDataSouse = new DataView(dtLisExtDeptList);
                m_objViewer.tlvLisExcDept.m_mthFillData();
            }
            else
            {
                MessageBox.Show("获取科室基本信息出错！", "出错信息", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }
        /// <summary>
        /// 获取检验类别列表
        /// </summary>
        public void m_mthGetLisTypeList()
        {
            string strExcDeptCode = "";
            // Needs the department Tag; a null Tag returns, while an empty string still queries
            // with an empty code. The Tag must be a string, or the cast throws
            // InvalidCastException.
            if (m_objViewer.tlvLisExcDept.Tag == null)
            {
                return;
            }
            strExcDeptCode = ((string)m_objViewer.tlvLisExcDept.Tag).ToString().Trim();
            DataTable dtLisType = new DataTable();
            long lngRes = -1;

            Inf_clsCpDictSupportedSvc_Dalvaria obj = null;
            try
            {
                obj = clsServiceProxyFactory.Create<Inf_clsCpDictSupportedSvc_Dalvaria>();
                lngRes = obj.m_lngGetLisTypeList(strExcDeptCode, out dtLisType, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            }
            catch (Exception)
            {
            }


            // Any exception is swallowed, so lngRes stays -1 and the same department error box
            // appears.
            if (lngRes > 0)
            {
                m_objViewer.tlvLisType.m_dtvDataSouse = new DataView(dtLisType);
                m_objViewer.tlvLisType.m_mthFillData();
            }
            else
            {
                MessageBox.Show("获取科室基本信息出错！", "出错信息", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// 读取检验单表获取检验明细
        /// </summary>
        public void m_mthGetLisDicItemByLisType()
        {
            // Rows are numbered from 1 in the order the service returns them.
            int serial = 1;
            if (m_objViewer.tlvLisType.Tag == null)
            {
                return;
            }
            // Nothing happens until a lab type is chosen; both null and empty Tags return before
            // the list is cleared.
            if (((string)m_objViewer.tlvLisType.Tag).ToString().Trim().Equals(""))
            {
                return;
            }

            m_objViewer.lsvLisDicItem.Items.Clear();
            string strLisType = ((string)m_objViewer.tlvLisType.Tag).ToString().Trim();
            string strExcDeptCode = ((string)m_objViewer.tlvLisExcDept.Tag).ToString().Trim();


            clsClinic_Item_dict_VO[] objItemArr = null;
            long lngRes = -1;

            Inf_clsCpDictSupportedSvc_Dalvaria obj = null;
            try
            {
                obj = clsServiceProxyFactory.Create<Inf_clsCpDictSupportedSvc_Dalvaria>();
                // The service also returns the full item table into dtLisDicItem, which
                // m_lsvClinic_item_dictByFilter filters locally afterwards without a new call.
                lngRes = obj.m_lngGetLisDicItemByLisType(strLisType, out objItemArr, out dtLisDicItem, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            }
            catch (Exception)
            {
            }

            // Each list row shows serial, code, name and input code, with the item VO as Tag;
            // m_mthAddLisItemToCp reads sub-items 1 and 2.
            if (lngRes > 0 && objItemArr != null && objItemArr.Length > 0)
            {

                for (int i = 0; i < objItemArr.Length; i++)
                {
                    int temp = serial++;
                    ListViewItem item = new ListViewItem(temp.ToString().Trim());
                    item.SubItems.Add(objItemArr[i].m_strITEM_CODE.ToString().Trim());
                    item.SubItems.Add(objItemArr[i].m_strITEM_NAME.ToString().Trim());
                    item.SubItems.Add(objItemArr[i].m_strINPUT_CODE.ToString().Trim());
                    item.Tag = objItemArr[i];
                    m_objViewer.lsvLisDicItem.Items.Add(item);
                }
            }
            // The error box appears only on failure; a successful call with no items leaves the
            // list empty silently.
            if (lngRes <= 0)
            {
                MessageBox.Show("获取获取相关检验项目出错！", "出错信息", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        public void m_mthGetLisSamp()
        {
            DataTable dtLisSamp = new DataTable();
            // The department Tag must be set first: a null Tag makes the ToString call throw
            // NullReferenceException.
            string strExcDeptCode = ((string)m_objViewer.tlvLisExcDept.Tag).ToString().Trim();
            long lngRes = -1;

            Inf_clsCpDictSupportedSvc_Dalvaria obj = null;
            try
            {
                obj = clsServiceProxyFactory.Create<Inf_clsCpDictSupportedSvc_Dalvaria>();
                lngRes = obj.m_lngGetLisSamp(strExcDeptCode, out dtLisSamp, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            }
            catch (Exception)
            {
            }



            if (lngRes > 0)
            {
                m_objViewer.tlvLisSamp.m_dtvDataSouse = new DataView(dtLisSamp);
                m_objViewer.tlvLisSamp.m_mthFillData();
            }
            else
            {
                MessageBox.Show("获取标本出错！", "出错信息", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// 根据选定的检验类别，获取【组套】表中的数据
        /// </summary>
        public void m_mthGetGroupItemDList()
        {
 
            // Like the item loader, this waits for a lab type; the group list is then queried by
            // department and type.
            if (m_objViewer.tlvLisType.Tag == null)
            {
                return;
            }
            if (((string)m_objViewer.tlvLisType.Tag).ToString().Trim().Equals(""))
            {
                return;
            }

            string strLisType = ((string)m_objViewer.tlvLisType.Tag).ToString().Trim();
            string strExcDeptCode = ((string)m_objViewer.tlvLisExcDept.Tag).ToString().Trim();

            DataTable dtbGroupDList = new DataTable();
            long lngRes = -1;

            Inf_clsCpDictSupportedSvc_Dalvaria obj = null;
            try
            {
                obj = clsServiceProxyFactory.Create<Inf_clsCpDictSupportedSvc_Dalvaria>();
                lngRes = obj.m_lngGetGroupItemDList(strExcDeptCode, strLisType, out dtbGroupDList, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            }
            catch (Exception)
            {
            }

            if (lngRes > 0)
            {
                m_objViewer.tlvLisGroup.m_dtvDataSouse = new DataView(dtbGroupDList);
                m_objViewer.tlvLisGroup.m_mthFillData();
            }
            else
            {
                MessageBox.Show("获取组套基本信息出错！", "出错信息", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// 设置LIS项目信息(根据组套明细表中的数据查询检验项目)
        /// </summary>
        public void setLab_Test_Items_Group()
        {
            int serial = 1;
            m_objViewer.lsvLisDicItem.Items.Clear();
            clsClinic_Item_dict_VO[] objItemArr = null;
            // The chosen group's code comes from the group list Tag. A successful call replaces
            // dtLisDicItem too, so later filtering works on the group's items; failure leaves the
            // item list empty with no message.
            string strGroupCode = (string)m_objViewer.tlvLisGroup.Tag;
            long lngRes = -1;

            Inf_clsCpDictSupportedSvc_Dalvaria obj = null;
            try
            {
                obj = clsServiceProxyFactory.Create<Inf_clsCpDictSupportedSvc_Dalvaria>();
                lngRes = obj.m_lngGetGroupItemDictByID(strGroupCode, out objItemArr, out dtLisDicItem, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            }
            catch (Exception)
            {
            }

            if (lngRes > 0 && objItemArr != null && objItemArr.Length > 0)
            {

                for (int i = 0; i < objItemArr.Length; i++)
                {
                    int temp = serial++;
                    ListViewItem item = new ListViewItem(temp.ToString().Trim());
                    item.SubItems.Add(objItemArr[i].m_strITEM_CODE.ToString().Trim());
                    item.SubItems.Add(objItemArr[i].m_strITEM_NAME.ToString().Trim());
                    item.SubItems.Add(objItemArr[i].m_strINPUT_CODE.ToString().Trim());
                    item.Tag = objItemArr[i];
                    m_objViewer.lsvLisDicItem.Items.Add(item);
                }
            }
        }
        /// <summary>
        /// 根据输入的过滤依据进行过滤
        /// </summary>
        public void m_lsvClinic_item_dictByFilter()
        {
            int serial = 1;
            // Before any item load dtLisDicItem is null and filtering does nothing.
            if (dtLisDicItem == null)
            {
                return;
            }
            DataView dv = new DataView(dtLisDicItem);
            string filter = m_objViewer.m_txtItemFilter.Text;
            string filterString;

            // Prefix match on code, name or input code with quotes doubled; the text gl gives
            // item_code like 'gl%' or item_name like 'gl%' or input_code like 'gl%'. A % in the
            // typed text stays a wildcard in the DataView filter.
            filterString = "item_code  like '" + filter.Trim().Replace("'", "''") + "%' or item_name like '" + filter.Trim().Replace("'", "''") + "%' or input_code like '" + filter.Trim().Replace("'", "''") + "%'";


            // Setting RowFilter filters this view only; dtLisDicItem keeps all its rows, so
            // clearing the filter text lists every item again.
            dv.RowFilter = filterString;
            m_objViewer.lsvLisDicItem.Items.Clear();
            ListViewItem item = null;

            // Item VOs are rebuilt from the filtered rows; a DBNull code, input code or class
            // becomes an empty string, and serial numbers restart at 1.
            if (dv.Count > 0)
            {
                clsClinic_Item_dict_VO[] objItemArr = new clsClinic_Item_dict_VO[dv.Count];
                for (int i = 0; i < dv.Count; i++)
                {
                    objItemArr[i] = new clsClinic_Item_dict_VO();
                    if (dv[i]["item_code"] != System.DBNull.Value)
                    {
                        objItemArr[i].m_strITEM_CODE = dv[i]["item_code"].ToString().Trim();
                    }
                    else
                    {
                        objItemArr[i].m_strITEM_CODE = "";
                    }
                    if (dv[i]["item_name"] != System.DBNull.Value)
                    {
                        objItemArr[i].m_strITEM_NAME = dv[i]["item_name"].ToString().Trim();
                    }
                    if (dv[i]["input_code"] != System.DBNull.Value)
                    {
                        objItemArr[i].m_strINPUT_CODE = dv[i]["input_code"].ToString().Trim();
                    }
                    else
                    {
                        objItemArr[i].m_strINPUT_CODE = "";
                    }
                    if (dv[i]["item_class"] != System.DBNull.Value)
                    {
                        objItemArr[i].m_strITEM_CLASS = dv[i]["item_class"].ToString().Trim();
                    }
                    else
                    {
                        objItemArr[i].m_strITEM_CLASS = "";
                    }
                    int temp = serial++;
                    item = new ListViewItem(temp.ToString().Trim());
                    item.SubItems.Add(objItemArr[i].m_strITEM_CODE.ToString().Trim());
                    item.SubItems.Add(objItemArr[i].m_strITEM_NAME.ToString().Trim());
                    item.SubItems.Add(objItemArr[i].m_strINPUT_CODE.ToString().Trim());
                    item.Tag = objItemArr[i];
                    m_objViewer.lsvLisDicItem.Items.Add(item);
                }
            }
        }

        /// <summary>
        /// Ticks every item in the lab dictionary list; the four check helpers here differ only in
        /// the list and the value they set.
        /// </summary>
        internal void m_mthCheckAllLisDicItem()
        {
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
        /// Clears every tick in the lab dictionary list.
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
        /// Ticks every row of the pathway lab list, which decides what m_mthLisOrderGenerate sends
        /// and records.
        /// </summary>
        internal void m_mthCheckAllLisCp()
        {
            if (m_objViewer.lsvLisCp.Items.Count <= 0)
            {
                return;
            }
            for (int i = 0; i < m_objViewer.lsvLisCp.Items.Count; i++)
            {
                m_objViewer.lsvLisCp.Items[i].Checked = true;
            }
        }

        internal void m_mthUnCheckAllLisCp()
        {
            if (m_objViewer.lsvLisCp.Items.Count <= 0)
            {
                return;
            }
            for (int i = 0; i < m_objViewer.lsvLisCp.Items.Count; i++)
            {
                m_objViewer.lsvLisCp.Items[i].Checked = false;
            }
        }

        public void m_mthLoadCpLisFromDB()
        {
            DataTable dtLis = null;
            long lngRes = -1;

            Inf_clsCpDictSupportedSvc_Dalvaria obj = null;
            try
            {
                obj = clsServiceProxyFactory.Create<Inf_clsCpDictSupportedSvc_Dalvaria>();

                // Loads the lab items already stored for this pathway and current node; an
                // exception shows its message and leaves lngRes at -1, so nothing is added.
                lngRes = obj.m_lngGetLisItemByCpNode(m_objViewer.m_strCpId, m_objViewer.m_intNowNode, out dtLis, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);

            }

            if (lngRes > 0 && dtLis != null && dtLis.Rows.Count > 0)
            {
                ListViewItem item = null;
                int count = dtLis.Rows.Count;
                DataRow row = null;
                for (int i = 0; i < count; i++)
                {
                    row = dtLis.Rows[i];

                    // The column layout built here is the one m_mthAddLisItemToCp repeats and
                    // m_mthLisOrderGenerate reads: 0 number, 1 code, 2 name, 3 sample, 4 group
                    // flag, 5 group name, 6 emergency, 7 sample note, 8 sample time, 9 type code,
                    // 10 type name, 11 department code, 12 department name, 13 source, 14
                    // important.
                    item = new ListViewItem(row["lisitemno_int"].ToString());
                    item.SubItems.Add(row["itemcode_vchr"].ToString());
                    item.SubItems.Add(row["itemname_vchr"].ToString());
                    item.SubItems.Add(row["sample_vchr"].ToString());

                    
                    // Group members are shown with a green background, the same as groups added by
                    // hand.
                    if (row["isgroup"].ToString() == "1")
                    {
                        item.SubItems.Add("是");
                        item.BackColor = Color.Green;
                    }
                    else
                    {
                        item.SubItems.Add("否");
                    }
                    item.SubItems.Add(row["groupname_vchr"].ToString());
                    if (row["isemergency"].ToString() == "1")
                    {
                        item.SubItems.Add("是");
                    }
                    else
                    {
                        item.SubItems.Add("否");
                    }

                    item.SubItems.Add(row["sampledec_vchr"].ToString());
                    item.SubItems.Add(row["sampledate_dat"].ToString());
                    item.SubItems.Add(row["typecode_vchr"].ToString());
                    item.SubItems.Add(row["type_vchr"].ToString());
                    item.SubItems.Add(row["excdeptcode_vchr"].ToString());
                    item.SubItems.Add(row["excdept_vchr"].ToString());
                    // Source "1" marks an item that came with the pathway; items added by hand
                    // carry "0". m_mthLisOrderGenerate uses this to decide which changes to
                    // record.
                    item.SubItems.Add("1");
                    // A database null arrives as DBNull, whose ToString is empty, so it shows "否"
                    // like any value other than "1".
                    if(row["important_int"]!=null
                        && row["important_int"].ToString()=="1")
                    {
                        item.SubItems.Add("是");
                    }
                    else
                    {
                        item.SubItems.Add("否");
                    }

                    

                    m_objViewer.lsvLisCp.Items.Add(item);
                }

                // The first notice gets the "提示信息：" prefix and later ones are joined with " || ",
                // so after both the lab and exam loaders find items the text holds both messages.
                if (m_objViewer.strTishi == string.Empty)
                {
                    m_objViewer.strTishi += "提示信息：医嘱中含有检验医嘱，请注意生成！";
                }
                else
                {
                    m_objViewer.strTishi += " || " + "医嘱中含有检验医嘱，请注意生成！";
                }

                
            }
        }
        /// <summary>
        /// 添加检验项目到路径界面
        /// </summary>
        public void m_mthAddLisItemToCp()
        {
            // Adds every ticked dictionary item to the pathway list; nothing happens if the
            // dictionary list is empty, and a sample must be chosen.
            if (m_objViewer.lsvLisDicItem.Items.Count <= 0)
            {
                return;
            }

            if (m_objViewer.tlvLisSamp.Text.Trim() == "")
            {
                MessageBox.Show("请选择样本！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Question);
                m_objViewer.tlvLisSamp.Focus();
                return;
            }
            
            

            List<clsClinic_Item_dict_VO> lstLisItem = new List<clsClinic_Item_dict_VO>();
            clsClinic_Item_dict_VO objLis = null;
            ListViewItem lsvItem = null;
            // Numbers continue from the current row count: with three rows already listed, new
            // items get 4, 5 and so on. Deletions are not renumbered, so numbers can repeat.
            int selectNum = m_objViewer.lsvLisCp.Items.Count;//加入到界面上的检验项目


            for (int i = 0; i < m_objViewer.lsvLisDicItem.Items.Count; i++)
            {
                if (m_objViewer.lsvLisDicItem.Items[i].Checked)
                {
                    objLis = new clsClinic_Item_dict_VO();
                    // The department and type Tags are read with ToString, so both must be set
                    // before adding.
                    objLis.m_strExcDept = m_objViewer.tlvLisExcDept.Text.Trim();
                    objLis.m_strExcDeptCode = m_objViewer.tlvLisExcDept.Tag.ToString();
                    objLis.m_strType = m_objViewer.tlvLisType.Text.Trim();
                    objLis.m_strTypeCode = m_objViewer.tlvLisType.Tag.ToString();
                    objLis.m_strSamp = m_objViewer.tlvLisSamp.Text.Trim();
                    objLis.m_strSampDec = m_objViewer.m_txtLisSamp.Text.Trim();
                    objLis.m_datSampDate = m_objViewer.m_dtmSampDate.Value;
                    if (m_objViewer.radioButton1.Checked)
                    {
                        objLis.m_strIsGroup = "1";
                    }
                    else
                    {
                        objLis.m_strIsGroup = "0";
                    }
                    objLis.m_strGroup = m_objViewer.tlvLisGroup.Text.Trim();
                    objLis.m_strITEM_CODE = m_objViewer.lsvLisDicItem.Items[i].SubItems[1].Text.ToString();
                    objLis.m_strITEM_NAME = m_objViewer.lsvLisDicItem.Items[i].SubItems[2].Text.ToString();
                    if (m_objViewer.chkEmergency.Checked)
                    {
                        objLis.m_strEmergency = "1";
                    }
                    else
                    {
                        objLis.m_strEmergency = "0";
                    }
                    lstLisItem.Add(objLis);






                    int temp = ++selectNum;

                    lsvItem = new ListViewItem(temp.ToString());

                    lsvItem.SubItems.Add(m_objViewer.lsvLisDicItem.Items[i].SubItems[1].Text.ToString());
                    lsvItem.SubItems.Add(m_objViewer.lsvLisDicItem.Items[i].SubItems[2].Text.ToString());
                    lsvItem.SubItems.Add(m_objViewer.tlvLisSamp.Text.Trim());
                    if (m_objViewer.radioButton1.Checked)
                    {
                        lsvItem.SubItems.Add("是");
                        lsvItem.BackColor = Color.Green;
                    }
                    else
                    {
                        lsvItem.SubItems.Add("否");
                    }
                    lsvItem.SubItems.Add(m_objViewer.tlvLisGroup.Text.Trim());
                    if (m_objViewer.chkEmergency.Checked)
                    {
                        lsvItem.SubItems.Add("是");
                    }
                    else
                    {
                        lsvItem.SubItems.Add("否");
                    }

                    lsvItem.SubItems.Add(m_objViewer.m_txtLisSamp.Text.Trim());
                    // The sample time is stored as text in the list and passed on unchanged as the
                    // request's sample time.
                    lsvItem.SubItems.Add(m_objViewer.m_dtmSampDate.Value.ToString("yyyy-MM-dd HH:mm:ss"));
                    lsvItem.SubItems.Add(m_objViewer.tlvLisType.Tag.ToString());
                    lsvItem.SubItems.Add(m_objViewer.tlvLisType.Text.Trim());
                    lsvItem.SubItems.Add(m_objViewer.tlvLisExcDept.Tag.ToString());
                    lsvItem.SubItems.Add(m_objViewer.tlvLisExcDept.Text.Trim());
                    // Source "0" marks a hand-added item and "否" not important, matching the
                    // columns filled by m_mthLoadCpLisFromDB.
                    lsvItem.SubItems.Add("0");
                    lsvItem.SubItems.Add("否");
                    m_objViewer.lsvLisCp.Items.Add(lsvItem);
                }
            }
        }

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

            // Only the first selected row is removed.
            m_objViewer.lsvLisCp.Items.Remove(m_objViewer.lsvLisCp.SelectedItems[0]);
        }
        /// <summary>
        /// 生成病人检验申请单
        /// </summary>
        public void m_mthLisOrderGenerate()
        {
            // At least one ticked item is required, then a Yes/No confirmation.
            if (m_objViewer.lsvLisCp.Items.Count <= 0 || m_objViewer.lsvLisCp.CheckedItems.Count <= 0)
            {
                MessageBox.Show("检验项目明细列表不能为空！", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            if (MessageBox.Show("确定要生成检验申请单吗？", "提示框！", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                return;
            }
            ArrayList lstLisMaster = new ArrayList();
            // existSpci holds the group names already turned into a request, existSubmit the group
            // names whose request has been sent; together they give one request per distinct group
            // name.
            Dictionary<string, string> existSpci = new Dictionary<string, string>();
            Dictionary<string, string> existSubmit = new Dictionary<string, string>();



            if (m_objViewer.lsvLisCp.Items.Count <= 0)
            {
                return;
            }
            bool exeFlag = false;//用来判断是否有生成申请单
            string spciStr = string.Empty;//用来判断样本类型是否重复
            string spciStrFather = string.Empty;
            #region 保存检验项目信息
            ArrayList lstVaria = new ArrayList();
            ArrayList lstOrderVO = new ArrayList();

            for (int i = 0; i < m_objViewer.lsvLisCp.Items.Count; i++)
            {
                clsOrderItemVaria_VO objClsOrderItemVaria_VO = null;
                // A pathway item ("1") that is important ("是") and has been unticked is recorded
                // as a deletion; an unticked pathway item that is not important leaves no record.
                if (!m_objViewer.lsvLisCp.Items[i].Checked
                    && m_objViewer.lsvLisCp.Items[i].SubItems[13].Text == "1"
                    && m_objViewer.lsvLisCp.Items[i].SubItems[14].Text.Trim() == "是")//说明是路径自带但是被取消勾选，加入到调整表里面
                {
                    objClsOrderItemVaria_VO = new clsOrderItemVaria_VO();
                    objClsOrderItemVaria_VO.strRecordEmp = m_objViewer.strEmpName;
                    objClsOrderItemVaria_VO.strDeptId = m_objViewer.txtDept.Tag.ToString();
                    objClsOrderItemVaria_VO.strRegisterId = m_objViewer.m_strRegisterID;
                    objClsOrderItemVaria_VO.strCpId = m_objViewer.m_strCpId;
                    objClsOrderItemVaria_VO.intNowNode = m_objViewer.m_intNowNode;
                    objClsOrderItemVaria_VO.strOderAddOrDel = "删除";
                    objClsOrderItemVaria_VO.strOrderClass = "C";
                    objClsOrderItemVaria_VO.strOrderName = m_objViewer.lsvLisCp.Items[i].SubItems[2].Text;
                    objClsOrderItemVaria_VO.strOrderCode = m_objViewer.lsvLisCp.Items[i].SubItems[1].Text;
                    lstVaria.Add(objClsOrderItemVaria_VO);
                }

                // Every ticked hand-added item ("0") is recorded as an addition.
                if (m_objViewer.lsvLisCp.Items[i].Checked && m_objViewer.lsvLisCp.Items[i].SubItems[13].Text == "0") //说明是手动添加的项目，加入到调整表中
                {
                    objClsOrderItemVaria_VO = new clsOrderItemVaria_VO();
                    objClsOrderItemVaria_VO.strRecordEmp = m_objViewer.strEmpName;
                    objClsOrderItemVaria_VO.strDeptId = m_objViewer.txtDept.Tag.ToString();
                    objClsOrderItemVaria_VO.strRegisterId = m_objViewer.m_strRegisterID;
                    objClsOrderItemVaria_VO.strCpId = m_objViewer.m_strCpId;
                    objClsOrderItemVaria_VO.intNowNode = m_objViewer.m_intNowNode;
                    objClsOrderItemVaria_VO.strOderAddOrDel = "增加";
                    objClsOrderItemVaria_VO.strOrderClass = "C";
                    objClsOrderItemVaria_VO.strOrderName = m_objViewer.lsvLisCp.Items[i].SubItems[2].Text;
                    objClsOrderItemVaria_VO.strOrderCode = m_objViewer.lsvLisCp.Items[i].SubItems[1].Text;
                    lstVaria.Add(objClsOrderItemVaria_VO);
                }
                //医嘱信息
                if (m_objViewer.lsvLisCp.Items[i].Checked)
                {
                    // Every ticked item also becomes an order entry; exec time "1" marks an
                    // important pathway item and "0" any other. These entries are sent together
                    // after the loop.
                    clsCpOrderDict_VO objCpOrder = new clsCpOrderDict_VO();
                    objCpOrder.m_strOrderName = m_objViewer.lsvLisCp.Items[i].SubItems[2].Text;
                    objCpOrder.m_strORDERDICID_CHR = m_objViewer.lsvLisCp.Items[i].SubItems[1].Text;
                    if (m_objViewer.lsvLisCp.Items[i].SubItems[14] != null && m_objViewer.lsvLisCp.Items[i].SubItems[14].Text.Trim() == "是")
                    {
                        objCpOrder.m_strExecTime = "1";            //1次执行表示，路径生成的
                    }
                    else
                    {
                        objCpOrder.m_strExecTime = "0";
                    }

                    lstOrderVO.Add(objCpOrder);


                    // Requests are grouped by the group name in column 5. The first ticked item
                    // with a new name creates the request and the others with that name are
                    // skipped. An empty name is never stored, so each item without a group name
                    // gets its own request.
                    spciStr = m_objViewer.lsvLisCp.Items[i].SubItems[5].Text;
                    if (!existSpci.ContainsKey(spciStr))
                    {
                        clsLabTestMaster_VO objLisMaster = new clsLabTestMaster_VO();
                        // The request time comes from the form's picker, the sample time from the
                        // item's column 8.
                        objLisMaster.m_strREQUESTED_DATE_TIME = m_objViewer.m_dtpREQUESTED_DATE_TIME.Value.ToString("yyyy-MM-dd HH:mm:ss").Trim();
                        objLisMaster.m_strSPCM_SAMPLE_DATE_TIME = m_objViewer.lsvLisCp.Items[i].SubItems[8].Text;
                        objLisMaster.m_strPATIENT_ID = m_objViewer.strExPatientId;
                        objLisMaster.m_strNAME = m_objViewer.txtName.Text;
                        objLisMaster.m_strNAME_PHONETIC = m_objViewer.txtNamePY.Text;
                        objLisMaster.m_strSEX = m_objViewer.txtSex.Text;
                        try
                        {
                            // An age or visit that does not convert is ignored and the field keeps
                            // its default.
                            objLisMaster.m_decAGE = Convert.ToDecimal(m_objViewer.txtAge.Text.ToString().Trim());
                        }
                        catch
                        {
                        }
                        try
                        {
                            objLisMaster.m_decVISIT_ID = decimal.Parse(m_objViewer.intVisit.ToString());
                        }
                        catch
                        {
                        }
                        // The performing department is the department code from column 11; the
                        // ordering department and provider come from the patient and employee data
                        // loaded by m_mthInitPatientInfo.
                        objLisMaster.m_strPERFORMED_BY = m_objViewer.lsvLisCp.Items[i].SubItems[11].Text;
                        objLisMaster.m_strWORKING_ID = "";
                        objLisMaster.m_strTEST_CAUSE = m_objViewer.m_txtTEST_CAUSE.Text;//检验目的
                        objLisMaster.m_strRELEVANT_CLINIC_DIAG = m_objViewer.txtLisZD.Text.Replace("'", "''");
                        objLisMaster.m_strORDERING_DEPT = m_objViewer.txtDept.Tag.ToString();
                        objLisMaster.m_strORDERING_PROVIDER = m_objViewer.strEmpName;
                        objLisMaster.m_strTRANSCRIPTIONIST = "";
                        objLisMaster.m_strVERIFIED_BY = "";
                        objLisMaster.m_strLABITEMCLASSCODE = m_objViewer.lsvLisCp.Items[i].SubItems[9].Text;
                        objLisMaster.m_fltCHARGES = 0f;
                        objLisMaster.m_strCHARGE_TYPE = m_objViewer.txtChargeType.Text;
                        if (m_objViewer.chkEmergency.Checked)
                        {
                            // Priority follows the emergency checkbox on the form at generation
                            // time, not the emergency column stored on the item.
                            objLisMaster.m_decPRIORITY_INDICATOR = 1;
                        }
                        else
                        {
                            objLisMaster.m_decPRIORITY_INDICATOR =0;
                        }
                        objLisMaster.m_strSPECIMEN = m_objViewer.lsvLisCp.Items[i].SubItems[3].Text;
                         objLisMaster.m_strNOTES_FOR_SPCM = m_objViewer.lsvLisCp.Items[i].SubItems[7].Text;
                        // The name is marked as used before the item list is built, so the inner
                        // loop below can find it.
                        if (spciStr != "" && !existSpci.ContainsKey(spciStr))
                        {
                            existSpci.Add(spciStr, "");
                        }


                        // For a group item ("是"), all ticked items whose group name is used but
                        // not yet sent join this request: with ticked items A and B named G1, the
                        // request for A carries both and B is then skipped. For a non-group item
                        // only the item itself is sent, though its name is still marked as used,
                        // so later ticked items with the same non-empty name create no request.
                        if (m_objViewer.lsvLisCp.Items[i].SubItems[4].Text == "是")
                        {
                            for (int j = 0; j < m_objViewer.lsvLisCp.Items.Count; j++)
                            {
                                if (m_objViewer.lsvLisCp.Items[j].Checked)
                                {
                                    spciStrFather = m_objViewer.lsvLisCp.Items[j].SubItems[5].Text;

                                    if (existSpci.ContainsKey(spciStrFather) && !existSubmit.ContainsKey(spciStrFather))
                                    {
                                        clsClinic_Item_dict_VO objClinic_Item_dictVO = new clsClinic_Item_dict_VO();
                                        objClinic_Item_dictVO.m_strITEM_CODE = m_objViewer.lsvLisCp.Items[j].SubItems[1].Text;
                                        objClinic_Item_dictVO.m_strITEM_NAME = m_objViewer.lsvLisCp.Items[j].SubItems[2].Text;
                                        objClinic_Item_dictVO.m_strITEM_CLASS = "C";
                                        lstLisMaster.Add(objClinic_Item_dictVO);
                                    }
                                }
                            }
                        }
                        else
                        {
                            clsClinic_Item_dict_VO objClinic_Item_dictVO = new clsClinic_Item_dict_VO();
                            objClinic_Item_dictVO.m_strITEM_CODE = m_objViewer.lsvLisCp.Items[i].SubItems[1].Text;
                            objClinic_Item_dictVO.m_strITEM_NAME = m_objViewer.lsvLisCp.Items[i].SubItems[2].Text;
                            objClinic_Item_dictVO.m_strITEM_CLASS = "C";
                            lstLisMaster.Add(objClinic_Item_dictVO);
                        }
                        Inf_clsCpOprDalvariaRequired_Svc objSvc = null;
                        try
                        {
                            objSvc = clsServiceProxyFactory.Create<Inf_clsCpOprDalvariaRequired_Svc>();
                            // Each request is saved by its own call; one success is enough for the
                            // success message, and a failure shows a message while the loop
                            // continues with the next item.
                            long lngRet = objSvc.m_lngSaveLisReq(objLisMaster, lstLisMaster);
                            if (lngRet > 0)
                            {
                                exeFlag = true;
                            }
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show("生成检验申请单失败！" + ex.Message, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Question);
                        }
                        finally
                        {
                            objSvc = null;
                        }




                        // The name is marked as sent and the item list is cleared for the next
                        // request.
                        if (spciStr != "" && !existSubmit.ContainsKey(spciStr))
                        {
                            existSubmit.Add(spciStr, "");
                        }
                        lstLisMaster.Clear();
                    }
                }
            }
            #endregion

            #region  医嘱调整表，路径节点映射
            Inf_clsCpOprDalvariaSupported_Svc objSvc1 = null;
            try
            {
                objSvc1 = clsServiceProxyFactory.Create<Inf_clsCpOprDalvariaSupported_Svc>();
                // After all requests, the ticked items are written to the pathway node as order
                // entries in one call; an error only shows a message.
                objSvc1.m_lngGenerateOrderEntry(m_objViewer.m_strRegisterID, m_objViewer.m_strCpId,
                    m_objViewer.m_intNowNode,lstOrderVO, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                MessageBox.Show("错误信息：" + ex.Message);
            }
            finally
            {
                if (objSvc1 != null)
                {
                    objSvc1 = null;
                }
            }
            // If any additions or deletions were recorded, the variation form opens with them;
            // closing it without OK ends the method before the success message.
            if (lstVaria != null && lstVaria.Count > 0)
            {
                frmNodeOrderItemVariation frm = new frmNodeOrderItemVariation();
                frm.lstOrderVariaVO = lstVaria;//申请单医嘱调整表数据
                frm.strRegisterId = m_objViewer.m_strRegisterID;
                frm.strCpId = m_objViewer.m_strCpId;
                frm.intNowNode = m_objViewer.m_intNowNode;
                frm.strRecordEmp = m_objViewer.strEmpName;
                frm.strDeptId = m_objViewer.txtDept.Tag.ToString();
                if (frm.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
            }
            #endregion
            // The success message appears only when at least one request was saved.
            if(exeFlag)
            {
                MessageBox.Show("生成检验申请单成功！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Question);
            }
        }


        #endregion




        #region 检查

        public void m_mthCheckInitData()
        {
            clsListViewColumns_VO[] lvwHdStru = null;

            //检查分类
            lvwHdStru = new clsListViewColumns_VO[]{					  
					  new clsListViewColumns_VO("检查类别代码","EXAM_CLASS_CODE",HorizontalAlignment.Left,100),
                      new clsListViewColumns_VO("检查类别名称","EXAM_CLASS_NAME",HorizontalAlignment.Left,100),
					  new clsListViewColumns_VO("输入码","INPUT_CODE",HorizontalAlignment.Left,80)} ;
            // Only the exam type and department lists are filled now; the subtype list waits for a
            // type choice, and the stored exam items are loaded last.
            m_objViewer.tlvCheckType.m_mthInitListView(lvwHdStru);
            m_objViewer.tlvCheckType.Tag = "";
            m_mthGetCheckType();


            //检查子类
            lvwHdStru = new clsListViewColumns_VO[]{					  
					  new clsListViewColumns_VO("检查子类名称","EXAM_SUBCLASS_NAME",HorizontalAlignment.Left,100),                      
					  new clsListViewColumns_VO("输入码","INPUT_CODE",HorizontalAlignment.Left,80)} ;
            m_objViewer.tlvCheckTypeSub.m_mthInitListView(lvwHdStru);
            m_objViewer.tlvCheckTypeSub.Tag = "";


            //科室信息表

            lvwHdStru = new clsListViewColumns_VO[]{					  
					  new clsListViewColumns_VO("输入码","INPUT_CODE",HorizontalAlignment.Left,80),
					  new clsListViewColumns_VO("科室名称","dept_name",HorizontalAlignment.Left,125)} ;
            m_objViewer.tlvCheckDept.m_mthInitListView(lvwHdStru);
            m_objViewer.tlvCheckDept.Tag = "";
            m_mthGetCheckDept();

            //界面加载时，加载写入到路径中的检查明细
            m_mthLoadCpCheckFromDB();
        }

        public void m_mthGetCheckType()
        {
            DataTable dtCheckType = new DataTable();
            long lngRes = -1;

            Inf_clsCpDictSupportedSvc_Dalvaria obj = null;
            try
            {
                obj = clsServiceProxyFactory.Create<Inf_clsCpDictSupportedSvc_Dalvaria>();
                lngRes = obj.m_lngGetCheckType(out dtCheckType, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }


            // A failed call first shows the exception text and then, since lngRes stays -1, the
            // generic error box as well.
            if (lngRes > 0)
            {
                m_objViewer.tlvCheckType.m_dtvDataSouse = new DataView(dtCheckType);
                m_objViewer.tlvCheckType.m_mthFillData();
            }
            else
            {
                MessageBox.Show("获取主类基本信息出错！", "出错信息", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 获取检查科室列表
        /// </summary>
        public void m_mthGetCheckDept()
        {
            DataTable dtCheckDept = new DataTable();
            long lngRes = -1;

            Inf_clsCpDictSupportedSvc_Dalvaria obj = null;
            try
            {
                obj = clsServiceProxyFactory.Create<Inf_clsCpDictSupportedSvc_Dalvaria>();
                lngRes = obj.m_lngGetCheckDept(out dtCheckDept, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }


            if (lngRes > 0)
            {
                m_objViewer.tlvCheckDept.m_dtvDataSouse = new DataView(dtCheckDept);
                m_objViewer.tlvCheckDept.m_mthFillData();
            }
            else
            {
                MessageBox.Show("获取科室基本信息出错！", "出错信息", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }
        /// <summary>
        /// 主类别选择
        /// </summary>
        internal void m_mthSelectEXAM_CLASS()
        {
            if (m_objViewer.tlvCheckType.m_listView.SelectedItems.Count <= 0)
            {
                return;
            }
            // Choosing a new main type clears the subtype text, subtype Tag and item list, so no
            // item from the previous type can be added under the new one.
            m_objViewer.tlvCheckTypeSub.Text = string.Empty;
            m_objViewer.tlvCheckTypeSub.Tag = null;
            m_objViewer.lsvCheckDicItem.Items.Clear();

            // The box shows the selected row's third column and keeps the row's Tag as the type
            // code used by the subtype and item queries.
            m_objViewer.tlvCheckType.Text = m_objViewer.tlvCheckType.m_listView.SelectedItems[0].SubItems[2].Text;
            m_objViewer.tlvCheckType.Tag = m_objViewer.tlvCheckType.m_listView.SelectedItems[0].Tag;
        }
        /// <summary>
        /// 检查类别选择的相关操作
        /// </summary>
        public void m_mthGetCheckTypeSub()
        {
            string strClassCode = "";
            // A null type Tag returns; the Tag must be a string for the cast.
            if (m_objViewer.tlvCheckType.Tag == null)
            {
                return;
            }
            strClassCode = ((string)m_objViewer.tlvCheckType.Tag).ToString().Trim();
            DataTable dtCheckTypeSub = new DataTable();
            long lngRes = -1;

            Inf_clsCpDictSupportedSvc_Dalvaria obj = null;
            try
            {
                obj = clsServiceProxyFactory.Create<Inf_clsCpDictSupportedSvc_Dalvaria>();
                lngRes = obj.m_lngGetCheckTypeSub(strClassCode, out dtCheckTypeSub, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }


            if (lngRes > 0)
            {
                m_objViewer.tlvCheckTypeSub.m_dtvDataSouse = new DataView(dtCheckTypeSub);
                m_objViewer.tlvCheckTypeSub.m_mthFillData();
            }
            else
            {
                MessageBox.Show("获取子类别基本信息出错！", "出错信息", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// 读取检查单表获取检查明细
        /// </summary>
        public void m_lsvSetExamineItem()
        {
            // Items are listed only when both the type and subtype Tags are non-empty strings.
            if (m_objViewer.tlvCheckType.Tag == null)
            {
                return;
            }
            if (((string)m_objViewer.tlvCheckType.Tag).ToString().Trim().Equals(""))
            {
                return;
            }
            if (m_objViewer.tlvCheckTypeSub.Tag == null)
            {
                return;
            }
            if (((string)m_objViewer.tlvCheckTypeSub.Tag).ToString().Trim().Equals(""))
            {
                return;
            }

            m_objViewer.lsvCheckDicItem.Items.Clear();
            string strCheckType = ((string)m_objViewer.tlvCheckType.Tag).ToString().Trim();
            string strCheckTypeSub = ((string)m_objViewer.tlvCheckTypeSub.Tag).ToString().Trim();

            clsClinic_Item_dict_VO[] objItemArr = null;
            long lngRes = -1;

            Inf_clsCpDictSupportedSvc_Dalvaria obj = null;
            try
            {
                obj = clsServiceProxyFactory.Create<Inf_clsCpDictSupportedSvc_Dalvaria>();
                lngRes = obj.m_lngGetCheckItemDict(strCheckType, strCheckTypeSub, out objItemArr, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

            if (lngRes > 0 && objItemArr.Length > 0)
            {
                ListViewItem item = null;

                for (int i = 0; i < objItemArr.Length; i++)
                {
                    // Rows are numbered from 1 and hold code, name and input code, with the item
                    // VO as Tag.
                    item = new ListViewItem((i+1).ToString().Trim());
                    item.SubItems.Add(objItemArr[i].m_strITEM_CODE.ToString().Trim());
                    item.SubItems.Add(objItemArr[i].m_strITEM_NAME.ToString().Trim());
                    item.SubItems.Add(objItemArr[i].m_strINPUT_CODE.ToString().Trim());
                    item.Tag = objItemArr[i];
                    m_objViewer.lsvCheckDicItem.Items.Add(item);
                }
            }
            // As with lab items, the error box appears only on failure.
            if (lngRes <= 0)
            {
                MessageBox.Show("获取获取相关检查项目出错！", "出错信息", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        //获取已经添加到界面的检查项目
        public void m_mthLoadCpCheckFromDB()
        {
            DataTable dtLis = null;
            long lngRes = -1;

            Inf_clsCpDictSupportedSvc_Dalvaria obj = null;
            try
            {
                obj = clsServiceProxyFactory.Create<Inf_clsCpDictSupportedSvc_Dalvaria>();

                lngRes = obj.m_lngGetCheckItemByCpNode(m_objViewer.m_strCpId, m_objViewer.m_intNowNode, out dtLis, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);

            }

            if (lngRes > 0 && dtLis != null && dtLis.Rows.Count > 0)
            {
                ListViewItem item = null;
                int count = dtLis.Rows.Count;
                DataRow row = null;
                for (int i = 0; i < count; i++)
                {
                    row = dtLis.Rows[i];

                    // The exam list layout, shared with m_mthAddCheckItemToCp and read by
                    // m_mthCheckOrderGenerate: 0 number, 1 code, 2 name, 3 type, 4 subtype, 5
                    // department name, 6 department code, 7 source, 8 important.
                    item = new ListViewItem(row["checkitemno_int"].ToString());
                    item.SubItems.Add(row["itemcode_vchr"].ToString());
                    item.SubItems.Add(row["itemname_vchr"].ToString());
                    item.SubItems.Add(row["type_vchr"].ToString());
                    item.SubItems.Add(row["typesub_vchr"].ToString());
                    item.SubItems.Add(row["excdept_vchr"].ToString());
                    item.SubItems.Add(row["excdeptcode_vchr"].ToString());
                    // Source "1" marks pathway items, as in the lab list; a DBNull important value
                    // shows "否".
                    item.SubItems.Add("1");
                    if (row["important_int"] != null
                         && row["important_int"].ToString() == "1")
                    {
                        item.SubItems.Add("是");
                    }
                    else
                    {
                        item.SubItems.Add("否");
                    }

                    m_objViewer.lsvCheckCp.Items.Add(item);
                }

                if (m_objViewer.strTishi == string.Empty)
                {
                    m_objViewer.strTishi += "提示信息：医嘱中含有检查医嘱，请注意生成！";
                }
                else
                {
                    m_objViewer.strTishi += " || " + "医嘱中含有检查医嘱，请注意生成！";
                }
            }
        }

        /// <summary>
        /// 添加检查项目到路径界面
        /// </summary>
        public void m_mthAddCheckItemToCp()
        {
            if (m_objViewer.lsvCheckDicItem.Items.Count <= 0)
            {
                return;
            }
            // Adds ticked exam items only when a target department is chosen; its Tag and the type
            // Tag must be set, since both are read with ToString.
            if (m_objViewer.tlvCheckDept.Text.Trim() == "")
            {
                MessageBox.Show("请选择发往科室！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Question);
                m_objViewer.tlvCheckDept.Focus();
                return;
            }
            List<clsClinic_Item_dict_VO> lstCheck = new List<clsClinic_Item_dict_VO>();
            clsClinic_Item_dict_VO objCheck = null;
            ListViewItem lsvItem = null;
            // Numbering continues from the current row count, as in the lab list.
            int selectNum = m_objViewer.lsvCheckCp.Items.Count;//加入到界面上的检查项目
            for (int i = 0; i < m_objViewer.lsvCheckDicItem.Items.Count; i++)
            {
                if (m_objViewer.lsvCheckDicItem.Items[i].Checked)
                {
                    objCheck = new clsClinic_Item_dict_VO();
                    objCheck.m_strExcDept = m_objViewer.tlvCheckDept.Text.Trim();
                    objCheck.m_strExcDeptCode = m_objViewer.tlvCheckDept.Tag.ToString();
                    objCheck.m_strType = m_objViewer.tlvCheckType.Text.Trim();
                    objCheck.m_strTypeCode = m_objViewer.tlvCheckType.Tag.ToString();
                    objCheck.m_strTypeSub = m_objViewer.tlvCheckTypeSub.Text.Trim();
                    objCheck.m_strTypeSubCode = m_objViewer.tlvCheckTypeSub.Text.Trim();
                    objCheck.m_strITEM_CODE = m_objViewer.lsvCheckDicItem.Items[i].SubItems[1].Text.ToString();
                    objCheck.m_strITEM_NAME = m_objViewer.lsvCheckDicItem.Items[i].SubItems[2].Text.ToString();
                    lstCheck.Add(objCheck);

                    int temp = ++selectNum;
                    //添加到界面上
                    lsvItem = new ListViewItem(temp.ToString());
                    lsvItem.SubItems.Add(m_objViewer.lsvCheckDicItem.Items[i].SubItems[1].Text.ToString());
                    lsvItem.SubItems.Add(m_objViewer.lsvCheckDicItem.Items[i].SubItems[2].Text.ToString());
                    lsvItem.SubItems.Add(m_objViewer.tlvCheckType.Text.Trim());
                    lsvItem.SubItems.Add(m_objViewer.tlvCheckTypeSub.Text.Trim());
                   
                    lsvItem.SubItems.Add(m_objViewer.tlvCheckDept.Text.Trim());
                    lsvItem.SubItems.Add(m_objViewer.tlvCheckDept.Tag.ToString().Trim());

                    // Hand-added items get source "0" and "否".
                    lsvItem.SubItems.Add("0");
                    lsvItem.SubItems.Add("否");
                    m_objViewer.lsvCheckCp.Items.Add(lsvItem);
                }
            }
        }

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

            // Only the first selected row is removed.
            m_objViewer.lsvCheckCp.Items.Remove(m_objViewer.lsvCheckCp.SelectedItems[0]);
        }

        /// <summary>
        /// Ticks every row of the pathway exam list, which decides what m_mthCheckOrderGenerate
        /// sends and records.
        /// </summary>
        internal void m_mthCheckAllCheckCp()
        {
            if (m_objViewer.lsvCheckCp.Items.Count <= 0)
            {
                return;
            }
            for (int i = 0; i < m_objViewer.lsvCheckCp.Items.Count; i++)
            {
                m_objViewer.lsvCheckCp.Items[i].Checked = true;
            }
        }

        internal void m_mthUnCheckAllCheckCp()
        {
            if (m_objViewer.lsvCheckCp.Items.Count <= 0)
            {
                return;
            }
            for (int i = 0; i < m_objViewer.lsvCheckCp.Items.Count; i++)
            {
                m_objViewer.lsvCheckCp.Items[i].Checked = false;
            }
        }

        /// <summary>
        /// 生成病人检查申请单
        /// </summary>
        public void m_mthCheckOrderGenerate()
        {
            // Besides at least one ticked item, symptoms, signs, clinical diagnosis, other
            // diagnosis and related lab results must all be filled. m_mthInitPatientInfo pre-fills
            // the last two with "无", so they pass unless the user clears them.
            if (m_objViewer.lsvCheckCp.Items.Count <= 0 || m_objViewer.lsvCheckCp.CheckedItems.Count <= 0)
            {
                MessageBox.Show("检验项目明细列表不能为空！", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            if (string.IsNullOrEmpty(m_objViewer.txtZZ.Text.Trim()))
            {
                MessageBox.Show("症状不能为空！", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                m_objViewer.txtZZ.Focus();
                return;
            }
            if (string.IsNullOrEmpty(m_objViewer.txtTZ.Text.Trim()))
            {
                MessageBox.Show("体征不能为空！", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                m_objViewer.txtTZ.Focus();
                return;
            }
            if (string.IsNullOrEmpty(m_objViewer.txtCheckZD.Text.Trim()))
            {
                MessageBox.Show("临床诊断不能为空！", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                m_objViewer.txtCheckZD.Focus();
                return;
            }
            if (string.IsNullOrEmpty(m_objViewer.txtQTZD.Text.Trim()))
            {
                MessageBox.Show("其他诊断不能为空！", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                m_objViewer.txtQTZD.Focus();
                return;
            }
            if (string.IsNullOrEmpty(m_objViewer.txtXGHYJG.Text.Trim()))
            {
                MessageBox.Show("相关化验结果不能为空！", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                m_objViewer.txtXGHYJG.Focus();
                return;
            }
            if (MessageBox.Show("确定要生成检查申请单吗？", "提示框！", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                return;
            }
            bool exeFlag = false;
            ArrayList lstCheckMaster = new ArrayList();
            // existType holds the type and subtype keys already turned into a request and
            // existSubType those already sent, giving one request per distinct pair.
            Dictionary<string, string> existType = new Dictionary<string, string>();
            Dictionary<string, string> existSubType = new Dictionary<string, string>();

           
            if (m_objViewer.lsvCheckCp.Items.Count <= 0)
            {
                return;
            }
            string typeStr = string.Empty;//父类的检查类型
            string subTypeStr = string.Empty;//子类的检查类型
            #region 保存检查项目信息
            ArrayList lstVaria = new ArrayList();
            ArrayList lstOrderVO = new ArrayList();
            for (int i = 0; i < m_objViewer.lsvCheckCp.Items.Count; i++)
            {
                //调整表生成-病人删除路径自带项目,在调整表中加记录
                clsOrderItemVaria_VO objClsOrderItemVaria_VO=null;
                // Unticked important pathway items are recorded as deletions with class "D"; the
                // null check on sub-item 8 guards the important column.
                if (!m_objViewer.lsvCheckCp.Items[i].Checked
                    && m_objViewer.lsvCheckCp.Items[i].SubItems[7].Text == "1"
                    && m_objViewer.lsvCheckCp.Items[i].SubItems[8] != null
                    && m_objViewer.lsvCheckCp.Items[i].SubItems[8].Text.Trim() == "是")//说明是路径自带但是被取消勾选，加入到调整表里面
                {
                    objClsOrderItemVaria_VO = new clsOrderItemVaria_VO();
                    objClsOrderItemVaria_VO.strRecordEmp = m_objViewer.strEmpName;
                    objClsOrderItemVaria_VO.strDeptId = m_objViewer.txtDept.Tag.ToString();
                    objClsOrderItemVaria_VO.strRegisterId = m_objViewer.m_strRegisterID;
                    objClsOrderItemVaria_VO.strCpId = m_objViewer.m_strCpId;
                    objClsOrderItemVaria_VO.intNowNode = m_objViewer.m_intNowNode;
                    objClsOrderItemVaria_VO.strOderAddOrDel = "删除";
                    objClsOrderItemVaria_VO.strOrderClass = "D";
                    objClsOrderItemVaria_VO.strOrderName = m_objViewer.lsvCheckCp.Items[i].SubItems[2].Text;
                    objClsOrderItemVaria_VO.strOrderCode = m_objViewer.lsvCheckCp.Items[i].SubItems[1].Text;
                    lstVaria.Add(objClsOrderItemVaria_VO);
                }
                // Ticked hand-added items are recorded as additions with class "D".
                if (m_objViewer.lsvCheckCp.Items[i].Checked && m_objViewer.lsvCheckCp.Items[i].SubItems[7].Text == "0") //说明是手动添加的项目，加入到调整表中
                {
                    objClsOrderItemVaria_VO = new clsOrderItemVaria_VO();
                    objClsOrderItemVaria_VO.strRecordEmp = m_objViewer.strEmpName;
                    objClsOrderItemVaria_VO.strDeptId = m_objViewer.txtDept.Tag.ToString();
                    objClsOrderItemVaria_VO.strRegisterId = m_objViewer.m_strRegisterID;
                    objClsOrderItemVaria_VO.strCpId = m_objViewer.m_strCpId;
                    objClsOrderItemVaria_VO.intNowNode = m_objViewer.m_intNowNode;
                    objClsOrderItemVaria_VO.strOderAddOrDel = "增加";
                    objClsOrderItemVaria_VO.strOrderClass = "D";
                    objClsOrderItemVaria_VO.strOrderName = m_objViewer.lsvCheckCp.Items[i].SubItems[2].Text;
                    objClsOrderItemVaria_VO.strOrderCode = m_objViewer.lsvCheckCp.Items[i].SubItems[1].Text;
                    lstVaria.Add(objClsOrderItemVaria_VO);
                }
                //医嘱信息
                if (m_objViewer.lsvCheckCp.Items[i].Checked)
                {
                    // Each ticked item becomes an order entry; exec time "1" marks an important
                    // pathway item.
                    clsCpOrderDict_VO objCpOrder = new clsCpOrderDict_VO();
                    objCpOrder.m_strOrderName = m_objViewer.lsvCheckCp.Items[i].SubItems[2].Text;
                    objCpOrder.m_strORDERDICID_CHR = m_objViewer.lsvCheckCp.Items[i].SubItems[1].Text;
                    if (m_objViewer.lsvCheckCp.Items[i].SubItems[8] != null && m_objViewer.lsvCheckCp.Items[i].SubItems[8].Text.Trim() == "是")
                    {
                        objCpOrder.m_strExecTime = "1";            //1次执行表示，路径生成的
                    }
                    else
                    {
                        objCpOrder.m_strExecTime = "0";
                    }

                    lstOrderVO.Add(objCpOrder);

                    // The key joins type and subtype with "||". Ticked items with keys X||A, X||A
                    // and Y||B give two requests, the first carrying both X||A items. The key is
                    // never empty, so every ticked item belongs to some request.
                    typeStr = m_objViewer.lsvCheckCp.Items[i].SubItems[3].Text + "||" + m_objViewer.lsvCheckCp.Items[i].SubItems[4].Text;
                    if (!existType.ContainsKey(typeStr))
                    {
                        clsEXAM_MASTER_VO objCheckMaster = new clsEXAM_MASTER_VO();                        

                        objCheckMaster.m_strPATIENT_ID = m_objViewer.strExPatientId;
                        objCheckMaster.m_strNAME = m_objViewer.txtName.Text.Trim();
                        objCheckMaster.m_strNAME_PHONETIC = m_objViewer.txtNamePY.Text.Trim();
                        objCheckMaster.m_strSEX = m_objViewer.txtSex.Text.Trim();
                        // The birth date is the date_of_birth text kept in the age box's Tag;
                        // without it the request uses a fixed default birth date, and text that is
                        // not a date makes Convert.ToDateTime throw.
                        if (m_objViewer.txtAge.Tag == null || m_objViewer.txtAge.Tag.ToString() == "")
                        {
                            objCheckMaster.m_strDATE_OF_BIRTH = new DateTime(1900, 1, 1).ToString("yyyy-MM-dd HH:mm:ss");
                        }
                        else
                        {
                            objCheckMaster.m_strDATE_OF_BIRTH = Convert.ToDateTime(m_objViewer.txtAge.Tag).ToString("yyyy-MM-dd HH:mm:ss");

                        }
                        objCheckMaster.m_strVISIT_ID = m_objViewer.intVisit.ToString();

                        objCheckMaster.m_strEXAM_CLASS = m_objViewer.lsvCheckCp.Items[i].SubItems[3].Text;
                        objCheckMaster.m_strEXAM_SUB_CLASS = m_objViewer.lsvCheckCp.Items[i].SubItems[4].Text;
                        // The performing department is the department code from column 6.
                        objCheckMaster.m_strPERFORMED_BY = m_objViewer.lsvCheckCp.Items[i].SubItems[6].Text;
                        objCheckMaster.m_strCLIN_SYMP = m_objViewer.txtZZ.Text.Trim();//症状
                        objCheckMaster.m_strPHYS_SIGN = m_objViewer.txtTZ.Text.Trim();//体征
                        // Quotes are doubled only in the two diagnosis fields; the other text goes
                        // as typed.
                        objCheckMaster.m_strCLIN_DIAG = m_objViewer.txtCheckZD.Text.Trim().Replace("'", "''");//诊断
                        objCheckMaster.m_strRELEVANT_DIAG = m_objViewer.txtQTZD.Text.Trim().Replace("'", "''");//其他诊断
                        objCheckMaster.m_strRELEVANT_LAB_TEST = m_objViewer.txtXGHYJG.Text.Trim();//相关化验
                        objCheckMaster.m_strREQ_DATE_TIME = m_objViewer.dtmCheckReq.Value.ToString("yyyy-MM-dd HH:mm:ss").Trim();
                        objCheckMaster.m_strREQ_DEPT = m_objViewer.txtDept.Tag.ToString();
                        objCheckMaster.m_strREQ_PHYSICIAN = m_objViewer.strEmpName;
                        objCheckMaster.m_strCHARGE_TYPE = m_objViewer.txtChargeType.Text;
                        objCheckMaster.m_strBIRTH_PLACE = m_objViewer.txtBirthPlace.Text;
                        objCheckMaster.m_strIDENTIEY = m_objViewer.txtIdetity.Text;
                        objCheckMaster.m_strMAILING_ADDRESS = m_objViewer.txtMailAddress.Text;
                        objCheckMaster.m_strZIP_CODE = m_objViewer.txtZipCode.Text;
                        // NUL characters in identity and birth place are replaced with spaces
                        // after those values are copied from the form.
                        objCheckMaster.m_strIDENTIEY = objCheckMaster.m_strIDENTIEY.Replace('\0', ' ');
                        objCheckMaster.m_strBIRTH_PLACE = objCheckMaster.m_strBIRTH_PLACE.Replace('\0', ' ');
                        if (!existType.ContainsKey(typeStr))
                        {
                            existType.Add(typeStr, "");
                        }
                        // All ticked items whose key is in use but not yet sent join this request,
                        // which with the check below means each key's request carries all of its
                        // items.
                        for (int j = 0; j < m_objViewer.lsvCheckCp.Items.Count; j++)
                        {
                            if (m_objViewer.lsvCheckCp.Items[j].Checked)
                            {
                                subTypeStr = m_objViewer.lsvCheckCp.Items[j].SubItems[3].Text + "||" + m_objViewer.lsvCheckCp.Items[j].SubItems[4].Text;
                                if (existType.ContainsKey(subTypeStr) && !existSubType.ContainsKey(subTypeStr))
                                {
                                    clsClinic_Item_dict_VO objClinic_Item_dictVO = new clsClinic_Item_dict_VO();
                                    objClinic_Item_dictVO.m_strITEM_CODE = m_objViewer.lsvCheckCp.Items[j].SubItems[1].Text;
                                    objClinic_Item_dictVO.m_strITEM_NAME = m_objViewer.lsvCheckCp.Items[j].SubItems[2].Text;
                                    objClinic_Item_dictVO.m_strITEM_CLASS = "D";
                                    lstCheckMaster.Add(objClinic_Item_dictVO);
                                }
                            }
                        }

                        Inf_clsCpOprDalvariaRequired_Svc objSvc = null;
                        try
                        {
                            objSvc = clsServiceProxyFactory.Create<Inf_clsCpOprDalvariaRequired_Svc>();
                            // One save call per request; a success sets exeFlag, a failure shows a
                            // message and the loop goes on.
                            long lngRet = objSvc.m_lngSaveCheckReq(objCheckMaster,lstCheckMaster);
                            if (lngRet > 0)
                            {
                                exeFlag = true;
                            }
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show("生成检查申请单失败！" + ex.Message, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Question);
                        }
                        finally
                        {
                            objSvc = null;
                        }
                        // The key is marked as sent and the item list cleared for the next
                        // request.
                        if (!existSubType.ContainsKey(typeStr))
                        {
                            existSubType.Add(typeStr, "");
                        }
                        lstCheckMaster.Clear();
                    }
                }
            }
            #endregion

            #region  医嘱调整表，路径节点映射
            Inf_clsCpOprDalvariaSupported_Svc objSvc1 = null;
            try
            {
                objSvc1 = clsServiceProxyFactory.Create<Inf_clsCpOprDalvariaSupported_Svc>();
                // Ticked items are written to the pathway node as order entries after all
                // requests, as in the lab flow.
                objSvc1.m_lngGenerateOrderEntry(m_objViewer.m_strRegisterID, m_objViewer.m_strCpId,
                    m_objViewer.m_intNowNode,lstOrderVO, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                MessageBox.Show("错误信息：" + ex.Message);
            }
            finally
            {
                if (objSvc1 != null)
                {
                    objSvc1 = null;
                }
            }
            // Recorded changes open the variation form; anything but OK ends the method without
            // the success message.
            if (lstVaria != null && lstVaria.Count > 0)
            {
                frmNodeOrderItemVariation frm = new frmNodeOrderItemVariation();
                frm.lstOrderVariaVO = lstVaria;//申请单医嘱调整表数据
                frm.strRegisterId = m_objViewer.m_strRegisterID;
                frm.strCpId = m_objViewer.m_strCpId;
                frm.intNowNode = m_objViewer.m_intNowNode;
                frm.strRecordEmp = m_objViewer.strEmpName;
                frm.strDeptId = m_objViewer.txtDept.Tag.ToString();
                if (frm.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
            }
            #endregion
            if(exeFlag)
            {
                MessageBox.Show("生成检查申请单成功！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Question);
            }
        }
        #endregion
        #region 医嘱信息
        /// <summary>
        /// 根据患者信息，初始化病人信息
        /// </summary>
        public void m_mthInitPatientInfo()
        {
            string str_EmployeeID = string.Empty;
            // The employee ID is read by reflection from the named assembly. Assembly.Load runs
            // outside the try, so an assembly that cannot be loaded throws to the caller; if the
            // type or field is not found the ID stays empty.
            String strASSEMBLY_NAME = "Emr.PatientManage.Gui";
            Assembly aPlugInAsm = System.Reflection.Assembly.Load(strASSEMBLY_NAME);
            foreach (Type aType in aPlugInAsm.GetTypes())
            {
                if (aType.FullName == "jalmeDor.Emr.PatientManage.Gui.frmHRPExplorer")
                {
                    // The search covers public and non-public instance fields; static fields are
                    // not searched.
                    FieldInfo[] aTableName = aType.GetFields(System.Reflection.BindingFlags.Instance |  BindingFlags.Public | BindingFlags.NonPublic);
                    foreach (FieldInfo aField in aTableName)
                    {
                        if (aField.Name.Equals("strGEmployeeID"))
                        {
                            // The value comes from a new instance made with
                            // Activator.CreateInstance, not from any open window, so it is what
                            // that type's constructor or field initializer sets; a null field
                            // value makes ToString throw.
                            object obj = Activator.CreateInstance(aType);
                            object obgTableName = aField.GetValue(obj);
                            str_EmployeeID = obgTableName.ToString();
                            break;
                        }
                    }
                    break;
                }
            }
           

            string strDeptCode = string.Empty;
            string strEmpName = string.Empty;
            string strExPatientId = string.Empty;
            string strName = string.Empty;
            int intVisitId = 0;
            Inf_clsCpOprDalvariaSupported_Svc objSvc = null;
            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsCpOprDalvariaSupported_Svc>();

                // The employee ID gives the department code, the employee name and a name; a
                // negative result stops here with nothing filled.
                long lngRes = objSvc.m_lngGetEmpVSDept(str_EmployeeID, out strDeptCode, out strEmpName,
                   out strName, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                if (lngRes < 0)
                {
                    return;
                }

                // The registration ID gives the external patient ID and visit number used by every
                // later patient query.
                lngRes = objSvc.m_lngGetExtendId(m_objViewer.m_strRegisterID, out strExPatientId, out intVisitId
                    ,clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                if (lngRes < 0)
                {
                    return;
                }

                DataTable dtbTemp = null;
                string strDiagnosis = string.Empty;

                // Also returns a diagnosis string, used as the exam request's clinical diagnosis.
                lngRes = objSvc.m_lngGetPatientInfo(strExPatientId, out dtbTemp, out strDiagnosis,clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

                if (lngRes > 0 && dtbTemp != null && dtbTemp.Rows.Count > 0)
                {
                    // The department code goes into the Tag, read by both request builders as the
                    // ordering department and by the variation records as the department.
                    m_objViewer.txtDept.Tag = dtbTemp.Rows[0]["dept_code"].ToString();
                    m_objViewer.txtDept.Text = dtbTemp.Rows[0]["dept_name"].ToString();
                    m_objViewer.txtBed.Text = dtbTemp.Rows[0]["bed_label"].ToString();
                    m_objViewer.txtNamePY.Text = dtbTemp.Rows[0]["name_phonetic"].ToString();
                    m_objViewer.txtSex.Text = dtbTemp.Rows[0]["sex"].ToString();
                    m_objViewer.txtPatientId.Text = strExPatientId;
                    m_objViewer.txtName.Text = dtbTemp.Rows[0]["name"].ToString();
                    m_objViewer.txtInHosDate.Text = dtbTemp.Rows[0]["admission_date_time"].ToString();
                    m_objViewer.txtAge.Text = dtbTemp.Rows[0]["age"].ToString();
                    // The birth date text is kept in the age box's Tag for the exam request.
                    m_objViewer.txtAge.Tag = dtbTemp.Rows[0]["date_of_birth"].ToString();
                    m_objViewer.txtLisZD.Text = dtbTemp.Rows[0]["diagnosis"].ToString();

                    m_objViewer.txtCheckZD.Text = strDiagnosis;
                    // Defaults that satisfy the other-diagnosis and related-results checks in
                    // m_mthCheckOrderGenerate.
                    m_objViewer.txtQTZD.Text = "无";
                    m_objViewer.txtXGHYJG.Text = "无";

                    m_objViewer.txtChargeType.Text = dtbTemp.Rows[0]["charge_type"].ToString();
                    m_objViewer.txtBirthPlace.Text = dtbTemp.Rows[0]["birth_place"].ToString();
                    m_objViewer.txtIdetity.Text = dtbTemp.Rows[0]["identity"].ToString();
                    m_objViewer.txtMailAddress.Text = dtbTemp.Rows[0]["mailing_address"].ToString();
                    m_objViewer.txtZipCode.Text = dtbTemp.Rows[0]["zip_code"].ToString();
                    m_objViewer.txtCheckDeptSQ.Text = dtbTemp.Rows[0]["dept_name"].ToString();
                    m_objViewer.txtCheckDoctorSQ.Text = strEmpName;
                    m_objViewer.txtLisDeptSQ.Text = dtbTemp.Rows[0]["dept_name"].ToString();
                    m_objViewer.txtLisDoctorSQ.Text = strEmpName;
                }


                // These values feed the rest of the form: strExPatientId and intVisit key the
                // order queries and requests, and strEmpName fills the provider and variation
                // records.
                m_objViewer.strDeptId = dtbTemp.Rows[0]["dept_code"].ToString();
                m_objViewer.strEmpName = strEmpName;
                m_objViewer.strExPatientId = strExPatientId;
                m_objViewer.intVisit = intVisitId;
            }
            catch (Exception ex)
            {
                MessageBox.Show("错误信息：" + ex.Message);
            }

        }
        /// <summary>
        /// 根据查询选择获取医嘱情况
        /// </summary>
        /// <param name="strLongShort"></param>
        public void m_mthGetPatientOrder(string strLongShort)
        {
            // The list is cleared first; an empty filter leaves it empty without querying.
            m_objViewer.m_lsvOrders.Items.Clear();
            if (strLongShort == "")
                return;
            //按ID获取病人概要医嘱信息
            string strSatrtTime = m_objViewer.dtmStart.Value.ToString("yyyy-MM-dd") + " 00:00:00";
            string strEndTime = m_objViewer.dtmEnd.Value.ToString("yyyy-MM-dd") + " 23:59:59";

            Inf_clsCpOprDalvariaSupported_Svc objSvc = null;
            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsCpOprDalvariaSupported_Svc>();
                // The result is kept in dtPatientOrder, which the stop, cancel and delete helpers
                // later query with Select.
                objSvc.m_lngGetPatientOrder(strSatrtTime, strEndTime, m_objViewer.strExPatientId, m_objViewer.intVisit,
                                    out dtPatientOrder);
            }
            catch (Exception ex)
            {
                MessageBox.Show("获取病人医嘱出错：" + ex.Message);
            }
            finally
            {
                if (objSvc != null)
                {
                    objSvc = null;
                }
            }
            if (dtPatientOrder != null && dtPatientOrder.Rows.Count > 0)
            {
                jalmeDor.Ipd.ValueObject.clsDoctorOrder_VO[] objDocOrderArr = null;
                objDocOrderArr = m_objDocOrderArr(dtPatientOrder);

                if (objDocOrderArr != null && objDocOrderArr.Length > 0)
                {
                    List<ListViewItem> lstItem = new List<ListViewItem>();
                    int intTemp = 0;
                    ListViewItem objItem = null;
                    for (int i = 0; i < objDocOrderArr.Length; i++)
                    {
                        // "全部" shows every order; "长期" keeps only long-term orders and "临时" only
                        // temporary ones, judged by the indicator codes in m_objOrederStatus. Any
                        // other filter text makes both inner tests true and so shows everything.
                        // m_objOrederStatus must already be loaded by m_mthGetOrderStatus.
                        if (strLongShort == "全部" || ((strLongShort != "长期" || objDocOrderArr[i].m_strREPEAT_INDICATOR == m_objOrederStatus.m_strLONGORDER_STATUS)
                            && (strLongShort != "临时" || objDocOrderArr[i].m_strREPEAT_INDICATOR == m_objOrederStatus.m_strTEMPORDER_STATUS)))
                        {
                            // Sub-items in order: 0 order number, 1 sub number, 2 long/temp, 3
                            // class name, 4 start time, 5 text, 6 usage, 7 dosage, 8 dosage unit,
                            // 9 frequency, 10 detail, 11 drug flag, 12 doctor, 13 status, 14 exec
                            // time, 15 nurse; a stopped order adds 16 stop time and 17 stop
                            // doctor.
                            objItem = new ListViewItem(objDocOrderArr[i].m_strORDER_NO.ToString());  //医嘱序号

                            objItem.SubItems.Add(objDocOrderArr[i].m_strORDER_SUB_NO.ToString());  //子号

                            if (objDocOrderArr[i].m_strREPEAT_INDICATOR == m_objOrederStatus.m_strLONGORDER_STATUS)
                            {
                                objItem.SubItems.Add("长期");
                            }
                            else if (objDocOrderArr[i].m_strREPEAT_INDICATOR == m_objOrederStatus.m_strTEMPORDER_STATUS)
                            {
                                objItem.SubItems.Add("临时");
                                objItem.BackColor = Color.Bisque;
                            }
                            else
                            {
                                objItem.SubItems.Add("");                //长期/临时
                            }
                            objItem.SubItems.Add(objDocOrderArr[i].m_strOrder_class_name);  //医嘱类型名称

                            // The start time must carry seconds. Removing from the last colon
                            // drops them, so "08:30:15" becomes "08:30". An empty start time stays
                            // empty; any other start time with no colon throws here.
                            objItem.SubItems.Add(objDocOrderArr[i].m_strSTART_DATE_TIME == "" ? "" : objDocOrderArr[i].m_strSTART_DATE_TIME.Remove(objDocOrderArr[i].m_strSTART_DATE_TIME.LastIndexOf(':'), 3));//开始时间
                            objItem.SubItems.Add(objDocOrderArr[i].m_strORDER_TEXT); //医嘱内容

                            objItem.SubItems.Add(objDocOrderArr[i].m_strADMINISTRATION);//用法
                            objItem.SubItems.Add(objDocOrderArr[i].m_strDOSAGE);     //剂量                              
                            objItem.SubItems.Add(objDocOrderArr[i].m_strDOSAGE_UNITS);//剂量单位

                            objItem.SubItems.Add(objDocOrderArr[i].m_strFREQUENCY);  //频率

                            objItem.SubItems.Add(objDocOrderArr[i].m_strFREQ_DETAIL); //详述
                            // The drug billing flag "0" shows "否", "1" shows "是", and anything
                            // else shows blank.
                            if (objDocOrderArr[i].m_strDRUG_BILLING_ATTR == "0")
                            {
                                objItem.SubItems.Add("否"); //药品标识
                            }
                            else if (objDocOrderArr[i].m_strDRUG_BILLING_ATTR == "1")
                            {
                                objItem.SubItems.Add("是");
                            }
                            else
                            {
                                objItem.SubItems.Add(""); //药品标识
                            }
                            objItem.SubItems.Add(objDocOrderArr[i].m_strDOCTOR);     //医嘱医生
                            // Every row starts as "新医嘱"; the status checks below overwrite
                            // sub-item 13.
                            objItem.SubItems.Add("新医嘱");                        //执行状态
                            objItem.SubItems.Add(objDocOrderArr[i].m_strExcueTime);                            //执行时间
                            objItem.SubItems.Add(objDocOrderArr[i].m_strNURSE);      //执行护士

                            // An order starting today gets "※" after its number and blue text.
                            DateTime dtTemp = objDocOrderArr[i].m_strSTART_DATE_TIME == "" ? DateTime.MinValue : Convert.ToDateTime(objDocOrderArr[i].m_strSTART_DATE_TIME);
                            if (dtTemp.ToString("yyyy-MM-dd") == DateTime.Now.ToString("yyyy-MM-dd"))
                            {
                                objItem.SubItems[0].Text = objItem.SubItems[0].Text + "※";
                                objItem.ForeColor = Color.Blue;
                            }
                            // Submitted orders show "已提交". For executed orders with start/stop
                            // indicator "0", rows sharing the related order numbers are searched
                            // for a stop record (indicator "1"); if one is found the row shows its
                            // time and doctor, "已停止", red text and internal status 3.
                            if (objDocOrderArr[i].m_strORDER_STATUS == m_objOrederStatus.m_strPOST_STATUS)
                            {
                                objItem.SubItems[13].Text = "已提交";
                            }
                            else if (objDocOrderArr[i].m_strORDER_STATUS == m_objOrederStatus.m_strEXEC_STATUS)
                            {
                                if (objDocOrderArr[i].m_strSTART_STOP_INDICATOR == "0")
                                {
                                    DataRow[] drows = m_dtrSameRelatedNODocOrders(objDocOrderArr[i]);
                                    if (drows != null && drows.Length > 0)
                                    {
                                        for (int j = 0; j < drows.Length; j++)
                                        {
                                            if (drows[j]["START_STOP_INDICATOR"].ToString() == "1")
                                            {
                                                // The stop time loses its seconds the same way as
                                                // the start time.
                                                objItem.SubItems.Add(drows[j]["START_DATE_TIME"].ToString().Remove(drows[j]["START_DATE_TIME"].ToString().LastIndexOf(':'), 3)); //停止时间  
                                                objItem.SubItems.Add(drows[j]["DOCTOR"].ToString());      //停止医生
                                                objItem.SubItems[13].Text = "已停止";
                                                objItem.ForeColor = Color.Red;
                                                objDocOrderArr[i].m_intOrderStatus = 3;
                                                break;
                                            }
                                        }
                                    }
                                }
                                // An executed order not marked stopped shows "执行中" if long-term or
                                // "已执行" in red if temporary, and gets internal status 2, which the
                                // stop and menu logic require.
                                if (objDocOrderArr[i].m_intOrderStatus != 3 && objDocOrderArr[i].m_intOrderStatus != 4)
                                {
                                    if (objDocOrderArr[i].m_strREPEAT_INDICATOR == m_objOrederStatus.m_strLONGORDER_STATUS)
                                    {
                                        objItem.SubItems[13].Text = "执行中";
                                    }
                                    else
                                    {
                                        objItem.SubItems[13].Text = "已执行";
                                        objItem.ForeColor = Color.Red;
                                    }
                                    objDocOrderArr[i].m_intOrderStatus = 2;
                                }
                            }
                            else if (objDocOrderArr[i].m_strORDER_STATUS == m_objOrederStatus.m_strCANCEL_STATUS)
                            {
                                // Cancelled orders get internal status 6 and "已作废" in red.
                                objDocOrderArr[i].m_intOrderStatus = 6;
                                objItem.SubItems[13].Text = "已作废";
                                objItem.ForeColor = Color.Red;
                            }
                            // For rows whose sub-number is not "1", columns 2, 3, 4, 6, 9, 11, 12,
                            // 13 and 14 are blanked, so only the first row of an order shows them.
                            if (objDocOrderArr[i].m_strORDER_SUB_NO != "1")
                            {
                                objItem.SubItems[2].Text = "";
                                objItem.SubItems[3].Text = "";
                                objItem.SubItems[4].Text = "";
                                objItem.SubItems[6].Text = "";
                                objItem.SubItems[9].Text = "";
                                objItem.SubItems[11].Text = "";
                                objItem.SubItems[12].Text = "";
                                objItem.SubItems[13].Text = "";
                                objItem.SubItems[14].Text = "";
                            }
                            // Rows without a stop record get two empty sub-items so every row has
                            // 18; m_mthStopSelectedOrder writes into sub-items 16 and 17 and needs
                            // them to exist.
                            if (objItem.SubItems.Count == 16)
                            {
                                objItem.SubItems.Add("");
                                objItem.SubItems.Add("");
                            }
                            // The order VO is kept as the Tag; every commit, stop, cancel, delete
                            // and menu method reads orders back from these Tags.
                            objItem.Tag = objDocOrderArr[i];                                        //医嘱全部信息           

                            lstItem.Add(objItem);
                            intTemp++;
                        }
                    }
                    if (intTemp == 400 || objDocOrderArr.Length > 0)
                    {
                        // All rows are added in one AddRange between BeginUpdate and EndUpdate, so
                        // the list redraws once.
                        m_objViewer.m_lsvOrders.BeginUpdate();
                        m_objViewer.m_lsvOrders.Items.AddRange(lstItem.ToArray());
                        intTemp = 0;
                        Application.DoEvents();
                        lstItem.Clear();
                        m_objViewer.m_lsvOrders.EndUpdate();
                    }
                    int countOrder = m_objViewer.m_lsvOrders.Items.Count;
                    objDocOrderArr = null;
                }
            }
        }

        /// <summary>
        /// 获取医嘱状态信息
        /// </summary>
        public void m_mthGetOrderStatus()
        {
            // Loads the status code set and the class lookup; it must run before
            // m_mthGetPatientOrder, which reads m_objOrederStatus for every row.
            m_hstClinicClass.Clear();
            clsOrderStatus_VO[] arrStatus = null;
            DataTable dtClinicClass = null;
            long lngRes = -1;
            Inf_clsCpOprDalvariaSupported_Svc objSvc = null;
            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsCpOprDalvariaSupported_Svc>();

                lngRes = objSvc.m_lngGetOrderStatus(out arrStatus);

                // lngRes is overwritten by this second call, so the test below reflects the
                // clinic-class call.
                lngRes = objSvc.m_lngGetClinicClass(out dtClinicClass);
            }
            catch (Exception ex)
            {
                MessageBox.Show("获取病人医嘱出错：" + ex.Message);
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
                // Only the first status VO is used; its fields supply every status and indicator
                // code compared in this class.
                m_objOrederStatus = arrStatus[0];

                if (dtClinicClass != null && dtClinicClass.Rows.Count > 0)
                {
                    int count = dtClinicClass.Rows.Count;
                    DataRow rowTemp = null;
                    jalmeDor.Ipd.ValueObject.clsOrderClass_VO orderClassVO = null;
                    for (int i = 0; i < count; i++)
                    {
                        rowTemp = dtClinicClass.Rows[i];
                        orderClassVO = new jalmeDor.Ipd.ValueObject.clsOrderClass_VO();
                        orderClassVO.m_strORDER_CLASS_CODE = rowTemp["order_class_code"].ToString();
                        orderClassVO.m_strORDER_CLASS_NAME = rowTemp["order_class_name"].ToString();
                        // Keys are item_class_code values; Hashtable.Add throws ArgumentException
                        // on a duplicate key.
                        m_hstClinicClass.Add(rowTemp["item_class_code"].ToString(), orderClassVO);
                    }
                }
            }
        }

        /// <summary>
        /// 转化datatable为医嘱
        /// </summary>
        /// <returns></returns>
        private jalmeDor.Ipd.ValueObject.clsDoctorOrder_VO[] m_objDocOrderArr(DataTable dtbResult)
        {
            // A null or empty table gives null, which the caller checks.
            jalmeDor.Ipd.ValueObject.clsDoctorOrder_VO[] objDocOrderArr = null;
            if (dtbResult != null && dtbResult.Rows.Count > 0)
            {
                int countInt = dtbResult.Rows.Count;
                DataRow objRow = null;
                objDocOrderArr = new jalmeDor.Ipd.ValueObject.clsDoctorOrder_VO[countInt];

                jalmeDor.Ipd.ValueObject.clsOrderClass_VO objOrderClass = null;
                for (int i = 0; i < countInt; i++)
                {
                    objDocOrderArr[i] = new jalmeDor.Ipd.ValueObject.clsDoctorOrder_VO();
                    objRow = dtbResult.Rows[i];
                    objDocOrderArr[i].m_strPATIENT_ID = objRow["PATIENT_ID"].ToString();
                    objDocOrderArr[i].m_strVISIT_ID = objRow["VISIT_ID"].ToString();
                    objDocOrderArr[i].m_strORDER_NO = objRow["ORDER_NO"].ToString();
                    objDocOrderArr[i].m_strORDER_SUB_NO = objRow["ORDER_SUB_NO"].ToString();
                    if (objRow["START_DATE_TIME"] != System.DBNull.Value)
                    {
                        // Start times are normalised to yyyy-MM-dd HH:mm:ss so the list can cut
                        // the seconds by position; a DBNull start becomes an empty string.
                        objDocOrderArr[i].m_strSTART_DATE_TIME = Convert.ToDateTime(objRow["START_DATE_TIME"]).ToString("yyyy-MM-dd HH:mm:ss");
                    }
                    else
                    {
                        objDocOrderArr[i].m_strSTART_DATE_TIME = "";
                    }

                    objDocOrderArr[i].m_strSTART_STOP_INDICATOR = objRow["START_STOP_INDICATOR"].ToString();
                    objDocOrderArr[i].m_strREPEAT_INDICATOR = objRow["REPEAT_INDICATOR"].ToString();
                    objDocOrderArr[i].m_strORDER_CLASS = objRow["ORDER_CLASS"].ToString();
                    objDocOrderArr[i].m_strORDER_TEXT = objRow["ORDER_TEXT"].ToString();
                    objDocOrderArr[i].m_strORDER_CODE = objRow["ORDER_CODE"].ToString();
                    if (objRow["DOSAGE"] == System.DBNull.Value)
                    {
                        objDocOrderArr[i].m_strDOSAGE = "";
                    }
                    else
                    {
                        double doubleTemp = 0;
                        // Dosage is parsed and reprinted, so 0.50 becomes 0.5 and text that does
                        // not parse becomes 0; DBNull becomes empty.
                        double.TryParse(objRow["DOSAGE"].ToString(), out doubleTemp);
                        objDocOrderArr[i].m_strDOSAGE = doubleTemp.ToString();
                    }
                    objDocOrderArr[i].m_strDOSAGE_UNITS = objRow["DOSAGE_UNITS"].ToString();
                    objDocOrderArr[i].m_strADMINISTRATION = objRow["ADMINISTRATION"].ToString();
                    objDocOrderArr[i].m_strDURATION = objRow["DURATION"].ToString();
                    objDocOrderArr[i].m_strDURATION_UNITS = objRow["DURATION_UNITS"].ToString();
                    objDocOrderArr[i].m_strFREQUENCY = objRow["FREQUENCY"].ToString();
                    objDocOrderArr[i].m_strFREQ_COUNTER = objRow["FREQ_COUNTER"].ToString();
                    objDocOrderArr[i].m_strFREQ_INTERVAL = objRow["FREQ_INTERVAL"].ToString();
                    objDocOrderArr[i].m_strFREQ_INTERVAL_UNIT = objRow["FREQ_INTERVAL_UNIT"].ToString();
                    objDocOrderArr[i].m_strFREQ_DETAIL = objRow["FREQ_DETAIL"].ToString();
                    objDocOrderArr[i].m_strORDERING_DEPT = objRow["ORDERING_DEPT"].ToString();
                    objDocOrderArr[i].m_strDOCTOR = objRow["DOCTOR"].ToString();
                    objDocOrderArr[i].m_strNURSE = objRow["NURSE"].ToString();
                    objDocOrderArr[i].m_strORDER_STATUS = objRow["ORDER_STATUS"].ToString();
                    objDocOrderArr[i].m_strENTER_DATE_TIME = objRow["ENTER_DATE_TIME"].ToString();
                    objDocOrderArr[i].m_strPROCESSING_DATE_TIME = objRow["PROCESSING_DATE_TIME"].ToString();
                    objDocOrderArr[i].m_strBILLING_ATTR = objRow["BILLING_ATTR"].ToString();
                    objDocOrderArr[i].m_strORDER_PRINT_INDICATOR = objRow["ORDER_PRINT_INDICATOR"].ToString();
                    objDocOrderArr[i].m_strRELATED_ORDER_NO = objRow["RELATED_ORDER_NO"].ToString();
                    objDocOrderArr[i].m_strRELATED_ORDER_SUB_NO = objRow["RELATED_ORDER_SUB_NO"].ToString();
                    objDocOrderArr[i].m_strDRUG_BILLING_ATTR = objRow["DRUG_BILLING_ATTR"].ToString();

                    // The order's class is looked up in m_hstClinicClass, so class name and code
                    // are set only when the class was loaded by m_mthGetOrderStatus.
                    if (m_hstClinicClass[objDocOrderArr[i].m_strORDER_CLASS] != null)
                    {
                        objOrderClass = m_hstClinicClass[objDocOrderArr[i].m_strORDER_CLASS] as jalmeDor.Ipd.ValueObject.clsOrderClass_VO;
                        if (objOrderClass != null)
                        {
                            objDocOrderArr[i].m_strOrder_class_code = objOrderClass.m_strORDER_CLASS_CODE;
                            objDocOrderArr[i].m_strOrder_class_name = objOrderClass.m_strORDER_CLASS_NAME;
                        }
                    }
                }
            }
            return objDocOrderArr;
        }

        /// <summary>
        /// 获取一批相关的医嘱（No且SubNo相同）
        /// </summary>
        /// <param name="p_objOrder"></param>
        /// <returns></returns>
        private DataRow[] m_dtrSameRelatedNODocOrders(jalmeDor.Ipd.ValueObject.clsDoctorOrder_VO p_objOrder)
        {
            if (p_objOrder == null)
                return null;
            // A DataTable.Select filter over dtPatientOrder for rows of the same patient and visit
            // sharing the related order number and sub-number. Visit and related numbers go in
            // unquoted, so they must be numeric text; an empty one makes the expression invalid
            // and Select throws.
            string strFilter = @"patient_id = '" + p_objOrder.m_strPATIENT_ID + @"'
        and visit_id = " + p_objOrder.m_strVISIT_ID + @"
        and related_order_no = " + p_objOrder.m_strRELATED_ORDER_NO + @"
        and related_order_sub_no = " + p_objOrder.m_strRELATED_ORDER_SUB_NO;
            DataRow[] drows = dtPatientOrder.Select(strFilter);

            return drows;
        }
        /// <summary>
        /// 提交医嘱
        /// </summary>
        public void m_mthCommitDoctorOrder()
        {
            // Submits the selected order and then signs every fetched order with the same number;
            // the patient ID loaded by m_mthInitPatientInfo must be present.
            if (m_objViewer.m_lsvOrders.SelectedItems.Count > 0)
            {
                if (!m_blnKeyHasPrescriptionRight())
                {
                    MessageBox.Show("当前Key盘持有人没有处方权，不能提交医嘱！", "提交医嘱", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                if (m_objViewer.strExPatientId == "" || m_objViewer.strExPatientId == null)
                {
                    MessageBox.Show("请输入病人信息！", "提交医嘱", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }


                jalmeDor.Ipd.ValueObject.clsDoctorOrder_VO objOrder = (jalmeDor.Ipd.ValueObject.clsDoctorOrder_VO)m_objViewer.m_lsvOrders.SelectedItems[0].Tag;
                // The status is set on the VO held in the selected row's Tag.
                objOrder.m_strORDER_STATUS = m_objOrederStatus.m_strPOST_STATUS;
                try
                {
                    //提交医嘱
                    long lngRes = m_objManage.m_lngCommitDocOrder(ref objOrder);
                    // On success every listed row with the same order number is marked submitted
                    // in its Tag, so sub-orders of the group follow their head.
                    if (lngRes > 0)
                    {
                        int count = m_objViewer.m_lsvOrders.Items.Count;
                        jalmeDor.Ipd.ValueObject.clsDoctorOrder_VO docOrderTemp = null;
                        for (int i = 0; i < count; i++)
                        {
                            docOrderTemp = (jalmeDor.Ipd.ValueObject.clsDoctorOrder_VO)m_objViewer.m_lsvOrders.Items[i].Tag;
                            if (docOrderTemp.m_strORDER_NO == objOrder.m_strORDER_NO)
                            {
                                docOrderTemp.m_strORDER_STATUS = m_objOrederStatus.m_strPOST_STATUS;
                            }
                        }

                        //电子签名
                        jalmeDor.Ipd.ValueObject.clsDoctorOrder_VO[] arrOrder = null;
                        // Orders are fetched again for signing; each one with the submitted order
                        // number is signed in turn.
                        lngRes = m_objManage.m_lngGetPatientOrderByID(objOrder, out arrOrder, false);
                        if (arrOrder != null && arrOrder.Length > 0)
                        {
                            int intCount = arrOrder.Length;
                            string strOrderContentXML = string.Empty;
                            string strFieldContentXML = string.Empty;
                            for (int i = 0; i < intCount; i++)
                            {
                                if (arrOrder[i].m_strORDER_NO == objOrder.m_strORDER_NO)
                                {
                                    // The content XML describes the order; the field XML is built
                                    // from an empty VO and so carries the patient element with
                                    // empty order fields.
                                    strOrderContentXML = m_strGetRecordContentXML(arrOrder[i]);
                                    strFieldContentXML = m_strGetRecordContentXML(new jalmeDor.Ipd.ValueObject.clsDoctorOrder_VO());

                                    // The record ID is patient, visit, "1" and order.sub joined
                                    // with dashes, for example P01-2-1-15.1.
                                    string strRecordId = arrOrder[i].m_strPATIENT_ID + "-" + arrOrder[i].m_strVISIT_ID + "-1-" + arrOrder[i].m_strORDER_NO + "." + arrOrder[i].m_strORDER_SUB_NO;
                                    long lngResTemp = m_lngSign(strOrderContentXML, this.m_objViewer.Name, strRecordId, strFieldContentXML);
                                    // The signing result must be 1 or 9; anything else stops with
                                    // a message, with the order already submitted.
                                    if (lngResTemp != 9 && lngResTemp != 1)
                                    {
                                        this.m_objViewer.Cursor = Cursors.Default;
                                        MessageBox.Show("电子签名失败！请检查是否已插入Key盘", "提交医嘱", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                        return;
                                    }
                                }
                            }
                        }
                        MessageBox.Show("提交医嘱成功！", "提交医嘱", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        // Only the selected row's status text changes here; other rows of the
                        // group show the new state after the next reload.
                        m_objViewer.m_lsvOrders.SelectedItems[0].SubItems[13].Text = "已提交";
                    }
                    else
                    {
                        MessageBox.Show("提交医嘱失败！", "提交医嘱", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
            else
            {
                MessageBox.Show("请选中要提交的医嘱！", "提交医嘱", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
        /// <summary>
        /// 提交所有医嘱
        /// </summary>
        public void m_mthCommitAllOrders()
        {
            if (!m_blnKeyHasPrescriptionRight())
            {
                MessageBox.Show("当前Key盘持有人没有处方权，不能提交医嘱！", "提交医嘱", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            if (m_objViewer.strExPatientId == "" || m_objViewer.strExPatientId == null)
            {
                MessageBox.Show("请输入病人信息！", "提交医嘱", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // Collects the IDs of every listed order still in the new status; none means there is
            // nothing to submit.
            clsSingle_VO objDataForSign = m_strSetSaveInfo("0", 1);
            if (objDataForSign.m_strORDERID == "" || objDataForSign.m_strORDERID == null)
            {
                MessageBox.Show("没有新开医嘱！", "提交所有新开医嘱", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            if (MessageBox.Show("确认提交所有新开医嘱么？", "提交医嘱", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                return;
            }
            // A template order asking the service to submit all new orders of this patient and
            // visit at once.
            jalmeDor.Ipd.ValueObject.clsDoctorOrder_VO objOrder = new jalmeDor.Ipd.ValueObject.clsDoctorOrder_VO();
            objOrder.m_strPATIENT_ID = m_objViewer.strExPatientId;
            objOrder.m_strVISIT_ID = m_objViewer.intVisit.ToString();
            objOrder.m_strORDER_STATUS = m_objOrederStatus.m_strPOST_STATUS;
            objOrder.m_strNewOrderID = m_objOrederStatus.m_strNEW_STATUS;
            objOrder.m_blnAllCommit = true;
            //提交医嘱
            long lngRes = m_objManage.m_lngCommitDocOrder(ref objOrder);
            if (lngRes > 0)
            {
                //获取医嘱
                jalmeDor.Ipd.ValueObject.clsDoctorOrder_VO[] arrOrder = null;
                // The submitted orders are fetched back and each is signed, with a progress window
                // counting up to their number.
                lngRes = m_objManage.m_lngGetPatientOrderByID(objOrder, out arrOrder, true);
                //手动签名
                if (arrOrder != null && arrOrder.Length > 0)
                {
                    //进度条
                    frmProgressBar objProgress = new frmProgressBar(); 
                    ProgressBar objProgressBar = objProgress.m_pgbLoadingBar;
                    objProgress.Show();
                    //设置进度条范围
                    int intCount = arrOrder.Length;
                    objProgressBar.Maximum = intCount;
                    objProgressBar.Minimum = 0;
                    objProgress.m_labMax.Text = intCount.ToString();

                    string strOrderContentXML = string.Empty;
                    string strFieldGuide = string.Empty;
                    for (int i = 0; i < intCount; i++)
                    {
                        strOrderContentXML = m_strGetRecordContentXML(arrOrder[i]);
                        strFieldGuide = m_strGetRecordContentXML(new jalmeDor.Ipd.ValueObject.clsDoctorOrder_VO());
                        string strRecordId = arrOrder[i].m_strPATIENT_ID + "-" + arrOrder[i].m_strVISIT_ID + "-1-" + arrOrder[i].m_strORDER_NO + "." + arrOrder[i].m_strORDER_SUB_NO;
                        long lngResTemp = m_lngSign(strOrderContentXML, this.m_objViewer.Name, strRecordId, strFieldGuide);
                        // The first signing failure closes the progress window and ends the
                        // method; the orders are already submitted and the list is not reloaded.
                        if (lngResTemp != 9 && lngResTemp != 1)
                        {
                            this.m_objViewer.Cursor = Cursors.Default;
                            MessageBox.Show("电子签名失败！请检查是否已插入Key盘", "提交医嘱", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            objProgress.Dispose();
                            return;
                        }
                        //进度条自动增长
                        objProgressBar.Value += 1;
                        // The counter label follows the bar, and DoEvents lets the window repaint
                        // inside the loop.
                        objProgress.m_labSubm.Text = objProgressBar.Value.ToString();
                        objProgress.Refresh();
                        Application.DoEvents();
                    }
                    objProgress.Dispose();
                }
                // The list is reloaded with every order so the new statuses show.
                m_mthGetPatientOrder("全部");
            }
        }
        /// <summary>
        /// 判断当前key盘持有人是否具有处方权
        /// </summary>
        private bool m_blnKeyHasPrescriptionRight()
        {
            return false;
        }
        /// <summary>
        /// 获取医嘱相应域数据XML
        /// </summary>
        /// <param name="p_objDoctorOrder">医嘱对象</param>
        /// <returns></returns>
        public string m_strGetRecordContentXML(jalmeDor.Ipd.ValueObject.clsDoctorOrder_VO p_objDoctorOrder)
        {
            // Builds the signing XML: an EMR root, a PATIENT element whose attributes come from
            // the form, and a DOCTOR_ORDERS table with one element per order field. A null order
            // gives an empty string.
            StringBuilder strbResult = new StringBuilder();
            if (p_objDoctorOrder != null)
            {
                strbResult.Append("<EMR>");
                //patient信息必须要有。
                strbResult.Append("<PATIENT NAME='");
                strbResult.Append(m_objViewer.txtName.Text);
                strbResult.Append("' SEX='");
                strbResult.Append(m_objViewer.txtSex.Text);
                strbResult.Append("' INPATIENTID='");
                strbResult.Append(m_objViewer.strExPatientId);
                strbResult.Append("' VISIT_ID='");
                strbResult.Append(p_objDoctorOrder.m_strVISIT_ID.ToString());
                strbResult.Append("'/>");

                strbResult.Append("<TABLE NAME='DOCTOR_ORDERS'>");
                strbResult.Append("<ORDER_NO>");
                strbResult.Append(m_strReplaceMark(p_objDoctorOrder.m_strORDER_NO));
                strbResult.Append("</ORDER_NO>");
                strbResult.Append("<ORDER_SUB_NO>");
                strbResult.Append(m_strReplaceMark(p_objDoctorOrder.m_strORDER_SUB_NO));
                strbResult.Append("</ORDER_SUB_NO>");
                strbResult.Append("<ADMINISTRATION>");
                strbResult.Append(m_strReplaceMark(p_objDoctorOrder.m_strADMINISTRATION));
                strbResult.Append("</ADMINISTRATION>");
                strbResult.Append("<ORDER_TEXT>");
                strbResult.Append(m_strReplaceMark(p_objDoctorOrder.m_strORDER_TEXT));
                strbResult.Append("</ORDER_TEXT>");
                // An empty dosage gives an empty element; otherwise it is parsed as float and
                // reprinted, so 2.50 becomes 2.5, and text that is not a number throws
                // FormatException.
                if (string.IsNullOrEmpty(p_objDoctorOrder.m_strDOSAGE))
                {
                    strbResult.Append("<DOSAGE>");
                    strbResult.Append("</DOSAGE>");
                }
                else
                {
                    string strTemp = Convert.ToString(float.Parse(m_strReplaceMark(p_objDoctorOrder.m_strDOSAGE)));
                    strbResult.Append("<DOSAGE>");
                    strbResult.Append(strTemp);
                    strbResult.Append("</DOSAGE>");
                }
                strbResult.Append("<DOSAGE_UNITS>");
                strbResult.Append(m_strReplaceMark(p_objDoctorOrder.m_strDOSAGE_UNITS));
                strbResult.Append("</DOSAGE_UNITS>");
                strbResult.Append("<DURATION>");
                strbResult.Append(m_strReplaceMark(p_objDoctorOrder.m_strDURATION));
                strbResult.Append("</DURATION>");
                strbResult.Append("<DURATION_UNITS>");
                strbResult.Append(m_strReplaceMark(p_objDoctorOrder.m_strDURATION_UNITS));
                strbResult.Append("</DURATION_UNITS>");
                strbResult.Append("<FREQUENCY>");
                strbResult.Append(m_strReplaceMark(p_objDoctorOrder.m_strFREQUENCY));
                strbResult.Append("</FREQUENCY>");
                strbResult.Append("<FREQ_COUNTER>");
                strbResult.Append(m_strReplaceMark(p_objDoctorOrder.m_strFREQ_COUNTER));
                strbResult.Append("</FREQ_COUNTER>");
                strbResult.Append("<FREQ_INTERVAL>");
                strbResult.Append(m_strReplaceMark(p_objDoctorOrder.m_strFREQ_INTERVAL));
                strbResult.Append("</FREQ_INTERVAL>");
                strbResult.Append("<FREQ_INTERVAL_UNIT>");
                strbResult.Append(m_strReplaceMark(p_objDoctorOrder.m_strFREQ_INTERVAL_UNIT));
                strbResult.Append("</FREQ_INTERVAL_UNIT>");
                strbResult.Append("<DOCTOR>");
                strbResult.Append(m_strReplaceMark(p_objDoctorOrder.m_strDOCTOR));
                strbResult.Append("</DOCTOR>");
                DateTime dtmTemp = DateTime.MinValue;
                strbResult.Append("<START_DATE_TIME>");
                // The start time is written to the minute, so 08:30:15 is written as 08:30; text
                // that does not parse leaves the element empty.
                if (DateTime.TryParse(p_objDoctorOrder.m_strSTART_DATE_TIME, out dtmTemp))
                {
                    strbResult.Append(m_strReplaceMark(dtmTemp.ToString("yyyy-MM-dd HH:mm")));
                }
                strbResult.Append("</START_DATE_TIME>");
                strbResult.Append("<REPEAT_INDICATOR>");
                strbResult.Append(m_strReplaceMark(p_objDoctorOrder.m_strREPEAT_INDICATOR));
                strbResult.Append("</REPEAT_INDICATOR>");
                strbResult.Append("<ORDER_CODE>");
                strbResult.Append(m_strReplaceMark(p_objDoctorOrder.m_strORDER_CODE));
                strbResult.Append("</ORDER_CODE>");
                strbResult.Append("<PATIENT_ID>");
                strbResult.Append(m_strReplaceMark(p_objDoctorOrder.m_strPATIENT_ID));
                strbResult.Append("</PATIENT_ID>");
                strbResult.Append("<VISIT_ID>");
                strbResult.Append(m_strReplaceMark(p_objDoctorOrder.m_strVISIT_ID));
                strbResult.Append("</VISIT_ID>");
                strbResult.Append("<ORDERING_DEPT>");
                strbResult.Append(m_strReplaceMark(p_objDoctorOrder.m_strORDERING_DEPT));
                strbResult.Append("</ORDERING_DEPT>");
                strbResult.Append("</TABLE>");
                strbResult.Append("</EMR>");
            }
            return strbResult.ToString();
        }

        /// <summary>
        /// 替换常用的XML标记
        /// </summary>
        /// <param name="p_strContent"></param>
        /// <returns></returns>
        private string m_strReplaceMark(string p_strContent)
        {
            // Null or empty input gives an empty string.
            if (string.IsNullOrEmpty(p_strContent))
                return "";
            // "&" is replaced first so the entities made by later replacements are not escaped
            // again. "a<b" becomes "a&lt;b", while an input of "&lt;" becomes "&amp;lt;".
            string strResult = p_strContent.Replace("&", "&amp;");
            strResult = strResult.Replace(">", "&gt;");
            strResult = strResult.Replace("<", "&lt;");
            // Apostrophes and double quotes become &apos; and &quot;, so it's becomes it&apos;s.
            strResult = strResult.Replace("'", "&apos;");
            strResult = strResult.Replace("\"", "&quot;");
            return strResult;
        }

        public virtual long m_lngSign(string p_strOrderXML, string p_strForm, string p_strRecordID,string p_strFieldXML)
        {
            this.m_objViewer.Cursor = Cursors.WaitCursor;
            long lngRes = 1;
            try
            {
                if (string.IsNullOrEmpty(p_strOrderXML) || string.IsNullOrEmpty(p_strFieldXML))
                    return 0;

            }
            catch
            {
                lngRes = -1;
            }
            this.m_objViewer.Cursor = Cursors.Default;
            return lngRes;
        }
        /// <summary>
        /// 设置医嘱数据
        /// </summary>
        /// <param name="p_strOrderNo"></param>
        /// <param name="p_intOperateType"></param>
        /// <returns></returns>
        private clsSingle_VO m_strSetSaveInfo(string p_strOrderNo, int p_intOperateType)
        {
            // Builds a comma-separated list of order.sub IDs for one operation. Type 1 takes every
            // order in the new status; type 3 with "0" takes every long-term order with internal
            // status 2, and with an order number only those of that number; type 4 takes orders of
            // the given number with internal status 5. Any other type leaves the list empty.
            clsSingle_VO objData = new clsSingle_VO();
            objData.m_strPATIENT_ID = m_objViewer.strExPatientId;
            objData.m_strVISIT_ID = m_objViewer.intVisit.ToString();
            objData.m_intOperateType = p_intOperateType;
            objData.m_strORDERID = "";
            int count = 0;
            if (p_intOperateType == 1) //提交全部医嘱
            {
                count = m_objViewer.m_lsvOrders.Items.Count;
                for (int i = 0; i < count; i++)
                {
                    if (((jalmeDor.Ipd.ValueObject.clsDoctorOrder_VO)m_objViewer.m_lsvOrders.Items[i].Tag).m_strORDER_STATUS == m_objOrederStatus.m_strNEW_STATUS)
                    {
                        // Leading zeros are trimmed from both numbers, so order 0012 with
                        // sub-numbers 1 and 2 appends 12.1,12.2, with a trailing comma.
                        objData.m_strORDERID += ((jalmeDor.Ipd.ValueObject.clsDoctorOrder_VO)m_objViewer.m_lsvOrders.Items[i].Tag).m_strORDER_NO.TrimStart('0') + "." +
                            ((jalmeDor.Ipd.ValueObject.clsDoctorOrder_VO)m_objViewer.m_lsvOrders.Items[i].Tag).m_strORDER_SUB_NO.TrimStart('0') + ",";
                    }
                }
            }
            else if (p_intOperateType == 3) //停止医嘱
            {
                if (p_strOrderNo == "0") //选中全部停止
                {
                    count = m_objViewer.m_lsvOrders.Items.Count;
                    for (int i = 0; i < count; i++)
                    {
                        if (((jalmeDor.Ipd.ValueObject.clsDoctorOrder_VO)m_objViewer.m_lsvOrders.Items[i].Tag).m_strREPEAT_INDICATOR == m_objOrederStatus.m_strLONGORDER_STATUS &&
                            ((jalmeDor.Ipd.ValueObject.clsDoctorOrder_VO)m_objViewer.m_lsvOrders.Items[i].Tag).m_intOrderStatus == 2)
                        {
                            objData.m_strORDERID += ((jalmeDor.Ipd.ValueObject.clsDoctorOrder_VO)m_objViewer.m_lsvOrders.Items[i].Tag).m_strORDER_NO.TrimStart('0') + "." +
                                ((jalmeDor.Ipd.ValueObject.clsDoctorOrder_VO)m_objViewer.m_lsvOrders.Items[i].Tag).m_strORDER_SUB_NO.TrimStart('0') + ",";
                        }
                    }
                }
                else
                {
                    count = m_objViewer.m_lsvOrders.Items.Count;
                    for (int i = 0; i < count; i++)
                    {
                        if (((jalmeDor.Ipd.ValueObject.clsDoctorOrder_VO)m_objViewer.m_lsvOrders.Items[i].Tag).m_strREPEAT_INDICATOR == m_objOrederStatus.m_strLONGORDER_STATUS &&    //选中指定的医嘱停止
                            ((jalmeDor.Ipd.ValueObject.clsDoctorOrder_VO)m_objViewer.m_lsvOrders.Items[i].Tag).m_intOrderStatus == 2 && ((jalmeDor.Ipd.ValueObject.clsDoctorOrder_VO)m_objViewer.m_lsvOrders.Items[i].Tag).m_strORDER_NO == p_strOrderNo)
                        {
                            objData.m_strORDERID += ((jalmeDor.Ipd.ValueObject.clsDoctorOrder_VO)m_objViewer.m_lsvOrders.Items[i].Tag).m_strORDER_NO.TrimStart('0') + "." +
                                ((jalmeDor.Ipd.ValueObject.clsDoctorOrder_VO)m_objViewer.m_lsvOrders.Items[i].Tag).m_strORDER_SUB_NO.TrimStart('0') + ",";
                        }
                    }
                }
            }
            else if (p_intOperateType == 4)  //作废医嘱
            {
                count = m_objViewer.m_lsvOrders.Items.Count;
                for (int i = 0; i < count; i++)
                {
                    if (((jalmeDor.Ipd.ValueObject.clsDoctorOrder_VO)m_objViewer.m_lsvOrders.Items[i].Tag).m_strORDER_NO == p_strOrderNo && ((jalmeDor.Ipd.ValueObject.clsDoctorOrder_VO)m_objViewer.m_lsvOrders.Items[i].Tag).m_intOrderStatus == 5)
                    {
                        objData.m_strORDERID += ((jalmeDor.Ipd.ValueObject.clsDoctorOrder_VO)m_objViewer.m_lsvOrders.Items[i].Tag).m_strORDER_NO.TrimStart('0') + "." +
                            ((jalmeDor.Ipd.ValueObject.clsDoctorOrder_VO)m_objViewer.m_lsvOrders.Items[i].Tag).m_strORDER_SUB_NO.TrimStart('0') + ",";
                    }
                }
            }
            // TrimEnd drops that trailing comma, giving 12.1,12.2; with no match the ID stays
            // empty.
            objData.m_strORDERID = objData.m_strORDERID.TrimEnd(',');
            return objData;
        }

        /// <summary>
        /// 停止医嘱
        /// </summary>
        /// <param name="p_intFalg"></param>
        public void m_mthStopOrder(int p_intFalg)
        {
            // Nothing happens unless the stop dialog closes with OK; its date picker supplies the
            // stop time.
            frmStopAlert frm = new frmStopAlert();
            frm.ShowDialog();
            if (frm.DialogResult == DialogResult.OK)
            {
                // Flag 1 stops every eligible order, flag 0 the selected one; any other value does
                // nothing.
                if (p_intFalg == 1)  //停止全部
                {
                    // With no running long-term order the method stops with a message.
                    clsSingle_VO objData = m_strSetSaveInfo("0", 3);
                    if (objData.m_strORDERID == "" || objData.m_strORDERID == null)           //选错医嘱停止
                    {
                        MessageBox.Show("没有可停止医嘱！", "停止医嘱", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                    string strRecordID = objData.m_strPATIENT_ID + "-" + objData.m_strVISIT_ID + "-" + objData.m_intOperateType.ToString() + "-" + objData.m_strORDERID;
                    int count = m_objViewer.m_lsvOrders.Items.Count;
                    for (int i = 0; i < count; i++)
                    {
                        // Only group heads (sub-number "1") of running long-term orders are
                        // considered, and each is stopped only when the nurse-side status is the
                        // executed status.
                        if (((jalmeDor.Ipd.ValueObject.clsDoctorOrder_VO)m_objViewer.m_lsvOrders.Items[i].Tag).m_intOrderStatus == 2 &&
                            ((jalmeDor.Ipd.ValueObject.clsDoctorOrder_VO)m_objViewer.m_lsvOrders.Items[i].Tag).m_strREPEAT_INDICATOR == m_objOrederStatus.m_strLONGORDER_STATUS &&
                            ((jalmeDor.Ipd.ValueObject.clsDoctorOrder_VO)m_objViewer.m_lsvOrders.Items[i].Tag).m_intOrderStatus == 2 &&
                            ((jalmeDor.Ipd.ValueObject.clsDoctorOrder_VO)m_objViewer.m_lsvOrders.Items[i].Tag).m_strORDER_SUB_NO == "1")
                        {
                            string strOrderStatus = string.Empty;
                            m_objManage.m_lngGetNurseOrderStatusByRelatedOrderNO((jalmeDor.Ipd.ValueObject.clsDoctorOrder_VO)m_objViewer.m_lsvOrders.Items[i].Tag, out strOrderStatus);
                            if (strOrderStatus == m_objOrederStatus.m_strEXEC_STATUS)
                            {
                                // The row is selected because m_mthStopSelectedOrder acts on the
                                // first selected row.
                                m_objViewer.m_lsvOrders.Items[i].Selected = true;
                                m_mthStopSelectedOrder(frm.dateTimePicker1.Text);
                            }
                        }
                    }
                    // The list is reloaded once after all stops.
                    m_mthGetPatientOrder("全部");
                }
                else if (p_intFalg == 0)  //停止单条
                {
                    // Needs a selected row; its order number limits the IDs collected.
                    clsSingle_VO objData = m_strSetSaveInfo(((jalmeDor.Ipd.ValueObject.clsDoctorOrder_VO)m_objViewer.m_lsvOrders.SelectedItems[0].Tag).m_strORDER_NO, 3);
                    string strRecordID = objData.m_strPATIENT_ID + "-" + objData.m_strVISIT_ID + "-" + objData.m_intOperateType.ToString() + "-" + objData.m_strORDERID;
                    int count = m_objViewer.m_lsvOrders.Items.Count;
                    for (int i = 0; i < count; i++)
                    {
                        // Finds the first running long-term row with the selected order number.
                        if (((jalmeDor.Ipd.ValueObject.clsDoctorOrder_VO)m_objViewer.m_lsvOrders.Items[i].Tag).m_strREPEAT_INDICATOR == m_objOrederStatus.m_strLONGORDER_STATUS &&
                            ((jalmeDor.Ipd.ValueObject.clsDoctorOrder_VO)m_objViewer.m_lsvOrders.Items[i].Tag).m_intOrderStatus == 2 && ((jalmeDor.Ipd.ValueObject.clsDoctorOrder_VO)m_objViewer.m_lsvOrders.SelectedItems[0].Tag).m_strORDER_NO == ((jalmeDor.Ipd.ValueObject.clsDoctorOrder_VO)m_objViewer.m_lsvOrders.Items[i].Tag).m_strORDER_NO)
                        {
                            string strOrderStatus = string.Empty;
                            m_objManage.m_lngGetNurseOrderStatusByRelatedOrderNO((jalmeDor.Ipd.ValueObject.clsDoctorOrder_VO)m_objViewer.m_lsvOrders.Items[i].Tag, out strOrderStatus);
                            // If the nurse side has not executed the order, the method returns
                            // silently.
                            if (strOrderStatus != m_objOrederStatus.m_strEXEC_STATUS)
                            {
                                return;
                            }
                            m_objViewer.m_lsvOrders.Items[i].Selected = true;
                            // A failed stop leaves the loop without reloading; success reloads and
                            // returns.
                            if (m_mthStopSelectedOrder(frm.dateTimePicker1.Text) <= 0)
                            {
                                break;
                            }
                            m_mthGetPatientOrder("全部");

                            return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 停止选中的医嘱
        /// </summary>
        /// <param name="p_strStopTime"></param>
        private long m_mthStopSelectedOrder(string p_strStopTime)
        {
            // Stops the first selected order and signs the resulting records. The stop time
            // travels in the VO's start-time field.
            jalmeDor.Ipd.ValueObject.clsDoctorOrder_VO objOrder = new jalmeDor.Ipd.ValueObject.clsDoctorOrder_VO();
            objOrder.m_strPATIENT_ID = m_objViewer.strExPatientId;
            objOrder.m_strVISIT_ID = m_objViewer.intVisit.ToString();
            objOrder.m_strORDER_NO = ((jalmeDor.Ipd.ValueObject.clsDoctorOrder_VO)m_objViewer.m_lsvOrders.SelectedItems[0].Tag).m_strORDER_NO;
            // The dialog text must be a valid date, or Convert.ToDateTime throws FormatException.
            objOrder.m_strSTART_DATE_TIME = Convert.ToDateTime(p_strStopTime).ToString("yyyy-MM-dd HH:mm:ss");
            objOrder.m_strCmpOrderStatus = m_objOrederStatus.m_strLONGORDER_STATUS;
            objOrder.m_strORDER_STATUS = m_objOrederStatus.m_strPOST_STATUS;
            objOrder.m_strORDERING_DEPT = m_objViewer.LoginInfo.m_strInpatientExtendID;
            objOrder.m_strRELATED_ORDER_NO = ((jalmeDor.Ipd.ValueObject.clsDoctorOrder_VO)m_objViewer.m_lsvOrders.SelectedItems[0].Tag).m_strRELATED_ORDER_NO;
            objOrder.m_strRELATED_ORDER_SUB_NO = ((jalmeDor.Ipd.ValueObject.clsDoctorOrder_VO)m_objViewer.m_lsvOrders.SelectedItems[0].Tag).m_strRELATED_ORDER_SUB_NO;
            try
            {
                // The doctor name is cut to four characters, so ABCDE is sent as ABCD; a null
                // login name is caught and leaves the doctor unset.
                if (m_objViewer.LoginInfo.m_strEmpName.Length > 4)
                {
                    objOrder.m_strDOCTOR = m_objViewer.LoginInfo.m_strEmpName.Substring(0, 4);
                }
                else
                {
                    objOrder.m_strDOCTOR = m_objViewer.LoginInfo.m_strEmpName;
                }
            }
            catch
            {
            }
            //停止医嘱
            long lngRes = m_objManage.m_lngStopDocOrder(1, ref objOrder);
            if (lngRes > 0)
            {
                jalmeDor.Ipd.ValueObject.clsDoctorOrder_VO[] arrOrderTemp = null;
                // The stop records for this order are fetched and each is signed; a signing
                // failure returns 0, which makes m_mthStopOrder leave its loop.
                lngRes = m_objManage.m_lngGetStopDoctorOrderForDigitalSign(m_objViewer.strExPatientId, m_objViewer.intVisit.ToString(),
                                                                                                                   objOrder.m_strORDER_NO, out arrOrderTemp);
                //电子签名
                if (arrOrderTemp != null && arrOrderTemp.Length > 0)
                {
                    string strOrderContentXML = string.Empty;
                    string strFieldContentXML = string.Empty;
                    for (int i = 0; i < arrOrderTemp.Length; i++)
                    {
                        strOrderContentXML = m_strGetRecordContentXML(arrOrderTemp[i]);
                        strFieldContentXML = m_strGetRecordContentXML(new jalmeDor.Ipd.ValueObject.clsDoctorOrder_VO());
                        string strRecordId = arrOrderTemp[i].m_strPATIENT_ID + "-" + arrOrderTemp[i].m_strVISIT_ID + "-1-" + arrOrderTemp[i].m_strORDER_NO + "." + arrOrderTemp[i].m_strORDER_SUB_NO;
                        long lngResTemp = m_lngSign(strOrderContentXML, this.m_objViewer.Name, strRecordId, strFieldContentXML);
                        if (lngResTemp != 9 && lngResTemp != 1)
                        {
                            this.m_objViewer.Cursor = Cursors.Default;
                            MessageBox.Show("电子签名失败！请检查是否已插入Key盘", "提交医嘱", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return 0;
                        }
                    }
                }
                m_objViewer.m_lsvOrders.SelectedItems[0].SubItems[5].Text = m_objViewer.m_lsvOrders.SelectedItems[0].SubItems[5].Text;//START_DATE_TIME
                m_objViewer.m_lsvOrders.SelectedItems[0].SubItems[13].Text = "停止中";
                // Sub-items 16 and 17 get the stop time without seconds and the doctor, which is
                // why every list row has 18 sub-items. The Tag's status becomes executed with
                // internal status 3, so the menu and stop logic treat the order as stopped.
                m_objViewer.m_lsvOrders.SelectedItems[0].SubItems[16].Text = objOrder.m_strSTART_DATE_TIME.Remove(objOrder.m_strSTART_DATE_TIME.LastIndexOf(':'), 3);
                m_objViewer.m_lsvOrders.SelectedItems[0].SubItems[17].Text = objOrder.m_strDOCTOR;
                ((jalmeDor.Ipd.ValueObject.clsDoctorOrder_VO)m_objViewer.m_lsvOrders.SelectedItems[0].Tag).m_strORDER_STATUS = m_objOrederStatus.m_strEXEC_STATUS;
                ((jalmeDor.Ipd.ValueObject.clsDoctorOrder_VO)m_objViewer.m_lsvOrders.SelectedItems[0].Tag).m_intOrderStatus = 3;
                m_objViewer.m_lsvOrders.SelectedItems[0].ForeColor = Color.Red;
            }
            else
            {
                MessageBox.Show("停止医嘱失败！", "停止医嘱", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return lngRes;
        }
        /// <summary>
        /// 作废医嘱
        /// </summary>
        public void m_mthConcelOrder()
        {
            // Cancels the selected order after confirmation; a selected row is required.
            if (MessageBox.Show("确认作废该医嘱么？", "作废医嘱", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                clsSingle_VO objData = m_strSetSaveInfo(((jalmeDor.Ipd.ValueObject.clsDoctorOrder_VO)m_objViewer.m_lsvOrders.SelectedItems[0].Tag).m_strORDER_NO, 4);
                string strRecordID = objData.m_strPATIENT_ID + "-" + objData.m_strVISIT_ID + "-" + objData.m_intOperateType.ToString() + "-" + objData.m_strORDERID;

                jalmeDor.Ipd.ValueObject.clsDoctorOrder_VO objOrder = new jalmeDor.Ipd.ValueObject.clsDoctorOrder_VO();
                objOrder.m_strPATIENT_ID = m_objViewer.strExPatientId;
                objOrder.m_strVISIT_ID = m_objViewer.intVisit.ToString();
                objOrder.m_strORDER_NO = ((jalmeDor.Ipd.ValueObject.clsDoctorOrder_VO)m_objViewer.m_lsvOrders.SelectedItems[0].Tag).m_strORDER_NO;
                objOrder.m_strORDER_SUB_NO = ((jalmeDor.Ipd.ValueObject.clsDoctorOrder_VO)m_objViewer.m_lsvOrders.SelectedItems[0].Tag).m_strORDER_SUB_NO;
                // The order goes to the service with the cancel status.
                objOrder.m_strORDER_STATUS = m_objOrederStatus.m_strCANCEL_STATUS;
                //作废医嘱
                long lngRes = m_objManage.m_lngConcelDocOrder(objOrder);
                if (lngRes > 0)
                {
                    // The cached rows for the order and all its sub-orders take the cancel status
                    // before the list reloads.
                    DataRow[] drows = m_dtrDocOrders(objOrder, true);
                    if (drows != null)
                    {
                        for (int i = 0; i < drows.Length; i++)
                        {
                            drows[i]["order_status"] = objOrder.m_strORDER_STATUS;
                        }
                    }
                    m_mthGetPatientOrder("全部");
                }
                else
                {
                    MessageBox.Show("作废医嘱失败！", "作废医嘱", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// 获取相应的医嘱集合
        /// </summary>
        /// <param name="p_objOrder"></param>
        /// <param name="p_blnAllSub"></param>
        /// <returns></returns>
        private DataRow[] m_dtrDocOrders(jalmeDor.Ipd.ValueObject.clsDoctorOrder_VO p_objOrder, bool p_blnAllSub)
        {
            if (p_objOrder == null)
                return null;
            // Filter over dtPatientOrder by patient, visit and order number; with p_blnAllSub
            // false the sub-number is added, so order 12 sub 2 matches only that row. Numbers go
            // in unquoted.
            string strFilter = @"patient_id = '" + p_objOrder.m_strPATIENT_ID + @"'
        and visit_id = " + p_objOrder.m_strVISIT_ID + @"
        and order_no = " + p_objOrder.m_strORDER_NO;
            if (!p_blnAllSub)
                strFilter += " and order_sub_no = " + p_objOrder.m_strORDER_SUB_NO;
            // With no order table loaded, null is returned after a message box.
            if (dtPatientOrder != null)
            {
                DataRow[] drows = dtPatientOrder.Select(strFilter);

                return drows;
            }
            else
            {
                MessageBox.Show("删除成功", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return null;
            }
        }

        /// <summary>
        /// 删除医嘱
        /// </summary>
        public void m_mthDelDoctorOrder()
        {
            if (m_objViewer.m_lsvOrders.SelectedItems.Count > 0)
            {
                if (MessageBox.Show("确认删除该医嘱么？", "删除医嘱", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    jalmeDor.Ipd.ValueObject.clsDoctorOrder_VO strOder = (jalmeDor.Ipd.ValueObject.clsDoctorOrder_VO)m_objViewer.m_lsvOrders.SelectedItems[0].Tag;


                    // Result codes: -98 and -99 each show a reason and stop, 1 removes the row
                    // here, above 1 reloads the list, other negative values show a failure, and 0
                    // does nothing.
                    long lngRes = m_objManage.m_lngDelDocterOrder(strOder);
                    if (lngRes == -98)
                    {
                        MessageBox.Show("请检查该医嘱是否已经转抄，不能删除！", "删除医嘱", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    else if (lngRes == -99)
                    {
                        MessageBox.Show("该检验申请已确认，不能删除！", "删除医嘱", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    // A group head (sub-number "1") removes the cached rows of all its sub-orders;
                    // any other row removes only itself.
                    if (lngRes == 1)
                    {
                        int intIndex = m_objViewer.m_lsvOrders.SelectedIndices[0];
                        m_objViewer.m_lsvOrders.SelectedItems[0].Remove();
                        if (strOder.m_strORDER_SUB_NO == "1")//包含所有
                        {
                            m_mthDelFromDocOrderTable(strOder, true);
                        }
                        else
                        {
                            m_mthDelFromDocOrderTable(strOder, false);
                        }
                        // The selection moves to the item before the removed one, or to the item
                        // now first when the first was removed.
                        if (intIndex > 0)
                        {
                            m_objViewer.m_lsvOrders.Items[intIndex - 1].Selected = true;
                        }
                        else if (m_objViewer.m_lsvOrders.Items.Count > 0)
                        {
                            m_objViewer.m_lsvOrders.Items[intIndex].Selected = true;
                        }
                    }
                    else if (lngRes > 1)
                    {
                        // For results above 1 the cache is trimmed the same way and the list is
                        // rebuilt from the service.
                        int intIndex = m_objViewer.m_lsvOrders.SelectedIndices[0];
                        if (strOder.m_strORDER_SUB_NO == "1")//包含所有
                        {
                            m_mthDelFromDocOrderTable(strOder, true);
                        }
                        else
                        {
                            m_mthDelFromDocOrderTable(strOder, false);
                        }
                        m_mthGetPatientOrder("全部");
                    }
                    else if (lngRes < 0)
                    {
                        MessageBox.Show("删除失败！", "删除医嘱", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }

        /// <summary>
        /// 删除datatable相应的医嘱
        /// </summary>
        /// <param name="p_objOrder"></param>
        /// <param name="p_blnIsDelAllSub"></param>
        private void m_mthDelFromDocOrderTable(jalmeDor.Ipd.ValueObject.clsDoctorOrder_VO p_objOrder, bool p_blnIsDelAllSub)
        {
            DataRow[] drows = m_dtrDocOrders(p_objOrder, p_blnIsDelAllSub);
            if (drows != null)
                for (int i = 0; i < drows.Length; i++)
                {
                    // Removes the matched rows from dtPatientOrder.
                    dtPatientOrder.Rows.Remove(drows[i]);
                }
        }
        #endregion


        public void m_mthSetContestManue()
        {
            // Sets the context menu from the selected order. Submit needs the new status; delete
            // needs new or submitted.
            if (m_objViewer.m_lsvOrders.SelectedItems.Count > 0)
            {
                if (((jalmeDor.Ipd.ValueObject.clsDoctorOrder_VO)m_objViewer.m_lsvOrders.SelectedItems[0].Tag).m_strORDER_STATUS == m_objOrederStatus.m_strNEW_STATUS)
                {
                    m_objViewer.menuItemSubmit.Enabled = true;
                }
                else
                {
                    m_objViewer.menuItemSubmit.Enabled = false;
                }
                if (((jalmeDor.Ipd.ValueObject.clsDoctorOrder_VO)m_objViewer.m_lsvOrders.SelectedItems[0].Tag).m_strORDER_STATUS == m_objOrederStatus.m_strNEW_STATUS ||
                    ((jalmeDor.Ipd.ValueObject.clsDoctorOrder_VO)m_objViewer.m_lsvOrders.SelectedItems[0].Tag).m_strORDER_STATUS == m_objOrederStatus.m_strPOST_STATUS)
                {
                    m_objViewer.menuItemDelete.Enabled = true;
                }
                else
                {
                    m_objViewer.menuItemDelete.Enabled = false;
                }
                // The nurse-side status is fetched from the service each time the menu is set,
                // then used by both the stop and cancel rules.
                string strOrderStatus = string.Empty;
                m_objManage.m_lngGetNurseOrderStatusByRelatedOrderNO((jalmeDor.Ipd.ValueObject.clsDoctorOrder_VO)m_objViewer.m_lsvOrders.SelectedItems[0].Tag, out strOrderStatus);
                // Stop needs a running (internal status 2) long-term order with start/stop
                // indicator "0" that the nurse side has executed.
                if (((jalmeDor.Ipd.ValueObject.clsDoctorOrder_VO)m_objViewer.m_lsvOrders.SelectedItems[0].Tag).m_intOrderStatus == 2 &&
                    ((jalmeDor.Ipd.ValueObject.clsDoctorOrder_VO)m_objViewer.m_lsvOrders.SelectedItems[0].Tag).m_strSTART_STOP_INDICATOR == "0" &&
                                ((jalmeDor.Ipd.ValueObject.clsDoctorOrder_VO)m_objViewer.m_lsvOrders.SelectedItems[0].Tag).m_strREPEAT_INDICATOR == m_objOrederStatus.m_strLONGORDER_STATUS)
                {
                    if (strOrderStatus != m_objOrederStatus.m_strEXEC_STATUS)
                        m_objViewer.menuItemStop.Enabled = false;
                    else
                        m_objViewer.menuItemStop.Enabled = true;
                }
                else
                {
                    m_objViewer.menuItemStop.Enabled = false;
                }
                // Cancel is offered only when the nurse side reports the cancel status and the
                // order itself is not already cancelled.
                if (strOrderStatus == m_objOrederStatus.m_strCANCEL_STATUS)
                {
                    if (((jalmeDor.Ipd.ValueObject.clsDoctorOrder_VO)m_objViewer.m_lsvOrders.SelectedItems[0].Tag).m_strORDER_STATUS != m_objOrederStatus.m_strCANCEL_STATUS)
                    {
                        m_objViewer.menuItemInvalid.Enabled = true;
                    }
                    else
                    {
                        m_objViewer.menuItemInvalid.Enabled = false;
                    }
                }
                else
                {
                    m_objViewer.menuItemInvalid.Enabled = false;
                }
            }
            else
            {
                // With no selection every action is disabled.
                m_objViewer.menuItemSubmit.Enabled = false;
                m_objViewer.menuItemDelete.Enabled = false;
                m_objViewer.menuItemStop.Enabled = false;
                m_objViewer.menuItemInvalid.Enabled = false;
            }
        }
        /// <summary>
        /// 设置按钮的状态
        /// </summary>
        public void m_mthSetButtonStatus()
        {
            // Sets the delete and cancel buttons from the selected order; with no selection the
            // buttons stay as they were. Status codes are tested first, then internal status.
            if (m_objViewer.m_lsvOrders.SelectedItems.Count > 0)
            {
                jalmeDor.Ipd.ValueObject.clsDoctorOrder_VO strOder = (jalmeDor.Ipd.ValueObject.clsDoctorOrder_VO)m_objViewer.m_lsvOrders.SelectedItems[0].Tag;
                // New orders can be deleted but not cancelled.
                if (strOder.m_strORDER_STATUS == m_objOrederStatus.m_strNEW_STATUS)
                {
                    this.m_objViewer.btnOrderDelete.Enabled = true;
                    this.m_objViewer.btnOrderInvalid.Enabled = false;
                    return;
                }
                else if (strOder.m_strORDER_STATUS == m_objOrederStatus.m_strPOST_STATUS)
                {
                    // Submitted orders can be deleted; the cancel button keeps its state.
                    this.m_objViewer.btnOrderDelete.Enabled = true;
                    return;
                }
                else if (strOder.m_strORDER_STATUS == m_objOrederStatus.m_strSTOP_STATUS)
                {
                    this.m_objViewer.btnOrderDelete.Enabled = false;
                    return;
                }
                else if (strOder.m_intOrderStatus == 1)
                {
                    this.m_objViewer.btnOrderDelete.Enabled = false;
                    return;
                }
                else if (strOder.m_intOrderStatus == 2)
                {
                    // Running and any other orders cannot be deleted.
                    this.m_objViewer.btnOrderDelete.Enabled = false;
                    if (strOder.m_strREPEAT_INDICATOR == m_objOrederStatus.m_strLONGORDER_STATUS)
                    {
                        //进行中的长期医嘱
                        return;
                    }
                }
                else
                {
                    this.m_objViewer.btnOrderDelete.Enabled = false;                                    
                }
            }
        }
    }

}
