/*
 * Lets the user look up a resident by one of several identifiers and pick one from the result
 * list, optionally narrowed by the resident type set through M_intInhabitantType. The search
 * button, Enter in the text box and F5 all build a filter fragment with one ? placeholder plus a
 * matching value, and hand both to clsCtl_InhabitantQuery.m_mthGetInhabitantInfo. Rows are read
 * back from m_lvResult, whose item Tags are expected to hold clsInhabitantRecord_VO objects.
 * Double-click or Enter on a row stores that record in objSelectInhabitantVO and sets DialogResult
 * to Yes. The two-argument constructor switches the form into a follow-up reminder mode: Load
 * hides the search inputs, runs one date-based query and closes the form if nothing comes back.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor;
using jalmeDor.Base.Gui;

namespace jalmeDor.CommunityModule
{
	/// <summary>
	/// 检索居民
	/// </summary>
	public class frmInhabitantQuery : jalmeDor.Base.Gui.frmMDI_Child_Base
	{
		//连接api层的控制器
		private jalmeDor.CommunityModule.clsCtl_InhabitantQuery m_objController;
		//-- Windows Form 设计器支持所必需的 --
		private System.Windows.Forms.GroupBox groupBox1;
		//---------------------------------------
        private System.Windows.Forms.Button xpButton1;
        private System.Windows.Forms.Button m_cmdQuery;
        /// <summary>
        /// 查询实体文本框
        /// </summary>
        internal System.Windows.Forms.TextBox m_txtFindText;
        /// <summary>
        /// These radio buttons and m_rdbJDAH form one group inside groupBox1; m_rdbJMXM starts
        /// checked, so a name search is the default.
        /// </summary>
        private System.Windows.Forms.RadioButton m_rdbSFZH;
        private System.Windows.Forms.RadioButton m_rdbZLKH;
        private System.Windows.Forms.RadioButton m_rdbJMBH;
        private System.Windows.Forms.RadioButton m_rdbJMXM;
        /// <summary>
        /// 居民信息列表
        /// </summary>
        internal System.Windows.Forms.ListView m_lvResult;
        /// <summary>
        /// The designer adds the columns in the order 1, 2, 3, 7, 4, 8, 5, 6, so the numbering does
        /// not match on-screen position; the last column shown is the one the resize handlers
        /// stretch.
        /// </summary>
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.ColumnHeader columnHeader8;
        private System.Windows.Forms.RadioButton m_rdbJDAH;
		/// <summary>
		/// 查询居民类型
		/// </summary>
		public int M_intInhabitantType
		{
			// Values 1, 2 and 3 add an age or sex condition in m_cmdQuery_Click; 0 and any other
			// value add nothing.
			get{ return m_intInhabitantType; }
			set{ m_intInhabitantType = value; }
		}
		/// <summary>
		/// 返回选中的居民实体
		/// </summary>
		public jalmeDor.CommunitySystemVO.clsInhabitantRecord_VO objSelectInhabitantVO=null;

		/// <summary>
		/// 查询居民类型
		/// </summary>
		private int m_intInhabitantType=0;
        /// <summary>
        /// Only the two-argument constructor sets this to 1; frmInhabitantQuery_Load runs the
        /// reminder query only in that case.
        /// </summary>
        private int m_intStatusFrm = 0;
        /// <summary>
        /// Picks which reminder query Load builds: 0, 1 or 2. Any other value builds no query, so
        /// the list stays empty and the form closes.
        /// </summary>
        private int intViewTpye = 0;
        /// <summary>
        /// Number of days added to today's date to form the follow-up date that the reminder query
        /// matches.
        /// </summary>
        private long p_intSetStatus = 0;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// 构造函数
        /// </summary>
        public frmInhabitantQuery()
		{
			// Leaves m_intStatusFrm at 0, which gives the interactive search form.
			InitializeComponent();
		}

        /// <summary>
        /// 构造函数
        /// </summary>
        public frmInhabitantQuery(int intViewTpye, long p_intSetStatus)
        {
            InitializeComponent();
            // Marks reminder mode for frmInhabitantQuery_Load.
            m_intStatusFrm = 1;
            this.intViewTpye = intViewTpye;
            this.p_intSetStatus = p_intSetStatus;
        }

		public override void CreateController()
		{
			// m_objController is assigned only here, and every query and the resident-number
			// lookup go through it, so this override must have run before any search.
			m_objController = new jalmeDor.CommunityModule.clsCtl_InhabitantQuery();
			m_objController.Set_GUI_Apperance(this);

			base.CreateController();
		}

		#region 清理所有正在使用的资源
		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Designer components are released only when disposing is true; the base class gets
			// its call either way.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent() {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.m_rdbJDAH = new System.Windows.Forms.RadioButton();
            this.xpButton1 = new System.Windows.Forms.Button();
            this.m_cmdQuery = new System.Windows.Forms.Button();
            this.m_txtFindText = new System.Windows.Forms.TextBox();
            this.m_rdbSFZH = new System.Windows.Forms.RadioButton();
            this.m_rdbZLKH = new System.Windows.Forms.RadioButton();
            this.m_rdbJMBH = new System.Windows.Forms.RadioButton();
            this.m_rdbJMXM = new System.Windows.Forms.RadioButton();
            this.m_lvResult = new System.Windows.Forms.ListView();
            this.columnHeader1 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader2 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader3 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader7 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader4 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader8 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader5 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader6 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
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
            this.groupBox1.Controls.Add(this.m_rdbSFZH);
            this.groupBox1.Controls.Add(this.m_rdbZLKH);
            this.groupBox1.Controls.Add(this.m_rdbJMBH);
            this.groupBox1.Controls.Add(this.m_rdbJMXM);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox1.Size = new System.Drawing.Size(715, 100);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "检索条件";
            // 
            // m_rdbJDAH
            // 
            this.m_rdbJDAH.AutoSize = true;
            this.m_rdbJDAH.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbJDAH.Location = new System.Drawing.Point(473, 22);
            this.m_rdbJDAH.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbJDAH.Name = "m_rdbJDAH";
            this.m_rdbJDAH.Size = new System.Drawing.Size(110, 24);
            this.m_rdbJDAH.TabIndex = 17;
            this.m_rdbJDAH.Text = "居民旧档案号";
            this.m_rdbJDAH.UseVisualStyleBackColor = true;
            // 
            // xpButton1
            // 
            this.xpButton1.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.xpButton1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.xpButton1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(73)))), ((int)(((byte)(90)))), ((int)(((byte)(118)))));
            this.xpButton1.Location = new System.Drawing.Point(586, 50);
            this.xpButton1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.xpButton1.Name = "xpButton1";
            this.xpButton1.Size = new System.Drawing.Size(95, 34);
            this.xpButton1.TabIndex = 16;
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
            this.m_cmdQuery.Location = new System.Drawing.Point(477, 50);
            this.m_cmdQuery.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_cmdQuery.Name = "m_cmdQuery";
            this.m_cmdQuery.Size = new System.Drawing.Size(95, 34);
            this.m_cmdQuery.TabIndex = 15;
            this.m_cmdQuery.Text = "检索(F5)";
            this.m_cmdQuery.UseVisualStyleBackColor = true;
            this.m_cmdQuery.Click += new System.EventHandler(this.m_cmdQuery_Click);
            this.m_cmdQuery.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_button_MouseDown);
            this.m_cmdQuery.MouseLeave += new System.EventHandler(this.m_button_setMouseLeave);
            this.m_cmdQuery.MouseMove += new System.Windows.Forms.MouseEventHandler(this.m_button_setMouseMove);
            // 
            // m_txtFindText
            // 
            this.m_txtFindText.Location = new System.Drawing.Point(19, 54);
            this.m_txtFindText.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtFindText.Name = "m_txtFindText";
            this.m_txtFindText.Size = new System.Drawing.Size(452, 26);
            this.m_txtFindText.TabIndex = 0;
            this.m_txtFindText.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_txtFindText_KeyDown);
            // 
            // m_rdbSFZH
            // 
            this.m_rdbSFZH.AutoSize = true;
            this.m_rdbSFZH.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbSFZH.Location = new System.Drawing.Point(362, 22);
            this.m_rdbSFZH.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbSFZH.Name = "m_rdbSFZH";
            this.m_rdbSFZH.Size = new System.Drawing.Size(82, 24);
            this.m_rdbSFZH.TabIndex = 4;
            this.m_rdbSFZH.Text = "身份证号";
            this.m_rdbSFZH.UseVisualStyleBackColor = true;
            this.m_rdbSFZH.CheckedChanged += new System.EventHandler(this.m_rdbJMXM_CheckedChanged);
            // 
            // m_rdbZLKH
            // 
            this.m_rdbZLKH.AutoSize = true;
            this.m_rdbZLKH.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbZLKH.Location = new System.Drawing.Point(249, 22);
            this.m_rdbZLKH.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbZLKH.Name = "m_rdbZLKH";
            this.m_rdbZLKH.Size = new System.Drawing.Size(82, 24);
            this.m_rdbZLKH.TabIndex = 3;
            this.m_rdbZLKH.Text = "诊疗卡号";
            this.m_rdbZLKH.UseVisualStyleBackColor = true;
            this.m_rdbZLKH.CheckedChanged += new System.EventHandler(this.m_rdbJMXM_CheckedChanged);
            // 
            // m_rdbJMBH
            // 
            this.m_rdbJMBH.AutoSize = true;
            this.m_rdbJMBH.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbJMBH.Location = new System.Drawing.Point(136, 22);
            this.m_rdbJMBH.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbJMBH.Name = "m_rdbJMBH";
            this.m_rdbJMBH.Size = new System.Drawing.Size(82, 24);
            this.m_rdbJMBH.TabIndex = 2;
            this.m_rdbJMBH.Text = "居民编号";
            this.m_rdbJMBH.UseVisualStyleBackColor = true;
            this.m_rdbJMBH.CheckedChanged += new System.EventHandler(this.m_rdbJMXM_CheckedChanged);
            // 
            // m_rdbJMXM
            // 
            this.m_rdbJMXM.AutoSize = true;
            this.m_rdbJMXM.Checked = true;
            this.m_rdbJMXM.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbJMXM.Location = new System.Drawing.Point(23, 22);
            this.m_rdbJMXM.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbJMXM.Name = "m_rdbJMXM";
            this.m_rdbJMXM.Size = new System.Drawing.Size(82, 24);
            this.m_rdbJMXM.TabIndex = 1;
            this.m_rdbJMXM.TabStop = true;
            this.m_rdbJMXM.Text = "居民姓名";
            this.m_rdbJMXM.UseVisualStyleBackColor = true;
            this.m_rdbJMXM.CheckedChanged += new System.EventHandler(this.m_rdbJMXM_CheckedChanged);
            // 
            // m_lvResult
            // 
            this.m_lvResult.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader7,
            this.columnHeader4,
            this.columnHeader8,
            this.columnHeader5,
            this.columnHeader6});
            this.m_lvResult.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_lvResult.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_lvResult.FullRowSelect = true;
            this.m_lvResult.GridLines = true;
            this.m_lvResult.HideSelection = false;
            this.m_lvResult.Location = new System.Drawing.Point(0, 100);
            this.m_lvResult.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_lvResult.MultiSelect = false;
            this.m_lvResult.Name = "m_lvResult";
            this.m_lvResult.OwnerDraw = true;
            this.m_lvResult.Size = new System.Drawing.Size(715, 329);
            this.m_lvResult.TabIndex = 2;
            this.m_lvResult.UseCompatibleStateImageBehavior = false;
            this.m_lvResult.View = System.Windows.Forms.View.Details;
            this.m_lvResult.ColumnWidthChanged += new System.Windows.Forms.ColumnWidthChangedEventHandler(this.listView_ColumnWidthChanged);
            this.m_lvResult.DrawColumnHeader += new System.Windows.Forms.DrawListViewColumnHeaderEventHandler(this.listView_DrawColumnHeader);
            this.m_lvResult.DrawItem += new System.Windows.Forms.DrawListViewItemEventHandler(this.listView_DrawItem);
            this.m_lvResult.DrawSubItem += new System.Windows.Forms.DrawListViewSubItemEventHandler(this.listView_DrawSubItem);
            this.m_lvResult.SizeChanged += new System.EventHandler(this.listView_SizeChanged);
            this.m_lvResult.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_lvResult_KeyDown);
            this.m_lvResult.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.m_lvResult_MouseDoubleClick);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "居民编号";
            this.columnHeader1.Width = 130;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "居民姓名";
            this.columnHeader2.Width = 80;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "性别";
            this.columnHeader3.Width = 50;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "出生日期";
            this.columnHeader7.Width = 110;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "身份证号";
            this.columnHeader4.Width = 140;
            // 
            // columnHeader8
            // 
            this.columnHeader8.Text = "诊疗卡号";
            this.columnHeader8.Width = 110;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "联系电话";
            this.columnHeader5.Width = 110;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "家庭地址";
            this.columnHeader6.Width = 200;
            // 
            // frmInhabitantQuery
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(715, 429);
            this.ControlBox = false;
            this.Controls.Add(this.m_lvResult);
            this.Controls.Add(this.groupBox1);
            this.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.Location = new System.Drawing.Point(0, 0);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "frmInhabitantQuery";
            this.NeedTitle = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "检索居民";
            this.Load += new System.EventHandler(this.frmInhabitantQuery_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmInhabitantQuery_KeyDown);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion

        /// <summary>
        /// 取消查询
        /// </summary>
        private void xpButton1_Click(object sender, EventArgs e)
        {
            // The return button and Esc (through frmInhabitantQuery_KeyDown) both end up here.
            // Closing this way leaves objSelectInhabitantVO unchanged, so it is null unless a row
            // was chosen earlier.
            this.Close();
        }

        /// <summary>
        /// 按条件检索
        /// </summary>
        private void m_cmdQuery_Click(object sender, EventArgs e)
        {
            // Old results are cleared first, so even a rejected input leaves an empty list.
            m_lvResult.Items.Clear();
            if (this.m_txtFindText.Text.Trim() == string.Empty)
            {
                MessageBox.Show("请输入查询字符串。", "检索居民", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                m_txtFindText.Focus();
                return;
            }

            // strFind becomes a condition with one ? placeholder, and strPara is the value bound
            // to it.
            string strFind = string.Empty;
            string strPara = string.Empty;

            //姓名查询时，至少输入两位字母，增加查询速度
            if (m_rdbJMXM.Checked)
            {
                // This length check applies to name searches only; the other modes accept a single
                // character.
                if (m_txtFindText.Text.Trim().Length < 2)
                {
                    MessageBox.Show("按名字查询请至少输入两位字符。", "检索居民", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    m_txtFindText.Focus();
                    return;
                }

                // Name, resident code, card number and old file number all use like, so strPara
                // can carry % wildcards.
                strFind = " p.lastname_vchr like ? ";
            }
            else if (m_rdbJMBH.Checked)
            {
                strFind = " i.inhabitantcode_chr like ? ";
            }
            else if (m_rdbZLKH.Checked)
            {
                strFind = " c.patientcardid_chr like ? ";
            }
            else if (m_rdbSFZH.Checked)
            {
                // Only lengths 15 and 18 pass, and the match uses =, so a partial ID never reaches
                // the controller.
                if (m_txtFindText.Text.Trim().Length == 15 || m_txtFindText.Text.Trim().Length == 18)
                    strFind = " p.idcard_chr = ? ";
                else
                {
                    MessageBox.Show("按身份证查询请输入15位或18位身份证号。", "检索居民", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    m_txtFindText.Focus();
                    return;
                }
            }
            else if (m_rdbJDAH.Checked)
            {
                strFind = " i.extendid_vchr like ? ";
            }

            // The type condition is appended after the search condition with a leading and. Type 1
            // keeps birth dates later than 84 months before now, that is under 7 years, which
            // matches ages 0 to 6. Type 3 keeps birth dates at or before 720 months ago, that is
            // 60 or older.
            switch (m_intInhabitantType)
            {
                case 1://0-6岁儿童
                    strFind += "and p.birth_dat > add_months(sysdate,-84) ";
                    break;
                case 2://妇女
                    strFind += "and p.sex_chr = '女' ";
                    break;
                case 3://60岁及以上老年人
                    strFind += "and p.birth_dat <= add_months(sysdate,-720) ";
                    break;
            }

            // Name and resident code match as prefixes ("zh" becomes "zh%"), the ID card matches
            // exactly, and card and old file numbers match anywhere ("123" becomes "%123%").
            if (m_rdbJMXM.Checked || m_rdbJMBH.Checked)
                strPara = m_txtFindText.Text.Trim() + "%";
            else if (m_rdbSFZH.Checked)
                strPara = m_txtFindText.Text.Trim();
            else
                strPara = "%" + m_txtFindText.Text.Trim() + "%";

            // The controller receives the fragment and the value; the results are expected to
            // appear in m_lvResult.
            m_objController.m_mthGetInhabitantInfo(strFind, strPara);
        }

        /// <summary>
        /// 双击选择
        /// </summary>
        private void m_lvResult_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Double-click picks the selected row.
            m_mthSelectInhabitant();
        }

        /// <summary>
        /// 回车检索
        /// </summary>
        private void m_txtFindText_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter in the search box runs the same checks as the button; the handler ignores its
            // arguments, so null is passed.
            if (e.KeyCode == Keys.Return)
                m_cmdQuery_Click(null, null);
        }

        /// <summary>
        /// 回车选择
        /// </summary>
        private void m_lvResult_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter on the list picks the selected row, the same as a double-click.
            if (e.KeyCode == Keys.Return)
            {
                m_mthSelectInhabitant();
            }
        }

        /// <summary>
		/// 将选中的列表中的id号返回
		/// </summary>
		private void m_mthSelectInhabitant()
		{
			// MultiSelect is off, so at most one item is selected. With none selected nothing
			// changes and the form stays open.
			if (m_lvResult.SelectedItems.Count > 0)
			{
				// The cast expects whoever filled the list to have stored a clsInhabitantRecord_VO
				// in Tag. The resident code is also copied to AccessibleDescription for callers
				// that read it there.
				objSelectInhabitantVO = (jalmeDor.CommunitySystemVO.clsInhabitantRecord_VO)m_lvResult.SelectedItems[0].Tag;
                this.AccessibleDescription = objSelectInhabitantVO.m_strINHABITANTCODE_CHR;
                // Setting DialogResult closes the form when it was shown with ShowDialog.
                this.DialogResult = DialogResult.Yes;
            }
        }	

        /// <summary>
        /// 姓名查找，光标定位于查询框
        /// </summary>
        private void m_rdbJMXM_CheckedChanged(object sender, EventArgs e)
        { 
            // Four radio buttons share this handler, and it fires for the button being unchecked
            // as well as the one being checked, so it tests which button is checked now instead of
            // using sender. m_rdbJDAH has no handler of its own, so choosing it keeps the current
            // text, although the button it replaces still raises this event.
            if(m_rdbJMXM.Checked)
            {
                m_txtFindText.Text = "";
                m_txtFindText.Focus();
            }
            else if(m_rdbJMBH.Checked)
            {//编号查找呈现最新编号，减少手工输入
                string curNo=string.Empty;
                // The controller fills curNo with a resident number. The caret goes after it so
                // the user can keep typing or edit the end.
                m_objController.m_lngGetNoResidents(out curNo);

                m_txtFindText.Text = curNo;
                m_txtFindText.SelectionStart = curNo.Length;
            }
            else if(m_rdbZLKH.Checked)
            {
                m_txtFindText.Text = "";
                m_txtFindText.Focus();
            }
            else if (m_rdbSFZH.Checked)
            {
                m_txtFindText.Text = "";
                m_txtFindText.Focus();
            }

        }
		#region 菜单辅助功能
		/// <summary>
		/// KeyPreview is on, so F5 and Esc reach the form even while the text box or list has
		/// focus.
		/// </summary>
		private void frmInhabitantQuery_KeyDown(object sender, KeyEventArgs e)
		{
			if(e.KeyCode== Keys.F5)
				m_cmdQuery_Click(null,null);
			else if(e.KeyCode == Keys.Escape)
				xpButton1_Click(null,null);
		}
		#endregion

        #region 自定义界面外观
        /// <summary>
        /// 鼠标离开时恢复button样式
        /// </summary>
        public void m_button_setMouseLeave(object sender, EventArgs e)
        {
            ((Button)sender).BackColor = System.Drawing.Color.White;
            ((Button)sender).ForeColor = System.Drawing.Color.FromArgb(73, 90, 118);
            ((Button)sender).FlatAppearance.BorderColor = System.Drawing.Color.Silver;
        }

        /// <summary>
        /// button悬停时设置的颜色
        /// </summary>
        public void m_button_setMouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            ((Button)sender).FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(255, 137, 33);
            ((Button)sender).ForeColor = System.Drawing.Color.White;
            ((Button)sender).FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(230, 124, 30);
        }

        /// <summary>
        /// button按下时设置的背景色
        /// </summary>
        private void m_button_MouseDown(object sender, MouseEventArgs e)
        {
            ((Button)sender).FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(255, 137, 33);
        }


        /// <summary>
        /// LIstView列表头的自绘
        /// </summary>
        private void listView_DrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e)
        {
            // Each header cell is filled light grey, its text is centred in both directions, and a
            // grey outline is drawn one pixel short of the full height.
            Color clr = System.Drawing.ColorTranslator.FromHtml("#f2f2f2");
            SolidBrush brush = new SolidBrush(clr);
            SolidBrush bForeBrush = new SolidBrush(Color.Black);
            StringFormat sf = new StringFormat();
            sf.Alignment = StringAlignment.Center;
            sf.LineAlignment = StringAlignment.Center;
            e.Graphics.FillRectangle(brush, e.Bounds);
            e.Graphics.DrawString(e.Header.Text, new System.Drawing.Font("微软雅黑", 11), bForeBrush, e.Bounds, sf);

            Pen pen = new Pen(System.Drawing.Color.Gray, 1.0f);
            e.Graphics.DrawRectangle(pen, new Rectangle(new Point(e.Bounds.X, e.Bounds.Y)
                , new Size(e.Bounds.Width, e.Bounds.Height - 1)));
        }

        /// <summary>
        /// 列宽改变时调整最后一列宽度
        /// </summary>
        private void listView_ColumnWidthChanged(object sender, ColumnWidthChangedEventArgs e)
        {
            // Stretches the last column to fill spare width, leaving 4 pixels. Example: list 1000
            // wide, first seven columns 730, last 200; the sum is 930 and 934 < 1000, so the last
            // column becomes 1000 - 730 - 4 = 266. Setting that width raises this event again, but
            // the sum is then 996, equal to width - 4, so nothing changes. Columns are never
            // shrunk: with the designer widths summing to 930 and the list 715 wide, the condition
            // fails.
            ListView lv = (ListView)sender;
            int listViewWidth = lv.Width;
            int otherClowWidth = 0;
            for (int i = 0; i < lv.Columns.Count - 1; i++)
            {
                otherClowWidth += lv.Columns[i].Width;
            }
            int sumWidth = 0;
            for (int i = 0; i < lv.Columns.Count; i++)
            {
                sumWidth += lv.Columns[i].Width;
            }
            if (sumWidth != listViewWidth - 4 && sumWidth + 4 < listViewWidth)
            {
                lv.Columns[lv.Columns.Count - 1].Width = listViewWidth - otherClowWidth - 4;
            }
        }

        /// <summary>
        /// 列表内容自绘事件
        /// </summary>
        private void listView_DrawItem(object sender, DrawListViewItemEventArgs e)
        {
            // OwnerDraw is on so that headers can be custom drawn; rows and cells fall back to
            // default drawing.
            e.DrawDefault = true;
        }

        /// <summary>
        ///  列表内容自绘事件
        /// </summary>
        private void listView_DrawSubItem(object sender, DrawListViewSubItemEventArgs e)
        {
            // Subitems also use default drawing.
            e.DrawDefault = true;
        }

        /// <summary>
        /// 列表大小发生改变的操作
        /// </summary>
        private void listView_SizeChanged(object sender, EventArgs e)
        {
            // Applies the same width rule as listView_ColumnWidthChanged, this time when the list
            // itself is resized.
            ListView lv = (ListView)sender;
            int listViewWidth = lv.Width;
            int otherClowWidth = 0;
            for (int i = 0; i < lv.Columns.Count - 1; i++)
            {
                otherClowWidth += lv.Columns[i].Width;
            }
            int sumWidth = 0;
            for (int i = 0; i < lv.Columns.Count; i++)
            {
                sumWidth += lv.Columns[i].Width;
            }
            if (sumWidth != listViewWidth - 4 && sumWidth + 4 < listViewWidth)
            {
                lv.Columns[lv.Columns.Count - 1].Width = listViewWidth - otherClowWidth - 4;
            }
        }


        #endregion

        /// <summary>
        /// 窗体显示时,查询
        /// </summary>
        private void frmInhabitantQuery_Load(object sender, EventArgs e)
        {
            // Reminder mode only: the search inputs are hidden and one query runs without user
            // input.
            if (m_intStatusFrm == 1) {
                m_lvResult.Items.Clear();
                this.m_rdbJMXM.Visible = false;
                this.m_rdbJMBH.Visible = false;
                this.m_rdbZLKH.Visible = false;
                this.m_rdbSFZH.Visible = false;
                this.m_rdbJDAH.Visible = false;
                this.m_txtFindText.Visible = false;
                this.m_cmdQuery.Visible = false;
                this.Text = "慢性病下次随访记录提示";
                string strFind = string.Empty;
                groupBox1.Text = "检索慢性病下次随访记录";
                // Shrinks the group box to hold only the return button; the list is docked to
                // fill, so it takes the freed height.
                groupBox1.Height = 42;
                xpButton1.Top = 9;
                // The leading token depends on intViewTpye and is passed inside strFind for the
                // controller to interpret; the date condition follows right after it.
                if (intViewTpye == 0) {//综合下次随访时间
                    strFind += "MXBXCSF ZH ";
                } else if (intViewTpye == 1) {//高血压下次随访时间
                    strFind += "MXBXCSF GXY ";
                }
                else if (intViewTpye == 2) {//糖尿病下次随访时间
                    strFind += "MXBXCSF TNB ";
                }

                if (intViewTpye == 2 || intViewTpye == 1) {
                    strFind += "z.nextrecordate_dat = to_date('";
                    DateTime data = DateTime.Now;
                    // Round-tripping through the short date string drops the time of day, so
                    // adding p_intSetStatus days gives a midnight date. For example, an offset of
                    // 3 yields the date three days ahead, written as yyyy-MM-dd to match the
                    // yyyy-mm-dd mask in to_date.
                    data = Convert.ToDateTime(data.ToShortDateString());
                    data = data.AddDays(p_intSetStatus);
                    strFind += data.ToString("yyyy-MM-dd") + "','yyyy-mm-dd')";
                    strFind += " order by p.lastname_vchr,i.inhabitantcode_chr,c.patientcardid_chr,p.idcard_chr,i.extendid_vchr,p.birth_dat,z.nextrecordate_dat desc";
                    // This fragment contains no ? placeholder, so an empty value is passed.
                    m_objController.m_mthGetInhabitantInfo(strFind, "");
                } else if (intViewTpye == 0) {
                    // Type 0 accepts a record if any of the z, y or x follow-up dates equals the
                    // target date; each date is built the same way.
                    strFind += "z.nextrecordate_dat = to_date('";
                    DateTime data = DateTime.Now;
                    data = Convert.ToDateTime(data.ToShortDateString());
                    data = data.AddDays(p_intSetStatus);
                    strFind += data.ToString("yyyy-MM-dd") + "','yyyy-mm-dd')";
                    strFind += " or y.nextrecordate_dat = to_date('";
                    data = DateTime.Now;
                    data = Convert.ToDateTime(data.ToShortDateString());
                    data = data.AddDays(p_intSetStatus);
                    strFind += data.ToString("yyyy-MM-dd") + "','yyyy-mm-dd')";
                    strFind += " or x.nextrecordate_dat = to_date('";
                    data = DateTime.Now;
                    data = Convert.ToDateTime(data.ToShortDateString());
                    data = data.AddDays(p_intSetStatus);
                    strFind += data.ToString("yyyy-MM-dd") + "','yyyy-mm-dd')";
                    strFind += " order by p.lastname_vchr,i.inhabitantcode_chr,c.patientcardid_chr,p.idcard_chr,i.extendid_vchr,p.birth_dat,z.nextrecordate_dat,y.nextrecordate_dat,x.nextrecordate_dat desc";
                    m_objController.m_mthGetInhabitantInfo(strFind, "");
                }
                // Relies on the controller filling m_lvResult before the call returns; with no
                // rows the form closes during Load.
                if (this.m_lvResult.Items.Count <= 0) {//当无符合条件是关闭窗口
                    this.Close();
                }
            
            }
        }
    }
}
