using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Resources;

using jalmeDor;
using jalmeDor.Opd.Charge.Rpt.Gui;
using jalmeDor.Opd.Control;
using System.Data.SqlClient;
using jalmeDor.Opd.Base.Gui;
using jalmeDor.Base.Global.Info;
using jalmeDor.Opd.ValueObject;
using jalmeDor.Base.Rpt.Gui;

namespace jalmeDor.Opd.Charge.Rpt.Gui
{
    public class frmOpBankCardBind : jalmeDor.Base.Rpt.Gui.frmDataWindowReportBase
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        internal System.Windows.Forms.DateTimePicker dtmBegin;
        internal System.Windows.Forms.DateTimePicker dtmEnd;
        internal System.Windows.Forms.ComboBox cmbBinding;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        internal System.Windows.Forms.ComboBox comboBox1;

        public frmOpBankCardBind()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 创建控制类
        /// </summary>
        public override void CreateController()
        {
            objController = new clsCtl_BankCardBind();
            objController.Set_GUI_Apperance(this);
        }


        private int intFlag =0;
        
        /// <summary>
        /// 窗体加载
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmOpBankCardBing_Load(object sender, EventArgs e)
        {
            this.comboBox1.SelectedIndex = 0;
            //数据窗口库
            this.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibrary("opd.charge"); 
            //报表格式
            this.DataWindowObject = "d_opr_bankcardbinding";

            //报表标题
            this.DataWindowControl.Modify("t_title.text= '青山诊疗卡绑定银行卡报表'");

            dtmBegin.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd") + " 00:00:00");
            dtmEnd.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd") + " 23:59:59");

            //初始为全部
            this.cmbBinding.SelectedIndex = 0;
   
        }
        

