/*
 * Lets a doctor choose which of a patient's orders to stop and give each one a stop time, then
 * returns that choice to the caller through the dialog result. The constructor stores the order
 * array, the special-category ids and a service object. The Load handler fetches a dose-type map,
 * and selecting the first order type triggers the first fill of the grid. Orders with the same
 * recipe number on consecutive rows form a group, and the group's first row holds the check mark
 * and stop time for the whole group. The stop button copies each group's values down, validates
 * the checked rows and fills two dictionaries keyed by order id, which the caller reads when the
 * result is Yes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor;
using jalmeDor.Base.ValueObject;
using jalmeDor.Ipd.ValueObject;

namespace jalmeDor.Ipd.Doctor.Gui
{
    public class frmStopAllOrder : jalmeDor.Base.Gui.frmMDI_Child_Base
    {
        private SplitContainer splitContainer1;
        private DataGridView dgvOrder;
        private ComboBox cobMedType;
        private Label label1;
        private PinkieControls.ButtonXP cmdExit;
        private PinkieControls.ButtonXP cmdStop;
        private DateTimePicker dtpStopTime;
        private CheckBox chkSelectTime;
        private PinkieControls.ButtonXP cmdFlash;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem tsMenuItemRemove;
        private Label label2;
        private ComboBox cobType;
        private DataGridViewCheckBoxColumn colCheck;
        private DataGridViewTextBoxColumn Recipe;
        private DataGridViewTextBoxColumn Name;
        private DataGridViewTextBoxColumn colusetype;
        private DataGridViewTextBoxColumn colFre;
        private DataGridViewTextBoxColumn Creator;
        private DataGridViewTextBoxColumn StartDate;
        private DataGridViewTextBoxColumn ExecDate;
        private DataGridViewTextBoxColumn colExectimes;
        private jalmeDor.Base.Control.DataGridViewCalendarColumn StopTime;
        /// <summary>
        /// Filled by cmdStop_Click with each checked order's parsed stop time, keyed by
        /// m_strOrderID. It stays null until the stop button is pressed and is meant to be read
        /// after DialogResult.Yes.
        /// </summary>
        internal Dictionary<string, DateTime> m_gdicOrderDefTime = null;
        /// <summary>
        /// Built alongside m_gdicOrderDefTime with the same keys; it maps each checked order id to
        /// its m_strCLINORDERID.
        /// </summary>
        internal Dictionary<string, string> m_gdicOrderDefLcID = null;
        /// <summary>
        /// Source list for the grid. Every refill rebuilds the rows from it, so rows removed from
        /// the grid come back on refresh.
        /// </summary>
        private jalmeDor.Ipd.ValueObject.clsBIHOrder[] m_objOrder_Arr = null;
        private clsDcl_InputOrder objSvc = null;
        private clsSPECORDERCATE m_objSpecOrderCate = null;
        /// <summary>
        /// Maps a dose-type id to an index that is compared against cobMedType.SelectedIndex (0 or
        /// 1) when filtering medicines. It is filled in the Load handler.
        /// </summary>
        private Dictionary<String, Int32> m_gdicPutMed = null;
        private IContainer components = null;

        /// <summary>
        /// Only builds the controls. The service and order array stay null, so Load returns early
        /// and objSvc is never touched unless the two-argument constructor is used.
        /// </summary>
        public frmStopAllOrder()
        {
            InitializeComponent();
        }

        private void cmdExit_Click(object sender, EventArgs e)
        {
            // When the form is shown with ShowDialog, setting DialogResult closes it. No tells the
            // caller that nothing is to be stopped.
            this.DialogResult = DialogResult.No;
        }

        /// <summary>
        /// Reads from the grid rather than from m_objOrder_Arr, so only rows currently shown (after
        /// filtering and removals) can be stopped. Column 0 is the check column holding "T" or "F",
        /// and column 9 is the stop time.
        /// </summary>
        private void cmdStop_Click(object sender, EventArgs e)
        {
            int m_intOrderGridRowCount = dgvOrder.Rows.Count;
            if (m_intOrderGridRowCount < 1)
            {
                this.DialogResult = DialogResult.No;
                return;
            }

            clsBIHOrder m_objOrderTemp = null;
            Int32 m_intRecipeSNoTemp = -1;
            String m_strFlagTemp = "F";
            String m_strStopTimeTemp = "";

            for (int i = 0; i < m_intOrderGridRowCount; i++)
            {
                m_objOrderTemp = dgvOrder.Rows[i].Tag as clsBIHOrder;

                Boolean isTitle = false;
                // A row whose recipe number equals the previous row's continues that group and
                // takes the group head's stop time and flag. For example, rows with recipe numbers
                // 7, 7, 8 give the second row the first row's values, and the third row starts a
                // new group.
                if (m_intRecipeSNoTemp == m_objOrderTemp.m_intRecipenNo)
                {
                    isTitle = true;
                }

                if (isTitle)
                {
                    dgvOrder.Rows[i].Cells[9].Value = m_strStopTimeTemp;
                    dgvOrder.Rows[i].Cells[0].Value = m_strFlagTemp;
                }
                else
                {
                    // EditedFormattedValue picks up a value still being edited in the cell, which
                    // Value may not yet hold.
                    m_strStopTimeTemp = dgvOrder.Rows[i].Cells[9].EditedFormattedValue.ToString();
                    m_strFlagTemp = dgvOrder.Rows[i].Cells[0].Value.ToString().ToUpper();
                }
                m_intRecipeSNoTemp = m_objOrderTemp.m_intRecipenNo;

            }

            // Recreated on every press, so entries from an earlier aborted attempt are discarded.
            m_gdicOrderDefTime = new Dictionary<String, DateTime>(m_intOrderGridRowCount);
            m_gdicOrderDefLcID = new Dictionary<String, String>(m_intOrderGridRowCount);
            DateTime m_dtServerTime = DateTime.Now;
            for (int i = 0; i < m_intOrderGridRowCount; i++)
            {
                if (dgvOrder.Rows[i].Cells[0].Value.ToString().ToUpper() == "T")
                {
                    m_objOrderTemp = dgvOrder.Rows[i].Tag as clsBIHOrder;
                    String m_strStopTime = dgvOrder.Rows[i].Cells[9].EditedFormattedValue.ToString();

                    DateTime m_dtStopDateTemp = DateTime.Now;
                    // A row that fails to parse, or stops before its executed date, aborts the
                    // whole press without setting DialogResult. The dialog stays open with the
                    // offending cell focused, and entries added for earlier rows remain until the
                    // next press recreates the dictionaries.
                    Boolean m_blnIsSuccess = DateTime.TryParse(m_strStopTime, out m_dtStopDateTemp);
                    if (!m_blnIsSuccess)
                    {
                        MessageBox.Show("第" + Convert.ToString(i + 1) + "行数据有误，请重新录入。");
                        dgvOrder.CurrentCell = dgvOrder.Rows[i].Cells[9];
                        return;
                    }

                    if (m_dtStopDateTemp < m_objOrderTemp.m_dtExecutedate)
                    {
                        MessageBox.Show("第" + Convert.ToString(i + 1) + "行数据有误，停止时间不能在执行时间之前，请重新录入。");
                        dgvOrder.CurrentCell = dgvOrder.Rows[i].Cells[9];
                        return;
                    }
                    // If the same order id appears on more than one checked row, the first row's
                    // time and clinical id are kept.
                    if (!m_gdicOrderDefTime.ContainsKey(m_objOrderTemp.m_strOrderID))
                    {
                        m_gdicOrderDefTime.Add(m_objOrderTemp.m_strOrderID, m_dtStopDateTemp);
                    }
                    if (!m_gdicOrderDefLcID.ContainsKey(m_objOrderTemp.m_strOrderID))
                    {
                        m_gdicOrderDefLcID.Add(m_objOrderTemp.m_strOrderID, m_objOrderTemp.m_strCLINORDERID);
                    }

                }
            }

            // Reached when no row was checked. Cancel closes the dialog with No, while OK only
            // returns and leaves the dialog open with empty dictionaries.
            if (m_gdicOrderDefTime == null || m_gdicOrderDefTime.Count < 1)
            {
                if (MessageBox.Show(this, "未检测到有效的停嘱，是否要退出？", "系统提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.Cancel)
                {
                    this.DialogResult = DialogResult.No;
                    return;
                }
                else
                {
                    return;
                }
            }
            // Yes closes the modal dialog and signals that both dictionaries hold the orders to
            // stop.
            this.DialogResult = DialogResult.Yes;
        }

        public frmStopAllOrder(jalmeDor.Ipd.ValueObject.clsBIHOrder[] objOrder_Arr, jalmeDor.Base.ValueObject.clsSPECORDERCATE objSpec)
            : this()
        {
            objSvc = new clsDcl_InputOrder();
            m_objSpecOrderCate = objSpec;
            m_objOrder_Arr = objOrder_Arr;
        }

        private void frmStopAllOrder_Load(object sender, EventArgs e)
        {
            // With no orders the grid stays empty and the filters are not initialised. objSvc is
            // only needed past this point.
            if (m_objOrder_Arr == null || m_objOrder_Arr.Length < 1)
            {
                return;
            }

            //初始化剂型信息
            long lngRes = objSvc.m_lngGetPutMed(out m_gdicPutMed);

            // Changing the index from -1 to 0 raises cobType_SelectedIndexChanged, which disables
            // the dose-type filter and performs the first grid fill.
            cobType.SelectedIndex = 0;
            cobMedType.SelectedIndex = -1;
            dtpStopTime.Checked = false;
        }

        /// <summary>
        /// 将m_objOrder_Arr放到dgvOrder中
        /// </summary>
        private void m_mthLoadOrderList()
        {
            // Rebuilds the grid from scratch, discarding any check marks, edited stop times and
            // removals made earlier.
            dgvOrder.Rows.Clear();

            //加载选中的类别的医嘱列表
            int m_intOrderListCount = m_objOrder_Arr.Length;
            clsBIHOrder m_objOrderTemp = null;
            int index = 0;
            // Dose-type filter index: 0 and 1 are matched against m_gdicPutMed values, 2 accepts
            // every medicine, and -1 occurs when the order-type filter is not 1.
            int m_intMedType = cobMedType.SelectedIndex;
            int m_intRecipeSNoTemp = -1;
            string[] dgvRowArr = null;//临时缓存dgvOrder里的一行内容
            int intType = cobType.SelectedIndex;
            for (int i = 0; i < m_intOrderListCount; i++)
            {
                m_objOrderTemp = m_objOrder_Arr[i];
                // Order-type index 0 keeps every order, 1 keeps only the two medicine categories,
                // and 2 keeps only the rest.
                if (intType == 0)
                {

                }
                else if (intType == 1)
                {
                    //药品
                    if (m_objOrderTemp.m_strOrderDicCateID == m_objSpecOrderCate.m_strORDERCATEID_MEDICINE_CHR
                       || m_objOrderTemp.m_strOrderDicCateID == m_objSpecOrderCate.m_strMID_MEDICINE_CHR)
                    {
                        if (m_intMedType == 2)
                        {
                        }
                        else
                        {
                            // Example: with index 0, a dose type mapped to 0 is kept, while one
                            // mapped to 1 or absent from the map is skipped. With index 1, an
                            // absent dose type is kept as well.
                            if (m_intMedType != 2 && m_gdicPutMed.ContainsKey(m_objOrderTemp.m_strDosetypeID) && m_intMedType == m_gdicPutMed[m_objOrderTemp.m_strDosetypeID])
                            {
                            }
                            else if (m_intMedType == 1 && !m_gdicPutMed.ContainsKey(m_objOrderTemp.m_strDosetypeID))
                            {
                            }
                            else
                            {
                                continue;
                            }
                        }

                    }
                    else
                    {
                        continue;
                    }
                }
                else if (intType == 2)
                {
                    if (!(m_objOrderTemp.m_strOrderDicCateID == m_objSpecOrderCate.m_strORDERCATEID_MEDICINE_CHR
                        || m_objOrderTemp.m_strOrderDicCateID == m_objSpecOrderCate.m_strMID_MEDICINE_CHR))
                    {
                    }
                    else
                    {
                        continue;
                    }
                }
                String m_strRecipeNo = "";
                bool isTitle = false;
                // Grouping compares with the last row actually added, so filtered-out orders
                // between two rows of one recipe do not split it.
                if (m_intRecipeSNoTemp == m_objOrderTemp.m_intRecipenNo)
                {
                    m_strRecipeNo = "";
                    isTitle = true;
                }
                else
                {
                    m_intRecipeSNoTemp = m_objOrderTemp.m_intRecipenNo;
                    // Only the group's first row shows the displayed recipe number
                    // m_intRecipenNo2. The rest of the group leaves that cell and the detail
                    // columns blank.
                    m_strRecipeNo = m_objOrderTemp.m_intRecipenNo2.ToString();
                }

                // Values follow the column order: check flag, recipe, name, usage, frequency,
                // creator, start, executed date, execution times, and stop time, which defaults to
                // the current local time.
                dgvRowArr = new String[10] 
                {
                    "T",
                    m_strRecipeNo,
                    m_objOrderTemp.m_strName, 
                    (isTitle ? "" : m_objOrderTemp.m_strDosetypeName), 
                    (isTitle ? "" : m_objOrderTemp.m_strExecFreqName), 
                    (isTitle ? "" : m_objOrderTemp.m_strCreator), 
                    (isTitle ? "" : m_objOrderTemp.m_dtStartDate.ToString("yyyy-MM-dd HH:mm:ss")), 
                    (isTitle ? "" : m_objOrderTemp.m_dtExecutedate.ToString("yyyy-MM-dd HH:mm:ss")), 
                    (isTitle ? "" : m_objOrderTemp.m_strExeTime),
                    (isTitle ? "" : DateTime.Now.ToString("yyyy年M月d日 HH:mm:ss"))
                };
                index = dgvOrder.Rows.Add(dgvRowArr);
                dgvOrder.Rows[index].Tag = m_objOrderTemp;
                // Follow-on rows cannot be checked or given their own stop time; cmdStop_Click
                // overwrites both from the group's first row.
                if (isTitle)
                {
                    dgvOrder.Rows[index].Cells[9].Value = "";
                    dgvOrder.Rows[index].Cells[9].ReadOnly = true;
                    dgvOrder.Rows[index].Cells[0].Value = "F";
                    dgvOrder.Rows[index].Cells[0].ReadOnly = true;
                }
            }
        }

        private void cobMedType_SelectedIndexChanged(object sender, EventArgs e)
        {
            m_mthLoadOrderList();
        }

        private void chkSelectTime_CheckedChanged(object sender, EventArgs e)
        {
            clsBIHOrder m_objOrderTemp = null;
            Int32 m_intRecipeSNOTemp = -1;
            // When checked, the picker's time is written to each group's first row and every stop
            // cell is locked, so one time applies to all orders. When unchecked, first-row cells
            // become editable again and keep the picker's time as their value.
            if (chkSelectTime.Checked)
            {
                Int32 m_intTitleCount = dgvOrder.Rows.Count;

                dtpStopTime.Enabled = true;
                String m_strStopTime = dtpStopTime.Value.ToString("yyyy年MM月dd日 HH:mm:ss");
                for (int i = 0; i < m_intTitleCount; i++)
                {
                    m_objOrderTemp = dgvOrder.Rows[i].Tag as clsBIHOrder;
                    if (m_objOrderTemp.m_intRecipenNo != m_intRecipeSNOTemp)
                    {
                        dgvOrder.Rows[i].Cells[9].Value = m_strStopTime.Trim();
                        dgvOrder.Rows[i].Cells[9].ReadOnly = true;
                        m_intRecipeSNOTemp = m_objOrderTemp.m_intRecipenNo;
                    }
                    else
                    {
                        dgvOrder.Rows[i].Cells[9].ReadOnly = true;
                        dgvOrder.Rows[i].Cells[9].Value = "";
                    }

                }
            }
            else
            {
                dtpStopTime.Enabled = false;
                Int32 m_intOrderGridRowCount = dgvOrder.Rows.Count;

                for (int i = 0; i < m_intOrderGridRowCount; i++)
                {
                    m_objOrderTemp = dgvOrder.Rows[i].Tag as clsBIHOrder;

                    if (m_objOrderTemp.m_intRecipenNo != m_intRecipeSNOTemp)
                    {
                        dgvOrder.Rows[i].Cells[9].ReadOnly = false;
                    }
                    else
                    {
                        dgvOrder.Rows[i].Cells[9].ReadOnly = true;
                        dgvOrder.Rows[i].Cells[9].Value = "";
                    }
                }
            }
        }

        private void dtpStopTime_ValueChanged(object sender, EventArgs e)
        {
            clsBIHOrder m_objOrderTemp = null;
            Int32 m_intRecipeSNOTemp = -1;
            // Keeps the group heads' stop times in step with the picker only while the shared-time
            // checkbox is on; otherwise the picker is disabled anyway.
            if (chkSelectTime.Checked)
            {
                Int32 m_intTitleCount = dgvOrder.Rows.Count;

                String m_strStopTime = dtpStopTime.Value.ToString("yyyy年MM月dd日 HH:mm:ss");
                for (int i = 0; i < m_intTitleCount; i++)
                {
                    m_objOrderTemp = dgvOrder.Rows[i].Tag as clsBIHOrder;
                    if (m_objOrderTemp.m_intRecipenNo != m_intRecipeSNOTemp)
                    {
                        dgvOrder.Rows[i].Cells[9].Value = m_strStopTime.Trim();
                        m_intRecipeSNOTemp = m_objOrderTemp.m_intRecipenNo;
                    }
                }
            }
        }

        private void cmdFlash_Click(object sender, EventArgs e)
        {
            // Refresh reapplies the current filters to the full order list, which restores rows
            // removed through the context menu and resets edits.
            m_mthLoadOrderList();
        }

        private void dgvOrder_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
        }

        private void tsMenuItemRemove_Click(object sender, EventArgs e)
        {
            Int32 m_intRowCount = dgvOrder.Rows.Count;
            Int32 m_intRecipeSNOTemp = -1;
            clsBIHOrder m_objOrderTemp = null;
            List<String> m_lstOrderID = new List<String>(m_intRowCount);
            List<Int32> m_lstRecipeSNO = new List<Int32>(m_intRowCount);
            for (int i = 0; i < m_intRowCount; i++)
            {
                // Whole groups are removed. Any selected row contributes its recipe number, then
                // every row with that recipe number, and any row sharing one of those order ids,
                // is dropped.
                if (dgvOrder.Rows[i].Selected)
                {
                    m_objOrderTemp = dgvOrder.Rows[i].Tag as clsBIHOrder;
                    if (!m_lstRecipeSNO.Contains(m_objOrderTemp.m_intRecipenNo))
                    {
                        m_lstRecipeSNO.Add(m_objOrderTemp.m_intRecipenNo);
                    }
                }
            }

            for (int i = 0; i < m_intRowCount; i++)
            {

                m_objOrderTemp = dgvOrder.Rows[i].Tag as clsBIHOrder;
                if (m_lstRecipeSNO.Contains(m_objOrderTemp.m_intRecipenNo))
                {
                    m_lstOrderID.Add(m_objOrderTemp.m_strOrderID);
                }
            }

            m_lstOrderID.TrimExcess();
            for (int i = 0; i < dgvOrder.RowCount; i++)
            {

                m_objOrderTemp = dgvOrder.Rows[i].Tag as clsBIHOrder;
                if (m_lstOrderID.Contains(m_objOrderTemp.m_strOrderID))
                {
                    dgvOrder.Rows.RemoveAt(i);
                    // RemoveAt shifts later rows up, so the index steps back to examine the row
                    // now at i. The loop bound reads RowCount afresh on each pass.
                    i--;
                }
            }

            m_lstOrderID = null;
        }

        /// <summary>
        /// Index 1 (medicine) enables the dose-type filter and sets it to 2. If that changes the
        /// index, cobMedType_SelectedIndexChanged also reloads the grid before the load at the end
        /// runs.
        /// </summary>
        private void cobType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cobType.SelectedIndex == 1)
            {
                cobMedType.Enabled = true;
                cobMedType.SelectedIndex = 2;
            }
            else
            {
                cobMedType.SelectedIndex = -1;
                cobMedType.Enabled = false;
            }
            m_mthLoadOrderList();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-style setup. The grid's column order fixes the indices used elsewhere (0 for
        /// the check, 9 for the stop time). The check column's TrueValue and FalseValue, "T" and
        /// "F", match the strings compared in cmdStop_Click.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            DataGridViewCellStyle recipeStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle nameStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle creatorStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle startDateStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle execDateStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle stopTimeStyle = new DataGridViewCellStyle();
            this.splitContainer1 = new SplitContainer();
            this.dgvOrder = new DataGridView();
            this.colCheck = new DataGridViewCheckBoxColumn();
            this.Recipe = new DataGridViewTextBoxColumn();
            this.Name = new DataGridViewTextBoxColumn();
            this.colusetype = new DataGridViewTextBoxColumn();
            this.colFre = new DataGridViewTextBoxColumn();
            this.Creator = new DataGridViewTextBoxColumn();
            this.StartDate = new DataGridViewTextBoxColumn();
            this.ExecDate = new DataGridViewTextBoxColumn();
            this.colExectimes = new DataGridViewTextBoxColumn();
            this.StopTime = new jalmeDor.Base.Control.DataGridViewCalendarColumn();
            this.contextMenuStrip1 = new ContextMenuStrip(this.components);
            this.tsMenuItemRemove = new ToolStripMenuItem();
            this.label2 = new Label();
            this.cobType = new ComboBox();
            this.cmdFlash = new PinkieControls.ButtonXP();
            this.dtpStopTime = new DateTimePicker();
            this.chkSelectTime = new CheckBox();
            this.cmdStop = new PinkieControls.ButtonXP();
            this.label1 = new Label();
            this.cobMedType = new ComboBox();
            this.cmdExit = new PinkieControls.ButtonXP();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((ISupportInitialize)(this.dgvOrder)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = DockStyle.Fill;
            this.splitContainer1.Location = new Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = Orientation.Horizontal;
            this.splitContainer1.Panel1.Controls.Add(this.dgvOrder);
            this.splitContainer1.Panel2.Controls.Add(this.label2);
            this.splitContainer1.Panel2.Controls.Add(this.cobType);
            this.splitContainer1.Panel2.Controls.Add(this.cmdFlash);
            this.splitContainer1.Panel2.Controls.Add(this.dtpStopTime);
            this.splitContainer1.Panel2.Controls.Add(this.chkSelectTime);
            this.splitContainer1.Panel2.Controls.Add(this.cmdStop);
            this.splitContainer1.Panel2.Controls.Add(this.label1);
            this.splitContainer1.Panel2.Controls.Add(this.cobMedType);
            this.splitContainer1.Panel2.Controls.Add(this.cmdExit);
            this.splitContainer1.Size = new Size(1018, 575);
            this.splitContainer1.SplitterDistance = 519;
            this.splitContainer1.SplitterWidth = 3;
            this.splitContainer1.TabIndex = 0;
            // 
            // dgvOrder
            // 
            this.dgvOrder.AllowUserToAddRows = false;
            this.dgvOrder.AllowUserToDeleteRows = false;
            this.dgvOrder.AllowUserToResizeRows = false;
            this.dgvOrder.BackgroundColor = Color.White;
            this.dgvOrder.BorderStyle = BorderStyle.Fixed3D;
            this.dgvOrder.ColumnHeadersHeight = 30;
            this.dgvOrder.Columns.AddRange(new DataGridViewColumn[] {
                this.colCheck,
                this.Recipe,
                this.Name,
                this.colusetype,
                this.colFre,
                this.Creator,
                this.StartDate,
                this.ExecDate,
                this.colExectimes,
                this.StopTime});
            this.dgvOrder.ContextMenuStrip = this.contextMenuStrip1;
            this.dgvOrder.Dock = DockStyle.Fill;
            this.dgvOrder.EditMode = DataGridViewEditMode.EditOnEnter;
            this.dgvOrder.Location = new Point(0, 0);
            this.dgvOrder.Name = "dgvOrder";
            this.dgvOrder.RowHeadersVisible = false;
            this.dgvOrder.RowTemplate.Height = 23;
            this.dgvOrder.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvOrder.Size = new Size(1018, 519);
            this.dgvOrder.TabIndex = 0;
            this.dgvOrder.CellDoubleClick += new DataGridViewCellEventHandler(this.dgvOrder_CellDoubleClick);
            // 
            // colCheck
            // 
            this.colCheck.FalseValue = "F";
            this.colCheck.HeaderText = "";
            this.colCheck.Name = "colCheck";
            this.colCheck.Resizable = DataGridViewTriState.True;
            this.colCheck.SortMode = DataGridViewColumnSortMode.Automatic;
            this.colCheck.TrueValue = "T";
            this.colCheck.Width = 24;
            // 
            // Recipe
            // 
            recipeStyle.BackColor = Color.WhiteSmoke;
            this.Recipe.DefaultCellStyle = recipeStyle;
            this.Recipe.HeaderText = "方";
            this.Recipe.Name = "Recipe";
            this.Recipe.ReadOnly = true;
            this.Recipe.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.Recipe.Width = 30;
            // 
            // Name
            // 
            nameStyle.BackColor = Color.WhiteSmoke;
            this.Name.DefaultCellStyle = nameStyle;
            this.Name.HeaderText = "医嘱内容";
            this.Name.Name = "Name";
            this.Name.ReadOnly = true;
            this.Name.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.Name.Width = 220;
            // 
            // colusetype
            // 
            this.colusetype.HeaderText = "用法";
            this.colusetype.Name = "colusetype";
            this.colusetype.ReadOnly = true;
            this.colusetype.Width = 66;
            // 
            // colFre
            // 
            this.colFre.HeaderText = "频率";
            this.colFre.Name = "colFre";
            this.colFre.ReadOnly = true;
            this.colFre.Width = 50;
            // 
            // Creator
            // 
            creatorStyle.BackColor = Color.WhiteSmoke;
            this.Creator.DefaultCellStyle = creatorStyle;
            this.Creator.HeaderText = "开嘱者";
            this.Creator.Name = "Creator";
            this.Creator.ReadOnly = true;
            this.Creator.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.Creator.Width = 80;
            // 
            // StartDate
            // 
            startDateStyle.BackColor = Color.WhiteSmoke;
            this.StartDate.DefaultCellStyle = startDateStyle;
            this.StartDate.HeaderText = "开始时间";
            this.StartDate.Name = "StartDate";
            this.StartDate.ReadOnly = true;
            this.StartDate.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.StartDate.Width = 110;
            // 
            // ExecDate
            // 
            execDateStyle.BackColor = Color.WhiteSmoke;
            this.ExecDate.DefaultCellStyle = execDateStyle;
            this.ExecDate.HeaderText = "执行发送时间";
            this.ExecDate.Name = "ExecDate";
            this.ExecDate.ReadOnly = true;
            this.ExecDate.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.ExecDate.Width = 110;
            // 
            // colExectimes
            // 
            this.colExectimes.HeaderText = "执行时间";
            this.colExectimes.Name = "colExectimes";
            this.colExectimes.ReadOnly = true;
            this.colExectimes.Width = 120;
            // 
            // StopTime
            // 
            stopTimeStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            stopTimeStyle.BackColor = Color.White;
            stopTimeStyle.Format = "yyyy年MM月dd日 HH:mm:ss";
            this.StopTime.DefaultCellStyle = stopTimeStyle;
            this.StopTime.HeaderText = "停止时间";
            this.StopTime.Name = "StopTime";
            this.StopTime.Resizable = DataGridViewTriState.True;
            this.StopTime.Width = 185;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new ToolStripItem[] {
                this.tsMenuItemRemove});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new Size(138, 26);
            // 
            // tsMenuItemRemove
            // 
            this.tsMenuItemRemove.Font = new Font("宋体", 9.7F);
            this.tsMenuItemRemove.Name = "tsMenuItemRemove";
            this.tsMenuItemRemove.Size = new Size(137, 22);
            this.tsMenuItemRemove.Text = "移除所选项";
            this.tsMenuItemRemove.Click += new EventHandler(this.tsMenuItemRemove_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(12, 19);
            this.label2.Name = "label2";
            this.label2.Size = new Size(70, 14);
            this.label2.TabIndex = 16;
            this.label2.Text = "医嘱类型:";
            // 
            // cobType
            // 
            this.cobType.BackColor = SystemColors.Control;
            this.cobType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cobType.FlatStyle = FlatStyle.Flat;
            this.cobType.FormattingEnabled = true;
            this.cobType.Items.AddRange(new object[] {
                "全部",
                "药品",
                "其他"});
            this.cobType.Location = new Point(82, 15);
            this.cobType.Name = "cobType";
            this.cobType.Size = new Size(98, 22);
            this.cobType.TabIndex = 15;
            this.cobType.SelectedIndexChanged += new EventHandler(this.cobType_SelectedIndexChanged);
            // 
            // cmdFlash
            // 
            this.cmdFlash.BackColor = Color.FromArgb(0, 212, 208, 200);
            this.cmdFlash.DefaultScheme = true;
            this.cmdFlash.DialogResult = DialogResult.None;
            this.cmdFlash.Font = new Font("宋体", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.cmdFlash.Hint = "";
            this.cmdFlash.Location = new Point(715, 7);
            this.cmdFlash.Name = "cmdFlash";
            this.cmdFlash.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
            this.cmdFlash.Size = new Size(90, 39);
            this.cmdFlash.TabIndex = 14;
            this.cmdFlash.Text = "刷新(&F)";
            this.cmdFlash.Click += new EventHandler(this.cmdFlash_Click);
            // 
            // dtpStopTime
            // 
            this.dtpStopTime.CustomFormat = "yyyy年MM月dd日 HH:mm:ss";
            this.dtpStopTime.Enabled = false;
            this.dtpStopTime.Format = DateTimePickerFormat.Custom;
            this.dtpStopTime.Location = new Point(491, 15);
            this.dtpStopTime.Name = "dtpStopTime";
            this.dtpStopTime.Size = new Size(191, 23);
            this.dtpStopTime.TabIndex = 12;
            this.dtpStopTime.ValueChanged += new EventHandler(this.dtpStopTime_ValueChanged);
            // 
            // chkSelectTime
            // 
            this.chkSelectTime.AutoSize = true;
            this.chkSelectTime.Location = new Point(376, 17);
            this.chkSelectTime.Name = "chkSelectTime";
            this.chkSelectTime.Size = new Size(117, 18);
            this.chkSelectTime.TabIndex = 13;
            this.chkSelectTime.Text = "选择停止时间:";
            this.chkSelectTime.UseVisualStyleBackColor = true;
            this.chkSelectTime.CheckedChanged += new EventHandler(this.chkSelectTime_CheckedChanged);
            // 
            // cmdStop
            // 
            this.cmdStop.BackColor = Color.FromArgb(0, 212, 208, 200);
            this.cmdStop.DefaultScheme = true;
            this.cmdStop.DialogResult = DialogResult.None;
            this.cmdStop.Font = new Font("宋体", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.cmdStop.Hint = "";
            this.cmdStop.Location = new Point(813, 7);
            this.cmdStop.Name = "cmdStop";
            this.cmdStop.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
            this.cmdStop.Size = new Size(90, 39);
            this.cmdStop.TabIndex = 10;
            this.cmdStop.Text = "停止(&S)";
            this.cmdStop.Click += new EventHandler(this.cmdStop_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(192, 19);
            this.label1.Name = "label1";
            this.label1.Size = new Size(70, 14);
            this.label1.TabIndex = 9;
            this.label1.Text = "剂型过滤:";
            // 
            // cobMedType
            // 
            this.cobMedType.BackColor = SystemColors.Control;
            this.cobMedType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cobMedType.Enabled = false;
            this.cobMedType.FlatStyle = FlatStyle.Flat;
            this.cobMedType.FormattingEnabled = true;
            this.cobMedType.Items.AddRange(new object[] {
                "注射",
                "非注射",
                "全部"});
            this.cobMedType.Location = new Point(262, 15);
            this.cobMedType.Name = "cobMedType";
            this.cobMedType.Size = new Size(98, 22);
            this.cobMedType.TabIndex = 6;
            this.cobMedType.SelectedIndexChanged += new EventHandler(this.cobMedType_SelectedIndexChanged);
            // 
            // cmdExit
            // 
            this.cmdExit.BackColor = Color.FromArgb(0, 212, 208, 200);
            this.cmdExit.DefaultScheme = true;
            this.cmdExit.DialogResult = DialogResult.None;
            this.cmdExit.Font = new Font("宋体", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.cmdExit.Hint = "";
            this.cmdExit.Location = new Point(911, 7);
            this.cmdExit.Name = "cmdExit";
            this.cmdExit.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
            this.cmdExit.Size = new Size(90, 39);
            this.cmdExit.TabIndex = 5;
            this.cmdExit.Text = "关闭(&E)";
            this.cmdExit.Click += new EventHandler(this.cmdExit_Click);
            // 
            // frmStopAllOrder
            // 
            this.AutoScaleDimensions = new SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1018, 575);
            this.Controls.Add(this.splitContainer1);
            this.Font = new Font("宋体", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "停止医嘱一览表";
            this.Load += new EventHandler(this.frmStopAllOrder_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            this.splitContainer1.ResumeLayout(false);
            ((ISupportInitialize)(this.dgvOrder)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
