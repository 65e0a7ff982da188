namespace jalmeDor.Ana.Base.Gui
{
    partial class frmViewBase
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmViewBase));
            this.m_pnlNewBase = new System.Windows.Forms.Panel();
            this.m_ctlPatientInfo = new jalmeDor.Ana.Control.Gui.ctlPatientInfo();
            this.m_ctlAreaPatientSelection = new jalmeDor.Ana.Control.Gui.ctlPatientSelector();
            this.m_pnlNewBase.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_pnlNewBase
            // 
            this.m_pnlNewBase.AccessibleName = "NoDefaultIn";
            this.m_pnlNewBase.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.m_pnlNewBase.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_pnlNewBase.Controls.Add(this.m_ctlPatientInfo);
            this.m_pnlNewBase.Controls.Add(this.m_ctlAreaPatientSelection);
            this.m_pnlNewBase.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_pnlNewBase.Location = new System.Drawing.Point(0, 0);
            this.m_pnlNewBase.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_pnlNewBase.Name = "m_pnlNewBase";
            this.m_pnlNewBase.Size = new System.Drawing.Size(821, 54);
            this.m_pnlNewBase.TabIndex = 10000007;
            // 
            // m_ctlPatientInfo
            // 
            this.m_ctlPatientInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.m_ctlPatientInfo.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_ctlPatientInfo.Location = new System.Drawing.Point(0, 27);
            this.m_ctlPatientInfo.m_BlnAutoQuery = true;
            this.m_ctlPatientInfo.m_BlnPatientSelectable = false;
            this.m_ctlPatientInfo.m_strAge = "年龄：";
            this.m_ctlPatientInfo.m_strName = "";
            this.m_ctlPatientInfo.m_strSex = "性别：";
            this.m_ctlPatientInfo.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_ctlPatientInfo.Name = "m_ctlPatientInfo";
            this.m_ctlPatientInfo.Size = new System.Drawing.Size(820, 26);
            this.m_ctlPatientInfo.TabIndex = 10000010;
            // 
            // m_ctlAreaPatientSelection
            // 
            this.m_ctlAreaPatientSelection.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.m_ctlAreaPatientSelection.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_ctlAreaPatientSelection.Location = new System.Drawing.Point(0, 0);
            this.m_ctlAreaPatientSelection.m_BlnAutoQuery = true;
            this.m_ctlAreaPatientSelection.m_BlnPatientSelectable = true;
            this.m_ctlAreaPatientSelection.m_ObjCurrentPatient = null;
            this.m_ctlAreaPatientSelection.m_strDepartmentName = "";
            this.m_ctlAreaPatientSelection.m_strInPatientID = "";
            this.m_ctlAreaPatientSelection.m_strPatientCardID = "";
            this.m_ctlAreaPatientSelection.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_ctlAreaPatientSelection.Name = "m_ctlAreaPatientSelection";
            this.m_ctlAreaPatientSelection.Size = new System.Drawing.Size(821, 26);
            this.m_ctlAreaPatientSelection.TabIndex = 10000007;
            this.m_ctlAreaPatientSelection.PatientSelected += new jalmeDor.Ana.Control.Gui.PatientSelectedHandler(this.m_ctlAreaPatientSelection_PatientSelected);
            // 
            // frmViewBase
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(821, 625);
            this.Controls.Add(this.m_pnlNewBase);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "frmViewBase";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmViewBase_FormClosing);
            this.Load += new System.EventHandler(this.frmViewBase_Load);
            this.m_pnlNewBase.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        protected System.Windows.Forms.Panel m_pnlNewBase;
        protected jalmeDor.Ana.Control.Gui.ctlPatientSelector m_ctlAreaPatientSelection;
        protected jalmeDor.Ana.Control.Gui.ctlPatientInfo m_ctlPatientInfo;
    }
}
