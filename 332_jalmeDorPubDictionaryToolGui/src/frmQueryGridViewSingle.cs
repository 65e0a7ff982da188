using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Pub.DictionaryTool.Gui
{
    /// <summary>
    /// 字典单选查询窗体：按关键字过滤数据表，选中一行后返回编码和名称。
    /// 传入医院诊断表时，可在ICD编码(radioButton2)与医院诊断(radioButton1)之间切换。
    /// </summary>
    public class frmQueryGridViewSingle : Form
    {
        #region 控件
        private ToolStrip toolStrip1;
        private ToolStripLabel toolStripLabel1;
        private ToolStripTextBox m_tstbFilter;
        private ToolStripSeparator toolStripSeparator1;
        /// <summary>
        /// 刷新按钮，调用者绑定刷新事件
        /// </summary>
        public ToolStripButton m_tslblRefresh;
        private Panel m_pnlType;
        /// <summary>
        /// 医院诊断
        /// </summary>
        public RadioButton radioButton1;
        /// <summary>
        /// ICD编码
        /// </summary>
        public RadioButton radioButton2;
        /// <summary>
        /// 刷新状态提示
        /// </summary>
        public Label label1;
        private DataGridView m_dgwData;
        private DataGridView m_dgwHData;
        private Button btSelect;
        private Button BtExit;
        #endregion

        #region 变量
        private DataTable m_dtbSource = null;
        private DataTable m_dtbHSource = null;
        private string[] m_strSearchColumns = null;
        private string m_strText = string.Empty;
        private int m_intState = 0;
        private bool m_blnShowType = false;
        private bool m_blnMutiSelect = false;

        /// <summary>
        /// 选中的编码（选医院诊断时为其对应的ICD编码）
        /// </summary>
        public string m_strCode = string.Empty;
        /// <summary>
        /// 选中的名称（选医院诊断时为其对应的ICD名称）
        /// </summary>
        public string m_strName = string.Empty;
        /// <summary>
        /// 选中的医院诊断编码
        /// </summary>
        public string m_strHCode = string.Empty;
        /// <summary>
        /// 选中的医院诊断名称
        /// </summary>
        public string m_strHName = string.Empty;
        /// <summary>
        /// 选中类别：0=ICD10，1=医院诊断
        /// </summary>
        public int m_intHIType = 0;
        #endregion

        #region 构造
        public frmQueryGridViewSingle(DataTable p_dtbDataSource)
        {
            m_mthInitComponent();
            this.m_DtbDataSource = p_dtbDataSource;
            this.m_mthShowType();
        }

        public frmQueryGridViewSingle(DataTable p_dtbDataSource, DataTable p_dtbHDataSource)
            : this(p_dtbDataSource)
        {
            this.m_DtbHDataSource = p_dtbHDataSource;
        }

        /// <summary>
        /// 构造
        /// </summary>
        /// <param name="p_dtbDataSource">ICD数据</param>
        /// <param name="p_strText">初始查询文字</param>
        /// <param name="p_intState">使用范围</param>
        /// <param name="p_dtbHDataSource">医院诊断数据</param>
        public frmQueryGridViewSingle(DataTable p_dtbDataSource, string p_strText, int p_intState, DataTable p_dtbHDataSource)
            : this(p_dtbDataSource, p_dtbHDataSource)
        {
            this.m_strText = p_strText == null ? string.Empty : p_strText;
            this.m_intState = p_intState;
        }
        #endregion

        #region 属性
        public DataTable m_DtbDataSource
        {
            get { return this.m_dtbSource; }
            set
            {
                this.m_dtbSource = value;
                this.m_dgwData.DataSource = value == null ? null : new DataView(value);
                this.m_mthFilter();
            }
        }

        public DataTable m_DtbHDataSource
        {
            get { return this.m_dtbHSource; }
            set
            {
                this.m_dtbHSource = value;
                this.m_dgwHData.DataSource = value == null ? null : new DataView(value);
                this.m_mthShowType();
                this.m_mthFilter();
            }
        }

        /// <summary>
        /// 设置可搜索的列（只用数据表中存在的列）
        /// </summary>
        public string[] m_StrSearchColumns
        {
            set
            {
                if (value == null || value.Length == 0)
                {
                    return;
                }
                this.m_strSearchColumns = value;
                this.m_mthFilter();
            }
        }

        /// <summary>
        /// 是否显示类别（ICD编码/医院诊断）选择
        /// </summary>
        public bool m_blnIsShowType
        {
            get { return this.m_blnShowType; }
            set
            {
                this.m_blnShowType = value;
                this.m_mthShowType();
            }
        }

        /// <summary>
        /// 多选模式：返回的编码、名称以逗号分隔
        /// </summary>
        public bool MutiSelect
        {
            get { return this.m_blnMutiSelect; }
            set
            {
                this.m_blnMutiSelect = value;
                this.m_dgwData.MultiSelect = value;
                this.m_dgwHData.MultiSelect = value;
            }
        }
        #endregion

        /// <summary>
        /// 设置刷新按钮是否可见
        /// </summary>
        public void m_mthSetRefreshVisible(bool p_blnVisible)
        {
            this.m_tslblRefresh.Visible = p_blnVisible;
        }

        #region 界面
        private void m_mthInitComponent()
        {
            this.toolStrip1 = new ToolStrip();
            this.toolStripLabel1 = new ToolStripLabel();
            this.m_tstbFilter = new ToolStripTextBox();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.m_tslblRefresh = new ToolStripButton();
            this.m_pnlType = new Panel();
            this.radioButton1 = new RadioButton();
            this.radioButton2 = new RadioButton();
            this.label1 = new Label();
            this.m_dgwData = new DataGridView();
            this.m_dgwHData = new DataGridView();
            this.btSelect = new Button();
            this.BtExit = new Button();

            this.toolStripLabel1.Text = "查询";
            this.m_tstbFilter.Size = new Size(200, 25);
            this.m_tstbFilter.TextChanged += new EventHandler(this.m_tstbFilter_TextChanged);
            this.m_tstbFilter.KeyDown += new KeyEventHandler(this.m_tstbFilter_KeyDown);
            this.m_tslblRefresh.Text = "刷新";
            this.toolStrip1.Items.AddRange(new ToolStripItem[] { this.toolStripLabel1, this.m_tstbFilter, this.toolStripSeparator1, this.m_tslblRefresh });
            this.toolStrip1.Dock = DockStyle.Top;

            this.radioButton2.Text = "ICD编码";
            this.radioButton2.Checked = true;
            this.radioButton2.Location = new Point(6, 4);
            this.radioButton2.Size = new Size(90, 22);
            this.radioButton2.CheckedChanged += new EventHandler(this.m_rdbType_CheckedChanged);
            this.radioButton1.Text = "医院诊断";
            this.radioButton1.Location = new Point(100, 4);
            this.radioButton1.Size = new Size(90, 22);
            this.radioButton1.CheckedChanged += new EventHandler(this.m_rdbType_CheckedChanged);
            this.label1.Location = new Point(200, 7);
            this.label1.Size = new Size(200, 18);
            this.m_pnlType.Controls.AddRange(new Control[] { this.radioButton2, this.radioButton1, this.label1 });
            this.m_pnlType.Dock = DockStyle.Top;
            this.m_pnlType.Height = 30;

            this.m_mthInitGrid(this.m_dgwData, "code", "name");
            this.m_mthInitGrid(this.m_dgwHData, "hcode", "hname");
            this.m_dgwHData.Visible = false;

            this.btSelect.Text = "确定";
            this.btSelect.Location = new Point(142, 390);
            this.btSelect.Size = new Size(73, 30);
            this.btSelect.Anchor = AnchorStyles.Bottom;
            this.btSelect.Click += new EventHandler(this.btSelect_Click);
            this.BtExit.Text = "退出";
            this.BtExit.Location = new Point(254, 390);
            this.BtExit.Size = new Size(73, 30);
            this.BtExit.Anchor = AnchorStyles.Bottom;
            this.BtExit.Click += new EventHandler(this.BtExit_Click);

            this.ClientSize = new Size(504, 428);
            this.m_dgwData.Location = new Point(0, 57);
            this.m_dgwData.Size = new Size(504, 325);
            this.m_dgwHData.Location = this.m_dgwData.Location;
            this.m_dgwHData.Size = this.m_dgwData.Size;
            this.Controls.Add(this.m_dgwData);
            this.Controls.Add(this.m_dgwHData);
            this.Controls.Add(this.btSelect);
            this.Controls.Add(this.BtExit);
            this.Controls.Add(this.m_pnlType);
            this.Controls.Add(this.toolStrip1);
            this.Font = new Font("宋体", 10.5F);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "查询";
            this.Load += new EventHandler(this.frmQueryGridViewSingle_Load);
        }

        private void m_mthInitGrid(DataGridView p_dgv, string p_strCodeColumn, string p_strNameColumn)
        {
            p_dgv.AllowUserToAddRows = false;
            p_dgv.AllowUserToDeleteRows = false;
            p_dgv.AllowUserToResizeRows = false;
            p_dgv.AutoGenerateColumns = false;
            p_dgv.MultiSelect = false;
            p_dgv.ReadOnly = true;
            p_dgv.RowHeadersVisible = false;
            p_dgv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            DataGridViewTextBoxColumn clmCode = new DataGridViewTextBoxColumn();
            clmCode.DataPropertyName = p_strCodeColumn;
            clmCode.HeaderText = "编码";
            clmCode.Width = 120;
            DataGridViewTextBoxColumn clmName = new DataGridViewTextBoxColumn();
            clmName.DataPropertyName = p_strNameColumn;
            clmName.HeaderText = "名称";
            clmName.Width = 380;
            p_dgv.Columns.AddRange(new DataGridViewColumn[] { clmCode, clmName });
            p_dgv.DoubleClick += new EventHandler(this.m_dgw_DoubleClick);
            p_dgv.KeyDown += new KeyEventHandler(this.m_dgw_KeyDown);
        }

        private void m_mthShowType()
        {
            bool blnShow = this.m_blnShowType && this.m_dtbHSource != null;
            this.radioButton1.Visible = blnShow;
            this.radioButton2.Visible = blnShow;
            if (!blnShow)
            {
                this.radioButton2.Checked = true;
            }
        }

        private DataGridView m_dgwCurrent
        {
            get { return this.radioButton1.Checked ? this.m_dgwHData : this.m_dgwData; }
        }
        #endregion

        #region 查询
        private void m_mthFilter()
        {
            this.m_mthFilter(this.m_dgwData);
            this.m_mthFilter(this.m_dgwHData);
        }

        /// <summary>
        /// 按查询文字过滤表格，只在数据表中存在的搜索列上过滤
        /// </summary>
        private void m_mthFilter(DataGridView p_dgv)
        {
            DataView dtv = p_dgv.DataSource as DataView;
            if (dtv == null || dtv.Table == null)
            {
                return;
            }
            try
            {
                string strText = this.m_tstbFilter.Text;
                if (string.IsNullOrEmpty(strText))
                {
                    dtv.RowFilter = string.Empty;
                    return;
                }
                string[] arrColumns = this.m_strSearchColumns ?? new string[] { "code", "name" };
                string strValue = m_strEscapeFilterValue(strText);
                StringBuilder sbdFilter = new StringBuilder(50);
                foreach (string strColumn in arrColumns)
                {
                    DataColumn dc = dtv.Table.Columns[strColumn];
                    if (dc == null)
                    {
                        continue;
                    }
                    if (sbdFilter.Length > 0)
                    {
                        sbdFilter.Append(" or ");
                    }
                    sbdFilter.Append("Convert([" + dc.ColumnName + "], 'System.String') like '%" + strValue + "%'");
                }
                dtv.RowFilter = sbdFilter.ToString();
            }
            catch (Exception ex)
            {
                clsLogText ltLog = new clsLogText();
                ltLog.LogError(ex);
            }
        }

        private static string m_strEscapeFilterValue(string p_strValue)
        {
            StringBuilder sbdValue = new StringBuilder(p_strValue.Length);
            foreach (char c in p_strValue)
            {
                if (c == '*' || c == '%' || c == '[' || c == ']')
                {
                    sbdValue.Append('[').Append(c).Append(']');
                }
                else if (c == '\'')
                {
                    sbdValue.Append("''");
                }
                else
                {
                    sbdValue.Append(c);
                }
            }
            return sbdValue.ToString();
        }
        #endregion

        #region 事件
        private void frmQueryGridViewSingle_Load(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(this.m_strText))
            {
                this.m_tstbFilter.Text = this.m_strText;
            }
            this.m_tstbFilter.TextBox.Select();
        }

        private void m_tstbFilter_TextChanged(object sender, EventArgs e)
        {
            this.m_mthFilter();
        }

        private void m_tstbFilter_KeyDown(object sender, KeyEventArgs e)
        {
            DataGridView dgv = this.m_dgwCurrent;
            if (e.KeyCode == Keys.Down && dgv.Rows.Count > 0)
            {
                dgv.Focus();
                dgv.Rows[0].Selected = true;
            }
            else if (e.KeyCode == Keys.Return)
            {
                this.m_mthReturn();
            }
        }

        private void m_rdbType_CheckedChanged(object sender, EventArgs e)
        {
            this.m_dgwHData.Visible = this.radioButton1.Checked;
            this.m_dgwData.Visible = !this.radioButton1.Checked;
        }

        private void m_dgw_DoubleClick(object sender, EventArgs e)
        {
            this.m_mthReturn();
        }

        private void m_dgw_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                this.m_mthReturn();
            }
        }

        private void btSelect_Click(object sender, EventArgs e)
        {
            this.m_mthReturn();
        }

        private void BtExit_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
        #endregion

        /// <summary>
        /// 取选中行的编码和名称并以OK关闭；未选中行时不关闭
        /// </summary>
        private void m_mthReturn()
        {
            DataGridView dgv = this.m_dgwCurrent;
            List<DataRowView> lstRows = new List<DataRowView>();
            foreach (DataGridViewRow row in dgv.SelectedRows)
            {
                DataRowView drv = row.DataBoundItem as DataRowView;
                if (drv != null)
                {
                    lstRows.Insert(0, drv);
                }
            }
            if (lstRows.Count == 0)
            {
                return;
            }
            if (!this.m_blnMutiSelect && lstRows.Count > 1)
            {
                lstRows.RemoveRange(1, lstRows.Count - 1);
            }

            this.m_intHIType = dgv == this.m_dgwHData ? 1 : 0;
            if (this.m_intHIType == 0)
            {
                this.m_strCode = m_strJoin(lstRows, "code");
                this.m_strName = m_strJoin(lstRows, "name");
            }
            else
            {
                this.m_strHCode = m_strJoin(lstRows, "hcode");
                this.m_strHName = m_strJoin(lstRows, "hname");
                this.m_strCode = m_strJoin(lstRows, "icode");
                this.m_strName = m_strJoin(lstRows, "iname");
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private static string m_strJoin(List<DataRowView> p_lstRows, string p_strColumn)
        {
            List<string> lstValue = new List<string>();
            foreach (DataRowView drv in p_lstRows)
            {
                if (drv.DataView.Table.Columns.Contains(p_strColumn))
                {
                    lstValue.Add(drv[p_strColumn].ToString().Trim());
                }
            }
            return string.Join(",", lstValue.ToArray());
        }
    }
}
