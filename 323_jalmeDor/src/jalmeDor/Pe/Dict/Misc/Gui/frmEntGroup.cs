/*
 * Defines an MDI child form for editing enterprise groups. The left grid lists groups. The right
 * side holds the selected group's fields and a grid of series rows, each with a check column. The
 * form does no data work itself: the load event, the buttons and grid clicks all forward to a
 * clsCtl_EntGroup controller created in CreateController. Every handler casts objController to
 * that type, so the controller must exist before the form loads or any button is pressed.
 */
namespace jalmeDor.Pe.Dict.Misc.Gui
{
    using jalmeDor;
    using jalmeDor.Base.Gui;
    using jalmeDor.Pe.ValueObject;
    using PinkieControls;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class frmEntGroup : frmMDI_Child_Base
    {
        private ButtonXP cmdCancel;
        private ButtonXP cmdExit;
        private ButtonXP cmdFlash;
        private ButtonXP cmdNew;
        internal ButtonXP cmdSave;
        internal ComboBox cboStatus;
        private DataGridViewTextBoxColumn classcode;
        private DataGridViewTextBoxColumn code;
        private IContainer components = null;
        private DataGridViewCheckBoxColumn check;
        internal DataGridView DgvEntGroup;
        internal DataGridView DgvSeries;
        internal clsEnt_VO objEnterprise;
        private DataGridViewTextBoxColumn sercode;
        private DataGridViewTextBoxColumn sername;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        private Label label8;
        internal Label lblEntName;
        private DataGridViewTextBoxColumn name;
        private DataGridViewTextBoxColumn no;
        private DataGridViewTextBoxColumn no2;
        private Panel panel1;
        private Panel panel2;
        private Panel panel3;
        private SplitContainer splitContainer1;
        internal TextBox txtGroupcode;
        internal TextBox txtGroupname;
        internal TextBox txtNote;
        internal TextBox txtSort;

        public frmEntGroup()
        {
            this.InitializeComponent();
        }

        private void cboStatus_Enter(object sender, EventArgs e)
        {
            clsPePublicMethod.m_mthResetBackColor(this);
        }

        private void cmdExit_Click(object sender, EventArgs e)
        {
            // Setting DialogResult before closing lets a caller that showed the form modally read
            // Yes.
            base.DialogResult = DialogResult.Yes;
            base.Close();
        }

        private void cmdFlash_Click(object sender, EventArgs e)
        {
            ((clsCtl_EntGroup) this.objController).m_mthInit();
        }

        private void cmdNew_Click(object sender, EventArgs e)
        {
            ((clsCtl_EntGroup) this.objController).m_mthNew();
        }

        private void cmdSave_Click(object sender, EventArgs e)
        {
            ((clsCtl_EntGroup) this.objController).m_mthSave();
        }

        /// <summary>
        /// Set_GUI_Apperance hands this form to the controller. Replacing the controller with
        /// another type would make every handler's cast throw InvalidCastException.
        /// </summary>
        public override void CreateController()
        {
            this.objController = new clsCtl_EntGroup();
            this.objController.Set_GUI_Apperance(this);
        }

        private void DgvEntGroup_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex is -1 for a header click, and the check short-circuits so Rows[-1] is never
            // indexed. A header click or an untagged row starts a new record. Otherwise the row's
            // Tag must hold a clsPEEntgroup_VO.
            if ((e.RowIndex < 0) || (this.DgvEntGroup.Rows[e.RowIndex].Tag == null))
            {
                ((clsCtl_EntGroup) this.objController).m_mthNew();
            }
            else
            {
                ((clsCtl_EntGroup) this.objController).m_mthFillData((clsPEEntgroup_VO) this.DgvEntGroup.Rows[e.RowIndex].Tag);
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
        /// Loading runs the same initialisation as the refresh button.
        /// </summary>
        private void frmEntGroup_Load(object sender, EventArgs e)
        {
            ((clsCtl_EntGroup) this.objController).m_mthInit();
        }

        /// <summary>
        /// Designer layout. The series check column stores the strings "T" and "F" rather than
        /// booleans.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle style = new DataGridViewCellStyle();
            DataGridViewCellStyle style2 = new DataGridViewCellStyle();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmEntGroup));
            this.splitContainer1 = new SplitContainer();
            this.DgvEntGroup = new DataGridView();
            this.no = new DataGridViewTextBoxColumn();
            this.code = new DataGridViewTextBoxColumn();
            this.name = new DataGridViewTextBoxColumn();
            this.label1 = new Label();
            this.panel2 = new Panel();
            this.panel3 = new Panel();
            this.cmdExit = new ButtonXP();
            this.cmdNew = new ButtonXP();
            this.cmdSave = new ButtonXP();
            this.cmdFlash = new ButtonXP();
            this.cmdCancel = new ButtonXP();
            this.lblEntName = new Label();
            this.txtNote = new TextBox();
            this.txtGroupcode = new TextBox();
            this.label8 = new Label();
            this.cboStatus = new ComboBox();
            this.label6 = new Label();
            this.txtGroupname = new TextBox();
            this.label5 = new Label();
            this.txtSort = new TextBox();
            this.label4 = new Label();
            this.label3 = new Label();
            this.label2 = new Label();
            this.panel1 = new Panel();
            this.DgvSeries = new DataGridView();
            this.no2 = new DataGridViewTextBoxColumn();
            this.check = new DataGridViewCheckBoxColumn();
            this.sercode = new DataGridViewTextBoxColumn();
            this.sername = new DataGridViewTextBoxColumn();
            this.classcode = new DataGridViewTextBoxColumn();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((ISupportInitialize) this.DgvEntGroup).BeginInit();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel1.SuspendLayout();
            ((ISupportInitialize) this.DgvSeries).BeginInit();
            base.SuspendLayout();
            this.splitContainer1.Dock = DockStyle.Fill;
            this.splitContainer1.Location = new Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Panel1.Controls.Add(this.DgvEntGroup);
            this.splitContainer1.Panel1.Controls.Add(this.label1);
            this.splitContainer1.Panel2.Controls.Add(this.panel2);
            this.splitContainer1.Panel2.Controls.Add(this.panel1);
            this.splitContainer1.Size = new Size(0x318, 0x23d);
            this.splitContainer1.SplitterDistance = 0x156;
            this.splitContainer1.SplitterWidth = 1;
            this.splitContainer1.TabIndex = 0;
            this.DgvEntGroup.AllowUserToAddRows = false;
            this.DgvEntGroup.AllowUserToDeleteRows = false;
            this.DgvEntGroup.AllowUserToResizeRows = false;
            this.DgvEntGroup.BackgroundColor = Color.White;
            this.DgvEntGroup.BorderStyle = BorderStyle.Fixed3D;
            this.DgvEntGroup.CellBorderStyle = DataGridViewCellBorderStyle.Raised;
            style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            style.BackColor = SystemColors.Control;
            style.Font = new Font("宋体", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            style.ForeColor = SystemColors.WindowText;
            style.SelectionBackColor = SystemColors.Highlight;
            style.SelectionForeColor = SystemColors.HighlightText;
            style.WrapMode = DataGridViewTriState.True;
            this.DgvEntGroup.ColumnHeadersDefaultCellStyle = style;
            this.DgvEntGroup.ColumnHeadersHeight = 0x1a;
            this.DgvEntGroup.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.DgvEntGroup.Columns.AddRange(new DataGridViewColumn[] { this.no, this.code, this.name });
            this.DgvEntGroup.Dock = DockStyle.Fill;
            this.DgvEntGroup.Location = new Point(0, 0);
            this.DgvEntGroup.MultiSelect = false;
            this.DgvEntGroup.Name = "DgvEntGroup";
            this.DgvEntGroup.RowHeadersVisible = false;
            this.DgvEntGroup.RowTemplate.Height = 0x17;
            this.DgvEntGroup.ScrollBars = ScrollBars.Vertical;
            this.DgvEntGroup.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.DgvEntGroup.Size = new Size(0x156, 0x23d);
            this.DgvEntGroup.TabIndex = 0;
            this.DgvEntGroup.CellClick += new DataGridViewCellEventHandler(this.DgvEntGroup_CellClick);
            this.no.HeaderText = "序号";
            this.no.Name = "no";
            this.no.ReadOnly = true;
            this.no.Width = 0x2a;
            this.code.HeaderText = "分组代码";
            this.code.Name = "code";
            this.code.ReadOnly = true;
            this.code.Width = 0x58;
            this.name.HeaderText = "分组名称";
            this.name.Name = "name";
            this.name.ReadOnly = true;
            this.name.Width = 190;
            this.label1.BorderStyle = BorderStyle.Fixed3D;
            this.label1.Dock = DockStyle.Fill;
            this.label1.Location = new Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0x156, 0x23d);
            this.label1.TabIndex = 1;
            this.panel2.BorderStyle = BorderStyle.Fixed3D;
            this.panel2.Controls.Add(this.panel3);
            this.panel2.Controls.Add(this.lblEntName);
            this.panel2.Controls.Add(this.txtNote);
            this.panel2.Controls.Add(this.txtGroupcode);
            this.panel2.Controls.Add(this.label8);
            this.panel2.Controls.Add(this.cboStatus);
            this.panel2.Controls.Add(this.label6);
            this.panel2.Controls.Add(this.txtGroupname);
            this.panel2.Controls.Add(this.label5);
            this.panel2.Controls.Add(this.txtSort);
            this.panel2.Controls.Add(this.label4);
            this.panel2.Controls.Add(this.label3);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Dock = DockStyle.Fill;
            this.panel2.Location = new Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(0x1c1, 0xdf);
            this.panel2.TabIndex = 1;
            this.panel3.BorderStyle = BorderStyle.FixedSingle;
            this.panel3.Controls.Add(this.cmdExit);
            this.panel3.Controls.Add(this.cmdNew);
            this.panel3.Controls.Add(this.cmdSave);
            this.panel3.Controls.Add(this.cmdFlash);
            this.panel3.Controls.Add(this.cmdCancel);
            this.panel3.Dock = DockStyle.Bottom;
            this.panel3.Location = new Point(0, 0xa6);
            this.panel3.Name = "panel3";
            this.panel3.Size = new Size(0x1bd, 0x35);
            this.panel3.TabIndex = 14;
            this.cmdExit.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.cmdExit.BackColor = Color.FromArgb(0, 0xd4, 0xd0, 200);
            this.cmdExit.Cursor = Cursors.Hand;
            this.cmdExit.DefaultScheme = true;
            this.cmdExit.DialogResult = DialogResult.None;
            this.cmdExit.Font = new Font("宋体", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.cmdExit.Hint = "";
            this.cmdExit.Location = new Point(0x165, 11);
            this.cmdExit.Name = "cmdExit";
            this.cmdExit.Scheme = ButtonXP.Schemes.Blue;
            this.cmdExit.Size = new Size(0x4c, 0x20);
            this.cmdExit.TabIndex = 0x31;
            this.cmdExit.Text = "关闭(&E)";
            this.cmdExit.Click += new EventHandler(this.cmdExit_Click);
            this.cmdNew.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.cmdNew.BackColor = Color.FromArgb(0, 0xd4, 0xd0, 200);
            this.cmdNew.Cursor = Cursors.Hand;
            this.cmdNew.DefaultScheme = true;
            this.cmdNew.DialogResult = DialogResult.None;
            this.cmdNew.Font = new Font("宋体", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.cmdNew.Hint = "";
            this.cmdNew.Location = new Point(0x60, 11);
            this.cmdNew.Name = "cmdNew";
            this.cmdNew.Scheme = ButtonXP.Schemes.Blue;
            this.cmdNew.Size = new Size(0x4c, 0x20);
            this.cmdNew.TabIndex = 0x2e;
            this.cmdNew.Text = "新建(&N)";
            this.cmdNew.Click += new EventHandler(this.cmdNew_Click);
            this.cmdSave.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.cmdSave.BackColor = Color.FromArgb(0, 0xd4, 0xd0, 200);
            this.cmdSave.Cursor = Cursors.Hand;
            this.cmdSave.DefaultScheme = true;
            this.cmdSave.DialogResult = DialogResult.None;
            this.cmdSave.Font = new Font("宋体", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.cmdSave.Hint = "";
            this.cmdSave.Location = new Point(0xb7, 11);
            this.cmdSave.Name = "cmdSave";
            this.cmdSave.Scheme = ButtonXP.Schemes.Blue;
            this.cmdSave.Size = new Size(0x4c, 0x20);
            this.cmdSave.TabIndex = 0x2f;
            this.cmdSave.Text = "保存(&S)";
            this.cmdSave.Click += new EventHandler(this.cmdSave_Click);
            this.cmdFlash.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.cmdFlash.BackColor = Color.FromArgb(0, 0xd4, 0xd0, 200);
            this.cmdFlash.Cursor = Cursors.Hand;
            this.cmdFlash.DefaultScheme = true;
            this.cmdFlash.DialogResult = DialogResult.None;
            this.cmdFlash.Font = new Font("宋体", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.cmdFlash.Hint = "";
            this.cmdFlash.Location = new Point(9, 11);
            this.cmdFlash.Name = "cmdFlash";
            this.cmdFlash.Scheme = ButtonXP.Schemes.Blue;
            this.cmdFlash.Size = new Size(0x4c, 0x20);
            this.cmdFlash.TabIndex = 0x2d;
            this.cmdFlash.Text = "刷新(&F)";
            this.cmdFlash.Click += new EventHandler(this.cmdFlash_Click);
            this.cmdCancel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.cmdCancel.BackColor = Color.FromArgb(0, 0xd4, 0xd0, 200);
            this.cmdCancel.Cursor = Cursors.Hand;
            this.cmdCancel.DefaultScheme = true;
            this.cmdCancel.DialogResult = DialogResult.None;
            this.cmdCancel.Font = new Font("宋体", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.cmdCancel.Hint = "";
            this.cmdCancel.Location = new Point(270, 11);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Scheme = ButtonXP.Schemes.Blue;
            this.cmdCancel.Size = new Size(0x4c, 0x20);
            this.cmdCancel.TabIndex = 0x30;
            this.cmdCancel.Text = "取消(&C)";
            this.lblEntName.AutoSize = true;
            this.lblEntName.Location = new Point(0x52, 13);
            this.lblEntName.Name = "lblEntName";
            this.lblEntName.Size = new Size(0x31, 14);
            this.lblEntName.TabIndex = 1;
            this.lblEntName.Text = "label3";
            this.txtNote.AccessibleName = "5";
            this.txtNote.Location = new Point(0x51, 0x8b);
            this.txtNote.MaxLength = 200;
            this.txtNote.Name = "txtNote";
            this.txtNote.Size = new Size(0x165, 0x17);
            this.txtNote.TabIndex = 0x19;
            this.txtNote.Enter += new EventHandler(this.txtBox_Enter);
            this.txtNote.KeyDown += new KeyEventHandler(this.txtNote_KeyDown);
            this.txtGroupcode.AccessibleName = "5";
            this.txtGroupcode.Location = new Point(0x51, 0x35);
            this.txtGroupcode.MaxLength = 6;
            this.txtGroupcode.Name = "txtGroupcode";
            this.txtGroupcode.Size = new Size(0x8a, 0x17);
            this.txtGroupcode.TabIndex = 0x15;
            this.txtGroupcode.Enter += new EventHandler(this.txtBox_Enter);
            this.txtGroupcode.KeyDown += new KeyEventHandler(this.txtBox_KeyDown);
            this.label8.AutoSize = true;
            this.label8.Location = new Point(0x17, 0x8f);
            this.label8.Name = "label8";
            this.label8.Size = new Size(0x3f, 14);
            this.label8.TabIndex = 13;
            this.label8.Text = "备  注：";
            this.cboStatus.AccessibleName = "5";
            this.cboStatus.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboStatus.FormattingEnabled = true;
            this.cboStatus.Items.AddRange(new object[] { "关闭", "开启" });
            this.cboStatus.Location = new Point(300, 0x5f);
            this.cboStatus.Name = "cboStatus";
            this.cboStatus.Size = new Size(0x8a, 0x16);
            this.cboStatus.TabIndex = 0x18;
            this.cboStatus.Enter += new EventHandler(this.cboStatus_Enter);
            this.cboStatus.KeyDown += new KeyEventHandler(this.txtBox_KeyDown);
            this.label6.AutoSize = true;
            this.label6.Location = new Point(0xef, 100);
            this.label6.Name = "label6";
            this.label6.Size = new Size(0x31, 14);
            this.label6.TabIndex = 8;
            this.label6.Text = "状态：";
            this.txtGroupname.AccessibleName = "5";
            this.txtGroupname.Location = new Point(0x51, 0x60);
            this.txtGroupname.MaxLength = 100;
            this.txtGroupname.Name = "txtGroupname";
            this.txtGroupname.Size = new Size(0x8a, 0x17);
            this.txtGroupname.TabIndex = 0x17;
            this.txtGroupname.Enter += new EventHandler(this.txtBox_Enter);
            this.txtGroupname.KeyDown += new KeyEventHandler(this.txtBox_KeyDown);
            this.label5.AutoSize = true;
            this.label5.Location = new Point(9, 100);
            this.label5.Name = "label5";
            this.label5.Size = new Size(0x4d, 14);
            this.label5.TabIndex = 6;
            this.label5.Text = "分组名称：";
            this.txtSort.AccessibleName = "5";
            this.txtSort.Location = new Point(300, 0x35);
            this.txtSort.MaxLength = 3;
            this.txtSort.Name = "txtSort";
            this.txtSort.Size = new Size(0x8a, 0x17);
            this.txtSort.TabIndex = 0x16;
            this.txtSort.KeyDown += new KeyEventHandler(this.txtBox_KeyDown);
            this.label4.AutoSize = true;
            this.label4.Location = new Point(230, 0x39);
            this.label4.Name = "label4";
            this.label4.Size = new Size(0x4d, 14);
            this.label4.TabIndex = 4;
            this.label4.Text = "显示顺序：";
            this.label3.AutoSize = true;
            this.label3.Location = new Point(9, 0x39);
            this.label3.Name = "label3";
            this.label3.Size = new Size(0x4d, 14);
            this.label3.TabIndex = 2;
            this.label3.Text = "分组代码：";
            this.label2.AutoSize = true;
            this.label2.Location = new Point(9, 13);
            this.label2.Name = "label2";
            this.label2.Size = new Size(0x4d, 14);
            this.label2.TabIndex = 0;
            this.label2.Text = "企业名称：";
            this.panel1.BorderStyle = BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.DgvSeries);
            this.panel1.Dock = DockStyle.Bottom;
            this.panel1.Location = new Point(0, 0xdf);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(0x1c1, 350);
            this.panel1.TabIndex = 0;
            this.DgvSeries.AccessibleName = "5";
            this.DgvSeries.AllowUserToAddRows = false;
            this.DgvSeries.AllowUserToDeleteRows = false;
            this.DgvSeries.AllowUserToResizeRows = false;
            this.DgvSeries.BackgroundColor = Color.White;
            this.DgvSeries.BorderStyle = BorderStyle.None;
            this.DgvSeries.CellBorderStyle = DataGridViewCellBorderStyle.Raised;
            style2.Alignment = DataGridViewContentAlignment.MiddleCenter;
            style2.BackColor = SystemColors.Control;
            style2.Font = new Font("宋体", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            style2.ForeColor = SystemColors.WindowText;
            style2.SelectionBackColor = SystemColors.Highlight;
            style2.SelectionForeColor = SystemColors.HighlightText;
            style2.WrapMode = DataGridViewTriState.True;
            this.DgvSeries.ColumnHeadersDefaultCellStyle = style2;
            this.DgvSeries.ColumnHeadersHeight = 0x1a;
            this.DgvSeries.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.DgvSeries.Columns.AddRange(new DataGridViewColumn[] { this.no2, this.check, this.sercode, this.sername, this.classcode });
            this.DgvSeries.Dock = DockStyle.Fill;
            this.DgvSeries.Location = new Point(0, 0);
            this.DgvSeries.MultiSelect = false;
            this.DgvSeries.Name = "DgvSeries";
            this.DgvSeries.RowHeadersVisible = false;
            this.DgvSeries.RowTemplate.Height = 0x17;
            this.DgvSeries.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.DgvSeries.Size = new Size(0x1bd, 0x15a);
            this.DgvSeries.TabIndex = 0;
            this.no2.HeaderText = "序号";
            this.no2.Name = "no2";
            this.no2.ReadOnly = true;
            this.no2.Width = 0x2a;
            this.check.FalseValue = "F";
            this.check.HeaderText = "状态";
            this.check.Name = "check";
            this.check.Resizable = DataGridViewTriState.True;
            this.check.SortMode = DataGridViewColumnSortMode.Automatic;
            this.check.TrueValue = "T";
            this.check.Width = 0x2a;
            this.sercode.HeaderText = "套餐代码";
            this.sercode.Name = "sercode";
            this.sercode.ReadOnly = true;
            this.sercode.Width = 90;
            this.sername.HeaderText = "套餐名称";
            this.sername.Name = "sername";
            this.sername.ReadOnly = true;
            this.sername.Width = 140;
            this.classcode.HeaderText = "套餐类型";
            this.classcode.Name = "classcode";
            this.classcode.ReadOnly = true;
            this.classcode.Width = 120;
            base.AutoScaleDimensions = new SizeF(7f, 14f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x318, 0x23d);
            base.Controls.Add(this.splitContainer1);
            this.Font = new Font("宋体", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            base.Name = "frmEntGroup";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "企业分组设置";
            base.Load += new EventHandler(this.frmEntGroup_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            ((ISupportInitialize) this.DgvEntGroup).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            ((ISupportInitialize) this.DgvSeries).EndInit();
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Clears the highlight on every control, then colours only the focused box. The cast needs
        /// a TextBox, which is why cboStatus has its own Enter handler.
        /// </summary>
        private void txtBox_Enter(object sender, EventArgs e)
        {
            TextBox box = (TextBox) sender;
            clsPePublicMethod.m_mthResetBackColor(this);
            box.BackColor = clsPePublicMethod.CustomBackColor;
        }

        /// <summary>
        /// Pressing Return in a field simulates Tab, moving focus to the next control in tab order.
        /// </summary>
        private void txtBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SendKeys.Send("{TAB}");
            }
        }

        /// <summary>
        /// The note field is the last input, so Return jumps straight to the save button instead of
        /// tabbing.
        /// </summary>
        private void txtNote_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.cmdSave.Focus();
            }
        }
    }
}
