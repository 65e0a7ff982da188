/*
 * Shows one settlement's payment breakdown as an HTML page in a web browser control that fills
 * this control, and outlines the control with a light grey border. A caller passes a data row to
 * the display method, which pairs each value with a display label and hands the pairs to a helper
 * that builds the HTML.
 */
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Collections.Specialized;
using System.Drawing;

namespace jalmeDor.Ins.BRIRALIA.Gui
{
    public class YBChargeDetail : System.Windows.Forms.UserControl
    {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Docked to fill the padded client area, so the 3 by 2 pixel padding leaves room for the
        /// painted border.
        /// </summary>
        private System.Windows.Forms.WebBrowser wb;
        /// <summary> 
        /// 构造函数
        /// </summary>
        public YBChargeDetail()
        {          
            InitializeComponent();  
        }

        private void YBChargeDetail_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            // Uses the clip rectangle, so the border matches the control's edges only when the
            // whole control is repainted.
            System.Windows.Forms.ControlPaint.DrawBorder(e.Graphics, e.ClipRectangle,
                       System.Drawing.Color.FromArgb(205, 205, 205),
                       System.Windows.Forms.ButtonBorderStyle.Solid);
        }

        /// <summary>
        /// Every listed column must exist in the row's table, or the indexer throws before anything
        /// is shown; each call replaces the whole page.
        /// </summary>
        public void m_mthShowPayInfo_ZY(DataRow m_drPayInfo)
        {
             // The collection keeps insertion order, so the labels are enumerated in the order
             // they are added here.
             NameValueCollection m_dcInfo = new NameValueCollection();
             m_dcInfo.Add("医疗总费用", m_drPayInfo["akc264"].ToString());
             m_dcInfo.Add("个人账户支付", m_drPayInfo["ake034"].ToString());
             m_dcInfo.Add("基金支付金额总计", m_drPayInfo["akb081"].ToString());
             m_dcInfo.Add("个人账户支付后帐户余额", m_drPayInfo["aae240"].ToString());
             m_dcInfo.Add("个人现金支出", m_drPayInfo["grxjzf"].ToString());
             m_dcInfo.Add("全自费金额", m_drPayInfo["akc228"].ToString());
             m_dcInfo.Add("超限价自付金额", m_drPayInfo["akc268"].ToString());
             m_dcInfo.Add("基本医疗基金支出", m_drPayInfo["ake039"].ToString());
             m_dcInfo.Add("大额救助医疗基金支出", m_drPayInfo["ake029"].ToString());
             m_dcInfo.Add("大病医疗基金支出", m_drPayInfo["ake030"].ToString());
             m_dcInfo.Add("生育基金支出", m_drPayInfo["ame001"].ToString());
             m_dcInfo.Add("工伤基金支出", m_drPayInfo["yle001"].ToString());
             m_dcInfo.Add("结算类别", m_drPayInfo["aka030"].ToString());
             m_dcInfo.Add("清算方式", m_drPayInfo["yka054"].ToString());
             m_dcInfo.Add("一级清算类别", m_drPayInfo["yka326"].ToString());
             m_dcInfo.Add("清算分中心", m_drPayInfo["ykb037"].ToString());
             m_dcInfo.Add("二级清算类别", m_drPayInfo["yka316"].ToString());

             // Assigning DocumentText loads the page asynchronously, so the browser may not show
             // it yet when this method returns.
             wb.DocumentText = DataTableDisplayHelper.ConvertToHtmlforOneMasterDetail(m_dcInfo, 2, null); 

        }


        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.wb = new System.Windows.Forms.WebBrowser();
            this.SuspendLayout();
            // 
            // wb
            // 
            this.wb.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wb.Location = new System.Drawing.Point(3, 2);
            this.wb.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.wb.MinimumSize = new System.Drawing.Size(31, 34);
            this.wb.Name = "wb";
            this.wb.Size = new System.Drawing.Size(399, 615);
            this.wb.TabIndex = 2;
            // 
            // YBChargeDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.wb);
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.Name = "YBChargeDetail";
            this.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Size = new System.Drawing.Size(405, 619);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.YBChargeDetail_Paint);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
