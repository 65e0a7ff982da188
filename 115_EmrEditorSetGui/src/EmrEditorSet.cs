#pragma warning disable 1591
namespace Emr.EditorSet.Gui
{
    public class EmrEditorSet : System.Windows.Forms.Form
    {
        public EmrEditorSet()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Hides Form.ShowDialog without overriding it, so a call through a Form reference runs the
        /// modal base method and never fills the host. This one calls Show and returns at once.
        /// </summary>
        public new void ShowDialog()
        {
            EmrEditorSetWpf editorSetWpf = new EmrEditorSetWpf();
            // Each call builds a new WPF tree and swaps it into the host.
            this.ctlEleHost.Child = editorSetWpf;
            editorSetWpf.InterfaceSelect(m_strModuleName);
            base.Show();
        }

        /// <summary>
        /// 主窗体按所点按钮的文字选页 (反射调用，先于 ShowDialog)：记下，ShowDialog 建好界面后选中该页
        /// </summary>
        private string m_strModuleName;
        public void InterfaceSelect(string p_strModuleName)
        {
            m_strModuleName = p_strModuleName;
        }

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.ctlEleHost = new System.Windows.Forms.Integration.ElementHost();
            this.SuspendLayout();
            // 
            // ctlEleHost
            // 
            this.ctlEleHost.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctlEleHost.Location = new System.Drawing.Point(0, 0);
            this.ctlEleHost.Name = "ctlEleHost";
            this.ctlEleHost.Size = new System.Drawing.Size(679, 486);
            this.ctlEleHost.TabIndex = 4;
            this.ctlEleHost.Child = null;
            // 
            // EmrEditorSet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(679, 486);
            this.Controls.Add(this.ctlEleHost);
            this.Name = "EmrEditorSet";
            this.Text = "病历字典配置工具";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Integration.ElementHost ctlEleHost;

    }
}
