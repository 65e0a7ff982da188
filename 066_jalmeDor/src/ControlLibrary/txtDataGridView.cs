/*
 * Turns a text box into a multi-select picker: a DataGridView with a leading check-box column
 * floats on the owning form next to the box, and checking a row adds its value to the text, joined
 * by the full-width semicolon '；', while unchecking removes it. Callers first place the control on
 * a form, then call an m_mthDataGridViewInit overload to build the grid, attach it to the form and
 * wire the events, then call m_mthDataGridViewDataBind to bind the DataTable and tick the rows
 * that match the current text. Init always puts the check box in grid cell 0, so DataTable column
 * k appears as grid cell k + 1. Focus, click and key handlers on both controls share the grid's
 * visibility and a one-shot flag that keeps the focusing click from closing the popup.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace ControlLibrary 
{

    /// <summary>
    /// 自定义显示下拉DatatGridView的TextBox
    /// </summary>
    public class txtDataGridView : TextBox
    {
        /// <summary>
        /// Set true by _this_Enter and cleared by the next MouseClick, so the click that gives the
        /// box focus does not at once toggle away the grid that Enter just opened.
        /// </summary>
        private bool _m_intIsClickThisFirsted = false;
        /// <summary>
        /// DataTable column whose value is written into the text. Because the check box takes grid
        /// cell 0, the value is read from grid cell index + 1, so the default 1 reads grid cell 2.
        /// </summary>
        private int _m_intPopertyColumnIndex = 1;
        /// <summary>
        /// Get/Set属性值所在的Column索引
        /// </summary>
        public int m_intPopertyColumnIndex
        {
            get { return _m_intPopertyColumnIndex; }
            set 
            {
                // A new index is kept only when a data source is already set and the index is
                // below its column count; otherwise the old index stays. Once binding adds
                // colCheckBox, that column counts too.
                if (m_dgvDataSource != null && value < m_dgvDataSource.Columns.Count)
                {
                    _m_intPopertyColumnIndex = value;
                }
            }
        }

        #region DataTable Type m_dgvSource
        /// <summary>
        /// DataGridView对齐方式
        /// </summary>
        public enum enumDgvAlign
        {
            /// <summary>
            /// m_mthSetDataGridViewLocal switches on the values 0 to 3. Each alias below shares its
            /// value with a Buttom member, so it is placed exactly like that member.
            /// </summary>
            LeftTop = 0,
            LeftButtom = 1,
            RightTop = 2,
            RightButtom = 3,
            // 各界面设计器所用的别名
            Left = LeftButtom,
            Right = RightButtom,
            左下对齐 = LeftButtom,
            BOTTOM_LEFT = LeftButtom
        }

        /// <summary>
        /// By default the grid opens below the text box, with its left edge aligned to the box.
        /// </summary>
        private enumDgvAlign _m_dgvAlign = enumDgvAlign.LeftButtom;
        /// <summary>
        /// 下拉表格相对于文本框的对齐方式
        /// </summary>
        public enumDgvAlign m_dgvAlign
        {
            get { return _m_dgvAlign; }
            set { _m_dgvAlign = value; }
        }

        /// <summary>
        /// Read by Init to size the grid and by every Enter to place it, so set it before Init for
        /// the two to agree.
        /// </summary>
        private Size _m_dgvSize = new Size(200, 100);
        /// <summary>
        /// 下拉表格大小
        /// </summary>
        public Size m_dgvSize
        {
            get { return _m_dgvSize; }
            set { _m_dgvSize = value; }
        }

        /// <summary>
        /// Recomputed on every Enter in the form's client coordinates, so the value set in the
        /// constructor is replaced before the grid is first shown.
        /// </summary>
        private Point _m_dgvLocation;
        /// <summary>
        /// 下拉表格位置
        /// </summary>
        public Point m_dgvLocation
        {
            get { return _m_dgvLocation; }
            set { _m_dgvLocation = value; }
        }

        /// <summary>
        /// Setting this does not bind anything; m_mthDataGridViewDataBind reads it and may add a
        /// bool colCheckBox column to the table.
        /// </summary>
        private DataTable _m_dgvDataSource = null;
        /// <summary>
        /// 表格数据源
        /// </summary>
        public DataTable m_dgvDataSource
        {
            get { return _m_dgvDataSource; }
            set { _m_dgvDataSource = value; }
        }

        /// <summary>
        /// Created in InitializeComponent, but Init adds it to the form's Controls rather than to
        /// this text box, so it can be drawn over sibling controls.
        /// </summary>
        private DataGridView _dataGridView;

        private System.ComponentModel.IContainer components = null;

        #endregion

        #region 构造方法

        /// <summary>
        /// 构造方法
        /// </summary>
        public txtDataGridView()
        {
            // Creates _dataGridView and components, which Init and Dispose rely on.
            InitializeComponent();
            
            
            //设置控件边框样式--固定的单边样式
            this.BorderStyle = BorderStyle.FixedSingle;
            //设置控件文本可编辑
            this.ReadOnly = false;
            //设置控件背景色为Window
            this.BackColor = SystemColors.Window;
            //设置文本框鼠标形状与普通文本框鼠标形状一致
            this.Cursor = Cursors.Arrow;
            //记录控件的原始位置
            m_dgvLocation = new Point(this.Location.X, this.Location.Y + this.Height + 1);
        }

        #endregion

        #region 公开方法

        /// <summary>
        /// 初始化数据源
        /// </summary>
        /// <param name="p_dataGridViewColumn">DataGridViewColumn数组</param>
        public void m_mthDataGridViewInit(DataGridViewColumn[] p_dataGridViewColumn, DataTable p_dtDataSource)
        {
            // Clearing first lets Init run again without stacking a second check-box column in
            // front of the new columns.
            _dataGridView.Columns.Clear();
            /*添加一个CheckBoxColumn*/
            DataGridViewCheckBoxColumn dgvCheckBoxColumn = new DataGridViewCheckBoxColumn();
            // Binding looks up the grid column by this name and maps it to a DataTable column with
            // the same name, so the two names must match.
            dgvCheckBoxColumn.Name = "colCheckBox";
            dgvCheckBoxColumn.HeaderText = "";
            dgvCheckBoxColumn.Width = 30;
            dgvCheckBoxColumn.TrueValue = true;
            dgvCheckBoxColumn.FalseValue = false;
            dgvCheckBoxColumn.ValueType = typeof(bool);
            // Mono's check-box cell refuses Popup (it throws a plain Exception); there the column keeps its standard style.
            try { dgvCheckBoxColumn.FlatStyle = FlatStyle.Popup; }
            catch (Exception) { }
            dgvCheckBoxColumn.ReadOnly = false;
            _dataGridView.Columns.Add(dgvCheckBoxColumn);
            /*添加控件原始columns到DataGridView中*/
            _dataGridView.Columns.AddRange(p_dataGridViewColumn);
            /*设置datagridview*/
            _dataGridView.AutoGenerateColumns = false;
            _dataGridView.ColumnHeadersHeight = 19;
            _dataGridView.ColumnHeadersVisible = true;
            _dataGridView.Visible = false;
            _dataGridView.Name = "m_txtDgv";
            _dataGridView.AllowUserToAddRows = false;
            _dataGridView.AllowUserToDeleteRows = false;
            _dataGridView.BackgroundColor = System.Drawing.SystemColors.Window;
            _dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            _dataGridView.MultiSelect = false;
            _dataGridView.AllowUserToResizeRows = false;
            _dataGridView.ReadOnly = false;
            _dataGridView.RowHeadersVisible = false;
            _dataGridView.RowTemplate.Height = 23;
            _dataGridView.TabStop = false;
            // Because TabStop is false, Tab never moves into the grid; the user reaches it with
            // Down or Space from the text box.
            _dataGridView.TabIndex = this.TabIndex;
            _dataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            /*设置下拉表格显示数据源*/
            m_dgvDataSource = p_dtDataSource;
            /*设置下拉表格大小*/
            _dataGridView.Size = m_dgvSize;
            /*datagridview事件*/
            _dataGridView.Enter -= new EventHandler(_dataGridView_Enter);
            // Each handler is removed before it is added, so repeated Init calls leave one
            // subscription per event; removing a handler that is not attached has no effect.
            _dataGridView.Leave -= new EventHandler(_dataGridView_Leave);
            _dataGridView.KeyDown -= new KeyEventHandler(_dataGridView_KeyDown);
            _dataGridView.CellMouseClick -= new DataGridViewCellMouseEventHandler(_dataGridView_CellMouseClick);
            // A double-click runs the same toggle handler as a single click.
            _dataGridView.CellMouseDoubleClick -= new DataGridViewCellMouseEventHandler(_dataGridView_CellMouseClick);
            _dataGridView.CellMouseEnter -= new DataGridViewCellEventHandler(_dataGridView_CellMouseEnter);
            _dataGridView.Enter += new EventHandler(_dataGridView_Enter);
            _dataGridView.Leave += new EventHandler(_dataGridView_Leave);
            _dataGridView.KeyDown += new KeyEventHandler(_dataGridView_KeyDown);
            _dataGridView.CellMouseClick += new DataGridViewCellMouseEventHandler(_dataGridView_CellMouseClick);
            _dataGridView.CellMouseDoubleClick += new DataGridViewCellMouseEventHandler(_dataGridView_CellMouseClick);
            _dataGridView.CellMouseEnter += new DataGridViewCellEventHandler(_dataGridView_CellMouseEnter);
            /*将自定义控件加入到窗体上*/
            this.FindForm().Controls.Add(_dataGridView);
            _dataGridView.BringToFront();
            /*自定义控件事件*/
            this.MouseClick -= new MouseEventHandler(_this_MouseClick);
            this.KeyDown -= new KeyEventHandler(_this_KeyDown);
            this.Enter -= new EventHandler(_this_Enter);
            this.Leave -= new EventHandler(_this_Leave);
            this.MouseClick += new MouseEventHandler(_this_MouseClick);
            this.KeyDown += new KeyEventHandler(_this_KeyDown);
            this.Enter += new EventHandler(_this_Enter);
            this.Leave += new EventHandler(_this_Leave);
            

        }

        /// <summary>
        /// 使用该方法初始化自定义控件
        /// </summary>
        /// <param name="strColumnText"></param>
        /// <param name="p_dtDataSource"></param>
        public void m_mthDataGridViewInit(String[] p_columnText, DataTable p_dtDataSource)
        {
            // Grid column i is named after DataTable column i, so the table needs at least as many
            // columns as there are headings; headings map to table columns in order.
            DataGridViewColumn[] d_column = new DataGridViewColumn[p_columnText.Length];
            DataGridViewTextBoxColumn[] d_textColumn = new DataGridViewTextBoxColumn[p_columnText.Length];
            for (int i = 0; i < p_columnText.Length; i++)
            {
                d_textColumn[i] = new DataGridViewTextBoxColumn();
                d_textColumn[i].HeaderText = p_columnText[i];
                // Each column sizes itself to the cells currently shown, instead of using a fixed
                // width.
                d_textColumn[i].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
                d_textColumn[i].Name = p_dtDataSource.Columns[i].ColumnName;
                d_textColumn[i].ReadOnly = true;
                d_column[i] = d_textColumn[i];
            }

            // Hands the built columns to the main overload, which adds the check box in front of
            // them.
            m_mthDataGridViewInit(d_column, p_dtDataSource);
        }

        /// <summary>
        /// 使用该方法初始化自定义控件
        /// </summary>
        /// <param name="p_columnText">列标题名称</param>
        /// <param name="p_intColumnWidthArr">列宽度</param>
        /// <param name="p_dtDataSource">数据源</param>
        public void m_mthDataGridViewInit(String[] p_columnText, int[] p_intColumnWidthArr, DataTable p_dtDataSource)
        {
            // When the two arrays differ in length, the method returns without touching the grid,
            // so earlier columns, or none, stay in place.
            if (p_columnText.Length != p_intColumnWidthArr.Length) return;
            DataGridViewColumn[] d_column = new DataGridViewColumn[p_columnText.Length];
            DataGridViewTextBoxColumn[] d_textColumn = new DataGridViewTextBoxColumn[p_columnText.Length];
            for (int i = 0; i < p_columnText.Length; i++)
            {
                d_textColumn[i] = new DataGridViewTextBoxColumn();
                d_textColumn[i].HeaderText = p_columnText[i];
                d_textColumn[i].Name = p_dtDataSource.Columns[i].ColumnName;
                d_textColumn[i].ReadOnly = true;
                d_column[i] = d_textColumn[i];
                // Widths are fixed here, unlike the other overload, which sizes columns to their
                // displayed cells.
                d_column[i].Width = p_intColumnWidthArr[i];
            }

            m_mthDataGridViewInit(d_column, p_dtDataSource);
        
        }

        #region DataGridView事件
        /// <summary>
        /// 下拉的datagridview获得焦点事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _dataGridView_Enter(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// DataGridView的Leave事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _dataGridView_Leave(object sender, EventArgs e)
        {
            //判断焦点是否为_dataGridView获取,因为_dataGridView本身不可能获得焦点,所以换成判断自定义控件是否获取焦点
            //this.Focused别人不一定会用,所以本控件中应该只注意它获取值
            if (this.Focused)
            {

            }
            //否则,因为数据源选择控件与自定义控件无直接的父子关系,所以不会随父控件释放,因此必须要自定义释放
            else
            {
                // Reached when focus moved somewhere other than the text box, so the popup closes.
                if (_dataGridView.Visible)
                {
                    //设置_dataGridView不可见
                    _dataGridView.Visible = false;
                }
            }
        }

        /// <summary>
        /// 在拉下的datagridview控件中按键事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _dataGridView_KeyDown(object sender, KeyEventArgs e)
        {
            //按下空格时让CheckBox打勾,同时在该控件上方的文本框中显示出被选中的项
            if (e.KeyCode == Keys.Space)
            {
                // CurrentCell is null when the grid has no rows; Space then does nothing.
                if (_dataGridView.CurrentCell == null) return;
                    int intRowIndex = _dataGridView.CurrentCell.RowIndex;
                    m_mthSetTextByCheckBox(intRowIndex);
            }
            if (e.KeyCode == Keys.Return)
            {
                this.Focus();
                // Focusing the text box first means the queued Tab moves focus from it to the next
                // control in tab order; leaving the box runs _this_Leave, which hides the grid.
                SendKeys.Send("{TAB}");
            }
        }

        /// <summary>
        /// 在拉下的datagridview控件中鼠标单击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _dataGridView_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            //判断颗粒度
            if (e.RowIndex < 0) return;//如果用户选中的列的索引是表头则return
            else
                m_mthSetTextByCheckBox(e.RowIndex);
            //鼠标点击选中
            _dataGridView.CurrentCell = _dataGridView[0, e.RowIndex];
        }

        /// <summary>
        /// 根据指定列的值选择CheckBoxcolumn的值
        /// </summary>
        public void m_mthSetCheckBoxByText()
        {
            //根据自定义控件中的文本 将_dataGridView的下拉控件中与文本
            //name="colCheckBox" 来设置该DataGridView控件中的表格的
            //对象的指定列的值

            //取得_dataGridView控件数据源中所有的行数据数组
            foreach (DataGridViewRow dr in _dataGridView.Rows)
            {
                // DataBoundItem is a DataRowView only after the grid is bound to the DataTable, so
                // call this after m_mthDataGridViewDataBind. Each row is reset to unchecked before
                // matching.
                DataRowView dataRowView = (DataRowView)dr.DataBoundItem;
                dataRowView["colCheckBox"] = false;
                //首先按"；"分割自定义控件中文本
                if (!this.Text.Equals(""))
                {
                    // Pieces are compared untrimmed against the trimmed cell value, so with text
                    // "A；B" the rows whose property column holds "A" or "B" get ticked, while a
                    // piece " B" would not match.
                    string[] arrText = this.Text.Split('；');
                    //检查每一行数据
                    foreach (String strRow in arrText)
                    {
                        //检查是否存在相同的值--依据属性值所在的列
                        if (strRow.Equals(dr.Cells[m_intPopertyColumnIndex + 1].Value.ToString().Trim()))
                        {
                            //设置选择列的值为true--打勾
                            dataRowView["colCheckBox"] = true;
                            // Commits the pending edit on the DataRowView so the tick reaches the
                            // DataTable row.
                            dataRowView.EndEdit();
                            break;
                        }
                    }
                }
            }
            
        }

        /// <summary>
        /// 设置该自定义控件中的文本根据_dataGridView控件中被checkbox勾选的行的属性值列
        /// </summary>
        /// <param name="intRowIndex"></param>
        private void m_mthSetTextByCheckBox(int intRowIndex)
        {
            //取得dataGridView中的当前选中的DataGridViewRow对象
            DataGridViewRow dataGridViewRow = _dataGridView.Rows[intRowIndex];
            //取得该行中的colCheckBox的值
            string strColCheckBox = dataGridViewRow.Cells[0].FormattedValue.ToString().Trim();
            // The check state was read before this commit, so the decision below uses the value
            // shown before this toggle.
            _dataGridView.CommitEdit(DataGridViewDataErrorContexts.Commit); 
            char chrSplitChar = '；';
            // Convert.ToBoolean parses the formatted text "True" or "False"; an unchecked row is
            // added to the text, a checked one is removed.
            if (strColCheckBox != null && Convert.ToBoolean(strColCheckBox) == false)
            {
                //将_dataGridView中对应的数据值赋给该自定义控件
                //首先判断自定义控件的文本如果不为空则在加入新值时加一个分割符
                if (!this.Text.Equals(""))
                {
                    // The separator goes only between values: with text "A" and a new value "B",
                    // the text becomes "A；B", while an empty text becomes just "B".
                    this.Text += chrSplitChar.ToString();
                }
                //将值加入到文本框中
                this.Text += dataGridViewRow.Cells[m_intPopertyColumnIndex + 1].FormattedValue.ToString().Trim();
                //设置对应DataGridView的checkbox的值
                dataGridViewRow.Cells[0].Value = true;
            }
            else
            {
                // m_strRemove drops every piece equal to this row's value. For example, "A；B" with
                // value "B" becomes "A".
                this.Text = m_strRemove(this.Text, chrSplitChar, dataGridViewRow.Cells[m_intPopertyColumnIndex + 1].FormattedValue.ToString().Trim());
                //设置对应DataGridView的checkbox的值
                dataGridViewRow.Cells[0].Value = false;
            }
            // Ends the edit so the check-box value set above is committed to the grid.
            _dataGridView.EndEdit();
        }

        /// <summary>
        /// _dataGridView鼠标移入到某行时的事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _dataGridView_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.RowIndex > _dataGridView.Rows.Count - 1) return;
        }
        #endregion

        #region 自定义控件事件
        /// <summary>
        /// 鼠标单击事件--用来实现单击出来或消失dataGridView控件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _this_MouseClick(object sender, MouseEventArgs e)
        {
            // Example: tabbing or clicking into the box runs Enter, which shows the grid and sets
            // the flag; that same click's MouseClick sees true, clears it and leaves the grid
            // open; the next click hides the grid.
            if (_m_intIsClickThisFirsted == false)
            {
                //如果当前可见 则设为不可见
                if (_dataGridView.Visible)
                    _dataGridView.Visible = false;
                //否则 设为可见
                else
                {
                    _dataGridView.Visible = true;
                    //并设当前行为第一行
                    if (_dataGridView.Rows.Count > 0)
                    {
                        // Makes the check-box cell of the first row current, so Space and Return
                        // act on row 0.
                        _dataGridView.CurrentCell = _dataGridView[0, 0];
                    }
                }
            }
            else
            {
                //将m_intIsClickThisFirsted置为false
                _m_intIsClickThisFirsted = false;
            }
        }

        /// <summary>
        /// 自定义控件获得焦点事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _this_Enter(object sender, EventArgs e)
        {
            // Position is recomputed on each Enter because the box or its parents may have moved
            // since the last time.
            m_mthSetDataGridViewLocal();
            if (!_dataGridView.Visible)
            {
                _dataGridView.Visible = true;
                //并设当前行为第一行
                if (_dataGridView.Rows.Count > 0)
                {
                    _dataGridView.CurrentCell = _dataGridView[0, 0];
                }
            }
            //将m_intIsClickThisFirsted置为真
            _m_intIsClickThisFirsted = true;
        }

        /// <summary>
        /// 自定义控件失去焦点事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _this_Leave(object sender, EventArgs e)
        {
            //判断焦点是否为_dataGridView获取
            if (_dataGridView.Focused)
            {
                
            }
            //否则 
            else
                _dataGridView.Visible = false;
        }

        /// <summary>
        /// 在这个文本框的上面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _this_KeyDown(object sender, KeyEventArgs e)
        {
            //如果按下的是向下键
            if (e.KeyCode == Keys.Down)
            {
                //如果datagridview中有数据
                if (_dataGridView.Rows.Count > 0)
                {
                    //设置当前行为第一行
                    _dataGridView.CurrentCell = _dataGridView[0, 0];
                    //当前焦点时datagridview
                    _dataGridView.Focus();
                }
            }
            //如果按下的是回车键--选中当前行
            if (e.KeyCode == Keys.Return)
            {
                if(_dataGridView.CurrentRow!=null)
                {
                    int rowIndex=_dataGridView.CurrentRow.Index;
                    // Return only checks an unchecked row; it never unchecks, so pressing it twice
                    // leaves the value in the text once.
                    if (Convert.ToBoolean(_dataGridView.CurrentRow.Cells[0].Value) == false)
                    {
                        m_mthSetTextByCheckBox(rowIndex);
                    }
                }
            }
            //如果按下的是下拉框选择键
            if (e.KeyCode == Keys.Space)
            {
                //如果下来列表可见
                if (_dataGridView.Visible)
                {
                    if (_dataGridView.Rows.Count > 0)
                    {
                        // SuppressKeyPress keeps the space character out of the text box.
                        e.SuppressKeyPress = true;
                        _dataGridView.Focus();
                        //设置当前行为第一行
                        _dataGridView.CurrentCell = _dataGridView[0, 0];
                        // Space from the text box always toggles row 0, whatever row was current
                        // before.
                        m_mthSetTextByCheckBox(0);
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// 实现多数据绑定
        /// </summary>
        public void m_mthDataGridViewDataBind()
        {
            // m_dgvDataSource is read with no null check, so a null table throws here.
            string[] t_strPropertyName = new string[m_dgvDataSource.Columns.Count];
            int index = 0;
            foreach (DataColumn dc in m_dgvDataSource.Columns)
            {
                // Names are collected in table column order; after the first bind, colCheckBox is
                // among them.
                t_strPropertyName[index] = dc.ColumnName;
                index++;
            }
            m_mthDataGridViewDataBind(t_strPropertyName);
        }

        /// <summary>
        /// 实现多数据绑定
        /// </summary>
        public void m_mthDataGridViewDataBind(String[] p_strDataPropertyName)
        {
            //在为文本框绑定数据源前,先设置设为checkbox相关列值的列
            if (m_dgvDataSource != null && m_dgvDataSource.Rows.Count > 0)
            {
                //增加checkColumn列
                if (!m_dgvDataSource.Columns.Contains("colCheckBox"))
                {
                    // Adds the bool column once, so the grid's check box has a table field to hold
                    // its state.
                    m_dgvDataSource.Columns.Add("colCheckBox", typeof(bool));
                }
                // Starts at 1 to skip the check-box column. Names beyond the grid's column count
                // are ignored, and grid columns past the end of the names keep their old
                // DataPropertyName.
                for (int i = 1; i < _dataGridView.Columns.Count; i++)
                {
                    if (i - 1 < p_strDataPropertyName.Length)
                    {
                        _dataGridView.Columns[i].DataPropertyName = p_strDataPropertyName[i - 1];
                    }
                }
                // Links the check-box column to the table's colCheckBox field, so ticks are stored
                // in the DataTable.
                _dataGridView.Columns["colCheckBox"].DataPropertyName = "colCheckBox";
                //与数据源绑定数据 (after the property names: Mono does not refill bound cells when a DataPropertyName changes)
                _dataGridView.DataSource = m_dgvDataSource;

                //设置_dataGridView的下拉控件中与文本
                m_mthSetCheckBoxByText();
            }
        }

        #endregion

        #region 私有方法
        /// <summary>
        /// 设置下拉表格的对齐方式
        /// </summary>
        private void m_mthSetDataGridViewLocal()
        {
            // The parent converts the box's top-left corner from its own client coordinates to
            // screen coordinates.
            m_dgvLocation = this.Parent.PointToScreen(this.Location);
            switch (m_dgvAlign)
            {
                case enumDgvAlign.LeftTop:
                    m_dgvLocation = new Point(m_dgvLocation.X, m_dgvLocation.Y - m_dgvSize.Height - 1);
                    break;
                case enumDgvAlign.LeftButtom:
                    // Example: a box directly on the form at (10,20), 20 high, gives the grid
                    // position (10, 20+20+1) = (10,41).
                    m_dgvLocation = new Point(m_dgvLocation.X, m_dgvLocation.Y + this.Size.Height + 1);
                    break;
                case enumDgvAlign.RightTop:
                    m_dgvLocation = new Point(m_dgvLocation.X + this.Size.Width, m_dgvLocation.Y - m_dgvSize.Height - 1);
                    break;
                case enumDgvAlign.RightButtom:
                    // Right edges are aligned: a box 120 wide at x 10 with a grid 200 wide gives x
                    // = 10+120-200 = -70.
                    m_dgvLocation = new Point(m_dgvLocation.X + this.Size.Width - m_dgvSize.Width, m_dgvLocation.Y + this.Size.Height + 1);
                    break;
                default:
                    break;
            }
            // Converts back to the form's client coordinates because the grid is a child of the
            // form.
            m_dgvLocation = this.FindForm().PointToClient(m_dgvLocation);
            _dataGridView.Location = m_dgvLocation;  
        }

        /// <summary>
        /// 删除源串中包含的目的串
        /// </summary>
        /// <param name="p_strSource">源串</param>
        /// <param name="p_chrSplit">分割符</param>
        /// <param name="strDest">目的串</param>
        /// <returns></returns>
        private string m_strRemove(string p_strSource, char p_chrSplit, string strDest)
        {
            string strResult = "";
            // Splitting keeps empty pieces, so doubled separators survive the rebuild.
            string[] strArr = p_strSource.Split(p_chrSplit);
            for (int i = 0; i < strArr.Length; i++)
            {
                // Exact match, not trimmed, and every equal piece is dropped, not just the first.
                if (!strArr[i].Equals(strDest))
                {
                    if (!strResult.Equals(""))
                    {
                        strResult += p_chrSplit.ToString();
                    }
                    strResult += strArr[i];
                }
            }
            // Example: ("A；B；A", '；', "A") returns "B", and removing the only value returns "".
            return strResult;
        }

        #endregion

        #region 重写Dispose方法
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent always creates components, so on a disposing call this branch
            // runs.
            if (disposing && (components != null))
            {
                components.Dispose();
                //释放资源创建的控件
                if (_dataGridView != null)
                {
                    // The grid belongs to the form's Controls and not to this text box, so it is
                    // disposed here explicitly.
                    _dataGridView.Dispose();
                    _dataGridView = null;
                }
            }
            base.Dispose(disposing);
        }
        #endregion

        #region 自动实现(手动改动过的属性不可以通过此方法自动实现)
        /// <summary>
        /// Creates the grid but does not place it; it joins the form only in m_mthDataGridViewInit.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this._dataGridView = new System.Windows.Forms.DataGridView();
        }
        #endregion  
    }
}
