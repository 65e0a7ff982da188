/*
 * Shows a surgery charge detail report inside an MDI child window. The report's data work goes
 * through a clsCtl_RptJRSurgeryCharge controller that CreateController attaches to the form. On
 * load, the form presets the drop-downs and has the controller load the area list. The query
 * button hands off to the controller, and print and preview act on the dwResult grid.
 */
using System;
using System.Windows.Forms;
using PinkieControls;
using jalmeDor;
namespace jalmeDor.Ipd.Charge.Rpt.Detail.Gui
{
    public partial class frmRptJRSurgeryCharge : jalmeDor.Base.Gui.frmMDI_Child_Base
	{
        public override void CreateController()
        {
            objController = new clsCtl_RptJRSurgeryCharge();
            objController.Set_GUI_Apperance(this);
        }

        public  frmRptJRSurgeryCharge()
		{
			InitializeComponent();
		}

        private void frmRptJRSurgeryCharge_Load(object sender, EventArgs e)
        {
            // Select the first entry of both drop-down lists so neither starts empty.
            cobDept.SelectedIndex = 0;
            m_cboStatus.SelectedIndex = 0;
            ((clsCtl_RptJRSurgeryCharge)this.objController).m_mthLoadAreaId();
            
        }
        private void m_cmdSelect_Click(object sender, EventArgs e)
        {
            // The wait cursor covers the controller's query and is reset once it returns.
            this.Cursor = Cursors.WaitCursor;
            ((clsCtl_RptJRSurgeryCharge)this.objController).m_mthSelect();
            this.Cursor = Cursors.Default;
        }

        private void m_cmdPrint_Click(object sender, EventArgs e)
        {
            jalmeDor.Ipd.Base.Gui.clsBIHPublic.ChoosePrintDialog(dwResult, true);
        }

        private void m_cmdPrintView_Click(object sender, EventArgs e)
        {
            // Each click toggles preview mode, and the rulers follow the same flag, so a second
            // click returns to the normal view.
            dwResult.PrintProperties.Preview = !dwResult.PrintProperties.Preview;
            dwResult.PrintProperties.ShowPreviewRulers = dwResult.PrintProperties.Preview;
        }

        private void m_cmdExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void m_btnOutdate_Click(object sender, EventArgs e)
        {
            jalmeDor.Base.Rpt.Gui.clsExcelExporter.m_mthExportPtDwToExcel(this.dwRep);
        }
    }
}
