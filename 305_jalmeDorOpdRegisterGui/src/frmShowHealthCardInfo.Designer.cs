using System;

namespace jalmeDor.Opd.Register.Gui
{
    partial class frmShowHealthCardInfo
    {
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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmShowHealthCardInfo));
            this.lvwPatientInfo = new System.Windows.Forms.ListView();
            this.imageL_Process = new System.Windows.Forms.ImageList(this.components);
            this.SuspendLayout();
            // 
            // lvwPatientInfo
            // 
            this.lvwPatientInfo.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lvwPatientInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvwPatientInfo.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lvwPatientInfo.FullRowSelect = true;
            this.lvwPatientInfo.Location = new System.Drawing.Point(0, 0);
            this.lvwPatientInfo.MultiSelect = false;
            this.lvwPatientInfo.Name = "lvwPatientInfo";
            this.lvwPatientInfo.Size = new System.Drawing.Size(739, 238);
            this.lvwPatientInfo.SmallImageList = this.imageL_Process;
            this.lvwPatientInfo.TabIndex = 0;
            this.lvwPatientInfo.UseCompatibleStateImageBehavior = false;
            this.lvwPatientInfo.View = System.Windows.Forms.View.Details;
            this.lvwPatientInfo.DoubleClick += new System.EventHandler(this.lvwPatientInfo_DoubleClick);
            // 
            // imageL_Process
            // 
            this.imageL_Process.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imageL_Process.ImageSize = new System.Drawing.Size(1, 24);
            this.imageL_Process.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // frmShowHealthCardInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(739, 238);
            this.Controls.Add(this.lvwPatientInfo);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmShowHealthCardInfo";
            this.Text = "病人信息";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmShowHealthCardInfo_FormClosed);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmShowHealthCardInfo_KeyDown);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
