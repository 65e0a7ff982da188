/*
 * A search dialog for inhabitant records. The user picks one search field with a radio button,
 * types a value and runs the query with the button, Enter or F5. The query handler checks the
 * input and builds a WHERE fragment with a single `?` placeholder plus a matching keyword. It then
 * appends an extra filter chosen by `M_intInhabitantType` and passes both to the controller.
 * Double-clicking a result row, or pressing Enter on it, takes the record object from that row's
 * `Tag`, stores it in `objSelectInhabitantVO` and sets `DialogResult` to `Yes`.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor;

namespace jalmeDor.CommunityModule
{
    public class frmInhabitantQuery : jalmeDor.Base.Gui.frmMDI_Child_Base
    {

        #region "Designer"

        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button xpButton1;
        private System.Windows.Forms.Button m_cmdQuery;
        internal System.Windows.Forms.TextBox m_txtFindText;
        private System.Windows.Forms.RadioButton m_rdbSFZH;
        private System.Windows.Forms.RadioButton m_rdbZLKH;
        private System.Windows.Forms.RadioButton m_rdbJMBH;
        private System.Windows.Forms.RadioButton m_rdbJMXM;
        internal System.Windows.Forms.ListView m_lvResult;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.ColumnHeader columnHeader8;
        private RadioButton m_rdbJDAH;

        //注意: 以下过程是 Windows 窗体设计器所必需的
        //可以使用 Windows 窗体设计器修改此过程。
        //不要使用代码编辑器修改它。
        [System.Diagnostics.DebuggerStepThrough()]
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
            //groupBox1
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
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(626, 91);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "检索条件";
            //
            //m_rdbJDAH
            //
            this.m_rdbJDAH.AutoSize = true;
            this.m_rdbJDAH.Location = new System.Drawing.Point(414, 24);
            this.m_rdbJDAH.Name = "m_rdbJDAH";
            this.m_rdbJDAH.Size = new System.Drawing.Size(95, 16);
            this.m_rdbJDAH.TabIndex = 5;
            this.m_rdbJDAH.Text = "居民旧档案号";
            this.m_rdbJDAH.UseVisualStyleBackColor = true;
            //
            //xpButton1
            //
            this.xpButton1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.xpButton1.Location = new System.Drawing.Point(512, 51);
            this.xpButton1.Name = "xpButton1";
            this.xpButton1.Size = new System.Drawing.Size(104, 30);
            this.xpButton1.TabIndex = 7;
            this.xpButton1.Text = "返回(Esc)";
            this.xpButton1.UseVisualStyleBackColor = true;
            this.xpButton1.Click += new System.EventHandler(this.xpButton1_Click);
            //
            //m_cmdQuery
            //
            this.m_cmdQuery.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_cmdQuery.Location = new System.Drawing.Point(402, 51);
            this.m_cmdQuery.Name = "m_cmdQuery";
            this.m_cmdQuery.Size = new System.Drawing.Size(104, 30);
            this.m_cmdQuery.TabIndex = 6;
            this.m_cmdQuery.Text = "检索(F5)";
            this.m_cmdQuery.UseVisualStyleBackColor = true;
            this.m_cmdQuery.Click += new System.EventHandler(this.m_cmdQuery_Click);
            //
            //m_txtFindText
            //
            this.m_txtFindText.Location = new System.Drawing.Point(17, 55);
            this.m_txtFindText.Name = "m_txtFindText";
            this.m_txtFindText.Size = new System.Drawing.Size(379, 23);
            this.m_txtFindText.TabIndex = 0;
            this.m_txtFindText.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_txtFindText_KeyDown);
            //
            //m_rdbSFZH
            //
            this.m_rdbSFZH.AutoSize = true;
            this.m_rdbSFZH.Location = new System.Drawing.Point(317, 24);
            this.m_rdbSFZH.Name = "m_rdbSFZH";
            this.m_rdbSFZH.Size = new System.Drawing.Size(71, 16);
            this.m_rdbSFZH.TabIndex = 4;
            this.m_rdbSFZH.Text = "身份证号";
            this.m_rdbSFZH.UseVisualStyleBackColor = true;
            this.m_rdbSFZH.CheckedChanged += new System.EventHandler(this.m_rdbJMXM_CheckedChanged);
            //
            //m_rdbZLKH
            //
            this.m_rdbZLKH.AutoSize = true;
            this.m_rdbZLKH.Location = new System.Drawing.Point(218, 24);
            this.m_rdbZLKH.Name = "m_rdbZLKH";
            this.m_rdbZLKH.Size = new System.Drawing.Size(71, 16);
            this.m_rdbZLKH.TabIndex = 3;
            this.m_rdbZLKH.Text = "诊疗卡号";
            this.m_rdbZLKH.UseVisualStyleBackColor = true;
            this.m_rdbZLKH.CheckedChanged += new System.EventHandler(this.m_rdbJMXM_CheckedChanged);
            //
            //m_rdbJMBH
            //
            this.m_rdbJMBH.AutoSize = true;
            this.m_rdbJMBH.Location = new System.Drawing.Point(119, 24);
            this.m_rdbJMBH.Name = "m_rdbJMBH";
            this.m_rdbJMBH.Size = new System.Drawing.Size(71, 16);
            this.m_rdbJMBH.TabIndex = 2;
            this.m_rdbJMBH.Text = "居民编号";
            this.m_rdbJMBH.UseVisualStyleBackColor = true;
            this.m_rdbJMBH.CheckedChanged += new System.EventHandler(this.m_rdbJMXM_CheckedChanged);
            //
            //m_rdbJMXM
            //
            this.m_rdbJMXM.AutoSize = true;
            this.m_rdbJMXM.Checked = true;
            this.m_rdbJMXM.Location = new System.Drawing.Point(20, 24);
            this.m_rdbJMXM.Name = "m_rdbJMXM";
            this.m_rdbJMXM.Size = new System.Drawing.Size(71, 16);
            this.m_rdbJMXM.TabIndex = 1;
            this.m_rdbJMXM.TabStop = true;
            this.m_rdbJMXM.Text = "居民姓名";
            this.m_rdbJMXM.UseVisualStyleBackColor = true;
            this.m_rdbJMXM.CheckedChanged += new System.EventHandler(this.m_rdbJMXM_CheckedChanged);
            //
            //m_lvResult
            //
            this.m_lvResult.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.columnHeader1, this.columnHeader2, this.columnHeader3, this.columnHeader7, this.columnHeader4, this.columnHeader8, this.columnHeader5, this.columnHeader6 });
            this.m_lvResult.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_lvResult.Font = new System.Drawing.Font("宋体", 10.5f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(134));
            this.m_lvResult.FullRowSelect = true;
            this.m_lvResult.GridLines = true;
            this.m_lvResult.HideSelection = false;
            this.m_lvResult.Location = new System.Drawing.Point(0, 91);
            this.m_lvResult.MultiSelect = false;
            this.m_lvResult.Name = "m_lvResult";
            this.m_lvResult.Size = new System.Drawing.Size(626, 219);
            this.m_lvResult.TabIndex = 2;
            this.m_lvResult.UseCompatibleStateImageBehavior = false;
            this.m_lvResult.View = System.Windows.Forms.View.Details;
            this.m_lvResult.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_lvResult_KeyDown);
            this.m_lvResult.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.m_lvResult_MouseDoubleClick);
            //
            //columnHeader1
            //
            this.columnHeader1.Text = "居民编号";
            this.columnHeader1.Width = 130;
            //
            //columnHeader2
            //
            this.columnHeader2.Text = "居民姓名";
            this.columnHeader2.Width = 80;
            //
            //columnHeader3
            //
            this.columnHeader3.Text = "性别";
            this.columnHeader3.Width = 50;
            //
            //columnHeader7
            //
            this.columnHeader7.Text = "出生日期";
            this.columnHeader7.Width = 110;
            //
            //columnHeader4
            //
            this.columnHeader4.Text = "身份证号";
            this.columnHeader4.Width = 140;
            //
            //columnHeader8
            //
            this.columnHeader8.Text = "诊疗卡号";
            this.columnHeader8.Width = 110;
            //
            //columnHeader5
            //
            this.columnHeader5.Text = "联系电话";
            this.columnHeader5.Width = 110;
            //
            //columnHeader6
            //
            this.columnHeader6.Text = "家庭地址";
            this.columnHeader6.Width = 200;
            //
            //frmInhabitantQuery
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(7f, 14f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(187, 207, 240);
            this.ClientSize = new System.Drawing.Size(626, 310);
            this.Controls.Add(this.m_lvResult);
            this.Controls.Add(this.groupBox1);
            this.Font = new System.Drawing.Font("宋体", 10.5f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(134));
            this.KeyPreview = true;
            this.Name = "frmInhabitantQuery";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "检索居民";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmInhabitantQuery_KeyDown);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
        /// <summary>
        /// Stays null until `CreateController` runs, and both the query handler and the radio
        /// handler call it, so that method must have run before the user can search.
        /// </summary>
        private clsCtl_InhabitantQuery m_objController;

        /// <summary>
        /// Set only by `m_mthSelectInhabitant`; a caller should read it after the dialog returns
        /// `DialogResult.Yes`.
        /// </summary>
        public jalmeDor.CommunitySystemVO.clsInhabitantRecord_VO objSelectInhabitantVO;
        /// <summary>
        /// Read only by the switch in the query handler; any value other than 1, 2 or 3 adds no
        /// extra condition.
        /// </summary>
        private int m_intInhabitantType;
        /// <summary>
        /// 居民类型
        /// 0常规 1新生儿 2孕产妇 3老年人
        /// </summary>
        public int M_intInhabitantType {
            get { return m_intInhabitantType; }
            set { m_intInhabitantType = value; }
        }

        public frmInhabitantQuery()
        {
            //该调用是 Windows 窗体设计器所必需的。
            InitializeComponent();
        }

        /// <summary>
        /// Creates the controller and passes it this form before calling the base implementation.
        /// </summary>
        public override void CreateController()
        {
            m_objController = new clsCtl_InhabitantQuery();
            m_objController.Set_GUI_Apperance(this);
            base.CreateController();
        }

        #region "事件"
        private void xpButton1_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        private void m_cmdQuery_Click(object sender, System.EventArgs e)
        {
            // The list is emptied before validation, so a rejected input still clears the previous
            // results.
            m_lvResult.Items.Clear();
            #region 输入检查

            if (m_txtFindText.Text.Trim() == string.Empty)
            {
                MessageBox.Show("请输入查询字符串。", "检索居民", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                m_txtFindText.Focus();
                return;
            }
            string strWhere = string.Empty;
            string strKeywords = string.Empty;
            if (m_rdbJMXM.Checked)
            {
                // Names must have at least two characters after trimming, so "张" alone is rejected
                // and "张三" is accepted.
                if (m_txtFindText.Text.Trim().Length  < 2)
                {
                    MessageBox.Show("按名字查询请至少输入两位字符。", "检索居民", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    m_txtFindText.Focus();
                    return;
                }
                // A trailing `%` makes this a prefix match: "张三" becomes the keyword "张三%".
                strWhere = "p.lastname_vchr like ?";
                strKeywords = m_txtFindText.Text.Trim() + "%";
            }
            else if (m_rdbJMBH.Checked)
            {
                strWhere = "i.inhabitantcode_chr like ?";
                strKeywords = m_txtFindText.Text.Trim() + "%";
            }
            else if (m_rdbZLKH.Checked)
            {
                // Leading and trailing `%` match the text anywhere in the card number: "123"
                // becomes "%123%".
                strWhere = " c.patientcardid_chr like ?";
                strKeywords = "%" + m_txtFindText.Text.Trim() + "%";
            }
            else if (m_rdbSFZH.Checked)
            {
                // ID numbers are matched exactly and must be 15 or 18 characters after trimming; a
                // 17-character entry shows the message and stops.
                if (m_txtFindText.Text.Trim().Length == 15 || m_txtFindText.Text.Trim().Length == 18)
                {
                    strWhere = " p.idcard_chr = ?";
                    strKeywords = m_txtFindText.Text.Trim();
                }
                else
                {
                    MessageBox.Show("按身份证查询请输入15位或18位身份证号。", "检索居民", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    m_txtFindText.Focus();
                    return;
                }
            }else if (m_rdbJDAH.Checked)
            {
                strWhere = " i.extendid_vchr like ?";
                strKeywords ="%"+ m_txtFindText.Text.Trim()+"%";
            }
            #endregion

            #region 居民类型
            // 84 months is 7 years, so type 1 keeps people born in the last seven years. 720
            // months is 60 years, so type 3 keeps people born 60 or more years ago. Type 2 keeps
            // rows whose sex is '女'.
            switch (m_intInhabitantType) {
                case 1:
                    strWhere += "and p.birth_dat > add_months(sysdate,-84)";
                    break;
                case 2:
                    strWhere += "and p.sex_chr = '女'";
                    break;
                case 3:
                    strWhere += "and p.birth_dat <= add_months(sysdate,-720)";
                    break;
            } 
            #endregion

            // The value is passed separately from the SQL text and bound to the single `?` in
            // `strWhere`.
            m_objController.m_mthGetInhabitantInfo(strWhere, strKeywords);

        }

        private void m_lvResult_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            m_mthSelectInhabitant();
        }



        private void m_txtFindText_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Enter in the search box runs the same path as the query button, with null sender
                // and event arguments.
                m_cmdQuery_Click(null, null);
            }
        }

        private void m_lvResult_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                m_mthSelectInhabitant();
            }
        }

        /// <summary>
        /// Does nothing when no row is selected. Otherwise it expects each row's `Tag` to hold a
        /// `clsInhabitantRecord_VO`, and the cast throws if it holds anything else.
        /// </summary>
        private void m_mthSelectInhabitant()
        {
            if (m_lvResult.SelectedItems.Count > 0)
            {
                objSelectInhabitantVO = (jalmeDor.CommunitySystemVO.clsInhabitantRecord_VO)m_lvResult.SelectedItems[0].Tag;
                // The selected record's inhabitant code is also exposed through
                // `AccessibleDescription` for callers that read it there.
                this.AccessibleDescription = objSelectInhabitantVO.m_strINHABITANTCODE_CHR;
                // When the form was opened with `ShowDialog`, setting `DialogResult` closes it.
                this.DialogResult = DialogResult.Yes;
            }
        }

        /// <summary>
        /// Shared by four of the radio buttons. It acts on whichever button is checked now, not on
        /// the sender. `m_rdbJDAH` is not wired to it, so switching to that button keeps the
        /// current text.
        /// </summary>
        private void m_rdbJMXM_CheckedChanged(object sender, System.EventArgs e)
        {
            if (m_rdbJMXM.Checked)
            {
                m_txtFindText.Text = "";
                m_txtFindText.Focus();
            }
            else if (m_rdbJMBH.Checked)
            {
                string strNewID = string.Empty;
                //新建档自动生成居民编号。
                m_objController.m_lngGetNoResidents(out strNewID);
                m_txtFindText.Text = strNewID;
                m_txtFindText.Focus();

            }
            else if (m_rdbZLKH.Checked)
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

        /// <summary>
        /// `KeyPreview` is true, so F5 and Esc reach this handler even while a child control has
        /// focus.
        /// </summary>
        private void frmInhabitantQuery_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F5)
            {
                m_cmdQuery_Click(null, null);
            }
            else if (e.KeyCode == Keys.Escape)
            {
                xpButton1_Click(null, null);
            }
        }
        #endregion



    }
}
