using PinkieControls;
namespace jalmeDor
{
    namespace Ana.Opr.Doctor.Gui
    {
        public partial class frmAnaMonitorParamPanel : global::System.Windows.Forms.Form
        {
            //Form 重写 Dispose，以清理组件列表。

            protected override void Dispose(bool disposing)
            {
                if (disposing)
                {
                    if (!(components == null))
                    {
                        components.Dispose();
                    }
                }
                base.Dispose(disposing);
            }

            //Windows 窗体设计器所必需的
            private global::System.ComponentModel.Container components = null;

            //注意: 以下过程是 Windows 窗体设计器所必需的
            //可以使用 Windows 窗体设计器修改此过程。
            //不要使用代码编辑器修改它。

            [global::System.Diagnostics.DebuggerStepThrough()]
            private void InitializeComponent()
            {
                this.m_cmdCancel = new PinkieControls.ButtonXP();
                this.m_cmDelete = new PinkieControls.ButtonXP();
                this.m_cmdUpdate = new PinkieControls.ButtonXP();
                this.m_txtQuantity = new global::System.Windows.Forms.TextBox();
                this.lblQuantity = new global::System.Windows.Forms.Label();
                this.lblOperateTime = new global::System.Windows.Forms.Label();
                this.m_lblParamName = new global::System.Windows.Forms.Label();
                this.lblGoodsName = new global::System.Windows.Forms.Label();
                this.groupBox1 = new global::System.Windows.Forms.GroupBox();
                this.m_dtpOperateTime = new global::System.Windows.Forms.DateTimePicker();
                this.groupBox1.SuspendLayout();
                this.SuspendLayout();
                // 
                // m_cmdCancel
                // 
                this.m_cmdCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
                this.m_cmdCancel.DefaultScheme = true;
                this.m_cmdCancel.DialogResult = global::System.Windows.Forms.DialogResult.Cancel;
                this.m_cmdCancel.Font = new global::System.Drawing.Font("宋体", 10.5F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                this.m_cmdCancel.ForeColor = global::System.Drawing.SystemColors.WindowText;
                this.m_cmdCancel.Hint = "";
                this.m_cmdCancel.Location = new global::System.Drawing.Point(171, 105);
                this.m_cmdCancel.Name = "m_cmdCancel";
                this.m_cmdCancel.Scheme = ButtonXP.Schemes.Blue;
                this.m_cmdCancel.Size = new global::System.Drawing.Size(62, 28);
                this.m_cmdCancel.TabIndex = 8;
                this.m_cmdCancel.Text = "取消";
                this.m_cmdCancel.Click += new global::System.EventHandler(this.m_cmdCancel_Click);
                // 
                // m_cmDelete
                // 
                this.m_cmDelete.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
                this.m_cmDelete.DefaultScheme = true;
                this.m_cmDelete.DialogResult = global::System.Windows.Forms.DialogResult.None;
                this.m_cmDelete.Font = new global::System.Drawing.Font("宋体", 10.5F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                this.m_cmDelete.ForeColor = global::System.Drawing.SystemColors.WindowText;
                this.m_cmDelete.Hint = "";
                this.m_cmDelete.Location = new global::System.Drawing.Point(94, 106);
                this.m_cmDelete.Name = "m_cmDelete";
                this.m_cmDelete.Scheme = ButtonXP.Schemes.Blue;
                this.m_cmDelete.Size = new global::System.Drawing.Size(62, 28);
                this.m_cmDelete.TabIndex = 7;
                this.m_cmDelete.Text = "删除";
                this.m_cmDelete.Click += new global::System.EventHandler(this.m_cmDelete_Click);
                // 
                // m_cmdUpdate
                // 
                this.m_cmdUpdate.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
                this.m_cmdUpdate.DefaultScheme = true;
                this.m_cmdUpdate.DialogResult = global::System.Windows.Forms.DialogResult.None;
                this.m_cmdUpdate.Font = new global::System.Drawing.Font("宋体", 10.5F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                this.m_cmdUpdate.ForeColor = global::System.Drawing.SystemColors.WindowText;
                this.m_cmdUpdate.Hint = "";
                this.m_cmdUpdate.Location = new global::System.Drawing.Point(17, 106);
                this.m_cmdUpdate.Name = "m_cmdUpdate";
                this.m_cmdUpdate.Scheme = ButtonXP.Schemes.Blue;
                this.m_cmdUpdate.Size = new global::System.Drawing.Size(62, 28);
                this.m_cmdUpdate.TabIndex = 6;
                this.m_cmdUpdate.Text = "修改";
                this.m_cmdUpdate.Click += new global::System.EventHandler(this.m_cmdUpdate_Click);
                // 
                // m_txtQuantity
                // 
                this.m_txtQuantity.BackColor = global::System.Drawing.SystemColors.Info;
                this.m_txtQuantity.BorderStyle = global::System.Windows.Forms.BorderStyle.FixedSingle;
                this.m_txtQuantity.Font = new global::System.Drawing.Font("宋体", 10.5F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                this.m_txtQuantity.ForeColor = global::System.Drawing.SystemColors.WindowText;
                this.m_txtQuantity.Location = new global::System.Drawing.Point(90, 38);
                this.m_txtQuantity.MaxLength = 4;
                this.m_txtQuantity.Name = "m_txtQuantity";
                this.m_txtQuantity.Size = new global::System.Drawing.Size(144, 23);
                this.m_txtQuantity.TabIndex = 3;
                this.m_txtQuantity.KeyPress += new global::System.Windows.Forms.KeyPressEventHandler(this.m_txtQuantity_KeyPress);
                // 
                // lblQuantity
                // 
                this.lblQuantity.AutoSize = true;
                this.lblQuantity.Font = new global::System.Drawing.Font("宋体", 10.5F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                this.lblQuantity.Location = new global::System.Drawing.Point(14, 41);
                this.lblQuantity.Name = "lblQuantity";
                this.lblQuantity.Size = new global::System.Drawing.Size(70, 14);
                this.lblQuantity.TabIndex = 2;
                this.lblQuantity.Text = "参 数 值:";
                // 
                // lblOperateTime
                // 
                this.lblOperateTime.AutoSize = true;
                this.lblOperateTime.Font = new global::System.Drawing.Font("宋体", 10.5F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                this.lblOperateTime.Location = new global::System.Drawing.Point(14, 68);
                this.lblOperateTime.Name = "lblOperateTime";
                this.lblOperateTime.Size = new global::System.Drawing.Size(70, 14);
                this.lblOperateTime.TabIndex = 4;
                this.lblOperateTime.Text = "操作时间:";
                // 
                // m_lblParamName
                // 
                this.m_lblParamName.AutoSize = true;
                this.m_lblParamName.Font = new global::System.Drawing.Font("宋体", 10.5F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                this.m_lblParamName.Location = new global::System.Drawing.Point(90, 15);
                this.m_lblParamName.Name = "m_lblParamName";
                this.m_lblParamName.Size = new global::System.Drawing.Size(35, 14);
                this.m_lblParamName.TabIndex = 1;
                this.m_lblParamName.Text = "Name";
                // 
                // lblGoodsName
                // 
                this.lblGoodsName.AutoSize = true;
                this.lblGoodsName.Font = new global::System.Drawing.Font("宋体", 10.5F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                this.lblGoodsName.Location = new global::System.Drawing.Point(14, 15);
                this.lblGoodsName.Name = "lblGoodsName";
                this.lblGoodsName.Size = new global::System.Drawing.Size(70, 14);
                this.lblGoodsName.TabIndex = 0;
                this.lblGoodsName.Text = "参数名称:";
                // 
                // groupBox1
                // 
                this.groupBox1.Controls.Add(this.m_dtpOperateTime);
                this.groupBox1.Controls.Add(this.m_lblParamName);
                this.groupBox1.Controls.Add(this.lblGoodsName);
                this.groupBox1.Controls.Add(this.lblQuantity);
                this.groupBox1.Controls.Add(this.lblOperateTime);
                this.groupBox1.Controls.Add(this.m_txtQuantity);
                this.groupBox1.Controls.Add(this.m_cmdCancel);
                this.groupBox1.Controls.Add(this.m_cmDelete);
                this.groupBox1.Controls.Add(this.m_cmdUpdate);
                this.groupBox1.Location = new global::System.Drawing.Point(6, 0);
                this.groupBox1.Name = "groupBox1";
                this.groupBox1.Size = new global::System.Drawing.Size(248, 142);
                this.groupBox1.TabIndex = 0;
                this.groupBox1.TabStop = false;
                // 
                // m_dtpOperateTime
                // 
                this.m_dtpOperateTime.CustomFormat = "yyyy-MM-dd HH:mm";
                this.m_dtpOperateTime.Font = new global::System.Drawing.Font("宋体", 10.5F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                this.m_dtpOperateTime.Format = global::System.Windows.Forms.DateTimePickerFormat.Custom;
                this.m_dtpOperateTime.Location = new global::System.Drawing.Point(90, 65);
                this.m_dtpOperateTime.Name = "m_dtpOperateTime";
                this.m_dtpOperateTime.Size = new global::System.Drawing.Size(144, 23);
                this.m_dtpOperateTime.TabIndex = 5;
                this.m_dtpOperateTime.Value = new global::System.DateTime(2014, 12, 29, 17, 10, 0, 0);
                // 
                // frmAnaMonitorParamPanel
                // 
                this.AutoScaleBaseSize = new global::System.Drawing.Size(6, 14);
                this.BackColor = global::System.Drawing.SystemColors.Control;
                this.ClientSize = new global::System.Drawing.Size(261, 150);
                this.Controls.Add(this.groupBox1);
                this.ForeColor = global::System.Drawing.SystemColors.WindowText;
                this.FormBorderStyle = global::System.Windows.Forms.FormBorderStyle.FixedToolWindow;
                this.KeyPreview = true;
                this.MaximizeBox = false;
                this.Name = "frmAnaMonitorParamPanel";
                this.StartPosition = global::System.Windows.Forms.FormStartPosition.CenterScreen;
                this.Text = "术中参数修改";
                this.Load += new global::System.EventHandler(this.frmAnaMonitorParamPanel_Load);
                this.KeyDown += new global::System.Windows.Forms.KeyEventHandler(this.frmAnaMonitorParamPanel_KeyDown);
                this.groupBox1.ResumeLayout(false);
                this.groupBox1.PerformLayout();
                this.ResumeLayout(false);
            }

            private ButtonXP m_cmdCancel;
            private ButtonXP m_cmDelete;
            private ButtonXP m_cmdUpdate;
            private global::System.Windows.Forms.TextBox m_txtQuantity;
            private global::System.Windows.Forms.Label lblQuantity;
            private global::System.Windows.Forms.Label lblOperateTime;
            private global::System.Windows.Forms.Label lblGoodsName;
            private global::System.Windows.Forms.Label m_lblParamName;
            private global::System.Windows.Forms.GroupBox groupBox1;
            private global::System.Windows.Forms.DateTimePicker m_dtpOperateTime;
        }
    }
}
