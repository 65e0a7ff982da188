/*
 * Borderless modal prompt that draws a message inside a panel. It offers either OK and cancel, or,
 * in delete mode, row, column and cancel buttons that act on a TestGrid. The constructors store
 * the text before InitializeComponent and set the title after it. Every button closes the form,
 * and the row and column buttons first call into the stored grid.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace jalmeDor.Pub.TempCharTool.Gui
{
    public class MessageBoxForm : Form
    {
        private TestGrid m_grid;
        private ctlCustomPanel ctlCustomPanel1;
        private ctlCustomButton ctlCustomButton1;
        private Panel panel1;
        private ctlCustomButton btn_Col;
        private ctlCustomButton btn_delRow;
        private ctlCustomButton ctlCustomButton3;
        private ctlCustomButton ctlCustomButton2;
        private string Title = "";
        private string Message = "";
        private System.ComponentModel.IContainer components = null;
        #region 构造
        public MessageBoxForm()
        {
            InitializeComponent();

        }
        /// <summary>
        /// The panel title keeps the designer's default.
        /// </summary>
        public MessageBoxForm(string message)
        {
            Message = message;
            InitializeComponent();

        }
        public MessageBoxForm(string message, string title)
        {
            Message = message;
            Title = title;
            InitializeComponent();
            // Set after InitializeComponent, because the designer code assigns its own default
            // title there and would overwrite an earlier value.
            ctlCustomPanel1.TitleText = Title;

        }
        //构造 提示是否删除行或者列
        public MessageBoxForm(bool IsDel, TestGrid Grid)
        {
            Message = "删除行或者列";
            Title = "选择删除";
            InitializeComponent();
            ctlCustomPanel1.TitleText = Title;
            // Switches to the delete layout by hiding OK and the left cancel button and showing
            // the right cancel, row and column buttons; the designer leaves those hidden, so
            // m_grid is only read after this constructor has set it.
            ctlCustomButton1.Visible = false;
            ctlCustomButton3.Visible = false;
            ctlCustomButton2.Visible = true;
            btn_Col.Visible = true;
            btn_delRow.Visible = true;
            m_grid = Grid;
        }
        #endregion


        private void ctlCustomButton1_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 提示内容
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ctlCustomPanel1_Paint(object sender, PaintEventArgs e)
        {
            // Wired to panel1's Paint event, so the message is centred horizontally and vertically
            // within panel1's display area.
            Rectangle rect = this.panel1.DisplayRectangle;
            StringFormat gs = new StringFormat();
            gs.LineAlignment = StringAlignment.Center;
            gs.Alignment = StringAlignment.Center;
            e.Graphics.DrawString(this.Message, new Font("微软雅黑", 10), Brushes.Black, rect,gs);
        }

        private void MessageBoxForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode==Keys.Return)
            {
                this.Close();
                this.Dispose();
            }

        }

        private void btn_delRow_Click(object sender, EventArgs e)
        {
            // Passes the grid itself as sender and no event args, then closes the prompt.
            m_grid.DelThisRow(m_grid, null);
            this.Close();
        }

        private void btn_Col_Click(object sender, EventArgs e)
        {
            m_grid.DelThisColumns(m_grid, null);
            this.Close();

        }

        /// <summary>
        /// Shared by both cancel buttons; closes without touching the grid.
        /// </summary>
        private void ctlCustomButton2_Click(object sender, EventArgs e)
        {
            this.Close();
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
        /// Docks a custom panel that holds the message panel and five buttons on one row, shows
        /// only OK and the left cancel at first, and wires both cancel buttons to one handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.ctlCustomPanel1 = new ctlCustomPanel();
            this.ctlCustomButton3 = new ctlCustomButton();
            this.ctlCustomButton2 = new ctlCustomButton();
            this.btn_Col = new ctlCustomButton();
            this.btn_delRow = new ctlCustomButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.ctlCustomButton1 = new ctlCustomButton();
            this.ctlCustomPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ctlCustomPanel1
            // 
            this.ctlCustomPanel1.BackColor = System.Drawing.Color.White;
            this.ctlCustomPanel1.BackGroundColor = System.Drawing.Color.White;
            this.ctlCustomPanel1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.ctlCustomPanel1.ButtonCornerRadius = 1;
            this.ctlCustomPanel1.Controls.Add(this.ctlCustomButton3);
            this.ctlCustomPanel1.Controls.Add(this.ctlCustomButton2);
            this.ctlCustomPanel1.Controls.Add(this.btn_Col);
            this.ctlCustomPanel1.Controls.Add(this.btn_delRow);
            this.ctlCustomPanel1.Controls.Add(this.panel1);
            this.ctlCustomPanel1.Controls.Add(this.ctlCustomButton1);
            this.ctlCustomPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctlCustomPanel1.DrawLeftBorder = false;
            this.ctlCustomPanel1.EffectsMode = 0;
            this.ctlCustomPanel1.IsMain = false;
            this.ctlCustomPanel1.LeftBorderColor = System.Drawing.Color.Violet;
            this.ctlCustomPanel1.LeftBorderWidth = 10;
            this.ctlCustomPanel1.Location = new System.Drawing.Point(0, 0);
            this.ctlCustomPanel1.MainMenuHeight = 0;
            this.ctlCustomPanel1.Name = "ctlCustomPanel1";
            this.ctlCustomPanel1.Size = new System.Drawing.Size(397, 227);
            this.ctlCustomPanel1.TabIndex = 0;
            this.ctlCustomPanel1.TitleBorderColor = System.Drawing.Color.White;
            this.ctlCustomPanel1.TitleColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(81)))), ((int)(((byte)(107)))));
            this.ctlCustomPanel1.TitleFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold);
            this.ctlCustomPanel1.TitleForeColor = System.Drawing.Color.White;
            this.ctlCustomPanel1.TitleHeight = 40;
            this.ctlCustomPanel1.TitleStartColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(92)))), ((int)(((byte)(167)))));
            this.ctlCustomPanel1.TitleText = "提示";
            this.ctlCustomPanel1.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.ctlCustomPanel1_PreviewKeyDown);
            // 
            // ctlCustomButton3
            // 
            this.ctlCustomButton3.BackColor = System.Drawing.Color.White;
            this.ctlCustomButton3.BorderColor = System.Drawing.Color.Silver;
            this.ctlCustomButton3.BorderWidth = 1;
            this.ctlCustomButton3.ButtonBackColor = System.Drawing.Color.White;
            this.ctlCustomButton3.ButtonCornerRadius = 7;
            this.ctlCustomButton3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ctlCustomButton3.IsMouseDown = false;
            this.ctlCustomButton3.IsMouseIn = false;
            this.ctlCustomButton3.Location = new System.Drawing.Point(211, 175);
            this.ctlCustomButton3.MouseClickColor = System.Drawing.Color.Orange;
            this.ctlCustomButton3.MouseMoveInColor = System.Drawing.Color.Gray;
            this.ctlCustomButton3.Name = "ctlCustomButton3";
            this.ctlCustomButton3.Size = new System.Drawing.Size(109, 40);
            this.ctlCustomButton3.TabIndex = 5;
            this.ctlCustomButton3.Text = "取消";
            this.ctlCustomButton3.UseVisualStyleBackColor = false;
            this.ctlCustomButton3.Click += new System.EventHandler(this.ctlCustomButton2_Click);
            // 
            // ctlCustomButton2
            // 
            this.ctlCustomButton2.BackColor = System.Drawing.Color.White;
            this.ctlCustomButton2.BorderColor = System.Drawing.Color.Silver;
            this.ctlCustomButton2.BorderWidth = 1;
            this.ctlCustomButton2.ButtonBackColor = System.Drawing.Color.White;
            this.ctlCustomButton2.ButtonCornerRadius = 7;
            this.ctlCustomButton2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ctlCustomButton2.IsMouseDown = false;
            this.ctlCustomButton2.IsMouseIn = false;
            this.ctlCustomButton2.Location = new System.Drawing.Point(276, 175);
            this.ctlCustomButton2.MouseClickColor = System.Drawing.Color.Orange;
            this.ctlCustomButton2.MouseMoveInColor = System.Drawing.Color.Gray;
            this.ctlCustomButton2.Name = "ctlCustomButton2";
            this.ctlCustomButton2.Size = new System.Drawing.Size(109, 40);
            this.ctlCustomButton2.TabIndex = 4;
            this.ctlCustomButton2.Text = "取消";
            this.ctlCustomButton2.UseVisualStyleBackColor = false;
            this.ctlCustomButton2.Visible = false;
            this.ctlCustomButton2.Click += new System.EventHandler(this.ctlCustomButton2_Click);
            // 
            // btn_Col
            // 
            this.btn_Col.BackColor = System.Drawing.Color.White;
            this.btn_Col.BorderColor = System.Drawing.Color.Silver;
            this.btn_Col.BorderWidth = 1;
            this.btn_Col.ButtonBackColor = System.Drawing.Color.White;
            this.btn_Col.ButtonCornerRadius = 7;
            this.btn_Col.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_Col.IsMouseDown = false;
            this.btn_Col.IsMouseIn = false;
            this.btn_Col.Location = new System.Drawing.Point(143, 175);
            this.btn_Col.MouseClickColor = System.Drawing.Color.Orange;
            this.btn_Col.MouseMoveInColor = System.Drawing.Color.Gray;
            this.btn_Col.Name = "btn_Col";
            this.btn_Col.Size = new System.Drawing.Size(109, 40);
            this.btn_Col.TabIndex = 3;
            this.btn_Col.Text = "列";
            this.btn_Col.UseVisualStyleBackColor = false;
            this.btn_Col.Visible = false;
            this.btn_Col.Click += new System.EventHandler(this.btn_Col_Click);
            // 
            // btn_delRow
            // 
            this.btn_delRow.BackColor = System.Drawing.Color.White;
            this.btn_delRow.BorderColor = System.Drawing.Color.Silver;
            this.btn_delRow.BorderWidth = 1;
            this.btn_delRow.ButtonBackColor = System.Drawing.Color.White;
            this.btn_delRow.ButtonCornerRadius = 7;
            this.btn_delRow.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_delRow.IsMouseDown = false;
            this.btn_delRow.IsMouseIn = false;
            this.btn_delRow.Location = new System.Drawing.Point(12, 175);
            this.btn_delRow.MouseClickColor = System.Drawing.Color.Orange;
            this.btn_delRow.MouseMoveInColor = System.Drawing.Color.Gray;
            this.btn_delRow.Name = "btn_delRow";
            this.btn_delRow.Size = new System.Drawing.Size(109, 40);
            this.btn_delRow.TabIndex = 2;
            this.btn_delRow.Text = "行";
            this.btn_delRow.UseVisualStyleBackColor = false;
            this.btn_delRow.Visible = false;
            this.btn_delRow.Click += new System.EventHandler(this.btn_delRow_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Location = new System.Drawing.Point(13, 50);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(372, 119);
            this.panel1.TabIndex = 1;
            this.panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.ctlCustomPanel1_Paint);
            this.panel1.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.panel1_PreviewKeyDown);
            // 
            // ctlCustomButton1
            // 
            this.ctlCustomButton1.BackColor = System.Drawing.Color.White;
            this.ctlCustomButton1.BorderColor = System.Drawing.Color.Silver;
            this.ctlCustomButton1.BorderWidth = 1;
            this.ctlCustomButton1.ButtonBackColor = System.Drawing.Color.White;
            this.ctlCustomButton1.ButtonCornerRadius = 7;
            this.ctlCustomButton1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ctlCustomButton1.IsMouseDown = false;
            this.ctlCustomButton1.IsMouseIn = false;
            this.ctlCustomButton1.Location = new System.Drawing.Point(68, 175);
            this.ctlCustomButton1.MouseClickColor = System.Drawing.Color.Orange;
            this.ctlCustomButton1.MouseMoveInColor = System.Drawing.Color.Gray;
            this.ctlCustomButton1.Name = "ctlCustomButton1";
            this.ctlCustomButton1.Size = new System.Drawing.Size(109, 40);
            this.ctlCustomButton1.TabIndex = 0;
            this.ctlCustomButton1.Text = "确定";
            this.ctlCustomButton1.UseVisualStyleBackColor = false;
            this.ctlCustomButton1.Click += new System.EventHandler(this.ctlCustomButton1_Click);
            this.ctlCustomButton1.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.ctlCustomButton1_PreviewKeyDown);
            // 
            // MessageBoxForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(397, 227);
            this.Controls.Add(this.ctlCustomPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "MessageBoxForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "MessageBox";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MessageBoxForm_KeyDown);
            this.ctlCustomPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private void ctlCustomButton1_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            
        }

        private void panel1_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
           
        }

        private void ctlCustomPanel1_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            
        }
    }

}