        private void btnQuery_Click(object sender, EventArgs e)
        {
            jalmeDor.Opd.Base.Gui.ProgressBar.Show("系统提示", "正在统计数据信息，请稍候...");
            try
            {
                this.Cursor = Cursors.WaitCursor;

                ((clsCtl_BankCardBind)this.objController).m_mthBankCardBinding(this.intFlag); 
            }
            catch (Exception ex)
            {
                MessageBox.Show ("查找失败！错误信息：" + ex.Message , "错误提示",  MessageBoxButtons.OK ,MessageBoxIcon.Error );
            }
            finally
            {
                jalmeDor.Opd.Base.Gui.ProgressBar.Hide();
                this.Cursor = Cursors.Default;
            }

        }

        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {

            if (this.comboBox1.Text.Trim().ToString() == "银行卡绑定报表")
            { 
                this.label3.Visible = true;
                this.cmbBinding.Visible = true;
                
                this.Text = "银行卡绑定报表";
                this.intFlag = 0;
                //数据窗口库
                this.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibrary("opd.charge");
                //报表格式
                this.DataWindowObject = "d_opr_bankcardbinding";

                //报表标题
                this.DataWindowControl.Modify("t_title.text= '青山诊疗卡绑定银行卡报表'");
            }
            else if (this.comboBox1.Text.Trim().ToString() == "自助缴费报表")
            {
                this.Text = "自助缴费报表";
                this.label3.Visible = false;
                this.cmbBinding.Visible = false;

                this.intFlag = 1;
                //数据窗口库
                this.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibrary("opd.charge");
                //报表格式
                this.DataWindowObject = "d_opr_paybilltrade";
            }
            else
            {
                this.Text = "自助挂号报表";

                this.label3.Visible = false;
                this.cmbBinding.Visible = false;
                this.intFlag = 2;
                //数据窗口库
                this.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibrary("opd.charge");
                //报表格式
                this.DataWindowObject = "d_opr_payregtrade"; 
            }
        }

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
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.dtmBegin = new System.Windows.Forms.DateTimePicker();
            this.dtmEnd = new System.Windows.Forms.DateTimePicker();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cmbBinding = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.pnlQueryBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlQueryBox
            // 
            this.pnlQueryBox.BackColor = System.Drawing.Color.Transparent;
            this.pnlQueryBox.Controls.Add(this.cmbBinding);
            this.pnlQueryBox.Controls.Add(this.label3);
            this.pnlQueryBox.Controls.Add(this.label4);
            this.pnlQueryBox.Controls.Add(this.comboBox1);
            this.pnlQueryBox.Controls.Add(this.dtmEnd);
            this.pnlQueryBox.Controls.Add(this.dtmBegin);
            this.pnlQueryBox.Controls.Add(this.label1);
            this.pnlQueryBox.Controls.Add(this.label2);
            this.pnlQueryBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnlQueryBox.Size = new System.Drawing.Size(263, 366);
            this.pnlQueryBox.Controls.SetChildIndex(this.label2, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.label1, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.btnQuery, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.dtmBegin, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.dtmEnd, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.comboBox1, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.label4, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.label3, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.cmbBinding, 0);
            // 
            // btnQuery
            // 
            this.btnQuery.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btnQuery.FlatAppearance.BorderSize = 0;
            this.btnQuery.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(30, 129, 219);
            this.btnQuery.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(58, 151, 238);
            this.btnQuery.Location = new System.Drawing.Point(163, 307);
            this.btnQuery.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnQuery.Size = new System.Drawing.Size(90, 34);
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 83);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(79, 20);
            this.label1.TabIndex = 3;
            this.label1.Text = "开始时间：";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(8, 137);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(79, 20);
            this.label2.TabIndex = 4;
            this.label2.Text = "结束时间：";
            // 
            // dtmBegin
            // 
            this.dtmBegin.CustomFormat = "yyyy年MM月dd日HH时mm分ss秒";
            this.dtmBegin.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtmBegin.Location = new System.Drawing.Point(8, 107);
            this.dtmBegin.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.dtmBegin.Name = "dtmBegin";
            this.dtmBegin.Size = new System.Drawing.Size(245, 26);
            this.dtmBegin.TabIndex = 358;
            // 
            // dtmEnd
            // 
            this.dtmEnd.CustomFormat = "yyyy年MM月dd日HH时mm分ss秒";
            this.dtmEnd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtmEnd.Location = new System.Drawing.Point(8, 161);
            this.dtmEnd.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.dtmEnd.Name = "dtmEnd";
            this.dtmEnd.Size = new System.Drawing.Size(245, 26);
            this.dtmEnd.TabIndex = 359;
            // 
            // comboBox1
            // 
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Items.AddRange(new object[] {
            "银行卡绑定报表",
            "自助缴费报表",
            "自助挂号报表"});
            this.comboBox1.Location = new System.Drawing.Point(8, 51);
            this.comboBox1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(245, 28);
            this.comboBox1.TabIndex = 362;
            this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(8, 27);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(79, 20);
            this.label4.TabIndex = 363;
            this.label4.Text = "查询报表：";
            // 
            // cmbBinding
            // 
            this.cmbBinding.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBinding.FormattingEnabled = true;
            this.cmbBinding.Items.AddRange(new object[] {
            "全部",
            "已绑定",
            "已取消绑定"});
            this.cmbBinding.Location = new System.Drawing.Point(8, 248);
            this.cmbBinding.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cmbBinding.Name = "cmbBinding";
            this.cmbBinding.Size = new System.Drawing.Size(245, 28);
            this.cmbBinding.TabIndex = 365;
            this.cmbBinding.Visible = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(13, 201);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(79, 20);
            this.label3.TabIndex = 364;
            this.label3.Text = "查询条件：";
            this.label3.Visible = false;
            // 
            // frmOpBankCardBind
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1159, 749);
            this.ConditionPanelSize = new System.Drawing.Size(274, 735);
            this.FooterPanelSize = new System.Drawing.Size(873, 0);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "frmOpBankCardBind";
            this.Padding = new System.Windows.Forms.Padding(6, 7, 6, 7);
            this.Text = "银行卡绑定报表";
            this.Load += new System.EventHandler(this.frmOpBankCardBing_Load);
            this.pnlQueryBox.ResumeLayout(false);
            this.pnlQueryBox.PerformLayout();
            this.ResumeLayout(false);
        }

    }
}
