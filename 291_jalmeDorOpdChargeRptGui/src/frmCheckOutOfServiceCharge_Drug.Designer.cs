namespace jalmeDor.Opd.Charge.Rpt.Gui
{
    partial class frmCheckOutOfServiceCharge_Drug
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCheckOutOfServiceCharge_Drug));
            System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem("");
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.datEnd = new jalmeDor.Base.Control.MaskDateEdit();
            this.datStart = new jalmeDor.Base.Control.MaskDateEdit();
            this.ctbDocList = new jalmeDor.Base.Control.ctlTextBoxItemSelected();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.pnlQueryBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlQueryBox
            // 
            this.pnlQueryBox.Controls.Add(this.label2);
            this.pnlQueryBox.Controls.Add(this.datEnd);
            this.pnlQueryBox.Controls.Add(this.label3);
            this.pnlQueryBox.Controls.Add(this.label1);
            this.pnlQueryBox.Controls.Add(this.datStart);
            this.pnlQueryBox.Controls.Add(this.ctbDocList);
            this.pnlQueryBox.Location = new System.Drawing.Point(4, 4);
            this.pnlQueryBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnlQueryBox.Size = new System.Drawing.Size(220, 330);
            this.pnlQueryBox.Controls.SetChildIndex(this.btnQuery, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.ctbDocList, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.datStart, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.label1, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.label3, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.datEnd, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.label2, 0);
            // 
            // btnQuery
            // 
            this.btnQuery.BackColor = System.Drawing.Color.FromArgb(58, 151, 238);
            this.btnQuery.ButtonStyle = jalmeDor.Base.Control.UCButtonEx.ButtonStyleMenu.Blue;
            this.btnQuery.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btnQuery.FlatAppearance.BorderSize = 0;
            this.btnQuery.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(58, 151, 238);
            this.btnQuery.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(30, 129, 219);
            this.btnQuery.ForeColor = System.Drawing.Color.White;
            this.btnQuery.Image = ((System.Drawing.Image)(resources.GetObject("btnQuery.Image")));
            this.btnQuery.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnQuery.ImageNameDefalut = "查询_白色";
            this.btnQuery.Location = new System.Drawing.Point(9, 204);
            this.btnQuery.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnQuery.MouthMoveColor = System.Drawing.Color.FromArgb(30, 129, 219);
            this.btnQuery.RectColor = System.Drawing.Color.FromArgb(0, 124, 177);
            this.btnQuery.Size = new System.Drawing.Size(198, 32);
            this.btnQuery.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "FindHS.png");
            this.imageList1.Images.SetKeyName(1, "DoubleRightArrowHS.png");
            this.imageList1.Images.SetKeyName(2, "graphhs.png");
            this.imageList1.Images.SetKeyName(3, "DeleteHS.png");
            this.imageList1.Images.SetKeyName(4, "MoveToFolderHS.png");
            this.imageList1.Images.SetKeyName(5, "PrintHS.png");
            this.imageList1.Images.SetKeyName(6, "book_reportHS.png");
            // 
            // datEnd
            // 
            this.datEnd.Location = new System.Drawing.Point(9, 167);
            this.datEnd.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.datEnd.Mask = "yyyy年MM月dd日";
            this.datEnd.Name = "datEnd";
            this.datEnd.Size = new System.Drawing.Size(198, 26);
            this.datEnd.TabIndex = 4;
            // 
            // datStart
            // 
            this.datStart.Location = new System.Drawing.Point(9, 103);
            this.datStart.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.datStart.Mask = "yyyy年MM月dd日";
            this.datStart.Name = "datStart";
            this.datStart.Size = new System.Drawing.Size(198, 26);
            this.datStart.TabIndex = 2;
            // 
            // ctbDocList
            // 
            this.ctbDocList.blEmptyDefaultString = true;
            this.ctbDocList.BorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.ctbDocList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctbDocList.BorderWidth = 1;
            this.ctbDocList.DisplayMember = "";
            this.ctbDocList.EmptyTextTip = null;
            this.ctbDocList.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ctbDocList.IsEnterShow = true;
            this.ctbDocList.Location = new System.Drawing.Point(9, 48);
            this.ctbDocList.m_objTag = listViewItem1;
            this.ctbDocList.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ctbDocList.Name = "ctbDocList";
            this.ctbDocList.SelectedValue = "";
            this.ctbDocList.Size = new System.Drawing.Size(198, 23);
            this.ctbDocList.TabIndex = 6;
            this.ctbDocList.Tag = listViewItem1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 21);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(54, 20);
            this.label1.TabIndex = 10;
            this.label1.Text = "收费员:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(9, 76);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(68, 20);
            this.label3.TabIndex = 11;
            this.label3.Text = "开始日期:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(9, 140);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(68, 20);
            this.label2.TabIndex = 12;
            this.label2.Text = "结束日期:";
            // 
            // frmCheckOutOfServiceCharge_Drug
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1157, 749);
            this.ConditionPanelSize = new System.Drawing.Size(230, 735);
            this.FooterPanelSize = new System.Drawing.Size(915, 0);
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "frmCheckOutOfServiceCharge_Drug";
            this.Padding = new System.Windows.Forms.Padding(6, 7, 6, 7);
            this.Text = "收费处日结--药品费用";
            this.Load += new System.EventHandler(this.frmCheckOutOfServiceCharge_Load);
            this.pnlQueryBox.ResumeLayout(false);
            this.pnlQueryBox.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Label label2;
        internal jalmeDor.Base.Control.MaskDateEdit datEnd;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label1;
        internal jalmeDor.Base.Control.MaskDateEdit datStart;
        internal jalmeDor.Base.Control.ctlTextBoxItemSelected ctbDocList;
    }
}
