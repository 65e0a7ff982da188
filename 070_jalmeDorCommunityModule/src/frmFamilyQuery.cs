/*
 * Provides a family-search window. The user picks one of six criteria with the radio buttons and
 * types text. Pressing Enter, F5 or the query button turns that choice into a SQL LIKE condition
 * over the aliased columns f, c, p and i, and hands it to the controller built in
 * CreateController. Choosing a row by double-click or Enter casts the row's Tag to
 * clsFamilyRecord_VO, stores it in objSelectFamilyVO and sets DialogResult to Yes. The result list
 * draws its own headers and stretches its last column to fill the control's width.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using jalmeDor;
using jalmeDor.CommunitySystemVO;
using jalmeDor.Base.Global.Data;
using jalmeDor;
namespace jalmeDor.CommunityModule
{
	/// <summary>
	/// frmFamilyQuery 的摘要说明。
	/// </summary>
	public class frmFamilyQuery : global::jalmeDor.Base.Gui.frmMDI_Child_Base
	{
		/// <summary>
		/// Stays null until CreateController runs, so a search before then would throw
		/// NullReferenceException.
		/// </summary>
		private clsCtl_FamilyQuery m_objController;
		private global::System.Windows.Forms.GroupBox groupBox1;
		private global::System.Windows.Forms.RadioButton m_rdbJTBH;
		private global::System.Windows.Forms.RadioButton m_rdbHZSFZH;
		private global::System.Windows.Forms.RadioButton m_rdbHZZLKH;
		private global::System.Windows.Forms.RadioButton m_rdbHZBH;
		private global::System.Windows.Forms.RadioButton m_rdbHZXM;
		internal global::System.Windows.Forms.ListView m_lvResult;
        private global::System.Windows.Forms.ColumnHeader columnHeader1;
        private global::System.Windows.Forms.ColumnHeader columnHeader2;
		private global::System.Windows.Forms.ColumnHeader columnHeader3;
		private global::System.Windows.Forms.ColumnHeader columnHeader7;
		private Button xpButton1;
        private Button m_cmdQuery;
        internal System.Windows.Forms.TextBox m_txtFindText;
        /// <summary>
        /// Remains null unless a row is chosen, so callers should read it only after DialogResult
        /// is Yes.
        /// </summary>
        public CommunitySystemVO.clsFamilyRecord_VO objSelectFamilyVO = null;
        private RadioButton m_rdbJDAH;
		
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.IContainer components = null;
        public frmFamilyQuery()
        {
            InitializeComponent();
        }
		/// <summary>
		/// Builds the controller and passes it this form before handing off to the base
		/// implementation.
		/// </summary>
		public override void CreateController()
		{
			m_objController = new clsCtl_FamilyQuery();
			m_objController.Set_GUI_Apperance(this);
			base.CreateController ();
			
		}
		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Web 窗体设计器生成的代码
		
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.m_rdbJDAH = new System.Windows.Forms.RadioButton();
            this.xpButton1 = new System.Windows.Forms.Button();
            this.m_cmdQuery = new System.Windows.Forms.Button();
            this.m_txtFindText = new System.Windows.Forms.TextBox();
            this.m_rdbJTBH = new System.Windows.Forms.RadioButton();
            this.m_rdbHZSFZH = new System.Windows.Forms.RadioButton();
            this.m_rdbHZZLKH = new System.Windows.Forms.RadioButton();
            this.m_rdbHZBH = new System.Windows.Forms.RadioButton();
            this.m_rdbHZXM = new System.Windows.Forms.RadioButton();
            this.m_lvResult = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.White;
            this.groupBox1.Controls.Add(this.m_rdbJDAH);
            this.groupBox1.Controls.Add(this.xpButton1);
            this.groupBox1.Controls.Add(this.m_cmdQuery);
            this.groupBox1.Controls.Add(this.m_txtFindText);
            this.groupBox1.Controls.Add(this.m_rdbJTBH);
            this.groupBox1.Controls.Add(this.m_rdbHZSFZH);
            this.groupBox1.Controls.Add(this.m_rdbHZZLKH);
            this.groupBox1.Controls.Add(this.m_rdbHZBH);
            this.groupBox1.Controls.Add(this.m_rdbHZXM);
            this.groupBox1.Location = new System.Drawing.Point(8, 0);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox1.Size = new System.Drawing.Size(717, 130);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "检索条件";
            // 
            // m_rdbJDAH
            // 
            this.m_rdbJDAH.AutoSize = true;
            this.m_rdbJDAH.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbJDAH.Location = new System.Drawing.Point(585, 34);
            this.m_rdbJDAH.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbJDAH.Name = "m_rdbJDAH";
            this.m_rdbJDAH.Size = new System.Drawing.Size(94, 16);
            this.m_rdbJDAH.TabIndex = 6;
            this.m_rdbJDAH.Text = "户主旧档案号";
            this.m_rdbJDAH.UseVisualStyleBackColor = true;
            // 
            // xpButton1
            // 
            this.xpButton1.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.xpButton1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.xpButton1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(73)))), ((int)(((byte)(90)))), ((int)(((byte)(118)))));
            this.xpButton1.Location = new System.Drawing.Point(584, 73);
            this.xpButton1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.xpButton1.Name = "xpButton1";
            this.xpButton1.Size = new System.Drawing.Size(119, 34);
            this.xpButton1.TabIndex = 8;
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
            this.m_cmdQuery.Location = new System.Drawing.Point(451, 73);
            this.m_cmdQuery.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_cmdQuery.Name = "m_cmdQuery";
            this.m_cmdQuery.Size = new System.Drawing.Size(119, 34);
            this.m_cmdQuery.TabIndex = 7;
            this.m_cmdQuery.Text = "检索(F5)";
            this.m_cmdQuery.UseVisualStyleBackColor = true;
            this.m_cmdQuery.Click += new System.EventHandler(this.m_cmdQuery_Click);
            this.m_cmdQuery.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_button_MouseDown);
            this.m_cmdQuery.MouseLeave += new System.EventHandler(this.m_button_setMouseLeave);
            this.m_cmdQuery.MouseMove += new System.Windows.Forms.MouseEventHandler(this.m_button_setMouseMove);
            // 
            // m_txtFindText
            // 
            this.m_txtFindText.Location = new System.Drawing.Point(14, 77);
            this.m_txtFindText.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtFindText.Name = "m_txtFindText";
            this.m_txtFindText.Size = new System.Drawing.Size(422, 26);
            this.m_txtFindText.TabIndex = 0;
            this.m_txtFindText.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_txtFindText_KeyDown);
            // 
            // m_rdbJTBH
            // 
            this.m_rdbJTBH.AutoSize = true;
            this.m_rdbJTBH.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbJTBH.Location = new System.Drawing.Point(483, 34);
            this.m_rdbJTBH.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbJTBH.Name = "m_rdbJTBH";
            this.m_rdbJTBH.Size = new System.Drawing.Size(70, 16);
            this.m_rdbJTBH.TabIndex = 5;
            this.m_rdbJTBH.Text = "家庭编号";
            this.m_rdbJTBH.UseVisualStyleBackColor = true;
            this.m_rdbJTBH.CheckedChanged += new System.EventHandler(this.m_rdbHZXM_CheckedChanged);
            // 
            // m_rdbHZSFZH
            // 
            this.m_rdbHZSFZH.AutoSize = true;
            this.m_rdbHZSFZH.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbHZSFZH.Location = new System.Drawing.Point(350, 34);
            this.m_rdbHZSFZH.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbHZSFZH.Name = "m_rdbHZSFZH";
            this.m_rdbHZSFZH.Size = new System.Drawing.Size(94, 16);
            this.m_rdbHZSFZH.TabIndex = 4;
            this.m_rdbHZSFZH.Text = "户主身份证号";
            this.m_rdbHZSFZH.UseVisualStyleBackColor = true;
            this.m_rdbHZSFZH.CheckedChanged += new System.EventHandler(this.m_rdbHZXM_CheckedChanged);
            // 
            // m_rdbHZZLKH
            // 
            this.m_rdbHZZLKH.AutoSize = true;
            this.m_rdbHZZLKH.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbHZZLKH.Location = new System.Drawing.Point(216, 34);
            this.m_rdbHZZLKH.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbHZZLKH.Name = "m_rdbHZZLKH";
            this.m_rdbHZZLKH.Size = new System.Drawing.Size(94, 16);
            this.m_rdbHZZLKH.TabIndex = 3;
            this.m_rdbHZZLKH.Text = "户主诊疗卡号";
            this.m_rdbHZZLKH.UseVisualStyleBackColor = true;
            this.m_rdbHZZLKH.CheckedChanged += new System.EventHandler(this.m_rdbHZXM_CheckedChanged);
            // 
            // m_rdbHZBH
            // 
            this.m_rdbHZBH.AutoSize = true;
            this.m_rdbHZBH.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbHZBH.Location = new System.Drawing.Point(114, 34);
            this.m_rdbHZBH.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbHZBH.Name = "m_rdbHZBH";
            this.m_rdbHZBH.Size = new System.Drawing.Size(70, 16);
            this.m_rdbHZBH.TabIndex = 2;
            this.m_rdbHZBH.Text = "户主编号";
            this.m_rdbHZBH.UseVisualStyleBackColor = true;
            this.m_rdbHZBH.CheckedChanged += new System.EventHandler(this.m_rdbHZXM_CheckedChanged);
            // 
            // m_rdbHZXM
            // 
            this.m_rdbHZXM.AutoSize = true;
            this.m_rdbHZXM.Checked = true;
            this.m_rdbHZXM.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbHZXM.Location = new System.Drawing.Point(13, 34);
            this.m_rdbHZXM.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbHZXM.Name = "m_rdbHZXM";
            this.m_rdbHZXM.Size = new System.Drawing.Size(70, 16);
            this.m_rdbHZXM.TabIndex = 1;
            this.m_rdbHZXM.TabStop = true;
            this.m_rdbHZXM.Text = "户主姓名";
            this.m_rdbHZXM.UseVisualStyleBackColor = true;
            this.m_rdbHZXM.CheckedChanged += new System.EventHandler(this.m_rdbHZXM_CheckedChanged);
            // 
            // m_lvResult
            // 
            this.m_lvResult.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader7});
            this.m_lvResult.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_lvResult.FullRowSelect = true;
            this.m_lvResult.GridLines = true;
            this.m_lvResult.HideSelection = false;
            this.m_lvResult.Location = new System.Drawing.Point(7, 132);
            this.m_lvResult.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_lvResult.MultiSelect = false;
            this.m_lvResult.Name = "m_lvResult";
            this.m_lvResult.OwnerDraw = true;
            this.m_lvResult.Size = new System.Drawing.Size(717, 341);
            this.m_lvResult.TabIndex = 1;
            this.m_lvResult.UseCompatibleStateImageBehavior = false;
            this.m_lvResult.View = System.Windows.Forms.View.Details;
            this.m_lvResult.ColumnWidthChanged += new System.Windows.Forms.ColumnWidthChangedEventHandler(this.listView_ColumnWidthChanged);
            this.m_lvResult.DrawColumnHeader += new System.Windows.Forms.DrawListViewColumnHeaderEventHandler(this.listView_DrawColumnHeader);
            this.m_lvResult.DrawItem += new System.Windows.Forms.DrawListViewItemEventHandler(this.listView_DrawItem);
            this.m_lvResult.DrawSubItem += new System.Windows.Forms.DrawListViewSubItemEventHandler(this.listView_DrawSubItem);
            this.m_lvResult.SizeChanged += new System.EventHandler(this.listView_SizeChanged);
            this.m_lvResult.DoubleClick += new System.EventHandler(this.m_rdbHZXM_CheckedChanged);
            this.m_lvResult.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_lvResult_KeyDown);
            this.m_lvResult.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.m_lvResult_MouseDoubleClick);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "家庭编号";
            this.columnHeader1.Width = 120;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "户主姓名";
            this.columnHeader2.Width = 80;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "户主编号";
            this.columnHeader3.Width = 120;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "家庭地址";
            this.columnHeader7.Width = 300;
            // 
            // frmFamilyQuery
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(734, 480);
            this.Controls.Add(this.m_lvResult);
            this.Controls.Add(this.groupBox1);
            this.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.KeyPreview = true;
            this.Location = new System.Drawing.Point(0, 0);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.Name = "frmFamilyQuery";
            this.NeedTitle = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "检索家庭";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmFamilyQuery_KeyDown);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

		#endregion

		private void xpButton1_Click(object sender, System.EventArgs e)
		{
			this.Close ();
		}

		private void m_cmdQuery_Click(object sender, System.EventArgs e)
		{
			// The old results are cleared first, so a rejected empty search still leaves the list
			// blank.
			m_lvResult.Items.Clear();
			if (m_txtFindText.Text.Trim() == string.Empty)
			{
				MessageBox.Show ("请输入查询字符串。", "检索家庭", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				this.m_txtFindText.Focus();
				return;
			}
			else
			{
				string strFilter = string.Empty;
				// Each single quote is doubled, so input a'b becomes a''b and stays inside the
				// quoted SQL literal.
				string strFindText = m_txtFindText.Text.Trim().Replace("'", "''");
				// The first checked radio button decides the column. If none of them matched, an
				// empty filter would be passed on.
				if (m_rdbHZXM.Checked == true)
				{
					// For example, input abc yields " f.householdername_vchr like '%abc%'", which
					// matches any name containing abc.
					strFilter = " f.householdername_vchr like '%" + strFindText + "%'";
				}
				else if (m_rdbHZBH.Checked == true)
				{
					strFilter = " f.inhabitantcode_chr like '%" + strFindText + "%'";

				}
				else if (m_rdbHZZLKH.Checked == true)
				{
					strFilter = " c.patientcardid_chr like '%" + strFindText + "%'";
				}
				else if (m_rdbHZSFZH.Checked == true)
				{
					strFilter = " p.idcard_chr like '%" + strFindText + "%'";
				}
                else if (m_rdbJTBH.Checked == true)
				{
                    strFilter = " f.familycord_chr like '%" + strFindText + "%'";
				}
                else if (m_rdbJDAH.Checked == true)
                {
                    strFilter = " i.extendid_vchr like '%" + strFindText + "%'";
                }

				// Only the condition text is built here. Running the query is left to the
				// controller.
				m_objController.m_mthGetFamilyInfo(strFilter);
			}
		}

		private void m_lvResult_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (m_lvResult.SelectedItems.Count > 0)
			{
                // The row's Tag must hold a clsFamilyRecord_VO, or the cast throws
                // InvalidCastException. Setting DialogResult closes a form shown modally.
                objSelectFamilyVO = (CommunitySystemVO.clsFamilyRecord_VO)m_lvResult.SelectedItems[0].Tag;
                this.DialogResult = DialogResult.Yes;
			}
		}

		private void m_txtFindText_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// The null sender and arguments are harmless because the query handler never reads
			// them.
			if (e.KeyCode == Keys.Return)
				m_cmdQuery_Click (null, null);
		}

		private void m_lvResult_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				if (m_lvResult.SelectedItems.Count > 0)
				{
                    objSelectFamilyVO = (CommunitySystemVO.clsFamilyRecord_VO)m_lvResult.SelectedItems[0].Tag;
                    this.DialogResult = DialogResult.Yes;
				}
			}
		}

		/// <summary>
		/// Every branch does the same thing, so switching criterion just returns the cursor to the
		/// search box.
		/// </summary>
		private void m_rdbHZXM_CheckedChanged(object sender, System.EventArgs e)
		{
			if (m_rdbHZXM.Checked == true)
				this.m_txtFindText.Focus();
			else if (m_rdbHZBH.Checked == true)
				this.m_txtFindText.Focus();
			else if (m_rdbHZZLKH.Checked == true)
				this.m_txtFindText.Focus();
			else if (m_rdbHZSFZH.Checked == true)
				this.m_txtFindText.Focus();
			else if (m_rdbJTBH.Checked == true)
				this.m_txtFindText.Focus();
		}

		private void frmFamilyQuery_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// KeyPreview is on, so F5 and Esc reach this handler whichever control has focus.
			if (e.KeyCode == Keys.F5)
			{
				m_cmdQuery_Click(null, null);
			}
			else if (e.KeyCode == Keys.Escape)
			{
				xpButton1_Click(null, null);
			}
		}


		#region Set Button Style For Search

		/// <summary>
		/// Applies the orange hover look. m_button_setMouseLeave puts back the designer colours.
		/// </summary>
		public void m_button_setMouseMove(object sender, MouseEventArgs e)
		{
			((System.Windows.Forms.Button)sender).FlatAppearance.MouseOverBackColor = Color.FromArgb(255, 137, 33);
			((System.Windows.Forms.Button)sender).ForeColor = Color.White;
			((System.Windows.Forms.Button)sender).FlatAppearance.BorderColor = Color.FromArgb(230, 124, 30);
		}

		public void m_button_setMouseLeave(object sender, EventArgs e)
		{
			((System.Windows.Forms.Button)sender).BackColor = Color.White;
			((System.Windows.Forms.Button)sender).ForeColor = Color.FromArgb(73, 90, 118);
			((System.Windows.Forms.Button)sender).FlatAppearance.BorderColor = Color.Silver;
		}

		// 鼠标按下事件
		private void m_button_MouseDown(object sender, MouseEventArgs e)
		{
			((System.Windows.Forms.Button)sender).FlatAppearance.MouseDownBackColor = Color.FromArgb(255, 137, 33);
		}

		#endregion Set Button Style For Search

		#region Set listview Style
		// 绘制ColumnHeader事件
		private void listView_DrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e)
		{
			// 设置表头的背景色
			Color colorbkf = ColorTranslator.FromHtml("#f2f2f2");
			// Each header paint creates a new light-grey brush to fill the header cell.
			SolidBrush brushbkf = new SolidBrush(colorbkf);
			// 设置字体颜色
			SolidBrush brushFont = new SolidBrush(Color.Black);
			StringFormat stringFormat1 = new StringFormat();
			stringFormat1.Alignment = StringAlignment.Center;
			stringFormat1.LineAlignment = StringAlignment.Center;

			e.Graphics.FillRectangle(brushbkf, e.Bounds);
			// Header text is centred both ways within the cell, in an 11-point font.
			e.Graphics.DrawString(e.Header.Text, new System.Drawing.Font("微软雅黑", 11), brushFont, e.Bounds, stringFormat1);

			Pen objPen = new Pen(Color.Gray, 1);
			// The height is reduced by one pixel so the bottom border line falls inside e.Bounds.
			e.Graphics.DrawRectangle(objPen, new Rectangle(new Point(e.Bounds.X, e.Bounds.Y), new Size(e.Bounds.Width, e.Bounds.Height - 1)));

		}

		// 当调整列宽时
		private void listView_ColumnWidthChanged(object sender, ColumnWidthChangedEventArgs e)
		{
			// Widens only the last column so all columns together fill the width minus 4 pixels.
			// For example, with a width of 717 and columns 120, 80, 120 and 300: n=320, m=620, and
			// 624<717, so the last column becomes 717-320-4=393. Setting that width raises this
			// event again. On that pass m equals 713, which is lvWidth-4, so the recursion stops.
			// If the columns are already wider than the list, nothing changes.
			ListView lsv = (ListView)sender;
			int lvWidth = lsv.Width;
			int n = 0;
			// 前（n-1）列的总宽度
			for (int i = 0; i < lsv.Columns.Count - 1; i++)
			{
				n += lsv.Columns[i].Width;
			}

			int m = 0;
			// 所有列的宽度
			for (int i = 0; i < lsv.Columns.Count; i++)
			{
				m += lsv.Columns[i].Width;
			}
			if (m != (lvWidth - 4)) // 如果不相等
			{
				if (m + 4 < lvWidth) // 如果所有列的宽度小于ListView的宽度
				{
					lsv.Columns[lsv.Columns.Count - 1].Width = (lvWidth - n - 4); // 改变第n列的宽度
				}
			}
		}

		// 设置颜色
		private void listView_DrawItem(object sender, DrawListViewItemEventArgs e)
		{
			// Rows are drawn by the system. Only the column headers are custom-painted.
			e.DrawDefault = true;
		}

		// 设置颜色
		private void listView_DrawSubItem(object sender, DrawListViewSubItemEventArgs e)
		{
			e.DrawDefault = true;
		}

		// 大小改变
		private void listView_SizeChanged(object sender, EventArgs e)
		{
			// Repeats the last-column stretch from listView_ColumnWidthChanged whenever the list
			// itself is resized.
			ListView lsv = (ListView)sender;
			int lvWidth = lsv.Width;
			int n = 0;
			// 前（n-1）列的总宽度
			for (int i = 0; i < lsv.Columns.Count - 1; i++)
			{
				n += lsv.Columns[i].Width;
			}
			int m = 0;
			// 所有列的宽度
			for (int i = 0; i < lsv.Columns.Count; i++)
			{
				m += lsv.Columns[i].Width;
			}
			if (m != (lvWidth - 4)) // 如果不相等
			{
				if (m + 4 < lvWidth) // 如果所有列的宽度小于ListView的宽度
				{
					lsv.Columns[lsv.Columns.Count - 1].Width = (lvWidth - n - 4); // 改变最n列的宽度
				}
			}
		}
		#endregion
	}
}
