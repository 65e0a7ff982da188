/*
 * Dialog that drives an AxVBox viewer either to lay images out in a rows-by-columns grid or to
 * merge several images, chosen by the type string passed to the constructor: "P" for the grid, "M"
 * and "MA" for the two merge calls, matched case-insensitively. On load it caps the count slider
 * at the viewer's image count, sets the second slider to 0–100 at 50, and enables only the group
 * boxes the chosen mode uses. The grid size comes from either a preset layout button or the custom
 * row and column spinners, and is stored in row and col. OK validates the inputs, calls the
 * viewer, calls ApplyHqiService(0) and closes with DialogResult.OK; Exit closes without setting a
 * result.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using AxVBoxLib;

namespace jalmeDor.Pacs.Control.Dicom.Gui
{
    /// <summary>
    /// frmMegre 的摘要说明。
    /// </summary>
    public class frmMegre : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.TrackBar tkbMerge;
        private System.Windows.Forms.TextBox txtMerge;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button btn1x1;
        private System.Windows.Forms.Button btn4x2;
        private System.Windows.Forms.Button btn2x4;
        private System.Windows.Forms.Button btn2x2;
        private System.Windows.Forms.Button btn2x1;
        private System.Windows.Forms.Button btn5x4;
        private System.Windows.Forms.Button btn1x2;
        private System.Windows.Forms.Button btn4x3;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btnAplly;
        private System.Windows.Forms.NumericUpDown nudCols;
        private System.Windows.Forms.NumericUpDown nudRows;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.TrackBar tkbMergeFun;
        private System.Windows.Forms.TextBox txtMergeFun;
        /// <summary>
        /// Viewer passed in by the caller; every action in this dialog is a call on it.
        /// </summary>
        public AxVBoxLib.AxVBox viewBox;
        /// <summary>
        /// Grid columns and rows for the layout mode; both stay 0 until a preset button or Apply
        /// sets them, which m_mthPuzzle checks.
        /// </summary>
        internal int col;
        internal int row;
        /// <summary>
        /// Mode string from the caller; it is compared after ToUpper, so "p" works like "P". Any
        /// other value leaves the designer layout in place and makes OK do nothing.
        /// </summary>
        internal string strType;

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.Container components = null;

        public frmMegre(AxVBoxLib.AxVBox p_ctlVBox, string p_strType)
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();

            this.viewBox = p_ctlVBox;
            this.strType = p_strType;
        }

        private void frmMegre_Load(object sender, System.EventArgs e)
        {
            // The count slider runs from its default minimum of 0 up to the viewer's image count.
            // With no images the maximum is 0, so the count stays 0 and OK only shows the prompt.
            this.tkbMerge.Maximum = (int)viewBox.GetImageCount();
            this.tkbMerge.TickFrequency = 1;
            this.tkbMerge.LargeChange = 1;
            this.tkbMerge.SmallChange = 1;
            // Setting the text also raises txtMerge_TextChanged, which writes the same value back
            // to the slider.
            txtMerge.Text = this.tkbMerge.Value.ToString();

            this.tkbMergeFun.Maximum = 100;
            this.tkbMergeFun.TickFrequency = 10;
            this.tkbMergeFun.LargeChange = 5;
            this.tkbMergeFun.SmallChange = 1;
            this.tkbMergeFun.Value = 50;
            txtMergeFun.Text = this.tkbMergeFun.Value.ToString();
            // Only the panels a mode uses are enabled: the layout buttons and custom grid for P,
            // and the 0–100 slider for both merge modes.
            switch (this.strType.ToUpper())
            {
                case "P":
                    //拼图
                    this.btnOK.Text = "拼图";
                    this.groupBox4.Text = "拼图数量";
                    this.Text = "拼图";
                    this.groupBox3.Enabled = false;
                    groupBox1.Enabled = true;
                    groupBox2.Enabled = true;
                    break;
                case "M":
                    //不可逆融合
                    this.btnOK.Text = "融合";
                    this.Text = "不可逆融合";
                    this.groupBox4.Text = "融合数量";
                    groupBox3.Enabled = true;
                    groupBox1.Enabled = false;
                    groupBox2.Enabled = false;
                    break;
                case "MA":
                    //可逆融合
                    this.btnOK.Text = "融合";
                    this.Text = "可逆融合";
                    this.groupBox4.Text = "融合数量";
                    groupBox3.Enabled = true;
                    groupBox1.Enabled = false;
                    groupBox2.Enabled = false;
                    break;
            }
        }

        /// <summary>
        /// Scroll fires only for user moves, and programmatic Value changes do not raise it. The
        /// text change pushes the same value back, so the two handlers do not loop.
        /// </summary>
        private void tkbMerge_Scroll(object sender, System.EventArgs e)
        {
            txtMerge.Text = this.tkbMerge.Value.ToString();
        }

        private void tkbMergeFun_Scroll(object sender, System.EventArgs e)
        {
            txtMergeFun.Text = this.tkbMergeFun.Value.ToString();
        }

        private void btnOK_Click(object sender, System.EventArgs e)
        {
            switch (this.strType.ToUpper())
            {
                case "P":
                    //拼图
                    this.m_mthPuzzle();
                    break;
                case "M":
                    //不可逆融合
                    m_mthMergeImagesNonReverse();
                    break;
                case "MA":
                    //可逆融合
                    this.m_mthMegre();
                    break;
            }
        }

        /// <summary>
        /// Shared by all eight preset buttons. "btn" has no 'x', so the first 'x' is the separator:
        /// the digit before it is the row count and the digit after it the column count. For
        /// example, btn4x2 gives IndexOf 4, row 4, col 2. Only one digit is read on each side.
        /// </summary>
        private void btn1x1_Click(object sender, System.EventArgs e)
        {
            Button btn = (Button)sender;
            string s = btn.Name;
            int start = s.IndexOf("x");
            this.row = int.Parse(s.Substring(start - 1, 1));
            this.col = int.Parse(s.Substring(start + 1, 1));

            // The chosen button turns flat, which shows its blue 3-pixel border, and every other
            // button in the group returns to standard. The cast requires groupBox2 to hold only
            // buttons.
            if (btn.FlatStyle == FlatStyle.Standard)
                btn.FlatStyle = FlatStyle.Flat;
            foreach (Button b in this.groupBox2.Controls)
            {
                if (b.Name != btn.Name)
                    b.FlatStyle = FlatStyle.Standard;
            }
        }
        /// <summary>
        /// 拼图
        /// </summary>
        private void m_mthPuzzle()
        {
            // Both checks show a prompt and return without closing, so the user can correct the
            // choice.
            if (this.col == 0 || this.row == 0)
            {
                MessageBox.Show("请选择拼图的布局", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (this.tkbMerge.Value == 0)
            {
                MessageBox.Show("请选择拼图的数量", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // Count, rows and columns go to the viewer in that order; for example, count 6 with
            // btn2x4 passes (6, 2, 4).
            this.viewBox.PuzzleDibs(this.tkbMerge.Value, this.row, this.col);
            this.viewBox.ApplyHqiService(0);
            this.DialogResult = DialogResult.OK;
            this.Close();

        }

        /// <summary>
        /// 图像融合
        /// </summary>
        private void m_mthMegre()
        {
            if (this.tkbMerge.Value == 0)
            {
                MessageBox.Show("请选择拼图的数量", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // Both merge modes act on the viewer's active cell, passing the count, the fixed 1,
            // and the 0–100 slider value as text, "50" by default.
            int index = this.viewBox.GetActiveCellIndex();
            this.viewBox.MergeImages(index, this.tkbMerge.Value, 1, this.tkbMergeFun.Value.ToString());
            this.viewBox.ApplyHqiService(0);
            DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// 不可逆融合
        /// </summary>
        private void m_mthMergeImagesNonReverse()
        {
            if (this.tkbMerge.Value == 0)
            {
                MessageBox.Show("请选择拼图的数量", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            int index = this.viewBox.GetActiveCellIndex();
            // Same arguments as m_mthMegre; only the viewer call differs.
            this.viewBox.MergeImagesNonReverse(index, tkbMerge.Value, 1, this.tkbMergeFun.Value.ToString());
            this.viewBox.ApplyHqiService(0);
            DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnExit_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        private void btnAplly_Click(object sender, System.EventArgs e)
        {
            // Copies the custom spinners, each limited to 1–5 by the designer, into row and col.
            // The preset buttons keep whatever highlight they had, and a later preset click
            // overwrites these values.
            this.row = (int)this.nudRows.Value;
            this.col = (int)this.nudCols.Value;
        }

        private void txtMergeFun_TextChanged(object sender, System.EventArgs e)
        {
            int value;
            // Text is applied to the slider only when it parses and lies within the slider's
            // range; otherwise the slider keeps its value, so OK uses the slider, not the box. For
            // example, "150" leaves the slider unchanged.
            if (int.TryParse(this.txtMergeFun.Text.Trim(), out value) && value >= this.tkbMergeFun.Minimum && value <= this.tkbMergeFun.Maximum)
                this.tkbMergeFun.Value = value;
        }

        private void txtMerge_TextChanged(object sender, System.EventArgs e)
        {
            int value;
            // Same rule for the count box, whose upper bound is the image count set on load.
            if (int.TryParse(this.txtMerge.Text.Trim(), out value) && value >= this.tkbMerge.Minimum && value <= this.tkbMerge.Maximum)
                this.tkbMerge.Value = value;
        }
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMegre));
            this.btnOK = new System.Windows.Forms.Button();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.tkbMerge = new System.Windows.Forms.TrackBar();
            this.txtMerge = new System.Windows.Forms.TextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btn1x1 = new System.Windows.Forms.Button();
            this.btn4x2 = new System.Windows.Forms.Button();
            this.btn2x4 = new System.Windows.Forms.Button();
            this.btn2x2 = new System.Windows.Forms.Button();
            this.btn2x1 = new System.Windows.Forms.Button();
            this.btn5x4 = new System.Windows.Forms.Button();
            this.btn1x2 = new System.Windows.Forms.Button();
            this.btn4x3 = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnAplly = new System.Windows.Forms.Button();
            this.nudCols = new System.Windows.Forms.NumericUpDown();
            this.nudRows = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.tkbMergeFun = new System.Windows.Forms.TrackBar();
            this.txtMergeFun = new System.Windows.Forms.TextBox();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tkbMerge)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudCols)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudRows)).BeginInit();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tkbMergeFun)).BeginInit();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold);
            this.btnOK.Location = new System.Drawing.Point(324, 209);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(62, 59);
            this.btnOK.TabIndex = 23;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.tkbMerge);
            this.groupBox4.Controls.Add(this.txtMerge);
            this.groupBox4.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold);
            this.groupBox4.Location = new System.Drawing.Point(297, 101);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(213, 81);
            this.groupBox4.TabIndex = 22;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "数量选择";
            // 
            // tkbMerge
            // 
            this.tkbMerge.Location = new System.Drawing.Point(10, 26);
            this.tkbMerge.Name = "tkbMerge";
            this.tkbMerge.Size = new System.Drawing.Size(142, 45);
            this.tkbMerge.TabIndex = 15;
            this.tkbMerge.Scroll += new System.EventHandler(this.tkbMerge_Scroll);
            // 
            // txtMerge
            // 
            this.txtMerge.Location = new System.Drawing.Point(155, 30);
            this.txtMerge.Name = "txtMerge";
            this.txtMerge.Size = new System.Drawing.Size(46, 26);
            this.txtMerge.TabIndex = 16;
            this.txtMerge.TextChanged += new System.EventHandler(this.txtMerge_TextChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.btn1x1);
            this.groupBox2.Controls.Add(this.btn4x2);
            this.groupBox2.Controls.Add(this.btn2x4);
            this.groupBox2.Controls.Add(this.btn2x2);
            this.groupBox2.Controls.Add(this.btn2x1);
            this.groupBox2.Controls.Add(this.btn5x4);
            this.groupBox2.Controls.Add(this.btn1x2);
            this.groupBox2.Controls.Add(this.btn4x3);
            this.groupBox2.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold);
            this.groupBox2.Location = new System.Drawing.Point(8, 6);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(283, 176);
            this.groupBox2.TabIndex = 21;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "规则布局";
            // 
            // btn1x1
            // 
            this.btn1x1.BackColor = System.Drawing.Color.Transparent;
            this.btn1x1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btn1x1.BackgroundImage")));
            this.btn1x1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btn1x1.FlatAppearance.BorderColor = System.Drawing.Color.Blue;
            this.btn1x1.FlatAppearance.BorderSize = 3;
            this.btn1x1.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Blue;
            this.btn1x1.Location = new System.Drawing.Point(10, 23);
            this.btn1x1.Name = "btn1x1";
            this.btn1x1.Size = new System.Drawing.Size(62, 59);
            this.btn1x1.TabIndex = 0;
            this.btn1x1.UseVisualStyleBackColor = false;
            this.btn1x1.Click += new System.EventHandler(this.btn1x1_Click);
            // 
            // btn4x2
            // 
            this.btn4x2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btn4x2.BackgroundImage")));
            this.btn4x2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btn4x2.FlatAppearance.BorderColor = System.Drawing.Color.Blue;
            this.btn4x2.FlatAppearance.BorderSize = 3;
            this.btn4x2.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Blue;
            this.btn4x2.Location = new System.Drawing.Point(10, 102);
            this.btn4x2.Name = "btn4x2";
            this.btn4x2.Size = new System.Drawing.Size(62, 59);
            this.btn4x2.TabIndex = 1;
            this.btn4x2.UseVisualStyleBackColor = true;
            this.btn4x2.Click += new System.EventHandler(this.btn1x1_Click);
            // 
            // btn2x4
            // 
            this.btn2x4.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btn2x4.BackgroundImage")));
            this.btn2x4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btn2x4.FlatAppearance.BorderColor = System.Drawing.Color.Blue;
            this.btn2x4.FlatAppearance.BorderSize = 3;
            this.btn2x4.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Blue;
            this.btn2x4.Location = new System.Drawing.Point(214, 102);
            this.btn2x4.Name = "btn2x4";
            this.btn2x4.Size = new System.Drawing.Size(62, 59);
            this.btn2x4.TabIndex = 2;
            this.btn2x4.UseVisualStyleBackColor = true;
            this.btn2x4.Click += new System.EventHandler(this.btn1x1_Click);
            // 
            // btn2x2
            // 
            this.btn2x2.BackColor = System.Drawing.Color.Transparent;
            this.btn2x2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btn2x2.BackgroundImage")));
            this.btn2x2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btn2x2.FlatAppearance.BorderColor = System.Drawing.Color.Blue;
            this.btn2x2.FlatAppearance.BorderSize = 3;
            this.btn2x2.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Blue;
            this.btn2x2.Location = new System.Drawing.Point(214, 23);
            this.btn2x2.Name = "btn2x2";
            this.btn2x2.Size = new System.Drawing.Size(62, 59);
            this.btn2x2.TabIndex = 3;
            this.btn2x2.UseVisualStyleBackColor = false;
            this.btn2x2.Click += new System.EventHandler(this.btn1x1_Click);
            // 
            // btn2x1
            // 
            this.btn2x1.BackColor = System.Drawing.Color.Transparent;
            this.btn2x1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btn2x1.BackgroundImage")));
            this.btn2x1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btn2x1.FlatAppearance.BorderColor = System.Drawing.Color.Blue;
            this.btn2x1.FlatAppearance.BorderSize = 3;
            this.btn2x1.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Blue;
            this.btn2x1.Location = new System.Drawing.Point(146, 23);
            this.btn2x1.Name = "btn2x1";
            this.btn2x1.Size = new System.Drawing.Size(62, 59);
            this.btn2x1.TabIndex = 4;
            this.btn2x1.UseVisualStyleBackColor = false;
            this.btn2x1.Click += new System.EventHandler(this.btn1x1_Click);
            // 
            // btn5x4
            // 
            this.btn5x4.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btn5x4.BackgroundImage")));
            this.btn5x4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btn5x4.FlatAppearance.BorderColor = System.Drawing.Color.Blue;
            this.btn5x4.FlatAppearance.BorderSize = 3;
            this.btn5x4.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Blue;
            this.btn5x4.Location = new System.Drawing.Point(146, 102);
            this.btn5x4.Name = "btn5x4";
            this.btn5x4.Size = new System.Drawing.Size(62, 59);
            this.btn5x4.TabIndex = 8;
            this.btn5x4.UseVisualStyleBackColor = true;
            this.btn5x4.Click += new System.EventHandler(this.btn1x1_Click);
            // 
            // btn1x2
            // 
            this.btn1x2.BackColor = System.Drawing.Color.Transparent;
            this.btn1x2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btn1x2.BackgroundImage")));
            this.btn1x2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btn1x2.FlatAppearance.BorderColor = System.Drawing.Color.Blue;
            this.btn1x2.FlatAppearance.BorderSize = 3;
            this.btn1x2.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Blue;
            this.btn1x2.Location = new System.Drawing.Point(78, 23);
            this.btn1x2.Name = "btn1x2";
            this.btn1x2.Size = new System.Drawing.Size(62, 59);
            this.btn1x2.TabIndex = 5;
            this.btn1x2.UseVisualStyleBackColor = false;
            this.btn1x2.Click += new System.EventHandler(this.btn1x1_Click);
            // 
            // btn4x3
            // 
            this.btn4x3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btn4x3.BackgroundImage")));
            this.btn4x3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btn4x3.FlatAppearance.BorderColor = System.Drawing.Color.Blue;
            this.btn4x3.FlatAppearance.BorderSize = 3;
            this.btn4x3.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Blue;
            this.btn4x3.Location = new System.Drawing.Point(78, 102);
            this.btn4x3.Name = "btn4x3";
            this.btn4x3.Size = new System.Drawing.Size(62, 59);
            this.btn4x3.TabIndex = 7;
            this.btn4x3.UseVisualStyleBackColor = true;
            this.btn4x3.Click += new System.EventHandler(this.btn1x1_Click);
            // 
            // btnExit
            // 
            this.btnExit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnExit.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold);
            this.btnExit.Location = new System.Drawing.Point(421, 209);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(62, 59);
            this.btnExit.TabIndex = 19;
            this.btnExit.Text = "退出";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnAplly);
            this.groupBox1.Controls.Add(this.nudCols);
            this.groupBox1.Controls.Add(this.nudRows);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBox1.Location = new System.Drawing.Point(8, 188);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(283, 89);
            this.groupBox1.TabIndex = 20;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "自定义";
            // 
            // btnAplly
            // 
            this.btnAplly.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnAplly.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnAplly.Location = new System.Drawing.Point(169, 21);
            this.btnAplly.Name = "btnAplly";
            this.btnAplly.Size = new System.Drawing.Size(62, 59);
            this.btnAplly.TabIndex = 4;
            this.btnAplly.Text = "确认";
            this.btnAplly.UseVisualStyleBackColor = true;
            this.btnAplly.Click += new System.EventHandler(this.btnAplly_Click);
            // 
            // nudCols
            // 
            this.nudCols.Location = new System.Drawing.Point(70, 54);
            this.nudCols.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.nudCols.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudCols.Name = "nudCols";
            this.nudCols.Size = new System.Drawing.Size(62, 26);
            this.nudCols.TabIndex = 3;
            this.nudCols.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            // 
            // nudRows
            // 
            this.nudRows.Location = new System.Drawing.Point(70, 22);
            this.nudRows.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.nudRows.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudRows.Name = "nudRows";
            this.nudRows.Size = new System.Drawing.Size(62, 26);
            this.nudRows.TabIndex = 2;
            this.nudRows.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(22, 56);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(42, 16);
            this.label2.TabIndex = 1;
            this.label2.Text = "列数";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(22, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(42, 16);
            this.label1.TabIndex = 0;
            this.label1.Text = "行数";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.tkbMergeFun);
            this.groupBox3.Controls.Add(this.txtMergeFun);
            this.groupBox3.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold);
            this.groupBox3.Location = new System.Drawing.Point(297, 6);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(213, 81);
            this.groupBox3.TabIndex = 24;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "融合算法";
            // 
            // tkbMergeFun
            // 
            this.tkbMergeFun.Location = new System.Drawing.Point(10, 26);
            this.tkbMergeFun.Name = "tkbMergeFun";
            this.tkbMergeFun.Size = new System.Drawing.Size(142, 45);
            this.tkbMergeFun.TabIndex = 15;
            this.tkbMergeFun.Scroll += new System.EventHandler(this.tkbMergeFun_Scroll);
            // 
            // txtMergeFun
            // 
            this.txtMergeFun.Location = new System.Drawing.Point(155, 30);
            this.txtMergeFun.Name = "txtMergeFun";
            this.txtMergeFun.Size = new System.Drawing.Size(46, 26);
            this.txtMergeFun.TabIndex = 16;
            this.txtMergeFun.TextChanged += new System.EventHandler(this.txtMergeFun_TextChanged);
            // 
            // frmMegre
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(518, 289);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.groupBox1);
            this.MaximizeBox = false;
            this.Name = "frmMegre";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "图像合并融合";
            this.Load += new System.EventHandler(this.frmMegre_Load);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tkbMerge)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudCols)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudRows)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tkbMergeFun)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
