/*
 * Shows a query window whose start and end time pickers default to the server's current day, and
 * hands all data work to a controller created in CreateController. On load it reads the server
 * time, fills the pickers, then asks the controller to load department info; the query button
 * forwards to the controller.
 */
using System;
using System.Windows.Forms;
using jalmeDor;
using jalmeDor.Ana.Control.Gui;
using jalmeDor.Base.ObjectGenerator;
using System.Data.SqlClient;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Global.Data;
using jalmeDor.Med.Control;
using jalmeDor.Ana.Control.Gui;
namespace jalmeDor.Ipd.Pharmacy.Rpt.Gui
{
    public partial class frmDiseAreaMessage : jalmeDor.Base.Gui.frmMDI_Child_Base
    {
        internal DateTime m_dtServerTime;
        private clsCtlDiseAreaMessage m_clsCtlDaMessage;
        internal string m_strMessageInfomation;
        internal string m_strDrugStoreId;
        public void m_mthShow(string strDStoreId)
        {
            // Set before Show because Show raises Load on first display.
            m_strDrugStoreId = strDStoreId;
            this.Show();
        }
        public frmDiseAreaMessage()
        {
            InitializeComponent();
        }
        public override void CreateController()
        {
            // Both handlers cast objController to this type, so another controller type would
            // throw.
            objController = new clsCtlDiseAreaMessage();
            objController.Set_GUI_Apperance(this);
        }
        private void frmDiseAreaMessage_Load(object sender, EventArgs e)
        {
            m_dtServerTime = ((clsCtlDiseAreaMessage)objController).m_dtGetServerTime();
            m_dtmBeginTimes.Value = m_dtServerTime.Date;
            // A server time of 14:05 gives 23:59:59 of that same date.
            m_dtmEndTimes.Value = m_dtServerTime.Date.AddDays(1).AddSeconds(-1);
            ((clsCtlDiseAreaMessage)objController).m_mthInitialDeptInfo();
        }
        private void m_mibtnQuery_Click(object sender, EventArgs e)
        {
            ((clsCtlDiseAreaMessage)objController).m_mthQueryMessage();
        }
    }
}
