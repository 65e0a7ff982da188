/*
 * Lets the user choose which of two types a form applies to and remembers that choice between
 * runs. On load, a text file in the startup folder, if present, preselects one radio button. On
 * OK, the choice becomes 0 for the 门诊 button or 1 otherwise, is written back to that file and is
 * exposed through m_IntInOROutType.
 */
using System;
using System.Windows.Forms;
using System.IO;

namespace jalmeDor.Pub.CustomForm.Gui
{
    /// <summary>
    /// 选择表单的适用类型时使用的窗体
    /// </summary>
    public class frmSelectDeptType : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Button m_cmdOK;
        /// <summary>
        /// Keeps the int default of 0, the same value as the 门诊 choice, if OK is never clicked.
        /// </summary>
        private int m_intInOROutType;
        private string m_strDefaultInOROutTypeFile = Path.Combine(Application.StartupPath, "CustomFormDefaultInOROutType.txt");
        private RadioButton m_rdbOutType;
        private RadioButton m_rdbInType;

        public int m_IntInOROutType
        {
            get { return m_intInOROutType; }
        }

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.Container components = null;

        public frmSelectDeptType()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if( disposing )
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSelectDeptType));
            this.m_rdbOutType = new System.Windows.Forms.RadioButton();
            this.m_rdbInType = new System.Windows.Forms.RadioButton();
            this.m_cmdOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // m_rdbOutType
            // 
            this.m_rdbOutType.Location = new System.Drawing.Point(25, 8);
            this.m_rdbOutType.Name = "m_rdbOutType";
            this.m_rdbOutType.Size = new System.Drawing.Size(70, 24);
            this.m_rdbOutType.TabIndex = 0;
            this.m_rdbOutType.Text = "门  诊";
            // 
            // m_rdbInType
            // 
            this.m_rdbInType.Checked = true;
            this.m_rdbInType.Location = new System.Drawing.Point(111, 8);
            this.m_rdbInType.Name = "m_rdbInType";
            this.m_rdbInType.Size = new System.Drawing.Size(68, 24);
            this.m_rdbInType.TabIndex = 0;
            this.m_rdbInType.TabStop = true;
            this.m_rdbInType.Text = "住  院";
            // 
            // m_cmdOK
            // 
            this.m_cmdOK.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(212)), ((System.Byte)(208)), ((System.Byte)(200)));
            this.m_cmdOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.m_cmdOK.ForeColor = System.Drawing.Color.Black;
            this.m_cmdOK.Location = new System.Drawing.Point(64, 40);
            this.m_cmdOK.Name = "m_cmdOK";
            this.m_cmdOK.Size = new System.Drawing.Size(72, 34);
            this.m_cmdOK.TabIndex = 1310;
            this.m_cmdOK.Text = "确  定";
            this.m_cmdOK.UseVisualStyleBackColor = false;
            this.m_cmdOK.Click += new System.EventHandler(this.m_cmdOK_Click);
            // 
            // frmSelectDeptType
            // 
            this.AcceptButton = this.m_cmdOK;
            this.AutoScaleBaseSize = new System.Drawing.Size(7, 18);
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(208, 83);
            this.Controls.Add(this.m_cmdOK);
            this.Controls.Add(this.m_rdbOutType);
            this.Controls.Add(this.m_rdbInType);
            this.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSelectDeptType";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "选择表单适用类型";
            this.Load += new System.EventHandler(this.frmSelectDeptType_Load);
            this.ResumeLayout(false);

        }
        #endregion

        private void m_cmdOK_Click(object sender, System.EventArgs e)
        {
            m_intInOROutType = m_rdbOutType.Checked ? 0 : 1;
            File.WriteAllText(m_strDefaultInOROutTypeFile, m_intInOROutType.ToString());
            this.Close();
        }

        private void frmSelectDeptType_Load(object sender, System.EventArgs e)
        {
            if (File.Exists(m_strDefaultInOROutTypeFile))
            {
                string s = File.ReadAllText(m_strDefaultInOROutTypeFile);
                // Only the exact text "0" selects 门诊; any other content, including "0" followed by
                // a newline, selects 住院.
                m_rdbInType.Checked = s != "0";
                m_rdbOutType.Checked = s == "0";
            }

        }
    }
}
