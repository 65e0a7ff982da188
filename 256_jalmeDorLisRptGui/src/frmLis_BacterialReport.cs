/*
 * Sets up a bacterial report form that builds its controller, hands it the form to configure, and
 * forwards query clicks to it. On load it sets the inherited data window library from global "lis"
 * settings and the "d_lis_bacterial" object.
 */
using System;
using System.Windows.Forms;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Rpt.Gui;
using jalmeDor.Base.Global.Info;

namespace jalmeDor.Lis.Rpt.Gui
{
    public partial class frmLis_BacterialReport : frmDataWindowReportBase
    {
        private clsCtl__BacterialReport m_objController;
        public frmLis_BacterialReport()
        {
            InitializeComponent();
        }

        public override void CreateController()
        {
            this.m_objController = new clsCtl__BacterialReport();
            // Stores the same instance in the inherited field, keeping the typed reference for
            // local calls.
            this.objController = this.m_objController;
            this.m_objController.Set_GUI_Apperance(this);
        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            // m_objController stays null until CreateController has run.
            this.m_objController.m_mthQuery();
        }

        private void frmLis_BacterialReport_Load(object sender, EventArgs e)
        {
            this.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibrary("lis");
            this.DataWindowObject = "d_lis_bacterial";
        }
    }
}
