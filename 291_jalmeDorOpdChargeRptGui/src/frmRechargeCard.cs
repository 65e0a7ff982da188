/*
 * Shows a report window with begin and end date-time pickers, and on a query click passes the
 * integer flag given to mthShow to clsCtl_RechargeCard.m_mthBeginStat. The constructor reads
 * system setting 1152 before building the controls. The load handler presets the range to the
 * whole current day.
 */
using jalmeDor.Opd.Base.Gui;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ProgressBar = jalmeDor.Opd.Base.Gui.ProgressBar;
namespace jalmeDor.Opd.Charge.Rpt.Gui
{
    public class frmRechargeCard : jalmeDor.Base.Rpt.Gui.frmDataWindowReportBase
    {
        public int fl;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label1;
        internal System.Windows.Forms.DateTimePicker m_datBegin;
        private System.Windows.Forms.Label label2;
        internal System.Windows.Forms.DateTimePicker m_datEndTime;

        /// <summary>
        /// Defaults to "0" and is overwritten in the constructor with setting 1152 for the current
        /// m_OblGlobalHjalriria entry.
        /// </summary>
        public string m_strParam1152 = "0";
        public frmRechargeCard()
        {
            m_strParam1152 = jalmeDor.Base.Global.Info.clsGlobalParameterSettingTool.s_strGetSysSettingValue("1152", jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            InitializeComponent();
        }
        
        public void mthShow(string flag)
        {
            // int.Parse throws on a non-numeric flag, and the window is then not shown.
            fl = int.Parse(flag);
            this.Show();
        }
        public override void CreateController()
        {
            this.objController = new clsCtl_RechargeCard();
            this.objController.Set_GUI_Apperance(this);
        }

        private void frmRechargeCard_Load(object sender, EventArgs e)
        {
            // Begin is set to today at 00:00:00 and end to today at 23:59:59, so the default range
            // covers one full day.
            m_datBegin.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy年MM月dd日") + " 00时00分00秒");
            m_datEndTime.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy年MM月dd日 23时59分59秒"));
        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            // Both values are cut to whole seconds before comparing, so a begin later than the end
            // by only a fraction of a second is not rejected.
            if (Convert.ToDateTime(m_datBegin.Value.ToString("yyyy-MM-dd HH:mm:ss")) > Convert.ToDateTime(m_datEndTime.Value.ToString("yyyy-MM-dd HH:mm:ss")))
            {
                MessageBox.Show("开始统计时间不能大于统计结束时间!", "尚医云温馨提示:", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                return;
            }
            try
            {
                ProgressBar.Show("系统提示", "正在统计数信息，请稍候...");
                (objController as clsCtl_RechargeCard).m_mthBeginStat(fl);
            }
            catch (Exception err)
            {
                System.Windows.Forms.MessageBox.Show(this, err.Message, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            // Placed after the try/catch so the progress window closes whether the statistics
            // succeed or fail.
            ProgressBar.Hide();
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
            this.m_datBegin = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.m_datEndTime = new System.Windows.Forms.DateTimePicker();
            this.pnlQueryBox.SuspendLayout();
            this.SuspendLayout();
            this.pnlQueryBox.BackColor = System.Drawing.Color.Transparent;
            this.pnlQueryBox.Controls.Add(this.m_datEndTime);
            this.pnlQueryBox.Controls.Add(this.label2);
            this.pnlQueryBox.Controls.Add(this.m_datBegin);
            this.pnlQueryBox.Controls.Add(this.label1);
            this.pnlQueryBox.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.pnlQueryBox.Size = new System.Drawing.Size(184, 244);
            this.pnlQueryBox.Controls.SetChildIndex(this.btnQuery, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.label1, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.m_datBegin, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.label2, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.m_datEndTime, 0);
            this.btnQuery.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btnQuery.FlatAppearance.BorderSize = 0;
            this.btnQuery.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(30, 129, 219);
            this.btnQuery.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(58, 151, 238);
            this.btnQuery.Location = new System.Drawing.Point(77, 180);
            this.btnQuery.Size = new System.Drawing.Size(90, 34);
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(3, 31);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(70, 14);
            this.label1.TabIndex = 83;
            this.label1.Text = "开始日期:";
            this.m_datBegin.CustomFormat = "yyyy/MM/dd HH:mm:ss";
            this.m_datBegin.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_datBegin.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.m_datBegin.Location = new System.Drawing.Point(7, 60);
            this.m_datBegin.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_datBegin.Name = "m_datBegin";
            this.m_datBegin.Size = new System.Drawing.Size(167, 23);
            this.m_datBegin.TabIndex = 84;
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(3, 103);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(70, 14);
            this.label2.TabIndex = 85;
            this.label2.Text = "结束日期:";
            this.m_datEndTime.CustomFormat = "yyyy/MM/dd HH:mm:ss";
            this.m_datEndTime.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_datEndTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.m_datEndTime.Location = new System.Drawing.Point(9, 133);
            this.m_datEndTime.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_datEndTime.Name = "m_datEndTime";
            this.m_datEndTime.Size = new System.Drawing.Size(165, 23);
            this.m_datEndTime.TabIndex = 86;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1096, 651);
            this.ConditionPanelSize = new System.Drawing.Size(192, 643);
            this.FooterPanelSize = new System.Drawing.Size(896, 0);
            this.Margin = new System.Windows.Forms.Padding(6, 7, 6, 7);
            this.Name = "frmRechargeCard";
            this.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.Text = "充值卡销售报表";
            this.Load += new System.EventHandler(this.frmRechargeCard_Load);
            this.pnlQueryBox.ResumeLayout(false);
            this.pnlQueryBox.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
