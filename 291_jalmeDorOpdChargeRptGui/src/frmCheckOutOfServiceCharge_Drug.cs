/*
 * Serves a charge report window whose parameters arrive as one semicolon-separated string.
 * m_mthShow splits that string into a report ID and group IDs and opens the form only when both
 * are present. CreateController attaches the controller that the load and query handlers later
 * cast and call.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using jalmeDor.Base.Rpt.Gui;
using jalmeDor;

namespace jalmeDor.Opd.Charge.Rpt.Gui
{
    public partial class frmCheckOutOfServiceCharge_Drug : jalmeDor.Base.Rpt.Gui.frmDataWindowReportBase
    {
        public int rptType = 1;
        public string _strReportID = "";
        public List<string> lstRptGroupID = new List<string>();

        public frmCheckOutOfServiceCharge_Drug()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Empty entries are dropped. For "R1;G1;;G2", the report ID becomes R1 and the group list
        /// becomes G1, G2. A second call keeps the existing ID and appends all its entries as
        /// groups.
        /// </summary>
        public void m_mthShow(string strParm)
        {
            foreach (var item in strParm.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                if (string.IsNullOrEmpty(_strReportID))
                {
                    _strReportID = item;
                }
                else
                {
                    lstRptGroupID.Add(item);
                }
            }
            // When either part is missing, a message is shown and the form is never displayed.
            if (string.IsNullOrEmpty(_strReportID) || lstRptGroupID.Count == 0)
            {
                MessageBox.Show(this, "\r\n打开参数不能为空！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            base.Show();
        }

        public override void CreateController()
        {
            objController = new clsCtl_CheckOutOfServiceCharge_Drug();
             objController.Set_GUI_Apperance(this);
        }
        private void frmCheckOutOfServiceCharge_Load(object sender, EventArgs e)
        {
            // Printer choice is offered only for Hjalriria1.
            base.IsChoosePrinter = jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == jalmeDor.Base.Global.Data.enmHjalriria.Hjalriria1;
            ((clsCtl_CheckOutOfServiceCharge_Drug)this.objController).m_mthGetDoc();
            ((clsCtl_CheckOutOfServiceCharge_Drug)this.objController).m_mthInitial();
            // The text is built with the same pattern as the date editors' mask.
            this.datStart.Text = DateTime.Today.ToString("yyyy年MM月dd日");
            this.datEnd.Text = DateTime.Today.ToString("yyyy年MM月dd日");

            ctbDocList.SelectedText = "全部";
            ctbDocList.SelectedValue = "0000000";
        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            ((clsCtl_CheckOutOfServiceCharge_Drug)this.objController).m_mthPreViewResult();
        }
    }
}
