/*
 * Builds a pivot-style SQL select from item ids typed into the rich text box, writes the query
 * back into that box, and saves it to a text file named after the second input. The two text boxes
 * supply the register id and type id used in the where clause. The form has no system border, so
 * the mouse handlers and the three picture boxes provide dragging, minimize, maximize and close.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
namespace Base.Nurse.Report.Designer.Source.UI
{
    public class SimpleSQL : Form
    {
        private Label label1;
        private TextBox textBox1;
        private Label label2;
        private TextBox textBox2;
        private Button button1;
        private Button button2;
        private RichTextBox rtxSql;
        private Panel panel1;
        private PictureBox pictureBox1;
        private Label label3;
        private PictureBox picMinSize;
        private PictureBox picMaxSize;
        private PictureBox picClose;
        /// <summary>
        /// Cursor offset inside the form, captured on mouse-down and subtracted while dragging so
        /// the grab point stays under the cursor.
        /// </summary>
        private Point mPoint = new Point();
        private IContainer components = null;
        public SimpleSQL()
        {
            this.InitializeComponent();
            // Reparenting the title label onto the header image lets its transparent background
            // show the image.
            this.label3.Parent = (Control)this.pictureBox1;
        }
        private void button1_Click(object sender, EventArgs e)
        {
            if (this.textBox1.Text == "" || this.textBox2.Text == "")
            {
                int num = (int)MessageBox.Show("请完整输入参数");
                return;
            }
            else
            {
                // Newlines become commas, so ids may be entered one per line or comma-separated.
                // Only the whole text is trimmed, not each piece.
                string[] strArray = this.rtxSql.Text.Trim().Replace("\n", ",").Trim().Split(
                    new char[] { ',' });
                StringBuilder stringBuilder = new StringBuilder();
                stringBuilder.Append("select ");
                for (int index = 0; index < strArray.Length; ++index)
                {
                    // Ids containing ctlRichTextBox also get an itemcontentxml column with an XML
                    // suffix. For example, ctlRichTextBox3 yields ctlBox3 and ctlBox3XML, while
                    // checkBox2 yields only cBox2.
                    if (strArray[index].IndexOf("ctlRichTextBox") >= 0)
                    {
                        stringBuilder.Append(",max(case it.itemid when '" + strArray[index] + "' then it.itemcontent end) " + strArray[index].Replace("ctlRichTextBox", "ctlBox").Replace("radioButton", "rBtn").Replace("checkBox", "cBox"));
                        stringBuilder.Append(",max(case it.itemid when '" + strArray[index] + "' then it.itemcontentxml end) " + strArray[index].Replace("ctlRichTextBox", "ctlBox").Replace("radioButton", "rBtn").Replace("checkBox", "cBox") + "XML");
                    }
                    else
                        stringBuilder.Append(",max(case it.itemid when '" + strArray[index] + "' then it.itemcontent end) " + strArray[index].Replace("ctlRichTextBox", "ctlBox").Replace("radioButton", "rBtn").Replace("checkBox", "cBox"));
                }
                stringBuilder.Append(" from inpatmedrec_item it where it.registerid_chr = '" + this.textBox1.Text.Trim() + "' and typeid='" + this.textBox2.Text.Trim() + "'");
                // Index 7 is the comma that the first column put right after "select ", so
                // removing it leaves a valid column list.
                stringBuilder.Remove(7, 1);
                // Breaks before every comma in the built text, which puts each column on its own
                // line.
                stringBuilder.Replace(",", "\n,");
                this.rtxSql.Text = stringBuilder.ToString();
            }
            // Runs only after a successful build, because the empty-input branch returns first.
            new SaveSQL().SaveFile("d:\\" + this.textBox2.Text + ".txt", this.rtxSql.Text);
        }
        private void button2_Click(object sender, EventArgs e)
        {
            this.textBox1.Text = (string)null;
            this.textBox2.Text = (string)null;
            this.rtxSql.Text = (string)null;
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
        private void SimpleSQL_MouseDown(object sender, MouseEventArgs e)
        {
            this.mPoint.X = e.X;
            this.mPoint.Y = e.Y;
        }
        private void SimpleSQL_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left)
                return;
            Point position = Control.MousePosition;
            position.Offset(-this.mPoint.X, -this.mPoint.Y);
            this.Location = position;
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.textBox1 = new TextBox();
            this.label2 = new Label();
            this.textBox2 = new TextBox();
            this.button1 = new Button();
            this.button2 = new Button();
            this.rtxSql = new RichTextBox();
            this.panel1 = new Panel();
            this.pictureBox1 = new PictureBox();
            this.label3 = new Label();
            this.picMinSize = new PictureBox();
            this.picMaxSize = new PictureBox();
            this.picClose = new PictureBox();
            this.panel1.SuspendLayout();
            ((ISupportInitialize)this.pictureBox1).BeginInit();
            ((ISupportInitialize)this.picMinSize).BeginInit();
            ((ISupportInitialize)this.picMaxSize).BeginInit();
            ((ISupportInitialize)this.picClose).BeginInit();
            this.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new Point(34, 22);
            this.label1.Name = "label1";
            this.label1.Size = new Size(77, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "住院流水号：";
            this.textBox1.BackColor = Color.FromArgb(246, 249, 248);
            this.textBox1.BorderStyle = BorderStyle.FixedSingle;
            this.textBox1.Location = new Point(117, 19);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new Size(112, 21);
            this.textBox1.TabIndex = 1;
            this.label2.AutoSize = true;
            this.label2.Location = new Point(247, 22);
            this.label2.Name = "label2";
            this.label2.Size = new Size(53, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "窗体名：";
            this.textBox2.BackColor = Color.FromArgb(246, 249, 248);
            this.textBox2.BorderStyle = BorderStyle.FixedSingle;
            this.textBox2.Location = new Point(306, 19);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new Size(114, 21);
            this.textBox2.TabIndex = 3;
            this.button1.BackColor = Color.FromArgb(246, 249, 248);
            this.button1.FlatStyle = FlatStyle.Flat;
            this.button1.Location = new Point(477, 17);
            this.button1.Name = "button1";
            this.button1.Size = new Size(75, 23);
            this.button1.TabIndex = 5;
            this.button1.Text = "确定";
            this.button1.TextAlign = ContentAlignment.TopCenter;
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new EventHandler(this.button1_Click);
            this.button2.BackColor = Color.FromArgb(246, 249, 248);
            this.button2.FlatStyle = FlatStyle.Flat;
            this.button2.Location = new Point(575, 17);
            this.button2.Name = "button2";
            this.button2.Size = new Size(75, 23);
            this.button2.TabIndex = 6;
            this.button2.Text = "清空";
            this.button2.TextAlign = ContentAlignment.TopCenter;
            this.button2.UseVisualStyleBackColor = false;
            this.button2.Click += new EventHandler(this.button2_Click);
            this.rtxSql.BackColor = Color.FromArgb(246, 249, 248);
            this.rtxSql.BorderStyle = BorderStyle.None;
            this.rtxSql.Location = new Point(15, 63);
            this.rtxSql.Name = "rtxSql";
            this.rtxSql.Size = new Size(780, 376);
            this.rtxSql.TabIndex = 7;
            this.rtxSql.Text = "";
            this.panel1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.panel1.BackColor = Color.FromArgb(205, 219, 229);
            this.panel1.Controls.Add((Control)this.button2);
            this.panel1.Controls.Add((Control)this.rtxSql);
            this.panel1.Controls.Add((Control)this.label1);
            this.panel1.Controls.Add((Control)this.textBox1);
            this.panel1.Controls.Add((Control)this.button1);
            this.panel1.Controls.Add((Control)this.label2);
            this.panel1.Controls.Add((Control)this.textBox2);
            this.panel1.Location = new Point(5, 40);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(810, 454);
            this.panel1.TabIndex = 8;
            this.pictureBox1.Image = (Image)Properties.Resources.ltbg;
            this.pictureBox1.Location = new Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(252, 178);
            this.pictureBox1.TabIndex = 9;
            this.pictureBox1.TabStop = false;
            this.label3.AutoSize = true;
            this.label3.BackColor = Color.Transparent;
            this.label3.Font = new Font("宋体", 14.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)134);
            this.label3.ForeColor = Color.White;
            this.label3.Location = new Point(1, 9);
            this.label3.Name = "label3";
            this.label3.Size = new Size(108, 19);
            this.label3.TabIndex = 10;
            this.label3.Text = "SimpleSQL";
            this.picMinSize.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.picMinSize.BackColor = Color.Transparent;
            this.picMinSize.Image = (Image)Properties.Resources.bimin;
            this.picMinSize.Location = new Point(742, 14);
            this.picMinSize.Name = "picMinSize";
            this.picMinSize.Size = new Size(14, 14);
            this.picMinSize.TabIndex = 14;
            this.picMinSize.TabStop = false;
            this.picMinSize.Click += new EventHandler(this.picMinSize_Click);
            this.picMaxSize.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.picMaxSize.BackColor = Color.Transparent;
            this.picMaxSize.Image = (Image)Properties.Resources.bimax;
            this.picMaxSize.Location = new Point(771, 14);
            this.picMaxSize.Name = "picMaxSize";
            this.picMaxSize.Size = new Size(14, 14);
            this.picMaxSize.TabIndex = 13;
            this.picMaxSize.TabStop = false;
            this.picMaxSize.Click += new EventHandler(this.picMaxSize_Click);
            this.picClose.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.picClose.BackColor = Color.Transparent;
            this.picClose.Image = (Image)Properties.Resources.biclose;
            this.picClose.Location = new Point(800, 14);
            this.picClose.Name = "picClose";
            this.picClose.Size = new Size(14, 14);
            this.picClose.TabIndex = 12;
            this.picClose.TabStop = false;
            this.picClose.Click += new EventHandler(this.picClose_Click);
            this.AutoScaleDimensions = new SizeF(6f, 12f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(62, 77, 96);
            this.ClientSize = new Size(819, 500);
            this.Controls.Add((Control)this.picMinSize);
            this.Controls.Add((Control)this.picMaxSize);
            this.Controls.Add((Control)this.picClose);
            this.Controls.Add((Control)this.label3);
            this.Controls.Add((Control)this.panel1);
            this.Controls.Add((Control)this.pictureBox1);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "SimpleSQL";
            this.Text = "SimpleSQL";
            this.MouseDown += new MouseEventHandler(this.SimpleSQL_MouseDown);
            this.MouseMove += new MouseEventHandler(this.SimpleSQL_MouseMove);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((ISupportInitialize)this.pictureBox1).EndInit();
            ((ISupportInitialize)this.picMinSize).EndInit();
            ((ISupportInitialize)this.picMaxSize).EndInit();
            ((ISupportInitialize)this.picClose).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
