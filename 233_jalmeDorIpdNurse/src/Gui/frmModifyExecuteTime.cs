/*
 * A modal dialog picks a new date-time and, in mode 1, lets the user tick order-execution rows to
 * move to it. The DataTable constructor sets mode 1, while the int constructor sets the mode
 * directly, and mode 2 hides the grid. Load fills the grid from dtValue and stores each source
 * DataRow in the row's Tag. Save checks every ticked row against its SecondMaxTime and
 * postdate_dat, fills hasOrder, then returns OK. Results stay in the internal dtpNewTime and
 * hasOrder fields.
 */
namespace jalmeDor.Ipd.Nurse.Gui
{
    using jalmeDor.Base.Control;
    using jalmeDor.Base.Gui;
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    public class frmModifyExecuteTime : frmMDI_Ixdelio_lorbeTo
    {
        private Button cmdExit;
        private Button cmdSave;
        private IContainer components = null;
        private DataGridViewTextBoxColumn 执行时间;
        private DataGridViewCheckBoxColumn Column1;
        private DataTable dtValue;
        internal DateTimePicker dtpNewTime;
        private DataGridViewTextBoxColumn firstflag;
        private UCDataGridViewEx dgvExecute;
        private DataGridViewTextBoxColumn isrecruit;
        private Label label1;
        private Label label2;
        internal Hashtable hasOrder;
        private Panel panel1;
        private RadioButton radAll;
        private RadioButton radCancel;
        internal string strSceMax = "";
        private DataGridViewTextBoxColumn postdate;
        internal int ModifyType = 1;

        /// <summary>
        /// 输入第二次执行时间
        /// </summary>
        /// <param name="dt">执行时间表</param>
        /// <param name="Time">上一次执行时间</param>
        public frmModifyExecuteTime(DataTable dt,string Time)
        {
            this.InitializeComponent();
            this.dtValue = dt;
            this.strSceMax = Time;
            this.ModifyType = 1;
        }
        /// <summary>
        /// 修改核对时间
        /// </summary>
        public frmModifyExecuteTime(int modifytype)
        {
            this.InitializeComponent();
            this.ModifyType = modifytype;
        }

        private void cmdExit_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void cmdSave_Click(object sender, EventArgs e)
        {
            if (this.ModifyType == 1)
            {
                // A fresh table on each save; Hashtable.Add throws if two ticked rows share the
                // same orderexecid_chr.
                this.hasOrder = new Hashtable();
                for (int i = 0; i < this.dgvExecute.Rows.Count; i++)
                {
                    DataRow row = this.dgvExecute.Rows[i].Tag as DataRow;
                    // Reassigned for every row, so the Time given to the constructor is replaced
                    // by the row's own SecondMaxTime; an empty value skips the earlier-time check.
                    this.strSceMax = row["SecondMaxTime"].ToString();
                    // Cell 0 is the checkbox column whose TrueValue is "T" and FalseValue is "F",
                    // so "T" means ticked.
                    if (this.dgvExecute.Rows[i].Cells[0].Value.ToString() == "T")
                    {
                        // E.g. previous time 10:00 and picker 09:30: the message shows and the
                        // dialog stays open, with hasOrder holding only the rows added before this
                        // one.
                        if (((this.strSceMax != "") && (this.dtpNewTime.Value < DateTime.Parse(this.strSceMax))))
                        {
                            MessageBox.Show(this, "新执行时间不能比上一次的执行时间早！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            return;
                        }
                        // Equal times pass; only a picker value earlier than the row's submit time
                        // is rejected.
                        if ((Convert.ToDateTime(row["postdate_dat"]) > this.dtpNewTime.Value))
                        {
                            MessageBox.Show(this,"执行时间在提交时间之前！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            return;
                        }
                        // The prefix is "1-" only when firstflag is 1 and isrecruit_int is 0;
                        // firstflag 1 with isrecruit_int 1 gives "0-".
                        if ((Convert.ToInt16(row["firstflag"]) == 1) && (Convert.ToInt16(row["isrecruit_int"]) == 0))
                        {
                            this.hasOrder.Add(row["orderexecid_chr"], "1-" + row["orderid_chr"]);
                        }
                        else
                        {
                            this.hasOrder.Add(row["orderexecid_chr"], "0-" + row["orderid_chr"]);
                        }

                    }
                }
            }
            // Mode 2 reaches here with no checks and no hasOrder, so only the picker value
            // matters.
            this.DialogResult = DialogResult.OK;
        }

        private void radAll_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires on both the newly checked and the unchecked radio, so only the
            // checked one acts.
            if (this.radAll.Checked)
            {
                for (int i = 0; i < this.dgvExecute.Rows.Count; i++)
                {
                    this.dgvExecute.Rows[i].Cells[0].Value = "T";
                }
            }
        }

        private void radCancel_CheckedChanged(object sender, EventArgs e)
        {
            if (this.radCancel.Checked)
            {
                for (int i = 0; i < this.dgvExecute.Rows.Count; i++)
                {
                    this.dgvExecute.Rows[i].Cells[0].Value = "F";
                }
            }
        }


        private void frmChangeExecuteTime_Load(object sender, EventArgs e)
        {
            this.dtpNewTime.Value = DateTime.Now;
            if (this.ModifyType == 1)
            {
                if ((this.dtValue != null) && (this.dtValue.Rows.Count > 0))
                {
                    // Slot order matches the grid columns: tick, create time, submit time, first
                    // flag, make-up flag. The array is reused, with each slot overwritten before
                    // each Add.
                    object[] objArray = new object[] { "F", null, null, null, null };
                    for (int i = 0; i < this.dtValue.Rows.Count; i++)
                    {
                        DataRow row = this.dtValue.Rows[i];
                        objArray[0] = "F";
                        objArray[1] = Convert.ToDateTime(row["createdate_dat"]).ToString("yyyy.MM.dd HH:mm:ss");
                        objArray[2] = Convert.ToDateTime(row["postdate_dat"]).ToString("yyyy.MM.dd HH:mm:ss");
                        if (Convert.ToInt16(row["firstflag"]) == 1)
                        {
                            objArray[3] = "是";
                        }
                        else
                        {
                            objArray[3] = "否";
                        }

                        if (Convert.ToInt16(row["isrecruit_int"].ToString()) == 1)
                        {
                            objArray[4] = "是";
                        }
                        else
                        {
                            objArray[4] = "否";
                        }
                        int index = this.dgvExecute.Rows.Add(objArray);
                        // The hidden fields that Save needs are read back through this Tag.
                        this.dgvExecute.Rows[index].Tag = row;
                    }
                    // Ticks every row by firing radAll_CheckedChanged.
                    this.radAll.Checked = true;
                }
            }
            else if (this.ModifyType == 2)
            {
                this.Text = "修改医嘱核对时间";
                this.label1.Text = "请输入新的核对时间：";
                this.dgvExecute.Visible = false;
                // Shrinks the form to show only the top panel with the picker and buttons.
                this.Height = 112;
                this.label2.Visible = false;
                this.radAll.Visible = false;
                this.radCancel.Visible = false;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The panel docks to the top holding the picker, buttons and radios, and the grid fills
        /// the rest; the handlers rely on the checkbox column's "T"/"F" values set here.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle style = new DataGridViewCellStyle();
            DataGridViewCellStyle style2 = new DataGridViewCellStyle();
            DataGridViewCellStyle style3 = new DataGridViewCellStyle();
            DataGridViewCellStyle style4 = new DataGridViewCellStyle();
            this.dtpNewTime = new DateTimePicker();
            this.cmdSave = new Button();
            this.cmdExit = new Button();
            this.panel1 = new Panel();
            this.radCancel = new RadioButton();
            this.radAll = new RadioButton();
            this.label2 = new Label();
            this.label1 = new Label();
            this.dgvExecute = new UCDataGridViewEx();
            this.Column1 = new DataGridViewCheckBoxColumn();
            this.执行时间 = new DataGridViewTextBoxColumn();
            this.postdate = new DataGridViewTextBoxColumn();
            this.firstflag = new DataGridViewTextBoxColumn();
            this.isrecruit = new DataGridViewTextBoxColumn();
            this.panel1.SuspendLayout();
            ((ISupportInitialize)this.dgvExecute).BeginInit();
            base.SuspendLayout();
            this.dtpNewTime.CustomFormat = "yyyy年MM月dd日 HH:mm:ss";
            this.dtpNewTime.Format = DateTimePickerFormat.Custom;
            this.dtpNewTime.Location = new Point(0x99, 13);
            this.dtpNewTime.Name = "dtpNewTime";
            this.dtpNewTime.Size = new Size(0xc6, 0x19);
            this.dtpNewTime.TabIndex = 0;
            this.cmdSave.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.cmdSave.BackColor = Color.FromArgb(0, 0xd4, 0xd0, 200);
            this.cmdSave.Location = new Point(0x16e, 7);
            this.cmdSave.Name = "cmdSave";
            this.cmdSave.Size = new Size(80, 30);
            this.cmdSave.TabIndex = 50;
            this.cmdSave.Text = "修改(&S)";
            this.cmdSave.UseVisualStyleBackColor = false;
            this.cmdSave.Click += new EventHandler(this.cmdSave_Click);
            this.cmdExit.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.cmdExit.BackColor = Color.FromArgb(0, 0xd4, 0xd0, 200);
            this.cmdExit.Location = new Point(0x16e, 0x29);
            this.cmdExit.Name = "cmdExit";
            this.cmdExit.Size = new Size(80, 30);
            this.cmdExit.TabIndex = 0x33;
            this.cmdExit.Text = "退出(&ESC)";
            this.cmdExit.UseVisualStyleBackColor = false;
            this.cmdExit.Click += new EventHandler(this.cmdExit_Click);
            this.panel1.Controls.Add(this.radCancel);
            this.panel1.Controls.Add(this.radAll);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.cmdSave);
            this.panel1.Controls.Add(this.cmdExit);
            this.panel1.Controls.Add(this.dtpNewTime);
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Location = new Point(1, 0x21);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(0x1d5, 0x4f);
            this.panel1.TabIndex = 0x34;
            this.radCancel.AutoSize = true;
            this.radCancel.Location = new Point(270, 0x2f);
            this.radCancel.Name = "radCancel";
            this.radCancel.Size = new Size(0x4f, 0x17);
            this.radCancel.TabIndex = 0x37;
            this.radCancel.Text = "全部取消";
            this.radCancel.UseVisualStyleBackColor = true;
            this.radCancel.CheckedChanged += new EventHandler(this.radCancel_CheckedChanged);
            this.radAll.AutoSize = true;
            this.radAll.Location = new Point(0xd5, 0x2f);
            this.radAll.Name = "radAll";
            this.radAll.Size = new Size(0x35, 0x17);
            this.radAll.TabIndex = 0x36;
            this.radAll.Text = "全选";
            this.radAll.UseVisualStyleBackColor = true;
            this.radAll.CheckedChanged += new EventHandler(this.radAll_CheckedChanged);
            this.label2.AutoSize = true;
            this.label2.Location = new Point(3, 0x31);
            this.label2.Name = "label2";
            this.label2.Size = new Size(0xa5, 0x13);
            this.label2.TabIndex = 0x36;
            this.label2.Text = "请选择需要修改执行时间：";
            this.label1.AutoSize = true;
            this.label1.Location = new Point(3, 0x10);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0x8b, 0x13);
            this.label1.TabIndex = 0x35;
            this.label1.Text = "请输入新的执行时间：";
            this.dgvExecute.AllowUserToAddRows = false;
            this.dgvExecute.AllowUserToDeleteRows = false;
            this.dgvExecute.AllowUserToResizeRows = false;
            this.dgvExecute.BackgroundColor = Color.White;
            this.dgvExecute.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            style.BackColor = Color.FromArgb(0xff, 0xff, 0xff);
            style.Font = new Font("微软雅黑", 10f);
            style.ForeColor = Color.FromArgb(0, 0, 0);
            style.SelectionBackColor = SystemColors.Highlight;
            style.SelectionForeColor = SystemColors.HighlightText;
            style.WrapMode = DataGridViewTriState.True;
            this.dgvExecute.ColumnHeadersDefaultCellStyle = style;
            this.dgvExecute.ColumnHeadersHeight = 30;
            this.dgvExecute.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvExecute.Columns.AddRange(new DataGridViewColumn[] { this.Column1, this.执行时间, this.postdate, this.firstflag, this.isrecruit });
            style2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            style2.BackColor = SystemColors.Window;
            style2.Font = new Font("微软雅黑", 10f);
            style2.ForeColor = Color.FromArgb(0, 0, 0);
            style2.SelectionBackColor = SystemColors.Highlight;
            style2.SelectionForeColor = SystemColors.HighlightText;
            style2.WrapMode = DataGridViewTriState.False;
            this.dgvExecute.DefaultCellStyle = style2;
            this.dgvExecute.Dock = DockStyle.Fill;
            this.dgvExecute.EnableHeadersVisualStyles = false;
            this.dgvExecute.GridColor = Color.FromArgb(0xcd, 0xcd, 0xcd);
            this.dgvExecute.Location = new Point(1, 0x70);
            this.dgvExecute.Name = "dgvExecute";
            this.dgvExecute.OutSideBorderColor = Color.FromArgb(0xcd, 0xcd, 0xcd);
            this.dgvExecute.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            style3.Alignment = DataGridViewContentAlignment.MiddleCenter;
            style3.BackColor = Color.FromArgb(0xff, 0xff, 0xff);
            style3.Font = new Font("微软雅黑", 10f);
            style3.ForeColor = Color.FromArgb(0, 0, 0);
            style3.SelectionBackColor = Color.FromArgb(0xe9, 0xef, 0xf6);
            style3.SelectionForeColor = Color.FromArgb(0, 0, 0);
            style3.WrapMode = DataGridViewTriState.True;
            this.dgvExecute.RowHeadersDefaultCellStyle = style3;
            this.dgvExecute.RowHeadersVisible = false;
            this.dgvExecute.RowHeadersWidth = 0x2e;
            style4.Font = new Font("微软雅黑", 10f);
            style4.SelectionBackColor = Color.FromArgb(0xe9, 0xef, 0xf6);
            style4.SelectionForeColor = Color.FromArgb(0, 0, 0);
            this.dgvExecute.RowsDefaultCellStyle = style4;
            this.dgvExecute.RowTemplate.DefaultCellStyle.Font = new Font("微软雅黑", 10f);
            this.dgvExecute.RowTemplate.Height = 0x1c;
            this.dgvExecute.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvExecute.Size = new Size(0x1d5, 0x101);
            this.dgvExecute.TabIndex = 0x35;
            this.Column1.FalseValue = "F";
            this.Column1.HeaderText = "状态";
            this.Column1.Name = "Column1";
            this.Column1.TrueValue = "T";
            this.Column1.Width = 0x2a;
            this.执行时间.HeaderText = "执行时间";
            this.执行时间.Name = "执行时间";
            this.执行时间.ReadOnly = true;
            this.执行时间.Resizable = DataGridViewTriState.True;
            this.执行时间.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.执行时间.Width = 160;
            this.postdate.HeaderText = "提交时间";
            this.postdate.Name = "postdate";
            this.postdate.ReadOnly = true;
            this.postdate.Width = 160;
            this.firstflag.HeaderText = "首次";
            this.firstflag.Name = "firstflag";
            this.firstflag.ReadOnly = true;
            this.firstflag.Width = 0x2a;
            this.isrecruit.HeaderText = "补次";
            this.isrecruit.Name = "isrecruit";
            this.isrecruit.ReadOnly = true;
            this.isrecruit.Width = 0x2a;
            base.AutoScaleMode = AutoScaleMode.None;
            base.ClientSize = new Size(0x1d7, 370);
            base.Controls.Add(this.dgvExecute);
            base.Controls.Add(this.panel1);
            this.Font = new Font("微软雅黑", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            base.MaximizeBox = false;
            this.MaximumSize = new Size(0x556, 0x2e2);
            base.MinimizeBox = false;
            this.MinimumSize = new Size(0x20, 50);
            base.Name = "frmModifyExecuteTime";
            base.Padding = new Padding(0, 0x20, 0, 0);
            this.Text = "修改医嘱执行时间";
            base.Load += new EventHandler(this.frmChangeExecuteTime_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((ISupportInitialize)this.dgvExecute).EndInit();
            base.ResumeLayout(false);
        }
    }
}
