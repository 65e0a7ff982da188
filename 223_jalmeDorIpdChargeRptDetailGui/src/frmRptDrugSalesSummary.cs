/*
 * Runs a report form that collects a hospital, pharmacies, drug types, departments and a date
 * range, then loads a summary from the controller into the data window. Pharmacies and drug types
 * use the same pattern: Enter in the text box builds and shows a checkbox list view under it,
 * filled from data fetched through the controller and cached in a dictionary. Checking items
 * records their keys in a hashtable, and hiding the list writes either the one checked name or
 * "多个..." back into the box. The query button turns both hashtables into key arrays and passes
 * them to the controller with the other filters. The drug type lookup passes strMedintype, which
 * only m_mthShow sets, so that method is the one to open the form with.
 */
using System;
using System.Data;
using System.Drawing;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

using jalmeDor;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Rpt.Gui;
using jalmeDor.Base.Global.Info;


namespace jalmeDor.Ipd.Charge.Rpt.Detail.Gui
{
    public partial class frmRptDrugSalesSummary : frmDataWindowReportBase
    {
        #region 字段
        /// <summary>
        /// Set once the matching list view has been moved onto the form and given its columns and
        /// handlers, so that setup runs a single time per list.
        /// </summary>
        bool isInitMedStore =false;
        bool isInitMedType =false;
        /// <summary>
        /// Cache of id-to-name pairs for the pharmacy list. It is refilled from the controller only
        /// while it is empty, so a lookup that returned no rows is repeated each time the list
        /// opens.
        /// </summary>
        Dictionary<string, string> dicSelectedValues_Store = new Dictionary<string, string>();
        Dictionary<string, string> dicSelectedValues_Type = new Dictionary<string, string>();
        /// <summary>
        /// Keys of the checked items, mapped to their names. These tables outlive list refills,
        /// which is how earlier checks are restored when a list is rebuilt.
        /// </summary>
        Hashtable has_Store = new Hashtable();
        Hashtable has_Type = new Hashtable();

        bool _isEnterShow_Store = false;
        //下一个焦点控件
        Control NextCtl = null;
        /// <summary>
        /// 药品类型
        /// </summary>
        string[] sarrMedType;

        /// <summary>
        /// 药房
        /// </summary>
        string[] sarrMedStore;
        /// <summary>
        /// 显示标记
        /// </summary>
        bool blnShowflag_Store = false;
        /// <summary>
        /// Set true when focus is sent from a text box into its list, so the text box's Leave
        /// handler does not hide the list; the list's own Leave handler sets it back to false.
        /// </summary>
        bool blnShowflag_Type = false;
        /// <summary>
        /// Department ids chosen in the department dialog. The list stays empty until the dialog
        /// returns OK, and it is passed to the query unchanged.
        /// </summary>
        ArrayList m_arrDeptID = new ArrayList();
        string hjalririaID = string.Empty;
        #endregion

        public frmRptDrugSalesSummary()
        {
            InitializeComponent();
        }

        /// 为控制层赋实例
        public override void CreateController()
        {
            // Later methods cast objController to clsCtl_DrugSalesSummary, so the instance created
            // here must be of that type.
            objController = new clsCtl_DrugSalesSummary();
            objController.Set_GUI_Apperance(this);
        }
        /// <summary>
        /// Write-only. When set, Enter inside either list moves focus to this control instead of
        /// back to the text box; the list is then hidden by its Leave handler.
        /// </summary>
        public Control m_nextCtl
        {
            set { NextCtl = value; }
        }

        #region 药房
        private void txtMedStore_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter (character 13) while the list is hidden builds and shows it. Any other key, or
            // Enter while it is already visible, only moves focus into the list and selects its
            // first row, provided the list has items.
            if (e.KeyChar == 13 && lsvMedStore.Visible == false)
            {
                this.m_mthFilllistView();
            }
            else if (lsvMedStore.Items.Count > 0)
            {
                blnShowflag_Store = true;
                lsvMedStore.Focus();
                lsvMedStore.Items[0].Selected = true;
                return;
            }
        }

