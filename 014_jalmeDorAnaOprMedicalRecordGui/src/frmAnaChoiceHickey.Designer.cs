namespace jalmeDor.Ana.Opr.MedicalRecord.Gui
{
    partial class frmAnaChoiceHickey
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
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
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.cltAnaHickey1 = new jalmeDor.Ana.Control.Gui.cltAnaHickey();
            // 
            // cltAnaHickey1
            // 
            this.cltAnaHickey1.Location = new System.Drawing.Point(12, 12);
            this.cltAnaHickey1.Name = "cltAnaHickey1";
            this.cltAnaHickey1.Size = new System.Drawing.Size(780, 374);
            this.cltAnaHickey1.TabIndex = 0;
            this.cltAnaHickey1.e_evtChoiceHickey += new System.Windows.Forms.FormClosedEventHandler(this.m_mth);
            // 
            // frmAnaChoiceHickey
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(706, 409);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Controls.Add(this.cltAnaHickey1);
            this.Name = "frmAnaChoiceHickey";
            this.Text = "物品选择";
            this.Load += new System.EventHandler(this.frmAnaChoiceHickey_Load);
            this.Closed += new System.EventHandler(this.frmAnaChoiceHickey_Closed);

        }

        #endregion

        private Ana.Control.Gui.cltAnaHickey cltAnaHickey1;

    }
}
