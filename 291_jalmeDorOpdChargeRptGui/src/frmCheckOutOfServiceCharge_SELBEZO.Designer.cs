using System;
using System.Windows.Forms;
using jalmeDor;
using jalmeDor.Opd.Base.Gui;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Control;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Rpt.Gui;

namespace jalmeDor.Opd.Charge.Rpt.Gui
{
    public class frmCheckOutOfServiceCharge_SELBEZO : frmDataWindowReportBase
    {
        public frmCheckOutOfServiceCharge_SELBEZO():base()
        {
            InitializeComponent();
        }

        public override void CreateController()
        {
            objController = new clsCtl_CheckOutOfServiceCharge_SELBEZO();
            objController.Set_GUI_Apperance(this);
        }

        internal string m_strReportID = "";
        public void m_mthShow(string strParm)
        {
            if (string.IsNullOrEmpty(strParm))
            {
                MessageBox.Show(this, "\r\n打开参数不能为空！", "慧诊通提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            m_strReportID = strParm.Trim();
            this.Show();
        }

        private void frmCheckOutOfServiceCharge_SELBEZO_Load(object sender, EventArgs e)
        {
            ((clsCtl_CheckOutOfServiceCharge_SELBEZO)objController).m_mthInitView();
            this.datStart.Text = DateTime.Today.ToString("yyyy年MM月dd日");
            this.datEnd.Text = DateTime.Today.ToString("yyyy年MM月dd日");
            this.ctbDocList.SelectedText = "全部";
            this.ctbDocList.SelectedValue = "0000000";
        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            ((clsCtl_CheckOutOfServiceCharge_SELBEZO)objController).m_mthStatReport();
        }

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

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region 组件设计器生成的代码
        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCheckOutOfServiceCharge_SELBEZO));
            System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem("");
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.rdbyes = new System.Windows.Forms.RadioButton();
            this.label2 = new System.Windows.Forms.Label();
            this.rdbno = new System.Windows.Forms.RadioButton();
            this.datEnd = new jalmeDor.Base.Control.MaskDateEdit();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.datStart = new jalmeDor.Base.Control.MaskDateEdit();
            this.ctbDocList = new jalmeDor.Base.Control.ctlTextBoxItemSelected();
            this.pnlQueryBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlQueryBox
            // 
            this.pnlQueryBox.Controls.Add(this.rdbyes);
            this.pnlQueryBox.Controls.Add(this.label2);
            this.pnlQueryBox.Controls.Add(this.rdbno);
            this.pnlQueryBox.Controls.Add(this.datEnd);
            this.pnlQueryBox.Controls.Add(this.label3);
            this.pnlQueryBox.Controls.Add(this.label1);
            this.pnlQueryBox.Controls.Add(this.datStart);
            this.pnlQueryBox.Controls.Add(this.ctbDocList);
            this.pnlQueryBox.Location = new System.Drawing.Point(3, 4);
            this.pnlQueryBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnlQueryBox.Size = new System.Drawing.Size(223, 362);
            this.pnlQueryBox.Controls.SetChildIndex(this.btnQuery, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.ctbDocList, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.datStart, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.label1, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.label3, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.datEnd, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.rdbno, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.label2, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.rdbyes, 0);
            // 
            // btnQuery
            // 
            this.btnQuery.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(151)))), ((int)(((byte)(238)))));
            this.btnQuery.ButtonStyle = jalmeDor.Base.Control.UCButtonEx.ButtonStyleMenu.Blue;
            this.btnQuery.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btnQuery.FlatAppearance.BorderSize = 0;
            this.btnQuery.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(151)))), ((int)(((byte)(238)))));
            this.btnQuery.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(129)))), ((int)(((byte)(219)))));
            this.btnQuery.ForeColor = System.Drawing.Color.White;
            this.btnQuery.Image = ((System.Drawing.Image)(resources.GetObject("btnQuery.Image")));
            this.btnQuery.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnQuery.ImageNameDefalut = "查询_白色";
            this.btnQuery.Location = new System.Drawing.Point(10, 261);
            this.btnQuery.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnQuery.MouthMoveColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(129)))), ((int)(((byte)(219)))));
            this.btnQuery.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(124)))), ((int)(((byte)(177)))));
            this.btnQuery.Size = new System.Drawing.Size(201, 32);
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
            // rdbyes
            // 
            this.rdbyes.AutoSize = true;
            this.rdbyes.Checked = true;
            this.rdbyes.Location = new System.Drawing.Point(81, 216);
            this.rdbyes.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.rdbyes.Name = "rdbyes";
            this.rdbyes.Size = new System.Drawing.Size(69, 24);
            this.rdbyes.TabIndex = 16;
            this.rdbyes.TabStop = true;
            this.rdbyes.Text = "已结帐";
            this.rdbyes.UseVisualStyleBackColor = true;
            this.rdbyes.Visible = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(10, 143);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(68, 20);
            this.label2.TabIndex = 20;
            this.label2.Text = "结束日期:";
            // 
            // rdbno
            // 
            this.rdbno.AutoSize = true;
            this.rdbno.Location = new System.Drawing.Point(10, 216);
            this.rdbno.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.rdbno.Name = "rdbno";
            this.rdbno.Size = new System.Drawing.Size(69, 24);
            this.rdbno.TabIndex = 17;
            this.rdbno.TabStop = true;
            this.rdbno.Text = "未结帐";
            this.rdbno.UseVisualStyleBackColor = true;
            this.rdbno.Visible = false;
            // 
            // datEnd
            // 
            this.datEnd.Location = new System.Drawing.Point(10, 169);
            this.datEnd.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.datEnd.Mask = "yyyy年MM月dd日";
            this.datEnd.Name = "datEnd";
            this.datEnd.Size = new System.Drawing.Size(201, 26);
            this.datEnd.TabIndex = 14;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(10, 80);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(68, 20);
            this.label3.TabIndex = 19;
            this.label3.Text = "开始日期:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(54, 20);
            this.label1.TabIndex = 18;
            this.label1.Text = "收费员:";
            // 
            // datStart
            // 
            this.datStart.Location = new System.Drawing.Point(10, 105);
            this.datStart.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.datStart.Mask = "yyyy年MM月dd日";
            this.datStart.Name = "datStart";
            this.datStart.Size = new System.Drawing.Size(201, 26);
            this.datStart.TabIndex = 13;
            // 
            // ctbDocList
            // 
            this.ctbDocList.blEmptyDefaultString = true;
            this.ctbDocList.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.ctbDocList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctbDocList.BorderWidth = 1;
            this.ctbDocList.DisplayMember = "";
            this.ctbDocList.EmptyTextTip = null;
            this.ctbDocList.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ctbDocList.IsEnterShow = true;
            this.ctbDocList.Location = new System.Drawing.Point(10, 48);
            this.ctbDocList.m_objTag = listViewItem1;
            this.ctbDocList.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ctbDocList.Name = "ctbDocList";
            this.ctbDocList.SelectedValue = "";
            this.ctbDocList.Size = new System.Drawing.Size(201, 23);
            this.ctbDocList.TabIndex = 15;
            this.ctbDocList.Tag = listViewItem1;
            // 
            // frmCheckOutOfServiceCharge_SELBEZO
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1157, 749);
            this.ConditionPanelSize = new System.Drawing.Size(230, 735);
            this.FooterPanelSize = new System.Drawing.Size(915, 0);
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "frmCheckOutOfServiceCharge_SELBEZO";
            this.Padding = new System.Windows.Forms.Padding(6, 7, 6, 7);
            this.Text = "收费处日结界面";
            this.Load += new System.EventHandler(this.frmCheckOutOfServiceCharge_SELBEZO_Load);
            this.pnlQueryBox.ResumeLayout(false);
            this.pnlQueryBox.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.ImageList imageList1;
        internal RadioButton rdbyes;
        private Label label2;
        internal RadioButton rdbno;
        internal MaskDateEdit datEnd;
        private Label label3;
        private Label label1;
        internal MaskDateEdit datStart;
        internal ctlTextBoxItemSelected ctbDocList;
    }
}
