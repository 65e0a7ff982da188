/*
 * Backs the community-system home page. It holds the home-page view and a
 * clsDcl_CommunitySystem_HomePage, and offers three methods that each request one statistics table
 * from the domain layer, covering residents, families and checkups. The constructor wires the view
 * and domain together.
 */
using System.Data;
using System.Windows.Forms;
using com.obsania.Utility;
using jalmeDor;

namespace jalmeDor.CommunitySystem
{
    public  class clsCtl_CommunitySystem_HomePage : jalmeDor.Base.Gui.clsController_Base
    {
        internal CommunityModule.ctlCommunitySystem_HomePage m_objViewer;
        internal clsDcl_CommunitySystem_HomePage m_objDomain;

        internal void m_mthGetStatisticsInhabitantRecord()
        {
            DataTable dtbStatistics;
            // The domain call returns a result code and fills the statistics table through the out
            // parameter.
            long lngRst = m_objDomain.m_lngStatisticsInhabitantRecord(out dtbStatistics);

            
        }
        internal void m_mthGetStatisticsFamilyRecord()
        {
            DataTable dtbStatistics;
            long lngRst = m_objDomain.m_lngStatisticsFamilyRecord(out dtbStatistics);


        }
        internal void m_mthGetStatisticsCheckupRecord()
        {
            DataTable dtbStatistics;
            long lngRst = m_objDomain.m_lngStatisticsCheckupRecord(out dtbStatistics);
        }
        #region Constructor,Destructor

        /// <summary>
        /// The view is passed in rather than attached later, and the domain object is created here,
        /// so all three statistics methods can run right after construction.
        /// </summary>
        public clsCtl_CommunitySystem_HomePage(CommunityModule.ctlCommunitySystem_HomePage p_objView)
        {
            m_objViewer = p_objView;
            m_objDomain = new clsDcl_CommunitySystem_HomePage();
        }

        #endregion 

    }
}