        private void m_mthFilllistView()
        {
            // Init must come first so the columns exist before m_mthFillData sets the width of
            // column 1.
            this.m_initlistView();
            this.m_mthFillData();

            if (lsvMedStore.Items.Count > 0)
            {
                blnShowflag_Store = true;
                lsvMedStore.Focus();
                lsvMedStore.Items[0].Selected = true;
                return;
            }
        }

        private void m_initlistView()
        {
            if (isInitMedStore==false)
            {
                // The list is moved from the query panel onto the form itself so it can draw
                // beyond the panel's bounds. Its position is the text box location turned into
                // screen coordinates, moved down by the box height, then turned into form client
                // coordinates, which places the list just under the box.
                this.FindForm().Controls.Add(lsvMedStore);

                Point point = this.txtMedStore.Parent.PointToScreen(txtMedStore.Location);

                point.Offset(0, this.txtMedStore.Height);

                ColumnHeader h1 = new ColumnHeader();
                h1.Text = "";
                h1.Width = 26;
                ColumnHeader h2 = new ColumnHeader();
                h2.Text = "药  房";
                h2.TextAlign = HorizontalAlignment.Center;
                h2.Width = 72;
                lsvMedStore.CheckBoxes = true;
                lsvMedStore.Columns.AddRange(new ColumnHeader[] { h1, h2 });
                lsvMedStore.GridLines = true;
                point = this.FindForm().PointToClient(point);
                lsvMedStore.Location = point;
                lsvMedStore.FullRowSelect = true;
                lsvMedStore.HideSelection = false;
                lsvMedStore.Size = new System.Drawing.Size(180, 140);
                lsvMedStore.View = System.Windows.Forms.View.Details;
                lsvMedStore.MultiSelect = false;
                lsvMedStore.TabIndex = this.TabIndex + 1;

                // Handlers are attached here rather than in the designer. The isInitMedStore guard
                // keeps them from being attached twice.
                lsvMedStore.ItemChecked += new ItemCheckedEventHandler(lsvMedStore_ItemChecked);
                lsvMedStore.KeyPress +=new KeyPressEventHandler(lsvMedStore_KeyPress);
                lsvMedStore.VisibleChanged += new EventHandler(lsvMedStore_VisibleChanged);
                lsvMedStore.Leave += new EventHandler(lsvMedStore_Leave);

                isInitMedStore = true;
            }
            // Runs on every call, so reopening the list after the first time only makes it visible
            // again and raises it above other controls.
            lsvMedStore.Visible = true;
            lsvMedStore.BringToFront();
        }

        /// <summary>
        /// 填充药房列表lsvMedStore
        /// </summary>
        public void m_mthFillData()
        {
            // Column 0 holds only the checkbox and column 1 the name. The text is put in a subitem
            // so that each row shows a checkbox followed by the name.
            if (dicSelectedValues_Store == null || dicSelectedValues_Store.Count == 0)
            {
                dicSelectedValues_Store = new Dictionary<string, string>();
                this.m_mthGetData(ref dicSelectedValues_Store);
            }
            // Column 1 is sized to the widest measured name plus 30 pixels. For example, names
            // measuring 40 and 65 pixels give a width of 95. The list itself stays 180 pixels
            // wide.
            Graphics g = CreateGraphics();
            int l_intWidth = 0;
            int l_inttempWidth = 0;
            if (dicSelectedValues_Store != null)
            {
                lsvMedStore.Items.Clear();
                foreach (KeyValuePair<string, string> entry in dicSelectedValues_Store)
                {
                    ListViewItem item = new ListViewItem();
                    item.Text = "";
                    item.SubItems.Add(entry.Value);
                    l_inttempWidth = Convert.ToInt32(g.MeasureString(entry.Value, this.Font).Width) + 30;
                    if (l_inttempWidth > l_intWidth)
                    {
                        l_intWidth = l_inttempWidth;
                    }
                    // Items whose keys are in has_Store start checked, so a rebuilt list shows the
                    // earlier selection.
                    if (has_Store.Contains(entry.Key))
                    {
                        item.Checked = true;
                    }
                    // The whole key/value pair is stored in Tag, and the check, visibility and
                    // selection code reads it back from there.
                    item.Tag = entry;
                    lsvMedStore.Items.Add(item);
                }
                lsvMedStore.Columns[1].Width = l_intWidth;
            }
        }

