/*
 * A patient header bar: a ToolStrip holding a name box plus sex and age labels, to which callers
 * can add further items or hosted controls. Pressing Enter in the name box, or setting m_strName
 * while m_BlnAutoQuery is true, runs m_mthQuery. If the typed text has changed since the last
 * query, m_mthQuery opens frmPatientList as a modal dialog for that text. On OK, the chosen
 * patient fills the bar and PatientSelected is raised; afterwards focus moves to m_ctlNext if it
 * is set. m_blnIsTextChanged is set by TextChanged and cleared at the end of each query, which
 * keeps an unchanged name from reopening the dialog.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using jalmeDor;
using jalmeDor.Base.ValueObject;
using System.ComponentModel;

namespace jalmeDor.Ana.Control.Gui
{
    /// <summary>
    /// 病人查询组件
    /// 使用时直接建议添加属性PatientSelect事件，当查询到病人及用户双击选中后，会触发此事件，在此事件中处理接下来的业务
    /// </summary>
    public class ctlPatientInfo : UserControl
    {
        /// <summary>
        /// 查询到病人并且选中后触发的事件
        /// </summary>
        [Category("Custom"), Description("查询到病人并且选中后触发的事件")]
        public event PatientSelectedHandler PatientSelected;

        bool m_blnPatientSelectable = true;
        [EditorBrowsable(EditorBrowsableState.Advanced), Browsable(true)]
        public bool m_BlnPatientSelectable
        {
            get { return m_blnPatientSelectable; }
            set
            {
                m_blnPatientSelectable = value;
                // The name box becomes read-only when selection is turned off, so no new name can
                // be typed to query with.
                m_txtPatientName.ReadOnly = !m_blnPatientSelectable;
                this.Invalidate();

            }
        }

        bool m_blnAutoQuery = true;

        /// <summary>
        /// 文本框输入改变时能否自动查询
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced), Browsable(true)]
        public bool m_BlnAutoQuery
        {
            get { return m_blnAutoQuery; }
            set
            {
                m_blnAutoQuery = value;
            }
        }

        /// <summary>
        /// This control receives focus after each query, whether or not a patient was picked; null
        /// leaves focus where it is.
        /// </summary>
        public System.Windows.Forms.Control m_ctlNext;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ToolStrip m_ctlMain;
        private System.Windows.Forms.ToolStripLabel m_lblPatientName;
        private System.Windows.Forms.ToolStripLabel m_lblSex;
        private System.Windows.Forms.ToolStripLabel m_lblAge;
        private System.Windows.Forms.ToolStripTextBox m_txtPatientName;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;

        public ctlPatientInfo()
        {
            InitializeComponent();
            ctlPatientSelector.s_mthKeepTextBoxWidths(m_ctlMain);
        }

        private void m_txtPatientName_ItemSelectedChanged(object sender, System.EventArgs e)
        {
            if (m_txtPatientName.Tag is System.Windows.Forms.ListViewItem)
            {
                System.Windows.Forms.ListViewItem item = (System.Windows.Forms.ListViewItem)m_txtPatientName.Tag;
            }
        }

        /// <summary>
        /// 给组件设置病人信息
        /// </summary>
        /// <param name="objPatient"></param>
        public void m_mthSetPatientInfo(jalmeDor.Base.Global.Data.clsGlobalPatientBaseInfo_VO objPatient)
        {
            if (objPatient == null)
                return;
            // Writing the name box raises TextChanged and sets m_blnIsTextChanged, which
            // m_mthQuery clears again afterwards. The labels get the same prefixes m_mthClear
            // restores, so an age of "30" shows as 年龄：30.
            m_txtPatientName.Text = objPatient.m_strName;
            m_lblAge.Text = "年龄：" + objPatient.m_strAge;
            m_lblSex.Text = "性别：" + objPatient.m_strSex;
        }

        private void m_txtPatientName_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                m_mthQuery();
            }
        }

        /// <summary>
        /// 给病人查询组件添加控件，使用此方法向组件添加控件的话，控件会显示并且会自动对齐
        /// </summary>
        /// <param name="p_ctlItem"></param>
        public void m_mthAddControl(System.Windows.Forms.Control p_ctlItem)
        {
            p_ctlItem.BackColor = Color.Transparent;
            // Hosted controls get a transparent background and are appended after the existing
            // items.
            m_ctlMain.Items.Add(new ToolStripControlHost(p_ctlItem));
        }

        private void m_mthQuery()
        {          
            // The query runs only when the text has changed since the last one and is not empty;
            // m_blnIsTextChanged starts true, so the first Enter queries even without editing.
            if (m_blnIsTextChanged && !string.IsNullOrEmpty(m_txtPatientName.Text))
            {
                frmPatientList l_frmPatientList = new frmPatientList(m_txtPatientName.Text);
                l_frmPatientList.StartPosition = FormStartPosition.CenterParent;
                if (l_frmPatientList.ShowDialog() == DialogResult.OK)
                {
                    // The bar is filled from the chosen patient only when PatientSelected has a
                    // handler; without one, the OK result changes nothing.
                    if (PatientSelected != null)
                    {
                        PatientSelectedEventArgs args = new PatientSelectedEventArgs();
                        args.m_objSeledctedPatient = l_frmPatientList.m_objCurrentPatient;
                        this.m_mthSetPatientInfo(args.m_objSeledctedPatient);
                        PatientSelected(this, args);
                    }
                }
            }
            // The flag is cleared after the dialog so the name written by m_mthSetPatientInfo does
            // not count as a new edit; a second Enter without typing just moves focus.
            m_blnIsTextChanged = false;
            if (m_ctlNext != null)
            {
                m_ctlNext.Focus();
            }
        }

        public void m_mthClear()
        {
            // Clearing a non-empty name raises TextChanged, so the next Enter queries again.
            this.m_txtPatientName.Text = string.Empty;
            this.m_lblAge.Text = "年龄：";
            this.m_lblSex.Text = "性别：";
        }

        bool m_blnIsTextChanged = true;
        private void m_txtPatientName_TextChanged(object sender, EventArgs e)
        {
            m_blnIsTextChanged = true;
        }

        /// <summary>
        /// 病人姓名
        /// </summary>
        public string m_strName
        {
            get { return m_txtPatientName.Text; }
            set
            {
                // Setting Text raises TextChanged first, so with auto query on, a changed,
                // non-empty name opens the patient list dialog at once.
                m_txtPatientName.Text = value;
                if (m_blnAutoQuery)
                {
                    this.m_mthQuery();
                }
            }
        }

        /// <summary>
        /// 病人年龄
        /// </summary>
        public string m_strAge
        {
            get { return m_lblAge.Text; }
            // The text is stored as given, without the 年龄： prefix that m_mthSetPatientInfo adds;
            // the sex setter below works the same way.
            set { m_lblAge.Text = value; }
        }

        /// <summary>
        /// 病人性别
        /// </summary>
        public string m_strSex
        {
            get { return m_lblSex.Text; }
            set { m_lblSex.Text = value; }
        }

        public void m_mthAddToolStripItem(ToolStripItem p_objItem)
        {
            // The item takes the control's font so it matches the built-in labels.
            p_objItem.Font = this.Font;
            m_ctlMain.Items.Add(p_objItem);
        }

        public void m_mthRemoveToolStripItem(ToolStripItem p_objItem)
        {
            m_ctlMain.Items.Remove(p_objItem);

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// The strip docks to fill the 644×26 control, and the name box accepts at most 50
        /// characters; its KeyDown and TextChanged handlers are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_ctlMain = new System.Windows.Forms.ToolStrip();
            this.m_lblPatientName = new System.Windows.Forms.ToolStripLabel();
            this.m_txtPatientName = new System.Windows.Forms.ToolStripTextBox();
            this.m_lblSex = new System.Windows.Forms.ToolStripLabel();
            this.m_lblAge = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.m_ctlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_ctlMain
            // 
            this.m_ctlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_ctlMain.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_ctlMain.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.m_ctlMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_lblPatientName,
            this.m_txtPatientName,
            this.toolStripSeparator1,
            this.m_lblSex,
            this.toolStripSeparator2,
            this.m_lblAge});
            this.m_ctlMain.Location = new System.Drawing.Point(0, 0);
            this.m_ctlMain.Name = "m_ctlMain";
            this.m_ctlMain.Size = new System.Drawing.Size(644, 26);
            this.m_ctlMain.TabIndex = 0;
            // 
            // m_lblPatientName
            // 
            this.m_lblPatientName.Name = "m_lblPatientName";
            this.m_lblPatientName.Size = new System.Drawing.Size(68, 23);
            this.m_lblPatientName.Text = "姓      名：";
            // 
            // m_txtPatientName
            // 
            this.m_txtPatientName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtPatientName.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_txtPatientName.MaxLength = 50;
            this.m_txtPatientName.Name = "m_txtPatientName";
            this.m_txtPatientName.Size = new System.Drawing.Size(105, 26);
            this.m_txtPatientName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_txtPatientName_KeyDown);
            this.m_txtPatientName.TextChanged += new System.EventHandler(this.m_txtPatientName_TextChanged);
            // 
            // m_lblSex
            // 
            this.m_lblSex.AutoSize = false;
            this.m_lblSex.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.m_lblSex.Name = "m_lblSex";
            this.m_lblSex.Size = new System.Drawing.Size(133, 22);
            this.m_lblSex.Text = "性别：";
            this.m_lblSex.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_lblAge
            // 
            this.m_lblAge.AutoSize = false;
            this.m_lblAge.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.m_lblAge.Name = "m_lblAge";
            this.m_lblAge.Size = new System.Drawing.Size(144, 22);
            this.m_lblAge.Text = "年龄：";
            this.m_lblAge.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 26);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 26);
            // 
            // ctlPatientInfo
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.m_ctlMain);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "ctlPatientInfo";
            this.Size = new System.Drawing.Size(644, 26);
            this.m_ctlMain.ResumeLayout(false);
            this.m_ctlMain.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
