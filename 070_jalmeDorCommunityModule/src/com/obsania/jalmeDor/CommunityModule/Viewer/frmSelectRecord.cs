/*
 * Displays a borderless pop-up window with a picture-box title bar, a close picture and an
 * eight-column list of basic resident information. The caller sets m_StrPatientCardNo before
 * showing the form. On Load, the form hands that number and itself to
 * clsCtl_InhabitantQuery.m_mthGetHistoryInfo. The list and the title-bar image start hidden in
 * InitializeComponent. Header painting and last-column stretching repeat the list handlers used by
 * the other viewer.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Xsl;

namespace com.obsania.jalmeDor.CommunityModule.Viewer
{
    public class frmSelectRecord : Form
    {
        #region base control
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region constructor
        /// <summary>
        /// Backing field for m_StrPatientCardNo. It stays null until a caller assigns it.
        /// </summary>
        private string strPatientCardNo;

        public frmSelectRecord()
        {
            InitializeComponent();
        }
        #endregion
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
        private ColumnHeader columnHeader4;
        private ColumnHeader columnHeader5;
        private ColumnHeader columnHeader6;
        private ColumnHeader columnHeader7;
        private ColumnHeader columnHeader8;
        internal ListView m_lvResult;
        #region property
        /// <summary>
        /// Must be set before the form loads, because the Load handler reads it only once.
        /// </summary>
        public string m_StrPatientCardNo
        {
            get { return strPatientCardNo; }
            set { strPatientCardNo = value; }
        } 
        #endregion
        private PictureBox m_pibBg;
        private PictureBox m_pibClose;
        private PictureBox pictureBox2;
        private Label label1;

        #region windows action
        /// <summary>
        /// 窗口加载事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmSelectRecord_Load(object sender, EventArgs e)
        {
            global::jalmeDor.CommunityModule.clsCtl_InhabitantQuery controller = new global::jalmeDor.CommunityModule.clsCtl_InhabitantQuery();
            // The card number and this form are passed together, and the list is internal, so code
            // in the assembly can reach it.
            controller.m_mthGetHistoryInfo(m_StrPatientCardNo, this);
        }
        #endregion
        #region list
        /// <summary>
        /// 绘制标头
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void listView_DrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e)
        {
            Color myColor = ColorTranslator.FromHtml("#f2f2f2");
            SolidBrush brush;
            brush = new SolidBrush(myColor);
            SolidBrush brushWord = new SolidBrush(Color.Black);
            StringFormat strf = new StringFormat();
            strf.Alignment = StringAlignment.Center;
            strf.LineAlignment = StringAlignment.Center;
            e.Graphics.FillRectangle(brush, e.Bounds);
            // Paints each header with a light grey fill, a centred caption and a gray border one
            // pixel shorter than the bounds.
            e.Graphics.DrawString(e.Header.Text, new Font("微软雅黑", 11), brushWord, e.Bounds, strf);

            Pen p = new Pen(Color.Gray, 1);
            e.Graphics.DrawRectangle(p, new Rectangle(new Point(e.Bounds.X, e.Bounds.Y), new Size(e.Bounds.Width, e.Bounds.Height - 1)));
        }

        /// <summary>
        /// 调整最后一列宽度
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void listView_ColumnWidthChanged(object sender, ColumnWidthChangedEventArgs e)
        {
            ListView lv = (ListView)sender;
            int listviewWidth = lv.Width;
            int columnWidth = 0;
            // Sums the widths of all columns except the last.
            for (int i = 0; i < lv.Columns.Count - 1; i++)
            {
                columnWidth += lv.Columns[i].Width;
            }
            int listviewcolumntotalWidth = 0;
            for (int i = 0; i < lv.Columns.Count; i++)
            {
                listviewcolumntotalWidth += lv.Columns[i].Width;
            }
            if (listviewcolumntotalWidth != listviewWidth - 4)
            {
                if (listviewcolumntotalWidth + 4 < listviewWidth)
                {
                    // With all eight columns at the default width of 60 and a list 620 wide, the
                    // total is 480. Because 480 + 4 < 620, the last column becomes 620 − 420 − 4 =
                    // 196.
                    lv.Columns[lv.Columns.Count - 1].Width = listviewWidth - columnWidth - 4;
                }
            }
        }

        /// <summary>
        /// 默认绘制列表项
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void listView_DrawItem(object sender, DrawListViewItemEventArgs e)
        {
            e.DrawDefault = true;
        }

        private void listView_DrawSubItem(object sender, DrawListViewSubItemEventArgs e)
        {
            e.DrawDefault = true;
        }

        private void listView_SizeChanged(object sender, EventArgs e)
        {
            ListView lv = (ListView)sender;
            int listviewWidth = lv.Width;
            int columnWidth = 0;
            for (int i = 0; i < lv.Columns.Count - 1; i++)
            {
                columnWidth += lv.Columns[i].Width;
            }
            int listviewcolumntotalWidth = 0;
            for (int i = 0; i < lv.Columns.Count; i++)
            {
                listviewcolumntotalWidth += lv.Columns[i].Width;
            }
            if (listviewcolumntotalWidth != listviewWidth - 4)
            {
                if (listviewcolumntotalWidth + 4 < listviewWidth)
                {
                    // Same stretch as above, triggered by a change in the list's own size.
                    lv.Columns[lv.Columns.Count - 1].Width = listviewWidth - columnWidth - 4;
                }
            }
        }
        #endregion
        #region close,paint
        private void m_pibClose_Click(object sender, EventArgs e)
        {
            Close();
            // Closes the form, then disposes it explicitly.
            base.Dispose();
        }

        private void m_pibBg_Paint(object sender, PaintEventArgs e)
        {
            SolidBrush brush = new SolidBrush(Color.White);
            // Draws the caption in white at x 35; with the 36-pixel bar height, y is 36 / 5 = 7.
            // The bar starts hidden, so this runs only after it is made visible.
            e.Graphics.DrawString("基本信息查询", new Font("微软雅黑", 11), brush, new Point(35, m_pibBg.Height / 5));
        } 
        #endregion
        #region Component Designer generated code

        /// 清理所有正在使用的资源。
        protected override void Dispose(bool disposing)
        {
            // As in the designer pattern, components are released only during an explicit Dispose.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSelectRecord));
            this.m_lvResult = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.m_pibBg = new System.Windows.Forms.PictureBox();
            this.m_pibClose = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.m_pibBg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_pibClose)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.SuspendLayout();
            // 
            // m_lvResult
            // 
            this.m_lvResult.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5,
            this.columnHeader6,
            this.columnHeader7,
            this.columnHeader8});
            this.m_lvResult.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.m_lvResult.FullRowSelect = true;
            this.m_lvResult.GridLines = true;
            this.m_lvResult.HideSelection = false;
            this.m_lvResult.Location = new System.Drawing.Point(12, 42);
            this.m_lvResult.MultiSelect = false;
            this.m_lvResult.Name = "m_lvResult";
            this.m_lvResult.OwnerDraw = true;
            this.m_lvResult.Size = new System.Drawing.Size(620, 300);
            this.m_lvResult.TabIndex = 0;
            this.m_lvResult.UseCompatibleStateImageBehavior = false;
            this.m_lvResult.View = System.Windows.Forms.View.Details;
            this.m_lvResult.Visible = false;
            this.m_lvResult.ColumnWidthChanged += new System.Windows.Forms.ColumnWidthChangedEventHandler(this.listView_ColumnWidthChanged);
            this.m_lvResult.DrawColumnHeader += new System.Windows.Forms.DrawListViewColumnHeaderEventHandler(this.listView_DrawColumnHeader);
            this.m_lvResult.DrawItem += new System.Windows.Forms.DrawListViewItemEventHandler(this.listView_DrawItem);
            this.m_lvResult.DrawSubItem += new System.Windows.Forms.DrawListViewSubItemEventHandler(this.listView_DrawSubItem);
            this.m_lvResult.SizeChanged += new System.EventHandler(this.listView_SizeChanged);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "姓名";
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "性别";
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "婚姻状况";
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "学历";
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "职业";
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "单位";
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "地址";
            // 
            // columnHeader8
            // 
            this.columnHeader8.Text = "疾病史";
            // 
            // m_pibBg
            // 
            this.m_pibBg.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_pibBg.BackgroundImage")));
            this.m_pibBg.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.m_pibBg.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_pibBg.Location = new System.Drawing.Point(0, 0);
            this.m_pibBg.Name = "m_pibBg";
            this.m_pibBg.Size = new System.Drawing.Size(644, 36);
            this.m_pibBg.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.m_pibBg.TabIndex = 1;
            this.m_pibBg.TabStop = false;
            this.m_pibBg.Visible = false;
            this.m_pibBg.Paint += new System.Windows.Forms.PaintEventHandler(this.m_pibBg_Paint);
            // 
            // m_pibClose
            // 
            this.m_pibClose.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_pibClose.BackgroundImage")));
            this.m_pibClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.m_pibClose.Location = new System.Drawing.Point(598, 0);
            this.m_pibClose.Name = "m_pibClose";
            this.m_pibClose.Size = new System.Drawing.Size(46, 35);
            this.m_pibClose.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.m_pibClose.TabIndex = 2;
            this.m_pibClose.TabStop = false;
            this.m_pibClose.Click += new System.EventHandler(this.m_pibClose_Click);
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBox2.BackgroundImage")));
            this.pictureBox2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox2.Location = new System.Drawing.Point(2, 3);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(30, 31);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox2.TabIndex = 3;
            this.pictureBox2.TabStop = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.label1.Location = new System.Drawing.Point(41, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(0, 20);
            this.label1.TabIndex = 4;
            // 
            // frmSelectRecord
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(644, 350);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.m_pibClose);
            this.Controls.Add(this.m_pibBg);
            this.Controls.Add(this.m_lvResult);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSelectRecord";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "基本信息查询";
            this.Load += new System.EventHandler(this.frmSelectRecord_Load);
            ((System.ComponentModel.ISupportInitialize)(this.m_pibBg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_pibClose)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