        /// <summary>
        /// 得到药房记录集合||用来填充lsvMedStore的列表
        /// </summary>
        private void m_mthGetData(ref Dictionary<string, string> objDataResult)
        {
            DataTable dtbResult = new DataTable();
            clsCtl_DrugSalesSummary l_clsCtl_DrugSalesSummary = (clsCtl_DrugSalesSummary)objController;
            // The controller fills a DataTable, and the key and name are read from the columns
            // deptid_chr and medstorename_vchr. A repeated deptid_chr value would make
            // Dictionary.Add throw.
            l_clsCtl_DrugSalesSummary.m_lnGetPharmacyList(out dtbResult);
            if (dtbResult.Rows.Count > 0)
            {
                for (int i = 0; i < dtbResult.Rows.Count; i++)
                {
                    objDataResult.Add(dtbResult.Rows[i]["deptid_chr"].ToString(), dtbResult.Rows[i]["medstorename_vchr"].ToString());
                }
            }
        }

        private void lsvMedStore_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            // Checked items turn red and unchecked ones black. The Contains guards keep the
            // hashtable in step without throwing when the same state is reported twice.
            KeyValuePair<string, string> entry = (KeyValuePair<string, string>)(e.Item.Tag);
            if (e.Item.Checked)
            {
                e.Item.ForeColor = Color.Red;
                if (!has_Store.Contains(entry.Key))
                {
                    has_Store.Add(entry.Key, entry.Value);
                }
            }
            else
            {
                e.Item.ForeColor = Color.Black;
                if (has_Store.Contains(entry.Key))
                {
                    has_Store.Remove(entry.Key);
                }
            }
        }

        private void lsvMedStore_KeyPress(object sender, KeyPressEventArgs e)
        {
            // With no next control set, focus returns to the text box and the list is hidden,
            // which triggers the summary text written by the VisibleChanged handler.
            if (e.KeyChar == 13)
            {
                if (NextCtl != null)
                {
                    NextCtl.Focus();
                }
                else
                {
                    this.txtMedStore.Focus();
                    lsvMedStore.Visible = false;
                }
            }
        }

        private void lsvMedStore_VisibleChanged(object sender, EventArgs e)
        {
            // On hide, the text box is cleared, then the first listed item that is in has_Store
            // decides the text: its own name if it is the only checked key, otherwise "多个...".
            // With nothing checked the box stays empty.
            if (lsvMedStore.Visible == false)
            {
                this.txtMedStore.Text = "";
                string l_strKey = "";
                foreach (ListViewItem item in lsvMedStore.Items)
                {
                    l_strKey = ((KeyValuePair<string, string>)(item.Tag)).Key;
                    if (has_Store.ContainsKey(l_strKey))
                    {
                        if (has_Store.Count == 1)
                        {
                            this.txtMedStore.Text = ((KeyValuePair<string, string>)(item.Tag)).Value;
                            return;
                        }
                        else
                        {
                            this.txtMedStore.Text = "多个...";
                            return;
                        }
                    }
                }
            }
        }
        #endregion

        #region 药品类型
        private void ctlMedTypeSelector_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13 && lsvMedStore.Visible == false)
            {
                this.m_mthFilllistView();
            }
            else if (lsvMedStore.Items.Count > 0)
            {
                blnShowflag_Store = true;
                lsvMedStore.Focus();
                lsvMedStore.Items[0].Selected = true;
                return;
            }

        }
        private void lsvMedStore_Leave(object sender, EventArgs e)
        {
            // If focus went back to the text box, the list stays visible. The text box's Leave
            // handler hides it later, because this flag is now false.
            blnShowflag_Store = false;
            if (txtMedStore.Focused == true)
            {
                return;
            }
            lsvMedStore.Visible = false;
        }

        /// <summary>
        /// Returns the checked pharmacy keys in hashtable enumeration order, which need not match
        /// the list order. The array is empty when nothing is checked.
        /// </summary>
        private string[] m_arrSelectSotreItems
        {
            get
            {
                string[] l_strResult = new string[has_Store.Count];
                int i = 0;
                foreach (DictionaryEntry entry in has_Store)
                {
                    l_strResult[i++] = entry.Key.ToString();
                }
                return l_strResult;
            }
        }

        private void m_mthFilllistViewtwo()
        {
            this.m_initlistViewtwo();
            // Same flow as m_mthFilllistView, using the drug type list, its cache and has_Type.
            this.m_mthFillDatatwo();

            if (lsvMedType.Items.Count > 0)
            {
                blnShowflag_Type = true;
                lsvMedType.Focus();
                lsvMedType.Items[0].Selected = true;
                return;
            }
        }

        private void m_initlistViewtwo()
        {
            // Same first-time setup as m_initlistView: the list is moved onto the form, placed
            // under txtMedType, given columns and wired to its handlers once.
            if (isInitMedType == false)
            {
                this.FindForm().Controls.Add(lsvMedType);

                Point point = this.txtMedType.Parent.PointToScreen(txtMedType.Location);

                point.Offset(0, this.txtMedType.Height);

                ColumnHeader h1 = new ColumnHeader();
                h1.Text = "";
                h1.Width = 26;
                ColumnHeader h2 = new ColumnHeader();
                h2.Text = "药品类型";
                h2.TextAlign = HorizontalAlignment.Center;
                h2.Width = 72;
                lsvMedType.CheckBoxes = true;
                lsvMedType.Columns.AddRange(new ColumnHeader[] { h1, h2 });
                lsvMedType.GridLines = true;
                point = this.FindForm().PointToClient(point);
                lsvMedType.Location = point;
                lsvMedType.FullRowSelect = true;
                lsvMedType.HideSelection = false;
                lsvMedType.Size = new System.Drawing.Size(180, 140);
                lsvMedType.View = System.Windows.Forms.View.Details;
                lsvMedType.MultiSelect = false;
                lsvMedType.TabIndex = this.TabIndex + 1;

                lsvMedType.ItemChecked += new ItemCheckedEventHandler(lsvMedType_ItemChecked);
                lsvMedType.KeyPress += new KeyPressEventHandler(lsvMedType_KeyPress);
                lsvMedType.VisibleChanged += new EventHandler(lsvMedType_VisibleChanged);
                lsvMedType.Leave += new EventHandler(lsvMedType_Leave);

                isInitMedType = true;
            }
            lsvMedType.Visible = true;
            lsvMedType.BringToFront();
        }

        /// <summary>
        /// 填充药品类型列表lsvMedType
        /// </summary>
        public void m_mthFillDatatwo()
        {
            if (dicSelectedValues_Type == null || dicSelectedValues_Type.Count == 0)
            {
                dicSelectedValues_Type = new Dictionary<string, string>();
                this.m_mthGetDatatwo(ref dicSelectedValues_Type);
            }
            Graphics g = CreateGraphics();
            int l_intWidth = 0;
            int l_inttempWidth = 0;
            if (dicSelectedValues_Type != null)
            {
                lsvMedType.Items.Clear();
                foreach (KeyValuePair<string, string> entry in dicSelectedValues_Type)
                {
                    ListViewItem item = new ListViewItem();
                    item.Text = "";
                    item.SubItems.Add(entry.Value);
                    // Uses 10 pixels of padding here, where the pharmacy list uses 30.
                    l_inttempWidth = Convert.ToInt32(g.MeasureString(entry.Value, this.Font).Width) + 10;
                    if (l_inttempWidth > l_intWidth)
                    {
                        l_intWidth = l_inttempWidth;
                    }
                    if (has_Type.Contains(entry.Key))
                    {
                        item.Checked = true;
                    }
                    item.Tag = entry;
                    lsvMedType.Items.Add(item);
                }
                lsvMedType.Columns[1].Width = l_intWidth;
            }
        }

        /// <summary>
        /// 得到数据记录集合||用来输入dicSelectedValues的记录
        /// </summary>
        private void m_mthGetDatatwo(ref Dictionary<string, string> objDataResult)
        {
            DataTable dtbResult = new DataTable();
            clsCtl_DrugSalesSummary l_clsCtl_DrugSalesSummary = (clsCtl_DrugSalesSummary)objController;
            // strMedintype, split from m_mthShow's argument, goes to the controller. Columns are
            // read by position, 0 for the key and 1 for the name, and a repeated key would make
            // Add throw.
            l_clsCtl_DrugSalesSummary.m_lnGetMedTypeList(strMedintype, out dtbResult);
            if (dtbResult.Rows.Count > 0)
            {
                for (int i = 0; i < dtbResult.Rows.Count; i++)
                {
                    objDataResult.Add(dtbResult.Rows[i][0].ToString(), dtbResult.Rows[i][1].ToString());
                }
            }
        }


        private void lsvMedType_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            // Mirrors lsvMedStore_ItemChecked, keeping has_Type in step with the checkboxes.
            KeyValuePair<string, string> entry = (KeyValuePair<string, string>)(e.Item.Tag);
            if (e.Item.Checked)
            {
                e.Item.ForeColor = Color.Red;
                if (!has_Type.Contains(entry.Key))
                {
                    has_Type.Add(entry.Key, entry.Value);
                }
            }
            else
            {
                e.Item.ForeColor = Color.Black;
                if (has_Type.Contains(entry.Key))
                {
                    has_Type.Remove(entry.Key);
                }
            }
        }

        private void lsvMedType_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                if (NextCtl != null)
                {
                    NextCtl.Focus();
                }
                else
                {
                    this.txtMedType.Focus();
                    lsvMedType.Visible = false;
                }
            }
        }

        private void lsvMedType_VisibleChanged(object sender, EventArgs e)
        {
            // Same summary rule as the pharmacy list: the one name, "多个..." for more than one, or
            // empty.
            if (lsvMedType.Visible == false)
            {
                this.txtMedType.Text = "";
                string l_strKey = "";
                foreach (ListViewItem item in lsvMedType.Items)
                {
                    l_strKey = ((KeyValuePair<string, string>)(item.Tag)).Key;
                    if (has_Type.ContainsKey(l_strKey))
                    {
                        if (has_Type.Count == 1)
                        {
                            this.txtMedType.Text = ((KeyValuePair<string, string>)(item.Tag)).Value;
                            return;
                        }
                        else
                        {
                            this.txtMedType.Text = "多个...";
                            return;
                        }
                    }
                }
            }
        }
        private void lsvMedType_Leave(object sender, EventArgs e)
        {
            // As with the pharmacy list, the list stays visible when focus returns to txtMedType.
            blnShowflag_Type = false;
            if (txtMedType.Focused == true)
            {
                return;
            }
            lsvMedType.Visible = false;
        }

        /// <summary>
        /// Checked drug type keys, in hashtable order. The array is empty when nothing is checked.
        /// </summary>
        private string[] m_arrSelectItems
        {
            get
            {
                string[] l_strResult = new string[has_Type.Count];
                int i = 0;
                foreach (DictionaryEntry entry in has_Type)
                {
                    l_strResult[i++] = entry.Key.ToString();
                }
                return l_strResult;
            }
        }
        #endregion

        #region 事件处理
        private void frmRptDrugSalesSummary_Load(object sender, EventArgs e)
        {
            // LibraryList and DataWindowObject are set before DataWindowControl is used. The
            // pickers start at today 00:00:00 and 23:59:59, and picking a date afterwards keeps
            // those times. Their custom formats show the times as fixed text.
            this.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibrary("opd.charge");
            this.DataWindowObject = "d_opr_medsalesummary";
            this.ctlHospSelected.m_mthInit();
            this.dtmBegin.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd") + " 00:00:00");
            this.dtmEnd.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd") + " 23:59:59");
            this.DataWindowControl.Modify("t_1.text = '示范医院科室药品销售汇总统计表(住院)'");
        }
        private void txtMedStore_Enter(object sender, EventArgs e)
        {
        }

        private void txtMedStore_Leave(object sender, EventArgs e)
        {
            // The list is hidden only when focus did not move into it from this box.
            if (blnShowflag_Store == false)
            {
                this.lsvMedStore.Visible = false;
            }
        }

        /// <summary>
        /// 输入药品类型的键盘键时
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">KeyPressEventArgs</param>
        private void txtMedType_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13 && lsvMedType.Visible == false)
            {
                this.m_mthFilllistViewtwo();
            }
            else if (lsvMedType.Items.Count > 0)
            {
                blnShowflag_Type = true;
                lsvMedType.Focus();
                lsvMedType.Items[0].Selected = true;
                return;
            }
        }

        private void txtMedType_Enter(object sender, EventArgs e)
        {
        }

        private void txtMedType_Leave(object sender, EventArgs e)
        {
            if (blnShowflag_Type == false)
            {
                this.lsvMedType.Visible = false;
            }
        }

        private void linkDept_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            frmAidDeptList frm = new frmAidDeptList();
            // Only OK replaces the department ids; cancelling keeps the previous selection.
            if (frm.ShowDialog() == DialogResult.OK)
            {
                m_arrDeptID = frm.DeptIDArr;
            }
        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            // With no hjalriria selected, hjalririaID keeps its last value, which starts empty.
            if (ctlHospSelected.SelectedValue != null)
               hjalririaID = ctlHospSelected.SelectedValue.ToString().Trim();
            // The selections are read at click time, so boxes left unchecked send empty arrays.
            sarrMedType = m_arrSelectItems;
            sarrMedStore = m_arrSelectSotreItems;
            // These strings use the current culture's default date format and are passed to the
            // controller as strings.
            string datebegin = dtmBegin.Value.ToString();
            string dateend = dtmEnd.Value.ToString();
            DataTable dtResult = new DataTable();
            try
            {
                this.Cursor = Cursors.WaitCursor;
                ((clsCtl_DrugSalesSummary)objController).m_lngMedstoreSum(datebegin, dateend, m_arrDeptID, sarrMedStore, sarrMedType, hjalririaID, out dtResult);
                if (dtResult != null)
                {
                    int Rowcount = dtResult.Rows.Count;
                }
                // The header texts are set from the picker values and the current date before the
                // new rows are loaded.
                this.DataWindowControl.Modify("t_date.text ='" + dtmBegin.Value.ToString("yyyy年MM月dd日HH时mm分ss秒") + " ~ " + dtmEnd.Value.ToString("yyyy年MM月dd日HH时mm分ss秒") + "'");
                this.DataWindowControl.Modify("t_printdate.text ='" + DateTime.Now.ToString("yyyy年MM月dd日") + "'");
                // Old rows are cleared first, and redraw is turned off while rows are retrieved
                // and groups calculated, then turned back on.
                DataWindowControl.Reset();
                DataWindowControl.SetRedrawOff();
                DataWindowControl.Retrieve(dtResult);
                DataWindowControl.CalculateGroups();
                DataWindowControl.Refresh();
                DataWindowControl.SetRedrawOn();
                DataWindowControl.Refresh();
            }
            catch (Exception ex)
            {
                // Any exception from the controller or the data window is shown in a message box.
                // The finally block restores the cursor either way.
                MessageBox.Show("查找失败！错误信息：" + ex.Message, "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }
        #endregion
        #region 获取值"*"
        //定义"*"分隔的参数传给后台
        private string[] strMedintype;
        public void m_mthShow(string strPara)
        {
            // Splits the argument on '*' and keeps the pieces for the drug type lookup, then shows
            // the form.
            strMedintype = strPara.Split('*');
            this.Show();
        }
        #endregion
    }
}
