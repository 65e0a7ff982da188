/*
 * Implements a searchable view of residents' death records that a host hosts as a work item
 * through the IWorkItem members. The user picks one of three radio buttons (name, resident code or
 * ID card) and types text. The query button validates that text, builds a SQL condition with a `?`
 * placeholder and a matching parameter value, and passes both plus this control to
 * clsCtl_InhabitantQuery. Double-clicking a row in the result list opens frm_SelectDeathProve for
 * that row's first-column value. The remaining handlers restyle the flat buttons on mouse events,
 * paint the list headers and stretch the last column to fill the list.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Xsl;

namespace com.obsania.jalmeDor.CommunityModule.Viewer
{
	/// <summary>
	/// frmDeaht 的摘要说明。
	/// </summary>
	public class frmDeaht : System.Windows.Forms.UserControl, global::jalmeDor.CommunitySystem.IWorkItem
	{
		#region controls
		private System.Windows.Forms.GroupBox groupBox1;
		/// <summary>
		/// Designer container for components. It stays null unless the designer adds components,
		/// which is why Dispose checks it before disposing.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

        private Button xpButton1;
        private Button m_cmdQuery;
        /// <summary>
        /// Internal rather than private, so other code in the same assembly can read or set the
        /// search text.
        /// </summary>
        internal TextBox m_txtFindText;
        private RadioButton m_rdbSFZH;
        private RadioButton m_rdbJMBH;
        private RadioButton m_rdbJMXM;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
        private ColumnHeader columnHeader4;
        private ColumnHeader columnHeader5;
        private ColumnHeader columnHeader6;
        private ColumnHeader columnHeader7;
        /// <summary>
        /// Internal, so other code in the assembly, such as the controller that receives this
        /// control, can reach the result list.
        /// </summary>
        internal ListView m_lvResult;
        #endregion

        #region constructor and destructor
		public frmDeaht()
		{
			// 该调用是 Windows.Forms 窗体设计器所必需的。
			InitializeComponent();
		}
		#endregion
		#region IWorkItem 成员

		public void Activate()
		{
		}

		public void Clear()
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public void Delete()
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public void Exit()
		{
			// The host is whatever form currently contains this control, so Exit assumes the
			// control has already been placed on a form.
			System.Windows.Forms.Form frmMainWindow = this.FindForm();
			frmMainWindow.Controls.Remove(this);
			// The control is detached from the host's Controls first and only then disposed.
			base.Dispose();
		}

		public string ItemName
		{
			get
			{
				// Returns the control's Name, which InitializeComponent sets to "frmDeaht".
				return this.Name;
			}
		}

		public void Print()
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public void Save()
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public string Title
		{
			get
			{
				// The title shown for this work item is the AccessibleDescription assigned in
				// InitializeComponent.
				return this.AccessibleDescription;
			}
		}

		public void onKeyDown(KeyEventArgs e)
		{

		}
		#endregion

        #region private function
        /// <summary>
        /// 返回按钮单击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void xpButton1_Click(object sender, EventArgs e)
        {
            // The return button closes the view through the same path the host would use.
            this.Exit();
        }

        private void m_cmdQuery_Click(object sender, EventArgs e)
        {
            // A new controller is created for every query, so no state carries over between
            // searches.
            global::jalmeDor.CommunityModule.clsCtl_InhabitantQuery controller = new global::jalmeDor.CommunityModule.clsCtl_InhabitantQuery();
            // The list is cleared before validation, so rejected input also leaves it empty.
            m_lvResult.Items.Clear();
            if (m_txtFindText.Text.Trim() == string.Empty)
            {
                MessageBox.Show("请输入查询字符串。", "检索居民", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                m_txtFindText.Focus();
                return;
            }
            else
            {
                string strSearchFileld = string.Empty;
                string strSearchValue = string.Empty;
                // Each radio button selects which column the placeholder condition tests; name is
                // checked by default in InitializeComponent.
                if (m_rdbJMXM.Checked == true)
                {
                    // Name searches need at least two characters after trimming, so a single
                    // character is rejected.
                    if (m_txtFindText.Text.Trim().Length < 2)
                    {
                        MessageBox.Show("按名字查询请至少输入两位字符。", "检索居民", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        m_txtFindText.Focus();
                        return;
                    }
                    // The value is bound to `?` rather than concatenated into the SQL text; the
                    // leading space lets the caller append the condition.
                    strSearchFileld = " t.name_vchr like ?";
                }
                else if (m_rdbJMBH.Checked == true)
                {
                    strSearchFileld = " t.inhabitantcode_chr like ?";
                }
                else if (m_rdbSFZH.Checked == true)
                {
                    // ID card input must be exactly 15 or 18 characters after trimming; any other
                    // length is rejected before the query runs.
                    if (m_txtFindText.Text.Trim().Length != 15 & m_txtFindText.Text.Trim().Length != 18)
                    {
                        MessageBox.Show("按身份证查询请输入15位或18位身份证号。", "检索居民", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        m_txtFindText.Focus();
                        return;
                    }
                    strSearchFileld = " t.idcard_chr = ?";
                }
                // Name and code searches use a prefix match, so "张" becomes "张%". ID card search
                // uses an exact match. The final branch wraps the text in % on both sides and runs
                // only when none of the three radio buttons is checked.
                if (m_rdbJMXM.Checked || m_rdbJMBH.Checked)
                    strSearchValue = m_txtFindText.Text.Trim() + "%";
                else if (m_rdbSFZH.Checked)
                    strSearchValue = m_txtFindText.Text.Trim();
                else
                    strSearchValue = "%" + m_txtFindText.Text.Trim() + "%";
                // Both the condition and the value go to the controller together with this
                // control.
                controller.m_mthGetInhabitantDeathInfo(strSearchFileld, strSearchValue, this);
            }
        }

        private void m_lvResult_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Reads the first column (resident record number) of the first selected row.
            string strCardNo = m_lvResult.SelectedItems[0].SubItems[0].Text;
            frm_SelectDeathProve frm = new frm_SelectDeathProve();
            frm.m_StrPatientCardNo = strCardNo;
            // Shown non-modally, so this view remains usable while the new form is open.
            frm.Show();
        }
        #endregion

        #region button and list
        /// <summary>
        /// On hover the flat button gets an orange background with white text and a darker orange
        /// border.
        /// </summary>
        public void m_button_setMouseMove(object sender, MouseEventArgs e)
        {
            ((Button)sender).FlatAppearance.MouseOverBackColor = Color.FromArgb(255, 137, 33);
            ((Button)sender).ForeColor = Color.White;
            ((Button)sender).FlatAppearance.BorderColor = Color.FromArgb(230, 124, 30);
        }

        /// <summary>
        /// Restores the colours that InitializeComponent gives both buttons: white background,
        /// blue-grey text and a silver border.
        /// </summary>
        public void m_button_setMouseLeave(object sender, EventArgs e)
        {
            ((Button)sender).BackColor = Color.White;
            ((Button)sender).ForeColor = Color.FromArgb(73, 90, 118);
            ((Button)sender).FlatAppearance.BorderColor = Color.Silver;
        }

        /// <summary>
        /// 按钮鼠标事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_button_MouseDown(object sender, MouseEventArgs e)
        {
            ((Button)sender).FlatAppearance.MouseDownBackColor = Color.FromArgb(255, 137, 33);
        }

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
            // With OwnerDraw on, headers are drawn entirely here: a light grey fill, then the
            // caption centred in both directions.
            e.Graphics.FillRectangle(brush, e.Bounds);
            e.Graphics.DrawString(e.Header.Text, new Font("微软雅黑", 11), brushWord, e.Bounds, strf);

            Pen p = new Pen(Color.Gray, 1);
            // Height is reduced by 1 so the bottom edge of the border stays inside the header
            // bounds.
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
            // Sums every column except the last; this sum is used to size the last column.
            for (int i = 0; i < lv.Columns.Count - 1; i++)
            {
                columnWidth += lv.Columns[i].Width;
            }
            int listviewcolumntotalWidth = 0;
            for (int i = 0; i < lv.Columns.Count; i++)
            {
                listviewcolumntotalWidth += lv.Columns[i].Width;
            }
            // At the designed size the columns total 93+60+60+111+83+116+72 = 595, which equals
            // 599 − 4, so nothing changes. If the list is widened to 700, the last column becomes
            // 700 − 523 − 4 = 173. The column only grows; it never shrinks.
            if (listviewcolumntotalWidth != listviewWidth - 4)
            {
                if (listviewcolumntotalWidth + 4 < listviewWidth)
                {
                    // Setting Width raises ColumnWidthChanged again. On that pass the total equals
                    // width − 4, so the handler stops.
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
            // Items and sub-items use default drawing, so only the headers are custom painted.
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
                    // Applies the same last-column stretch when the list itself is resized.
                    lv.Columns[lv.Columns.Count - 1].Width = listviewWidth - columnWidth - 4;
                }
            }
        }
        #endregion 
        #region Component Designer generated code
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
		{
			// Designer components are released only on an explicit Dispose, not from a finalizer.
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.xpButton1 = new System.Windows.Forms.Button();
            this.m_cmdQuery = new System.Windows.Forms.Button();
            this.m_txtFindText = new System.Windows.Forms.TextBox();
            this.m_rdbSFZH = new System.Windows.Forms.RadioButton();
            this.m_rdbJMBH = new System.Windows.Forms.RadioButton();
            this.m_rdbJMXM = new System.Windows.Forms.RadioButton();
            this.m_lvResult = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.White;
            this.groupBox1.Controls.Add(this.xpButton1);
            this.groupBox1.Controls.Add(this.m_cmdQuery);
            this.groupBox1.Controls.Add(this.m_txtFindText);
            this.groupBox1.Controls.Add(this.m_rdbSFZH);
            this.groupBox1.Controls.Add(this.m_rdbJMBH);
            this.groupBox1.Controls.Add(this.m_rdbJMXM);
            this.groupBox1.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(630, 87);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "检索条件";
            // 
            // xpButton1
            // 
            this.xpButton1.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.xpButton1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.xpButton1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(73)))), ((int)(((byte)(90)))), ((int)(((byte)(118)))));
            this.xpButton1.Location = new System.Drawing.Point(512, 51);
            this.xpButton1.Name = "xpButton1";
            this.xpButton1.Size = new System.Drawing.Size(104, 30);
            this.xpButton1.TabIndex = 7;
            this.xpButton1.Text = "返回(Esc)";
            this.xpButton1.UseVisualStyleBackColor = true;
            this.xpButton1.Click += new System.EventHandler(this.xpButton1_Click);
            this.xpButton1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_button_MouseDown);
            this.xpButton1.MouseLeave += new System.EventHandler(this.m_button_setMouseLeave);
            this.xpButton1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.m_button_setMouseMove);
            // 
            // m_cmdQuery
            // 
            this.m_cmdQuery.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.m_cmdQuery.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_cmdQuery.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(73)))), ((int)(((byte)(90)))), ((int)(((byte)(118)))));
            this.m_cmdQuery.Location = new System.Drawing.Point(402, 51);
            this.m_cmdQuery.Name = "m_cmdQuery";
            this.m_cmdQuery.Size = new System.Drawing.Size(104, 30);
            this.m_cmdQuery.TabIndex = 6;
            this.m_cmdQuery.Text = "检索(F5)";
            this.m_cmdQuery.UseVisualStyleBackColor = true;
            this.m_cmdQuery.Click += new System.EventHandler(this.m_cmdQuery_Click);
            this.m_cmdQuery.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_button_MouseDown);
            this.m_cmdQuery.MouseLeave += new System.EventHandler(this.m_button_setMouseLeave);
            this.m_cmdQuery.MouseMove += new System.Windows.Forms.MouseEventHandler(this.m_button_setMouseMove);
            // 
            // m_txtFindText
            // 
            this.m_txtFindText.Location = new System.Drawing.Point(17, 55);
            this.m_txtFindText.Name = "m_txtFindText";
            this.m_txtFindText.Size = new System.Drawing.Size(379, 23);
            this.m_txtFindText.TabIndex = 0;
            // 
            // m_rdbSFZH
            // 
            this.m_rdbSFZH.AutoSize = true;
            this.m_rdbSFZH.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbSFZH.Location = new System.Drawing.Point(220, 24);
            this.m_rdbSFZH.Name = "m_rdbSFZH";
            this.m_rdbSFZH.Size = new System.Drawing.Size(73, 21);
            this.m_rdbSFZH.TabIndex = 4;
            this.m_rdbSFZH.Text = "身份证号";
            this.m_rdbSFZH.UseVisualStyleBackColor = true;
            // 
            // m_rdbJMBH
            // 
            this.m_rdbJMBH.AutoSize = true;
            this.m_rdbJMBH.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbJMBH.Location = new System.Drawing.Point(119, 24);
            this.m_rdbJMBH.Name = "m_rdbJMBH";
            this.m_rdbJMBH.Size = new System.Drawing.Size(73, 21);
            this.m_rdbJMBH.TabIndex = 2;
            this.m_rdbJMBH.Text = "居民编号";
            this.m_rdbJMBH.UseVisualStyleBackColor = true;
            // 
            // m_rdbJMXM
            // 
            this.m_rdbJMXM.AutoSize = true;
            this.m_rdbJMXM.Checked = true;
            this.m_rdbJMXM.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbJMXM.Location = new System.Drawing.Point(20, 24);
            this.m_rdbJMXM.Name = "m_rdbJMXM";
            this.m_rdbJMXM.Size = new System.Drawing.Size(73, 21);
            this.m_rdbJMXM.TabIndex = 1;
            this.m_rdbJMXM.TabStop = true;
            this.m_rdbJMXM.Text = "居民姓名";
            this.m_rdbJMXM.UseVisualStyleBackColor = true;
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
            this.columnHeader7});
            this.m_lvResult.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.m_lvResult.FullRowSelect = true;
            this.m_lvResult.GridLines = true;
            this.m_lvResult.HideSelection = false;
            this.m_lvResult.Location = new System.Drawing.Point(16, 106);
            this.m_lvResult.Name = "m_lvResult";
            this.m_lvResult.OwnerDraw = true;
            this.m_lvResult.Size = new System.Drawing.Size(599, 187);
            this.m_lvResult.TabIndex = 3;
            this.m_lvResult.UseCompatibleStateImageBehavior = false;
            this.m_lvResult.View = System.Windows.Forms.View.Details;
            this.m_lvResult.ColumnWidthChanged += new System.Windows.Forms.ColumnWidthChangedEventHandler(this.listView_ColumnWidthChanged);
            this.m_lvResult.DrawColumnHeader += new System.Windows.Forms.DrawListViewColumnHeaderEventHandler(this.listView_DrawColumnHeader);
            this.m_lvResult.DrawItem += new System.Windows.Forms.DrawListViewItemEventHandler(this.listView_DrawItem);
            this.m_lvResult.DrawSubItem += new System.Windows.Forms.DrawListViewSubItemEventHandler(this.listView_DrawSubItem);
            this.m_lvResult.SizeChanged += new System.EventHandler(this.listView_SizeChanged);
            this.m_lvResult.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.m_lvResult_MouseDoubleClick);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "居民档案号";
            this.columnHeader1.Width = 93;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "姓名";
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "性别";
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "身份证";
            this.columnHeader4.Width = 111;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "住址";
            this.columnHeader5.Width = 83;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "所在社区";
            this.columnHeader6.Width = 116;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "档案状态";
            this.columnHeader7.Width = 72;
            // 
            // frmDeaht
            // 
            this.AccessibleDescription = "居民死亡信息查询";
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.m_lvResult);
            this.Controls.Add(this.groupBox1);
            this.Name = "frmDeaht";
            this.Size = new System.Drawing.Size(630, 296);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }
		#endregion
    }
}
