/*
 * Collects typed parameter values for each table of a report's data source and returns them in
 * m_dicpar. On load it creates one empty two-column DataTable per source table, lists the table
 * names in the combo box, and fills the type column with DbType enum names. Choosing a table binds
 * the grid to its DataTable, and Add appends a blank row to it, so edits made across several
 * tables build up in the same DataSet. OK converts the rows of every table, not only the shown
 * one, into dictionaries and closes the form with DialogResult.OK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
namespace Base.Nurse.Report.Designer.UI
{
    public class frmDataParameter : Form
    {
        /// <summary>
        /// Filled by OK. Each table name maps to null when the table has no rows; otherwise it maps
        /// to one dictionary per row holding a "DbType" entry and a "Value" entry.
        /// </summary>
        public Dictionary<string, Dictionary<string, object>[]> m_dicpar;
        private ComboBox cboTableName;
        private DataGridView dgvpdata;
        private Label label1;
        private Button btnOK;
        private Button btnCancle;
        private Button btnAdd;
        private Panel panel1;
        private PictureBox pictureBox1;
        private Label label2;
        private PictureBox picMinSize;
        private PictureBox picMaxSize;
        private PictureBox picClose;
        private DataGridViewComboBoxColumn colType;
        private DataGridViewTextBoxColumn Column2;
        private Report fReport = (Report)null;
        /// <summary>
        /// Holds one DataTable per source table, named after it. The grid columns bind to its
        /// colDataType and colValue columns through DataPropertyName.
        /// </summary>
        private DataSet ds = (DataSet)null;
        private IContainer components = null;
        public frmDataParameter(Report report)
        {
            this.fReport = report;
            this.m_dicpar = new Dictionary<string, Dictionary<string, object>[]>();
            this.ds = new DataSet();
            this.InitializeComponent();
        }
        private void frmDataParameter_Load(object sender, EventArgs e)
        {
            this.label2.Parent = (Control)this.pictureBox1;
            for (int index = 0; index < this.fReport.DataSource.TableCount(); ++index)
            {
                string str = this.fReport.DataSource.Table(index).TableName();
                DataTable table = new DataTable(str);
                table.Columns.Add("colDataType", typeof(string));
                table.Columns.Add("colValue", typeof(string));
                this.ds.Tables.Add(table);
                this.cboTableName.Items.Add((object)str);
            }
            Type type = typeof(DbType);
            foreach (object name in type.GetEnumNames())
                this.colType.Items.Add(name);
        }
        private void btnOK_Click(object sender, EventArgs e)
        {
            Type type1 = typeof(DbType);
            Type type2 = typeof(IDataParameter);
            this.m_dicpar.Clear();
            foreach (DataTable table in this.ds.Tables)
            {
                string tableName = table.TableName;
                if (table.Rows.Count == 0)
                {
                    this.m_dicpar.Add(tableName, (Dictionary<string, object>[])null);
                }
                else
                {
                    Dictionary<string, object>[] dictionaryArray = new Dictionary<string, object>[table.Rows.Count];
                    for (int index = 0; index < table.Rows.Count; ++index)
                    {
                        DataRow row = table.Rows[index];
                        // A blank type cell falls back to String. The name is then looked up as a
                        // public static field of DbType, so "Int32" gives DbType.Int32.
                        string name = row["colDataType"] == null ? "" : row["colDataType"].ToString() == "" ? "String" : row["colDataType"].ToString();
                        FieldInfo field = type1.GetField(name);
                        object obj = field.GetValue((object)null);
                        dictionaryArray[index] = new Dictionary<string, object>();
                        dictionaryArray[index].Add("DbType", (object)(DbType)field.GetValue((object)null));
                        // Only DateTime values are parsed, using the current culture, and text
                        // that cannot be read stops OK with a message. Every other type keeps the raw string.
                        if ((DbType)field.GetValue((object)null) == DbType.DateTime)
                        {
                            DateTime dtValue;
                            if (!DateTime.TryParse(row["colValue"].ToString(), out dtValue))
                            {
                                int num = (int)MessageBox.Show("日期格式不正确");
                                // Returning here keeps the dialog open, but m_dicpar has already
                                // been cleared and holds only the tables converted before this
                                // row.
                                return;
                            }
                            dictionaryArray[index].Add("Value", (object)dtValue);
                        }
                        else
                            dictionaryArray[index].Add("Value", (object)row["colValue"].ToString());
                    }
                    this.m_dicpar.Add(tableName, dictionaryArray);
                }
            }
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }
        private void btnCancle_Click(object sender, EventArgs e)
        {
            // Setting DialogResult on a modally shown form closes it, so no explicit Close is
            // needed.
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }
        private void cboTableName_SelectedIndexChanged(object sender, EventArgs e)
        {
            string str = this.cboTableName.Text;
            this.dgvpdata.DataSource = (object)this.ds.Tables[str];
        }
        private void btnAdd_Click(object sender, EventArgs e)
        {
            // This button is the only way to add rows, because the grid disallows user-added rows.
            // The name is checked against the DataSet again because the combo text can be typed
            // rather than selected.
            if (this.cboTableName.Text == "")
            {
                int num = (int)MessageBox.Show("请选择表");
            }
            else
            {
                string index = this.cboTableName.Text;
                DataTable table = this.ds.Tables[index];
                if (table == null)
                {
                    int num = (int)MessageBox.Show("请选择表");
                }
                else
                    table.Rows.Add(table.NewRow());
            }
        }
        private void picClose_Click(object sender, EventArgs e)
        {
            this.Dispose();
            this.Close();
        }
        private void picMaxSize_Click(object sender, EventArgs e)
        {
            if (this.WindowState == FormWindowState.Maximized)
            {
                this.WindowState = FormWindowState.Normal;
            }
            else
            {
                // Caps the borderless window to the primary screen's working area before
                // maximizing.
                this.MaximumSize = new Size(Screen.PrimaryScreen.WorkingArea.Width, Screen.PrimaryScreen.WorkingArea.Height);
                this.WindowState = FormWindowState.Maximized;
            }
        }
        private void picMinSize_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            DataGridViewCellStyle gridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle gridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle gridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle gridViewCellStyle4 = new DataGridViewCellStyle();
            this.cboTableName = new ComboBox();
            this.dgvpdata = new DataGridView();
            this.label1 = new Label();
            this.btnOK = new Button();
            this.btnCancle = new Button();
            this.btnAdd = new Button();
            this.panel1 = new Panel();
            this.label2 = new Label();
            this.picMinSize = new PictureBox();
            this.picMaxSize = new PictureBox();
            this.picClose = new PictureBox();
            this.pictureBox1 = new PictureBox();
            this.colType = new DataGridViewComboBoxColumn();
            this.Column2 = new DataGridViewTextBoxColumn();
            ((ISupportInitialize)this.dgvpdata).BeginInit();
            this.panel1.SuspendLayout();
            ((ISupportInitialize)this.picMinSize).BeginInit();
            ((ISupportInitialize)this.picMaxSize).BeginInit();
            ((ISupportInitialize)this.picClose).BeginInit();
            ((ISupportInitialize)this.pictureBox1).BeginInit();
            this.SuspendLayout();
            this.cboTableName.BackColor = Color.FromArgb(246, 249, 248);
            this.cboTableName.FlatStyle = FlatStyle.Flat;
            this.cboTableName.FormattingEnabled = true;
            this.cboTableName.Location = new Point(98, 18);
            this.cboTableName.Name = "cboTableName";
            this.cboTableName.Size = new Size(187, 20);
            this.cboTableName.TabIndex = 0;
            this.cboTableName.SelectedIndexChanged += new EventHandler(this.cboTableName_SelectedIndexChanged);
            this.dgvpdata.AllowUserToAddRows = false;
            this.dgvpdata.BackgroundColor = Color.FromArgb(246, 249, 248);
            this.dgvpdata.BorderStyle = BorderStyle.None;
            gridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleLeft;
            gridViewCellStyle1.BackColor = Color.FromArgb(205, 219, 229);
            gridViewCellStyle1.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
            gridViewCellStyle1.ForeColor = SystemColors.WindowText;
            gridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
            gridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
            gridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            this.dgvpdata.ColumnHeadersDefaultCellStyle = gridViewCellStyle1;
            this.dgvpdata.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            DataGridViewColumn[] columns = new DataGridViewColumn[2] {
               (DataGridViewColumn) this.colType,
                (DataGridViewColumn) this.Column2
            };
            this.dgvpdata.Columns.AddRange(columns);
            this.dgvpdata.EnableHeadersVisualStyles = false;
            this.dgvpdata.Location = new Point(17, 47);
            this.dgvpdata.Name = "dgvpdata";
            this.dgvpdata.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            gridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            gridViewCellStyle2.BackColor = Color.FromArgb(205, 219, 229);
            gridViewCellStyle2.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
            gridViewCellStyle2.ForeColor = SystemColors.WindowText;
            gridViewCellStyle2.SelectionBackColor = Color.FromArgb(18, 91, 165);
            gridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
            gridViewCellStyle2.WrapMode = DataGridViewTriState.True;
            this.dgvpdata.RowHeadersDefaultCellStyle = gridViewCellStyle2;
            this.dgvpdata.RowTemplate.Height = 23;
            this.dgvpdata.Size = new Size(323, 179);
            this.dgvpdata.TabIndex = 1;
            this.label1.AutoSize = true;
            this.label1.Location = new Point(17, 21);
            this.label1.Name = "label1";
            this.label1.Size = new Size(41, 12);
            this.label1.TabIndex = 2;
            this.label1.Text = "数据表";
            this.btnOK.BackColor = Color.FromArgb(246, 249, 248);
            this.btnOK.FlatAppearance.BorderSize = 0;
            this.btnOK.FlatStyle = FlatStyle.Flat;
            this.btnOK.Location = new Point(109, 239);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnCancle.BackColor = Color.FromArgb(246, 249, 248);
            this.btnCancle.FlatAppearance.BorderSize = 0;
            this.btnCancle.FlatStyle = FlatStyle.Flat;
            this.btnCancle.Location = new Point(199, 239);
            this.btnCancle.Name = "btnCancle";
            this.btnCancle.Size = new Size(75, 23);
            this.btnCancle.TabIndex = 4;
            this.btnCancle.Text = "取消";
            this.btnCancle.UseVisualStyleBackColor = false;
            this.btnCancle.Click += new EventHandler(this.btnCancle_Click);
            this.btnAdd.BackColor = Color.FromArgb(246, 249, 248);
            this.btnAdd.FlatAppearance.BorderSize = 0;
            this.btnAdd.FlatStyle = FlatStyle.Flat;
            this.btnAdd.Location = new Point(19, 239);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new Size(75, 23);
            this.btnAdd.TabIndex = 5;
            this.btnAdd.Text = "添加";
            this.btnAdd.UseVisualStyleBackColor = false;
            this.btnAdd.Click += new EventHandler(this.btnAdd_Click);
            this.panel1.BackColor = Color.FromArgb(205, 219, 229);
            this.panel1.Controls.Add((Control)this.label1);
            this.panel1.Controls.Add((Control)this.btnAdd);
            this.panel1.Controls.Add((Control)this.cboTableName);
            this.panel1.Controls.Add((Control)this.btnCancle);
            this.panel1.Controls.Add((Control)this.dgvpdata);
            this.panel1.Controls.Add((Control)this.btnOK);
            this.panel1.Location = new Point(5, 41);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(363, 279);
            this.panel1.TabIndex = 6;
            this.label2.AutoSize = true;
            this.label2.BackColor = Color.Transparent;
            this.label2.Font = new Font("宋体", 14.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)134);
            this.label2.ForeColor = Color.White;
            this.label2.Location = new Point(1, 9);
            this.label2.Name = "label2";
            this.label2.Size = new Size(89, 19);
            this.label2.TabIndex = 8;
            this.label2.Text = "输入参数";
            this.picMinSize.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.picMinSize.BackColor = Color.Transparent;
            this.picMinSize.Image = (Image)Properties.Resources.bimin;
            this.picMinSize.Location = new Point(296, 14);
            this.picMinSize.Name = "picMinSize";
            this.picMinSize.Size = new Size(14, 14);
            this.picMinSize.TabIndex = 11;
            this.picMinSize.TabStop = false;
            this.picMinSize.Click += new EventHandler(this.picMinSize_Click);
            this.picMaxSize.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.picMaxSize.BackColor = Color.Transparent;
            this.picMaxSize.Image = (Image)Properties.Resources.bimax;
            this.picMaxSize.Location = new Point(325, 14);
            this.picMaxSize.Name = "picMaxSize";
            this.picMaxSize.Size = new Size(14, 14);
            this.picMaxSize.TabIndex = 10;
            this.picMaxSize.TabStop = false;
            this.picMaxSize.Click += new EventHandler(this.picMaxSize_Click);
            this.picClose.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.picClose.BackColor = Color.Transparent;
            this.picClose.Image = (Image)Properties.Resources.biclose;
            this.picClose.Location = new Point(354, 14);
            this.picClose.Name = "picClose";
            this.picClose.Size = new Size(14, 14);
            this.picClose.TabIndex = 9;
            this.picClose.TabStop = false;
            this.picClose.Click += new EventHandler(this.picClose_Click);
            this.pictureBox1.Image = (Image)Properties.Resources.ltbg;
            this.pictureBox1.Location = new Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(252, 178);
            this.pictureBox1.TabIndex = 7;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Tag = (object)"";
            this.colType.DataPropertyName = "colDataType";
            gridViewCellStyle3.SelectionBackColor = Color.FromArgb(18, 91, 165);
            this.colType.DefaultCellStyle = gridViewCellStyle3;
            this.colType.HeaderText = "数据类型";
            this.colType.Name = "colType";
            this.colType.Resizable = DataGridViewTriState.True;
            this.colType.SortMode = DataGridViewColumnSortMode.Automatic;
            this.Column2.DataPropertyName = "colValue";
            gridViewCellStyle4.SelectionBackColor = Color.FromArgb(18, 91, 165);
            this.Column2.DefaultCellStyle = gridViewCellStyle4;
            this.Column2.HeaderText = "值";
            this.Column2.Name = "Column2";
            this.Column2.Width = 150;
            this.AutoScaleDimensions = new SizeF(6f, 12f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(62, 77, 96);
            this.ClientSize = new Size(374, 327);
            this.Controls.Add((Control)this.label2);
            this.Controls.Add((Control)this.picMinSize);
            this.Controls.Add((Control)this.picMaxSize);
            this.Controls.Add((Control)this.picClose);
            this.Controls.Add((Control)this.panel1);
            this.Controls.Add((Control)this.pictureBox1);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "frmDataParameter";
            this.Text = "输入参数";
            this.Load += new EventHandler(this.frmDataParameter_Load);
            ((ISupportInitialize)this.dgvpdata).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((ISupportInitialize)this.picMinSize).EndInit();
            ((ISupportInitialize)this.picMaxSize).EndInit();
            ((ISupportInitialize)this.picClose).EndInit();
            ((ISupportInitialize)this.pictureBox1).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
